/*
 * Declares Bluetooth control: switching the adapter on or off, reading its name and status,
 * discovery with a per-device callback and cancellation token, and events for the adapter turning
 * on or off.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Ems.Bsi.Device;
using Brimeto.Ems.Lsi;

namespace Services.Pcl.Interface
{
    public interface ICommunicateService : IService
    {
        string BluetoothAdapterName { get; }

        void BluetoothSwitchOff();

        bool BluetoothSwitchOn();

        Task<IReadOnlyList<IBluetoothDeviceDesc>> BluetoothDiscovery(Action<IBluetoothDeviceDesc> findDevice, CancellationToken cancellationToken);

        bool GetBluetoothStatus();

        event Action OnBluetoothStateOn;

        event Action OnBluetoothStateOff;
    }
}
