/*
 * Holds the selected Bluetooth device and the broadcast format for its corrections.
 */
namespace Services.Pcl.Poco
{
    public class RtkBluetooth
    {
        public DevicePoco SelectedDevice { get; set; }

        public string BroadcastFormat { get; set; }
    }
}
