namespace Brimeto.Ems.Bsi.Device
{
    /// <summary>
    /// A Bluetooth device seen by a scan: its name, its address and whether it is paired.
    /// </summary>
    public interface IBluetoothDeviceDesc
    {
        string Name { get; }
        string Address { get; }
        bool IsBonded { get; }
    }
}
