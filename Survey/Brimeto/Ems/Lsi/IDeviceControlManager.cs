/*
 * Controls the device radios: Bluetooth, Wi-Fi and mobile data each have a state property and
 * enable and disable methods, and Bluetooth also raises events when it turns on or off. Bluetooth
 * and Wi-Fi discovery run as tasks that take a cancellation token.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ems.Bsi.Device;
using Brimeto.Ems.Cross;
using System.Threading.Tasks;
using Brimeto.Ems.Bsi.Sensors;

namespace Brimeto.Ems.Lsi
{
    [Code(Developers.Joshua)]
    public interface IDeviceControlManager : IManager
    {
        event Action OnBluetoothStateOn;
        event Action OnBluetoothStateOff;

        bool BluetoothState { get; }
        string BluetoothAdaptername { get; }
        bool EnableBluetooth();
        void DisableBluetooth();
        /// <summary>
        /// The callback takes each device description, and the task returns a read-only list of
        /// descriptions.
        /// </summary>
        Task<IReadOnlyList<IBluetoothDeviceDesc>> DiscoverBluetooth(Action<IBluetoothDeviceDesc> DeviceFound, System.Threading.CancellationToken ct);

        bool WifiState { get; }
        bool EnableWifi();
        void DisableWifi();

        bool MobileDataState { get; }
        bool EnableMobileData();
        void DisableMobileData();

        Task<IReadOnlyList<IWifiApDesc>> DiscoverWifi(System.Threading.CancellationToken ct);
        /// <summary>
        /// The password defaults to an empty string.
        /// </summary>
        bool WifiConnect(IWifiApDesc ap, string password = "");
    }
}
