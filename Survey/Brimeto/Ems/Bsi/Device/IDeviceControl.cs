/*
 * Declares switches and scans for the device's radios: each radio has a state flag, an enable call
 * that returns a bool and a disable call that returns nothing.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Ems.Bsi.Device
{
    /// <summary>
    /// The device's Bluetooth, WiFi and mobile data, as the platform offers them.
    /// </summary>
    public interface IDeviceControl
    {
        /// <summary>
        /// Only Bluetooth has change events; WiFi and mobile data are read through their state
        /// flags.
        /// </summary>
        event Action OnBluetoothStateOn;
        event Action OnBluetoothStateOff;

        bool BluetoothState { get; }
        string BluetoothAdapterName { get; }
        bool EnableBluetooth();
        void DisableBluetooth();
        Task<IReadOnlyList<IBluetoothDeviceDesc>> DiscoverBluetooth(Action<IBluetoothDeviceDesc> deviceFound, CancellationToken ct);

        bool WifiState { get; }
        bool EnableWifi();
        void DisableWifi();
        Task<IReadOnlyList<IWifiApDesc>> DiscoverWifi(CancellationToken ct);
        bool WifiConnect(IWifiApDesc ap, string password);

        bool MobileDataState { get; }
        bool EnableMobileData();
        void DisableMobileData();
    }
}
