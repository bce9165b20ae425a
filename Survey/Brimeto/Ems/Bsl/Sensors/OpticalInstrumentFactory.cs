/*
 * Serves as both the controller factory and the monitor factory for optical instruments, one
 * instance shared by the composition container. The container hands in every exported controller
 * and monitor as a lazy export with its metadata dictionary. Each GetOrCreate passes its own list,
 * a metadata key ("Instrument" or "Monitor") and the requested type to GnssInstrumentFactory.Find,
 * and returns whatever Find gives.
 */
using System;
using System.Collections.Generic;
using System.Composition;
using Brimeto.Ems.Bsi.Sensors;

namespace Brimeto.Ems.Bsl.Sensors
{
    /// <summary>
    /// Gives the total-station controllers and monitors exported with the instrument or monitor
    /// type in their metadata.
    /// </summary>
    [Export(typeof(IOpticalInstrumentControllerFactory))]
    [Export(typeof(IOpticalInstrumentMonitorFactory))]
    [Shared]
    internal class OpticalInstrumentFactory : IOpticalInstrumentControllerFactory, IOpticalInstrumentMonitorFactory
    {
        /// <summary>
        /// Lazy exports: a part is built only when its Value is read, so holding these lists
        /// creates no controller or monitor.
        /// </summary>
        private readonly IEnumerable<Lazy<IOpticalInstrumentController, IDictionary<string, object>>> controllers;
        private readonly IEnumerable<Lazy<IOpticalInstrumentMonitor, IDictionary<string, object>>> monitors;

        [ImportingConstructor]
        public OpticalInstrumentFactory([ImportMany] IEnumerable<Lazy<IOpticalInstrumentController, IDictionary<string, object>>> controllers,
                                        [ImportMany] IEnumerable<Lazy<IOpticalInstrumentMonitor, IDictionary<string, object>>> monitors)
        {
            this.controllers = controllers;
            this.monitors = monitors;
        }

        public IOpticalInstrumentController GetOrCreate(PositionInstrumentType instrumentType, string name)
        {
            return GnssInstrumentFactory.Find(controllers, "Instrument", instrumentType);
        }

        public IOpticalInstrumentMonitor GetOrCreate(PositionMonitorType monitorType, string name)
        {
            return GnssInstrumentFactory.Find(monitors, "Monitor", monitorType);
        }
    }
}
