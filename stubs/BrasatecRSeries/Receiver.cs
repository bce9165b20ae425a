// Stand-in for the vendor's R-series receiver driver (see BrasatecRSeries.csproj): the simulated
// receiver. Once connected it runs one epoch per interval, reading the next fix of the fixes file;
// the epochs are published while positioning is on and logged while a logging session runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;
using Brimeto.Brasatec.Interfaces.Gnss.RtxQuickStart;
using Brimeto.Brasatec.Interfaces.Power;
using Brimeto.Brasatec.Interfaces.Subscriptions;
using Communicator.RSeries;

namespace Brimeto.Brasatec.Driver.RSeries
{
    internal partial class Receiver : ISensor, IBrasatecPositioning, IBrasatecPower, IBrasatecSubscriptions, IBrasatecRtxQuickStartBeta
    {
        private readonly RtkSurvey rtkSurvey;
        private readonly DataLog dataLog = new DataLog();
        private readonly object[] parts;
        private RSeriesCommunicator communicator;
        private Timer epochTimer;
        private bool positioning;
        private int fixIndex = -1;
        private RtxQuickStartState quickStartState = RtxQuickStartState.Initializable;

        public Receiver()
        {
            rtkSurvey = new RtkSurvey(this);
            parts = new object[] { this, rtkSurvey, dataLog };
        }

        public event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;

        public event EventHandler<PositioningObservationEventArgs> NewPositioningObservations;

        public event EventHandler<PowerSourceEventArgs> CurrentPowerSourceChanged;

        public event EventHandler<RtxInitializationStateChangedEventArgs> RtxInitializationStateChanged;

        InterfaceType IBrasatecInterface.InterfaceType
        {
            get { return null; }
        }

        public T GetInterface<T>() where T : class, IBrasatecInterface
        {
            return parts.OfType<T>().FirstOrDefault();
        }

        public bool IsSupported(InterfaceType interfaceType)
        {
            return interfaceType == InterfaceTypeGnss.RtxQuickStartBeta;
        }

        public void Connect(IList<IConnectionParameter> parameters)
        {
            communicator = parameters.OfType<RSeriesCommunicator>().FirstOrDefault(c => c.ConnectionState == ConnectionState.Connected);
            if (communicator == null)
                throw new InvalidOperationException("No connected link to the receiver.");
            internalAntenna.SerialNumber = communicator.InstrumentId;
            if (epochTimer == null)
                epochTimer = new Timer(_ => Epoch(), null, 1000, 1000);
            ConnectionStateChanged?.Invoke(this, new ConnectionStateChangedEventArgs(this, ConnectionState.Connected));
        }

        /// <summary>
        /// KeepRunning leaves the survey and the logging running; Forced ends them.
        /// </summary>
        public void Disconnect(DisconnectMode disconnectMode)
        {
            positioning = false;
            communicator = null;
            if (disconnectMode == DisconnectMode.Forced)
            {
                epochTimer?.Dispose();
                epochTimer = null;
                rtkSurvey.Stop();
                dataLog.Stop();
            }
            ConnectionStateChanged?.Invoke(this, new ConnectionStateChangedEventArgs(this, ConnectionState.Disconnected));
        }

        public IList<DisconnectMode> ListSupportedDisconnectModes()
        {
            return Enum.GetValues(typeof(DisconnectMode)).Cast<DisconnectMode>().ToList();
        }

        private void RequireConnected()
        {
            if (communicator == null)
                throw new InvalidOperationException("The receiver is not connected.");
        }

        /// <summary>
        /// An epoch that fails, such as one whose line does not read as a fix, is skipped.
        /// </summary>
        private void Epoch()
        {
            try
            {
                Fix fix = Fix.Read(Interlocked.Increment(ref fixIndex));
                if (fix == null)
                    return;
                dataLog.Log(fix);
                if (positioning)
                    NewPositioningObservations?.Invoke(this, new PositioningObservationEventArgs(fix.ToObservations()));
            }
            catch (Exception)
            {
            }
        }

        #region Positioning
        public IAsyncResult BeginStartPositioning(TimeSpan interval, AsyncCallback callback, object state)
        {
            return AsyncCall.Begin(() =>
            {
                RequireConnected();
                positioning = true;
                epochTimer.Change(interval, interval);
            }, callback, state);
        }

        public void EndStartPositioning(IAsyncResult asyncResult)
        {
            AsyncCall.End(asyncResult);
        }

        public IAsyncResult BeginStopPositioning(AsyncCallback callback, object state)
        {
            return AsyncCall.Begin(() => positioning = false, callback, state);
        }

        public void EndStopPositioning(IAsyncResult asyncResult)
        {
            AsyncCall.End(asyncResult);
        }

        public IList<PositioningParameterType> ListSupportedPositioningParameterTypes()
        {
            return new List<PositioningParameterType> { PositioningParameterType.PositionRate };
        }
        #endregion

        #region Power: one internal battery, full
        private readonly Battery battery = new Battery();

        public IPowerSource CurrentPowerSource
        {
            get { return battery; }
        }

        public IEnumerable<T> GetPowerSources<T>() where T : IPowerSource
        {
            return new IPowerSource[] { battery }.OfType<T>();
        }

        private class Battery : IInternalBattery
        {
            public PowerState State { get { return PowerState.Good; } }
            public double Level { get { return 100; } }
            public BatteryChargingState ChargingState { get { return BatteryChargingState.NotCharging; } }
        }
        #endregion

        #region Subscriptions: the simulated receiver has none
        public IList<SubscriptionType> ListSupportedSubscriptionTypes()
        {
            return new List<SubscriptionType>();
        }

        public ISubscription GetSubscription(SubscriptionType subscriptionType)
        {
            throw new KeyNotFoundException("No subscription " + subscriptionType + ".");
        }
        #endregion

        #region RTX quick start
        public IAsyncResult BeginInitRtxReferencePosition(Coordinates coordinates, AsyncCallback callback, object state)
        {
            return AsyncCall.Begin(() => ChangeQuickStart(RtxQuickStartState.Initializable, RtxQuickStartState.Initializing), callback, state);
        }

        public void EndInitRtxReferencePosition(IAsyncResult asyncResult)
        {
            AsyncCall.End(asyncResult);
        }

        public IAsyncResult BeginCancelRtxInitialization(AsyncCallback callback, object state)
        {
            return AsyncCall.Begin(() => ChangeQuickStart(RtxQuickStartState.Initializing, RtxQuickStartState.Initializable), callback, state);
        }

        public void EndCancelRtxInitialization(IAsyncResult asyncResult)
        {
            AsyncCall.End(asyncResult);
        }

        public IAsyncResult BeginCompleteRtxInitialization(AsyncCallback callback, object state)
        {
            return AsyncCall.Begin(() => ChangeQuickStart(RtxQuickStartState.Initializing, RtxQuickStartState.Initialized), callback, state);
        }

        public void EndCompleteRtxInitialization(IAsyncResult asyncResult)
        {
            AsyncCall.End(asyncResult);
        }

        private void ChangeQuickStart(RtxQuickStartState from, RtxQuickStartState to)
        {
            RequireConnected();
            if (quickStartState != from)
                throw new InvalidOperationException("RTX quick start is " + quickStartState + ".");
            quickStartState = to;
            RtxInitializationStateChanged?.Invoke(this, new RtxInitializationStateChangedEventArgs(to));
        }
        #endregion
    }
}
