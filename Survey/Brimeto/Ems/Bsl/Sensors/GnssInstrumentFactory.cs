/*
 * From all the controllers and monitors that the composition container exports, this picks the one
 * whose metadata matches the requested type. The export is created on first use through
 * Lazy.Value, and the same Lazy object is used on later calls. The name argument takes no part in
 * the choice.
 */
using System;
using System.Collections.Generic;
using System.Composition;
using System.Linq;
using Brimeto.Ems.Bsi.Sensors;
using Brimeto.Ems.Cross;

namespace Brimeto.Ems.Bsl.Sensors
{
    /// <summary>
    /// Gives the GNSS controllers and monitors exported with the instrument or monitor type in
    /// their metadata. The receiver part, exported as Smartphone, serves both the external
    /// receiver and the built-in one.
    /// </summary>
    [Export(typeof(IGnssInstrumentControllerFactory))]
    [Export(typeof(IGnssInstrumentMonitorFactory))]
    [Shared]
    [Code(Developers.LuYin)]
    internal class GnssInstrumentFactory : IGnssInstrumentControllerFactory, IGnssInstrumentMonitorFactory
    {
        private readonly IEnumerable<Lazy<IGnssInstrumentController, IDictionary<string, object>>> controllers;
        private readonly IEnumerable<Lazy<IGnssInstrumentMonitor, IDictionary<string, object>>> monitors;

        [ImportingConstructor]
        public GnssInstrumentFactory([ImportMany] IEnumerable<Lazy<IGnssInstrumentController, IDictionary<string, object>>> controllers,
                                     [ImportMany] IEnumerable<Lazy<IGnssInstrumentMonitor, IDictionary<string, object>>> monitors)
        {
            this.controllers = controllers;
            this.monitors = monitors;
        }

        public IGnssInstrumentController GetOrCreate(PositionInstrumentType instrumentType, string name)
        {
            // ExternalProGnss and InternalGnss are both redirected; for example, InternalGnss
            // looks for the export tagged Instrument = Smartphone. Every other type is looked up
            // as given.
            bool gnss = instrumentType == PositionInstrumentType.ExternalProGnss || instrumentType == PositionInstrumentType.InternalGnss;
            return Find(controllers, "Instrument", gnss ? PositionInstrumentType.Smartphone : instrumentType);
        }

        public IGnssInstrumentMonitor GetOrCreate(PositionMonitorType monitorType, string name)
        {
            bool gnss = monitorType == PositionMonitorType.ExternalProGnss || monitorType == PositionMonitorType.InternalGnss;
            // Monitors are redirected the same way, but the lookup uses the "Monitor" metadata key
            // and PositionMonitorType values.
            return Find(monitors, "Monitor", gnss ? PositionMonitorType.Smartphone : monitorType);
        }

        internal static T Find<T>(IEnumerable<Lazy<T, IDictionary<string, object>>> exports, string key, object type)
        {
            // Matching uses Equals on the boxed enum, so the metadata must hold a value of the
            // same enum type; the int 4 would not match Smartphone. The first match wins, and no
            // match gives null.
            return exports.Where(e => e.Metadata.ContainsKey(key) && type.Equals(e.Metadata[key])).Select(e => e.Value).FirstOrDefault();
        }
    }
}
