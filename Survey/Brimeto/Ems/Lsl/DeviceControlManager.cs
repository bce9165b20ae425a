/*
 * Passes Bluetooth, Wi-Fi and mobile-data control straight through to an injected IDeviceControl,
 * adding nothing but argument checks. Bluetooth on and off notifications from the device layer are
 * relayed through this manager's own events, so listeners subscribe here instead of to the device
 * object.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Composition;

using Brimeto.Ems.Bsi.Device;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Lsi;


namespace Brimeto.Ems.Lsl
{
    [Code(Developers.Joshua)]
    [Export(typeof(IDeviceControlManager))]
    [Shared]
    internal class DeviceControlManager : ManagerBase, IDeviceControlManager
    {
        public event Action OnBluetoothStateOn;
        public event Action OnBluetoothStateOff; 

        /// <summary>
        /// Set once in the constructor; every property and method reads from or calls into it.
        /// </summary>
        IDeviceControl _device_control;
        /// <param name="device_control">IDeviceControl instance</param>
        [ImportingConstructor]
        public DeviceControlManager(IDeviceControl device_control)
        {
            Requires.NotNull(device_control, "DeviceContrl");
            
            _device_control = device_control;
            // The manager subscribes once for its whole lifetime and never unsubscribes, so device
            // notifications keep flowing to the relays below.
            _device_control.OnBluetoothStateOn += BluetoothStateOn;
            _device_control.OnBluetoothStateOff += BluetoothStateOff; 
        } 
        private void BluetoothStateOn()
        {
            // The null check skips the relay when nobody has subscribed to this manager's event.
            if (OnBluetoothStateOn!=null)
            {
                OnBluetoothStateOn(); 
            }
        }
        private void BluetoothStateOff()
        {
            if (OnBluetoothStateOff != null)
            {
                OnBluetoothStateOff(); 
            }
        }

        public bool BluetoothState
        {
            get { return _device_control.BluetoothState; }
        }

        public string BluetoothAdaptername
        {
            get { return _device_control.BluetoothAdapterName; }
        }
        public bool EnableBluetooth()
        {
            return _device_control.EnableBluetooth();
        }
        public void DisableBluetooth()
        {
            _device_control.DisableBluetooth(); 
        }
        /// <param name="ct">For cancellation</param>
        public Task<IReadOnlyList<IBluetoothDeviceDesc>> DiscoverBluetooth(Action<IBluetoothDeviceDesc> DeviceFound, CancellationToken ct)
        {
           // Discovery, cancellation and per-device callbacks are all handled by the device layer.
           // The task is returned as is, without awaiting it.
           return _device_control.DiscoverBluetooth(DeviceFound,ct);
        }
        public bool WifiState
        { 
            get { return _device_control.WifiState; }
        }

        public bool EnableWifi()
        {
            return _device_control.EnableWifi(); 
        }

        public void DisableWifi()
        {
            _device_control.DisableWifi(); 
        }

        /// <param name="ct">For cancellation</param>
        public Task<IReadOnlyList<IWifiApDesc>> DiscoverWifi(CancellationToken ct)
        {
            return _device_control.DiscoverWifi(ct);
        }

        /// <summary>
        /// When no password is given, an empty string is passed to the device layer, which decides
        /// how that is handled.
        /// </summary>
        public bool WifiConnect(IWifiApDesc ap, string password="")
        {
            return _device_control.WifiConnect(ap, password); 
        }

        public bool MobileDataState
        {
            get { return _device_control.MobileDataState; }
        }

        public bool EnableMobileData()
        {
            return _device_control.EnableMobileData(); 
        }

        public void DisableMobileData()
        {
            _device_control.DisableMobileData(); 
        }
    }
}
