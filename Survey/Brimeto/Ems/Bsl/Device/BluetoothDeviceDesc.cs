/*
 * Holds the name, hardware address and bond flag of one Bluetooth device, all fixed at
 * construction; DeviceControl builds one for each paired device it reports.
 */
using Brimeto.Ems.Bsi.Device;

namespace Brimeto.Ems.Bsl.Device
{
    /// <summary>
    /// A Bluetooth device found by a scan.
    /// </summary>
    public class BluetoothDeviceDesc : IBluetoothDeviceDesc
    {
        public BluetoothDeviceDesc(string name, string address, bool isBonded)
        {
            Name = name;
            Address = address;
            IsBonded = isBonded;
        }

        public string Name { get; private set; }
        public string Address { get; private set; }
        public bool IsBonded { get; private set; }
    }
}
