/*
 * Exposes the instrument's authentication PIN and PUK through the managed authentication base type
 * by forwarding to a proxy obtained from the interface proxy. The constructor and each method
 * first check that the sensor reports Connected and throw NotConnectedException otherwise. As a
 * result, the proxy is only fetched and called while the sensor reports a connection.
 */
using System;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverCommon.Interfaces.Authentication;
using ConnectionState = Brimeto.Brasatec.Connection.ConnectionState;

namespace TotalStationBridge
{
    internal class BrasatecAuthenticationAdapter : BrasatecAuthenticationBase
    {
        private readonly TotalStationSensor _instrument;
        private readonly IBrasatecAuthenticationProxy _brasatecAuthentication;

        private readonly Object _lock = new Object();

        public BrasatecAuthenticationAdapter(TotalStationSensor instrument, IBrasatecInterfaceProxy brasatecInterface)
        {
            _instrument = instrument;

            // The check comes before getAuthentication, so no adapter can be built for a
            // disconnected sensor.
            if (_instrument.ConnectionState != ConnectionState.Connected) throw new NotConnectedException();
            _brasatecAuthentication = IBrasatecAuthenticationProxy.getAuthentication(brasatecInterface);
        }

        public override void SetAuthenticationPin(string pin)
        {
            // The state is re-read on each call, since a connection present at construction may be
            // gone later.
            if (_instrument.ConnectionState != ConnectionState.Connected) throw new NotConnectedException();
            _brasatecAuthentication.setAuthenticationPin(pin);
        }

        public override String GetAuthenticationPin()
        {
            if (_instrument.ConnectionState != ConnectionState.Connected) throw new NotConnectedException();
            return _brasatecAuthentication.getAuthenticationPin();
        }

        public override String GetAuthenticationPuk()
        {
            if (_instrument.ConnectionState != ConnectionState.Connected) throw new NotConnectedException();
            return _brasatecAuthentication.getAuthenticationPuk();
        }
    }
}
