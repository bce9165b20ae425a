// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
namespace Brimeto.Brasatec.Connection
{
    public enum ConnectionType
    {
        BluetoothLE,
        Bluetooth,
        Tcp
    }
}
