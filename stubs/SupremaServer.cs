// Stand-in for the Suprema device server, the server that commands Suprema terminals.
// It is not rebuilt here: DeviceConnection only keeps a reference to it.
namespace SupremaServer
{
    public class SupremaServer
    {
    }
}
