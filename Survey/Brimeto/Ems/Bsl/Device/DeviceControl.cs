/*
 * Reads and switches the phone's Bluetooth, WiFi and mobile data through Android's system
 * services, fetching the adapter and managers again on every access. Turning Bluetooth on or off
 * raises OnBluetoothStateOn or OnBluetoothStateOff as soon as Android accepts the request. Both
 * discover methods run on a thread-pool thread. The Bluetooth one hands each paired device to a
 * callback as it goes and then returns the whole list.
 */
using System;
using System.Collections.Generic;
using System.Composition;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Net.Wifi;
using Android.Telephony;
using Brimeto.Ems.Bsi.Device;
using Brimeto.Ems.Cross;

namespace Brimeto.Ems.Bsl.Device
{
    /// <summary>
    /// The device's Bluetooth, WiFi and mobile data over Android. Bluetooth discovery lists the
    /// devices paired with the adapter.
    /// </summary>
    [Export(typeof(IDeviceControl))]
    [Shared]
    [Code(Developers.Joshua)]
    internal class DeviceControl : IDeviceControl
    {
        public event Action OnBluetoothStateOn;
        public event Action OnBluetoothStateOff;

        private static BluetoothAdapter Adapter
        {
            // Null on a device without Bluetooth, which is why BluetoothState,
            // BluetoothAdapterName and the enable and disable methods check it before use.
            get { return BluetoothAdapter.DefaultAdapter; }
        }

        private static WifiManager Wifi
        {
            get { return (WifiManager)Application.Context.GetSystemService(Context.WifiService); }
        }

        private static TelephonyManager Telephony
        {
            get { return (TelephonyManager)Application.Context.GetSystemService(Context.TelephonyService); }
        }

        public bool BluetoothState
        {
            get { return Adapter != null && Adapter.IsEnabled; }
        }

        public string BluetoothAdapterName
        {
            get { return Adapter == null ? "" : Adapter.Name; }
        }

        public bool EnableBluetooth()
        {
            // Enable only starts turning the adapter on, so the event is raised on the accepted
            // request, before the adapter is really on. No adapter, or a refused request, returns
            // false and raises nothing.
            if (Adapter == null || !Adapter.Enable())
            {
                return false;
            }
            OnBluetoothStateOn?.Invoke();
            return true;
        }

        public void DisableBluetooth()
        {
            // As in EnableBluetooth, the event follows only an accepted request, and nothing
            // happens when there is no adapter.
            if (Adapter != null && Adapter.Disable())
            {
                OnBluetoothStateOff?.Invoke();
            }
        }

        public Task<IReadOnlyList<IBluetoothDeviceDesc>> DiscoverBluetooth(Action<IBluetoothDeviceDesc> deviceFound, CancellationToken ct)
        {
            return Task.Run<IReadOnlyList<IBluetoothDeviceDesc>>(() =>
            {
                var found = new List<IBluetoothDeviceDesc>();
                // With Bluetooth off the task ends with an empty list and the callback is never
                // called.
                if (BluetoothState)
                {
                    // No scan is made: only devices already paired with the adapter are listed.
                    // Cancelling stops the list early and returns what was found so far, without
                    // faulting the task.
                    foreach (var device in Adapter.BondedDevices.TakeWhile(d => !ct.IsCancellationRequested))
                    {
                        var desc = new BluetoothDeviceDesc(device.Name, device.Address, device.BondState == Bond.Bonded);
                        found.Add(desc);
                        // The callback runs on the worker thread, once for each device, after that
                        // device has been added to the list.
                        deviceFound?.Invoke(desc);
                    }
                }
                return found;
            });
        }

        public bool WifiState
        {
            get { return Wifi.IsWifiEnabled; }
        }

        public bool EnableWifi()
        {
            return Wifi.SetWifiEnabled(true);
        }

        public void DisableWifi()
        {
            Wifi.SetWifiEnabled(false);
        }

        public Task<IReadOnlyList<IWifiApDesc>> DiscoverWifi(CancellationToken ct)
        {
            return Task.Run<IReadOnlyList<IWifiApDesc>>(() =>
            {
                // StartScan only asks for a new scan, and ScanResults is read at once, so the list
                // is whatever results the manager holds at that moment. The token can only stop
                // the task from starting if it is already cancelled.
                Wifi.StartScan();
                return Wifi.ScanResults.Select(r => (IWifiApDesc)new WifiApDesc(r.Ssid)).ToList();
            }, ct);
        }

        /// <summary>
        /// Joins the access point, with its key unless the password is empty.
        /// </summary>
        public bool WifiConnect(IWifiApDesc ap, string password)
        {
            // Android expects the SSID and the key wrapped in double quotes; for example, MyNet
            // becomes "MyNet". An empty password adds the network with no key.
            var config = new WifiConfiguration { Ssid = "\"" + ap.Ssid + "\"" };
            if (password != "")
            {
                config.PreSharedKey = "\"" + password + "\"";
            }
            int netId = Wifi.AddNetwork(config);
            // AddNetwork answers -1 when it fails. EnableNetwork with true also disables the other
            // saved networks, so this one is the network tried.
            return netId != -1 && Wifi.EnableNetwork(netId, true);
        }

        public bool MobileDataState
        {
            get { return Telephony.DataEnabled; }
        }

        public bool EnableMobileData()
        {
            Telephony.DataEnabled = true;
            // The value is read back after setting it, so false means the change did not take
            // effect.
            return Telephony.DataEnabled;
        }

        public void DisableMobileData()
        {
            Telephony.DataEnabled = false;
        }

        private class WifiApDesc : IWifiApDesc
        {
            public WifiApDesc(string ssid)
            {
                Ssid = ssid;
            }

            public string Ssid { get; private set; }
        }
    }
}
