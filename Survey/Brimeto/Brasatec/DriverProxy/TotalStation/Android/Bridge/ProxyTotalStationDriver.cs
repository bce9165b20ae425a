/*
 * Specialises the shared proxy driver so that each sensor it creates is a total-station sensor
 * built over the inherited driver proxy and tagged with the identifier from GetBrimetoId().
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Brimeto.Brasatec.DriverProxy.Common.Android.Bridge;
using Brimeto.Brasatec.Interfaces;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Android.Bridge
{
    public abstract class ProxyTotalStationDriver : ProxyDriver
    {
        protected ProxyTotalStationDriver(IApplicationLicense license, string libraryName, IEnumerable<string> dependencies)
            : base(license, libraryName, dependencies)
        {
        }

        /// <summary>
        /// The suppression applies because the new sensor is returned to the caller, who then owns
        /// it, rather than being disposed here.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
		protected override ISensor CreateSensorInternal()
        {
            return new TotalStationSensor(_driverProxy) { BrimetoId = GetBrimetoId() };
        }
    }
}
