// Stand-in for Android.Bluetooth: the device's Bluetooth adapter, which can be switched on and off.
// No Bluetooth device is paired with it here.
using System.Collections.Generic;

namespace Android.Bluetooth
{
    public enum Bond
    {
        Bonded = 12,
    }

    public class BluetoothAdapter : Java.Lang.Object
    {
        public static BluetoothAdapter DefaultAdapter { get; } = new BluetoothAdapter();

        public bool IsEnabled { get; private set; }

        public string Name => System.Environment.MachineName;

        public ICollection<BluetoothDevice> BondedDevices => new List<BluetoothDevice>();

        public bool Enable()
        {
            IsEnabled = true;
            return true;
        }

        public bool Disable()
        {
            IsEnabled = false;
            return true;
        }
    }

    public class BluetoothDevice : Java.Lang.Object
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public Bond BondState { get; set; }
    }
}
