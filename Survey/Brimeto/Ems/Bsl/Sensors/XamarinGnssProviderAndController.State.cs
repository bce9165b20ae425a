using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Bsl.Sensors
{
    /// <summary>
    /// Class XamarinGnssProviderAndController.
    /// </summary>
    /// <seealso cref="Brimeto.Ems.Bsi.Sensors.IGnssPositionProvider" />
    internal partial class XamarinGnssProviderAndController : Cross.DisposableObject, Bsi.Sensors.IGnssPositionProvider, Bsi.Sensors.IGnssInstrumentController, Bsi.Sensors.IGnssInstrumentMonitor
    {
        #region properties
        /// <summary>
        /// Gets the instrument status.
        /// </summary>
        /// <value>The instrument status.</value>
        public InstrumentStatus InstrumentStatus { get; private set; }

        /// <summary>
        /// Gets the survey state.
        /// </summary>
        /// <value>The survey state.</value>
        public GnssSurveyState SurveyState { get; private set; }

        /// <summary>
        /// output frequency for applications
        /// </summary>
        /// <value>The report interval.</value>
        public int ReportInterval { get; set; }

        /// <summary>
        /// Gets the position provider's status.
        /// </summary>
        /// <value>The position provider's status.</value>
        public Definition.PositionProviderStatus Status { get; private set; }

        /// <summary>
        /// The current position
        /// </summary>
        /// <value>The current position.</value>
        public IGnssPositionReading LatestValue { get; private set; }

        /// <summary>
        /// Gets the catogery of the position provider.
        /// </summary>
        /// <value>The catogery of the position provider.</value>
        public Bsi.Sensors.PositionProviderType Provider
        {
            // Always the internal GNSS category, whatever the connection or survey state, so
            // callers can tell this provider from external receivers.
            get { return Bsi.Sensors.PositionProviderType.GnssInternal; }
        }

        /// <summary>
        /// Gets a value indicating whether the position provider is measuring or not.
        /// </summary>
        /// <value><c>true</c> if the position provider is measruing, <c>false</c> otherwise.</value>
        public bool IsPositionOn { get { return positionStarted; } }

        /// <summary>
        /// Gets instrument's properties
        /// </summary>
        /// <value>The instrument properties.</value>
        public InstrumentProperty InstrumentProperties { get; private set; }

        /// <summary>
        /// General instrument capabilities, kept apart from the GNSS-specific set in
        /// GnssInstrumentCapabilities; only this class can assign either one.
        /// </summary>
        public Definition.InstrumentCapability InstrumentCapabilities { get; private set; }

        /// <summary>
        /// Gets instrument's capabilities
        /// </summary>
        /// <value>The instrument capabilities.</value>
        public Definition.GnssInstrumentCapability GnssInstrumentCapabilities { get; private set; }

        /// <summary>
        /// Gets the type.
        /// </summary>
        public Definition.SensorType SensorType
        {
            // Fixed sensor type for the phone's built-in receiver; it never changes at run time.
            get { return Definition.SensorType.AndroidInternalGps; }
        }

        #endregion
        #region helper properties
        /// <summary>
        /// Gets a value indicating whether this instance is ready.
        /// </summary>
        /// <value><c>true</c> if this instance is ready; otherwise, <c>false</c>.</value>
        public bool IsReady
        {
            get
            {
                // Readiness covers three statuses: a charging or ready receiver counts as ready
                // just like a connected one. Every other status, including the default, yields
                // false, so callers should check IsReady rather than compare against Connected
                // alone.
                return (InstrumentStatus == Definition.InstrumentStatus.Connected ||
                InstrumentStatus == Definition.InstrumentStatus.Ready ||
                InstrumentStatus == Definition.InstrumentStatus.Charging);
            }
        }
        #endregion
    }
}
