// Stand-in for the Virdi device server, the server that commands Virdi terminals.
// It is not rebuilt here: DeviceConnection only keeps a reference to it.
namespace VirdiServer
{
    public class VirdiServer
    {
    }
}
