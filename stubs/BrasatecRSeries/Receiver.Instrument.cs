// Stand-in for the vendor's R-series receiver driver (see BrasatecRSeries.csproj): what the
// simulated receiver tells of itself, its antennas, satellite mask and internal radio.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Gnss.Antenna;
using Brimeto.Brasatec.Interfaces.Gnss.Satellites;
using Brimeto.Brasatec.Interfaces.Gnss.SensorProperties;
using Brimeto.Brasatec.Interfaces.RadioConfigurationBeta;
using Brimeto.Brasatec.Interfaces.SensorProperties;

namespace Brimeto.Brasatec.Driver.RSeries
{
    internal partial class Receiver : IBrasatecSensorProperties, IBrasatecAntenna, IBrasatecSatellites, IBrasatecRadioConfigurationBeta
    {
        private readonly Antenna internalAntenna = new Antenna();
        private readonly Antenna externalAntenna = new Antenna();
        private readonly Dictionary<SatelliteMaskParameterType, MaskParameter> satelliteMask =
            Enum.GetValues(typeof(SatelliteMaskParameterType)).Cast<SatelliteMaskParameterType>().Distinct()
                .ToDictionary(t => t, t => new MaskParameter { Type = t, Track = true, MinElevation = 10 });
        private IRadioConfigurationBeta radioConfiguration = new RadioConfiguration(RadioProtocolType.TransparentEOT);

        public event EventHandler<SatelliteUpdateEventArgs> SatellitesUpdate;

        public Antenna AntennaInUse { get; private set; }

        #region Sensor properties
        public bool HasProperty(SensorPropertyType propertyType)
        {
            return Properties().ContainsKey(propertyType);
        }

        public T GetProperty<T>(SensorPropertyType propertyType)
        {
            return (T)Properties()[propertyType];
        }

        private Dictionary<SensorPropertyType, object> Properties()
        {
            RequireConnected();
            return new Dictionary<SensorPropertyType, object>
            {
                { SensorPropertyType.Name, new TextProperty("R-series receiver " + communicator.InstrumentId) },
                { SensorPropertyType.Model, new TextProperty("R-series") },
                { SensorPropertyType.SerialNumber, new TextProperty(communicator.InstrumentId) },
                { SensorPropertyType.Firmware, new TextProperty(GetType().Assembly.GetName().Version.ToString()) },
                { SensorPropertyTypeGnss.ReceiverId, new TextProperty(communicator.InstrumentId) },
            };
        }

        private class TextProperty : ISensorNameProperty, ISensorModelProperty, ISensorSerialNumberProperty, ISensorFirmwareProperty, ISensorReceiverIdProperty
        {
            public TextProperty(string value)
            {
                Value = value;
            }

            public string Value { get; private set; }
        }
        #endregion

        #region Antenna
        public AntennaType[] ListSupportedAntennaTypes()
        {
            return new[] { AntennaType.Internal, AntennaType.External };
        }

        public IAntenna GetAntenna(AntennaType antennaType)
        {
            return antennaType == AntennaType.Internal ? internalAntenna : externalAntenna;
        }

        public bool SetAntenna(IAntenna antenna)
        {
            AntennaInUse = (Antenna)antenna;
            return true;
        }

        internal class Antenna : IAntennaInternal
        {
            public int ID { get; set; }
            public string SerialNumber { get; set; } = "";
        }
        #endregion

        #region Satellites: the fixes file carries none, so none are tracked
        public void StartSatelliteStreaming()
        {
        }

        public void StopSatelliteStreaming()
        {
        }

        public IList<SatelliteType> ListSupportedSatelliteTypes()
        {
            return Enum.GetValues(typeof(SatelliteType)).Cast<SatelliteType>().ToList();
        }

        public SatelliteMask GetSatelliteMask()
        {
            lock (satelliteMask)
                return new SatelliteMask(satelliteMask.Values.Select(p => (ISatelliteMaskParameter)p.Clone()).ToList());
        }

        public IAsyncResult BeginGetSatelliteMask(AsyncCallback callback, object state)
        {
            return AsyncCall.Begin(GetSatelliteMask, callback, state);
        }

        public SatelliteMask EndGetSatelliteMask(IAsyncResult asyncResult)
        {
            return AsyncCall.End<SatelliteMask>(asyncResult);
        }

        public IAsyncResult BeginSetSatelliteMask(SatelliteMask mask, AsyncCallback callback, object state)
        {
            return AsyncCall.Begin(() =>
            {
                lock (satelliteMask)
                    foreach (MaskParameter parameter in mask.Parameters)
                        satelliteMask[parameter.Type] = parameter.Clone();
            }, callback, state);
        }

        public void EndSetSatelliteMask(IAsyncResult asyncResult)
        {
            AsyncCall.End(asyncResult);
        }

        public void SetSatelliteEnabled(ISatellite satellite, bool enabled)
        {
            throw new ArgumentException("Satellite " + satellite.Number + " is not tracked.");
        }

        private class MaskParameter : ISatelliteMaskParameterTrackGPS, ISatelliteMaskParameterTrackGlonass, ISatelliteMaskParameterTrackBeiDou,
            ISatelliteMaskParameterTrackGalileo, ISatelliteMaskParameterTrackL2C, ISatelliteMaskParameterTrackL5,
            ISatelliteMaskParameterTrackQZSS, ISatelliteMaskParameterMinElevation
        {
            public SatelliteMaskParameterType Type { get; set; }
            public bool Track { get; set; }
            public double MinElevation { get; set; }
            public double MinElevationMinimum { get { return 0; } }
            public double MinElevationMaximum { get { return 90; } }
            public bool TrackGPS { get { return Track; } set { Track = value; } }
            public bool TrackGlonass { get { return Track; } set { Track = value; } }
            public bool TrackBeiDou { get { return Track; } set { Track = value; } }
            public bool TrackGalileo { get { return Track; } set { Track = value; } }
            public bool TrackL2C { get { return Track; } set { Track = value; } }
            public bool TrackL5 { get { return Track; } set { Track = value; } }
            public bool TrackQZSS { get { return Track; } set { Track = value; } }

            public MaskParameter Clone()
            {
                return (MaskParameter)MemberwiseClone();
            }
        }
        #endregion

        #region Internal radio
        public IList<RadioProtocolType> ListSupportedRadioProtocols()
        {
            return new List<RadioProtocolType> { RadioProtocolType.TransparentEOT, RadioProtocolType.TransparentFST, RadioProtocolType.Satel };
        }

        public IRadioConfigurationBeta CreateRadioConfiguration(RadioProtocolType protocolType)
        {
            return protocolType == RadioProtocolType.Satel ? new ScrambledRadioConfiguration(protocolType) : new RadioConfiguration(protocolType);
        }

        public IAsyncResult BeginGetRadioConfiguration(AsyncCallback callback, object state)
        {
            return AsyncCall.Begin(() => radioConfiguration, callback, state);
        }

        public IRadioConfigurationBeta EndGetRadioConfiguration(IAsyncResult asyncResult)
        {
            return AsyncCall.End<IRadioConfigurationBeta>(asyncResult);
        }

        public IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationBeta configuration, AsyncCallback callback, object state)
        {
            return AsyncCall.Begin(() =>
            {
                var speed = configuration as IRadioConfigurationAirLinkSpeed;
                var power = configuration as IRadioConfigurationOutputPower;
                if ((speed != null && !speed.ListSupportedSpeeds().Contains(speed.Speed)) || (power != null && !power.ListSupportedOutputPowers().Contains(power.OutputPower)))
                    throw new ArgumentException("The radio does not take these settings.");
                radioConfiguration = configuration;
            }, callback, state);
        }

        public void EndSetRadioConfiguration(IAsyncResult asyncResult)
        {
            AsyncCall.End(asyncResult);
        }

        private class RadioConfiguration : IRadioConfigurationBeta, IRadioConfigurationOutputPower, IRadioConfigurationAirLinkSpeed, IRadioConfigurationSensitivity
        {
            public RadioConfiguration(RadioProtocolType type)
            {
                Type = type;
                OutputPower = 0.5;
                Speed = 9600;
            }

            public RadioProtocolType Type { get; private set; }
            public double OutputPower { get; set; }
            public int Speed { get; set; }
            public RadioSensitivityMode Sensitivity { get; set; }

            public IList<double> ListSupportedOutputPowers()
            {
                return new List<double> { 0.5, 1, 2 };
            }

            public IList<int> ListSupportedSpeeds()
            {
                return new List<int> { 4800, 9600, 19200 };
            }
        }

        private class ScrambledRadioConfiguration : RadioConfiguration, IRadioConfigurationScrambler, IRadioConfigurationForwardErrorCorrection
        {
            public ScrambledRadioConfiguration(RadioProtocolType type) : base(type)
            {
            }

            public bool ScramblerOn { get; set; }
            public bool ErrorCorrectionOn { get; set; }
        }
        #endregion
    }
}
