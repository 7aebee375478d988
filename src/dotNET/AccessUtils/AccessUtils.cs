using log4net;

namespace AccessUtils
{
    /// <summary>
    /// Shared utilities of the device libraries.
    /// </summary>
    public static class AccessUtils
    {
        /// <summary>
        /// Logger used by the device connections.
        /// </summary>
        public static readonly ILog Log = LogManager.GetLogger(typeof(AccessUtils));
    }
}
