/*
 * Base contract for instrument managers: starting and stopping a driver, connecting, disconnecting
 * or cancelling a connection as tasks, and exposing power and instrument status with change
 * events, along with properties, capabilities, subscriptions and a readiness flag.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Brimeto.Ems.Bsi.Sensors;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Lsi
{

    [Code(Developers.Ryan)]
    public interface IInstrumentManager : IManager
    {
        event Action<PowerStatus> OnPowerStatusChanged;
        event Action<InstrumentStatus> OnInstrumentStatusChanged;

        Task<ReturnCode> StartDriver(DriverCategory category);
        void StopDriver();
        Task<ReturnCode> Connect(InstrumentConnectionType type, string connectID);
        /// <summary>
        /// The disconnect mode is a string that defaults to KeepRunning.
        /// </summary>
        Task<ReturnCode> Disconnect(string disconenctMode = "KeepRunning");
        Task<ReturnCode> CancelConnect();
        PowerStatus PowerStatus { get; }

        IEnumerable<Subscription> GetSubscriptions();

        InstrumentStatus InstrumentStatus { get; }
        InstrumentProperty InstrumentProperties { get; }
        InstrumentCapability InstrumentCapabilities { get; }

        bool IsReady { get; }
    }
}
