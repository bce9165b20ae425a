/*
 * Forwards focus-distance requests to the instrument's servo focus proxy, and refuses them unless
 * the total station sensor reports CONNECTED. The constructor checks the connection once before it
 * obtains the proxy from the given interface. Each SetFocusDistance call checks the connection
 * again and rejects negative distances before the proxy sees them.
 */
using System;

using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

using Brimeto.Brasatec.DriverCommon.Interfaces;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;

namespace TotalStationBridge
{
    internal class BrasatecServoFocusAdapter : Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.BrasatecServoFocusBase
    {
        private readonly TotalStationSensor _Driver = null;

        private readonly Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.IBrasatecServoFocusProxy _BrasatecServoFocusProxy = null;

        //-------------------------------------------------------------------
        public BrasatecServoFocusAdapter(TotalStationSensor driver, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy brasatecInterface) 
        {
            this._Driver = driver;
            // Checked before the proxy is requested, so a disconnected driver produces
            // NotConnectedException and no proxy is obtained.
            if ((this._Driver.ConnectionState != ConnectionState.CONNECTED))
            {
                throw new NotConnectedException();
            }

            this._BrasatecServoFocusProxy = Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.IBrasatecServoFocusProxy.getBrasatecServoFocus(brasatecInterface);
        }

        //-------------------------------------------------------------------
        public override void SetFocusDistance(System.Double slopeDistance)
        {
            if ((this._Driver.ConnectionState != ConnectionState.CONNECTED))
            {
                throw new NotConnectedException();
            }

            // Zero is accepted, and only negative slope distances such as -0.5 throw. The
            // connection check runs first, so a disconnected sensor reports NotConnectedException
            // even when the value is negative.
            if (0.0 > slopeDistance)
            {
                throw new ArgumentException(Resources.BrasatecServoFocus_SetFocusDistance_Slope_distance_cannot_be_less_than_zero_, "slopeDistance");
            }

            this._BrasatecServoFocusProxy.SetFocusDistance(slopeDistance);
        }
    }
}
