/*
 * Reads and changes settings of a connected GNSS receiver: instrument properties, antenna, power,
 * internal radio, satellite tracking mask and RTX correction data. Each method casts the shared
 * `sensor` to IBrasatecInterfaceProvider and asks it for one interface, so no receiver state is
 * kept here between calls. Most public methods check IsReady first and return an empty, default or
 * null result when the receiver is not ready; GetAntenna, GetPowerStatus and the reference frame
 * and tectonic plate methods do not check it. The radio and satellite mask reads wrap a begin/end
 * pair with Task.Factory.FromAsync and finish a TaskCompletionSource in the continuation, so the
 * returned task ends with a value whether or not the device call succeeds. Radio protocols move
 * between the listing and probing methods as enum member names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Bsi.Sensors;
using Brimeto.Ems.Definition;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Antenna;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;
using Brimeto.Brasatec.Interfaces.Gnss.Satellites;
using Brimeto.Brasatec.Interfaces.Power;
using Brimeto.Brasatec.Interfaces.RadioConfigurationBeta;

namespace Brimeto.Ems.Bsl.Sensors
{
    partial class XamarinGnssProviderAndController
    {
        #region IGnssInstrumentController

        /// <summary>
        /// Fills the caller's object in place from the sensor's property store. Each field is
        /// written only when HasProperty reports it, so an absent property leaves whatever the
        /// caller had already set. Name, model, serial number and firmware go through ToString;
        /// memory, dates, receiver id and channel count are copied as typed. Nothing is written
        /// when the receiver is not ready.
        /// </summary>
        private  void GetInstrumentInfo(InstrumentProperty instrumentInfo)
        {
            // An exception from any property read stops the remaining reads; fields written before
            // it keep their values and the method returns normally.
            try
            {
                if (this.IsReady)  
                {
                    var generalProperties = ((IBrasatecInterfaceProvider)sensor).GetInterface<Brimeto.Brasatec.Interfaces.SensorProperties.IBrasatecSensorProperties>();
                    if (generalProperties.HasProperty(Brimeto.Brasatec.Interfaces.SensorProperties.SensorPropertyType.Name))
                        instrumentInfo.Name = generalProperties.GetProperty<Brimeto.Brasatec.Interfaces.SensorProperties.ISensorNameProperty>(Brimeto.Brasatec.Interfaces.SensorProperties.SensorPropertyType.Name).Value.ToString();
                    if (generalProperties.HasProperty(Brimeto.Brasatec.Interfaces.SensorProperties.SensorPropertyType.Model))
                        instrumentInfo.Model = generalProperties.GetProperty<Brimeto.Brasatec.Interfaces.SensorProperties.ISensorModelProperty>(Brimeto.Brasatec.Interfaces.SensorProperties.SensorPropertyType.Model).Value.ToString();
                    if (generalProperties.HasProperty(Brimeto.Brasatec.Interfaces.SensorProperties.SensorPropertyType.SerialNumber))
                        instrumentInfo.SerialNumber = generalProperties.GetProperty<Brimeto.Brasatec.Interfaces.SensorProperties.ISensorSerialNumberProperty>(Brimeto.Brasatec.Interfaces.SensorProperties.SensorPropertyType.SerialNumber).Value.ToString();
                    if (generalProperties.HasProperty(Brimeto.Brasatec.Interfaces.SensorProperties.SensorPropertyType.Firmware))
                        instrumentInfo.FirmwareVersion = generalProperties.GetProperty<Brimeto.Brasatec.Interfaces.SensorProperties.ISensorFirmwareProperty>(Brimeto.Brasatec.Interfaces.SensorProperties.SensorPropertyType.Firmware).Value.ToString();
                    if (generalProperties.HasProperty(Brimeto.Brasatec.Interfaces.SensorProperties.SensorPropertyType.InstalledMemory))
                        instrumentInfo.InstalledMemory = generalProperties.GetProperty<Brimeto.Brasatec.Interfaces.SensorProperties.ISensorInstalledMemoryProperty>(Brimeto.Brasatec.Interfaces.SensorProperties.SensorPropertyType.InstalledMemory).Value;
                    if (generalProperties.HasProperty(Brimeto.Brasatec.Interfaces.SensorProperties.SensorPropertyType.FirmwareExpireDate))
                        instrumentInfo.FirmwareExpireDate = generalProperties.GetProperty<Brimeto.Brasatec.Interfaces.SensorProperties.ISensorFirmwareExpireDateProperty>(Brimeto.Brasatec.Interfaces.SensorProperties.SensorPropertyType.FirmwareExpireDate).Value;
                    if (generalProperties.HasProperty(Brimeto.Brasatec.Interfaces.SensorProperties.SensorPropertyType.FirmwareWarrantyDate))
                        instrumentInfo.FirmwareWarrantyDate = generalProperties.GetProperty<Brimeto.Brasatec.Interfaces.SensorProperties.ISensorFirmwareWarrantyDateProperty>(Brimeto.Brasatec.Interfaces.SensorProperties.SensorPropertyType.FirmwareWarrantyDate).Value;

                    // These two come from the GNSS-specific property type set but are still read
                    // through the same general property interface as the ones above.
                    if (generalProperties.HasProperty(Brimeto.Brasatec.Interfaces.Gnss.SensorProperties.SensorPropertyTypeGnss.ReceiverId))
                        instrumentInfo.ReceiverId = generalProperties.GetProperty<Brimeto.Brasatec.Interfaces.Gnss.SensorProperties.ISensorReceiverIdProperty>(Brimeto.Brasatec.Interfaces.Gnss.SensorProperties.SensorPropertyTypeGnss.ReceiverId).Value;
                    if (generalProperties.HasProperty(Brimeto.Brasatec.Interfaces.Gnss.SensorProperties.SensorPropertyTypeGnss.NumberOfChannels))
                        instrumentInfo.NumberOfChannels = generalProperties.GetProperty<Brimeto.Brasatec.Interfaces.Gnss.SensorProperties.ISensorNumberOfChannelsProperty>(Brimeto.Brasatec.Interfaces.Gnss.SensorProperties.SensorPropertyTypeGnss.NumberOfChannels).Value;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Copies the serial number and ID of the internal antenna into info. If the receiver lists
        /// no Internal antenna type, info is left unchanged. Unlike SetAntenna, there is no IsReady
        /// check and no catch, so an exception reaches the caller.
        /// </summary>
        private void GetAntenna(InstrumentProperty info)
        {
            var antennaInterface = ((IBrasatecInterfaceProvider)sensor).GetInterface<Brimeto.Brasatec.Interfaces.Gnss.Antenna.IBrasatecAntenna>();
            AntennaType[] types = antennaInterface.ListSupportedAntennaTypes();
            foreach (var t in types)
            {
                // Only the first Internal entry is used; the break ends the scan once it is found.
                if (t == AntennaType.Internal)
                {
                    var internalAntenna = (Brimeto.Brasatec.Interfaces.Gnss.Antenna.IAntennaInternal)antennaInterface.GetAntenna(t);
                    info.AntennaSerialNumber = internalAntenna.SerialNumber.ToString();
                    info.InternalAntennaId = internalAntenna.ID;
                    break;
                }
            }
        }
        /// <summary>
        /// Makes the external antenna of this model id and serial number the one the receiver
        /// measures with.
        /// </summary>
        public bool SetAntenna(int id, string serialNumber)
        {
            try
            {
                // When not ready, false is returned without touching the receiver.
                if (!IsReady)
                    return false;
                var antennaInterface = ((IBrasatecInterfaceProvider)sensor).GetInterface<IBrasatecAntenna>();
                // The receiver's current external antenna object is edited and passed back, so
                // only ID and serial number are replaced and any other settings on that object go
                // back as they came.
                var antenna = antennaInterface.GetAntenna(AntennaType.External);
                antenna.ID = id;
                antenna.SerialNumber = serialNumber;
                // The result is the receiver's own success flag. False also comes from the
                // not-ready check and from any exception, which is logged first.
                return antennaInterface.SetAntenna(antenna);
            }
            catch (Exception ex)
            {
                this.Logger().Error($"SetAntenna failed {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Maps one power source to a PowerStatus. A battery reports its own level and charging
        /// state. For external power the level comes from the internal batteries instead, and
        /// IsCharging stays at its default. A source that is neither gives a PowerStatus with every
        /// field at its default.
        /// </summary>
        private PowerStatus GetPowerStatus(IPowerSource powerSource)
        {
            var powerStatus = new PowerStatus();
            var battery = powerSource as Brimeto.Brasatec.Interfaces.Power.IBattery;
            if (battery != null)
            {
                powerStatus.PowerSource = PowerSourceType.Battery;
                powerStatus.State = battery.State.ToString();
                powerStatus.PowerPercent = battery.Level;
                powerStatus.IsCharging = battery.ChargingState == BatteryChargingState.Charging;
                // The early return keeps a battery source from also being checked as external
                // power.
                return powerStatus;
            }
            var externalPower = powerSource as Brimeto.Brasatec.Interfaces.Power.IExternalPower;
            if (externalPower != null)
            {
                powerStatus.PowerSource = PowerSourceType.External;
                powerStatus.State = externalPower.State.ToString();

                //Get internal battery level
                var power = ((IBrasatecInterfaceProvider)sensor).GetInterface<Brimeto.Brasatec.Interfaces.Power.IBrasatecPower>();
                if (power != null)
                {
                    // Every internal battery is visited and each one overwrites PowerPercent, so
                    // the last one wins: levels 80 then 40 give 40.
                    foreach (Brimeto.Brasatec.Interfaces.Power.IPowerSource source in power.GetPowerSources<Brimeto.Brasatec.Interfaces.Power.IInternalBattery>().Cast<Brimeto.Brasatec.Interfaces.Power.IPowerSource>())
                    {
                        var b = source as Brimeto.Brasatec.Interfaces.Power.IBattery;
                        if (b != null)
                        {
                            powerStatus.PowerPercent = b.Level;
                        }
                    }
                }
            }

            return powerStatus;
        }

        /// <summary>
        /// Get internal GNSS receiver radio parameter  -- (protocol, power, speed, sensitivity, scrambler, fec)
        /// </summary>
        public Task<GNSSRadio> GetRadioParamters()
        {
            try
            {
                if (IsReady)
                {
                    var complete = new TaskCompletionSource<GNSSRadio>();
                    // r is captured by the continuation and is returned in both branches, so a
                    // failed read still gives a GNSSRadio with every Has flag false.
                    GNSSRadio r = new GNSSRadio();

                    var radioConfigBRASATEC = ((IBrasatecInterfaceProvider)sensor).GetInterface<IBrasatecRadioConfigurationBeta>();
                    // The BRASATEC begin/end pair is wrapped as a Task, and the continuation resolves a
                    // separate completion source so the caller's task always ends with a result.
                    System.Threading.Tasks.Task<IRadioConfigurationBeta>.Factory.FromAsync(radioConfigBRASATEC.BeginGetRadioConfiguration, radioConfigBRASATEC.EndGetRadioConfiguration, TaskCreationOptions.None)
                        .ContinueWith(t =>
                        {
                            // A continuation only runs on a finished task, so the status check
                            // alone decides. A faulted or cancelled read falls to the else branch.
                            if (t.IsCompleted && t.Status == TaskStatus.RanToCompletion)
                            {
                                // This fixed string is the one GetInternalRadioSupportedItems
                                // compares against, so the two methods stay in step.
                                if (t.Result.Type == RadioProtocolType.TransparentEOT)
                                    r.Protocol = "TransparentEOT";
                                else
                                    r.Protocol = t.Result.Type.ToString();

                                // Each setting belongs to an optional interface on the returned
                                // configuration. Its value is copied only when the interface is
                                // present, and the matching Has flag marks it; otherwise the flag
                                // stays false.
                                if (t.Result is IRadioConfigurationOutputPower)
                                {
                                    IRadioConfigurationOutputPower power = t.Result as IRadioConfigurationOutputPower;
                                    r.Power = power.OutputPower;
                                    r.HasPower = true;
                                }
                                if (t.Result is IRadioConfigurationAirLinkSpeed)
                                {
                                    IRadioConfigurationAirLinkSpeed speed = t.Result as IRadioConfigurationAirLinkSpeed;
                                    r.Speed = speed.Speed;
                                    r.HasSpeed = true;
                                }
                                if (t.Result is IRadioConfigurationSensitivity)
                                {
                                    IRadioConfigurationSensitivity sensitiaity = t.Result as IRadioConfigurationSensitivity;
                                    r.Sensitivity = sensitiaity.Sensitivity.ToString();
                                    r.HasSensitivity = true;
                                }
                                if (t.Result is IRadioConfigurationScrambler)
                                {
                                    IRadioConfigurationScrambler scrambler = t.Result as IRadioConfigurationScrambler;
                                    r.Scrambler = scrambler.ScramblerOn;
                                    r.HasScrambler = true;
                                }
                                if (t.Result is IRadioConfigurationForwardErrorCorrection)
                                {
                                    IRadioConfigurationForwardErrorCorrection fec = t.Result as IRadioConfigurationForwardErrorCorrection;
                                    r.Fec = fec.ErrorCorrectionOn;
                                    r.HasFec = true;
                                }
                                complete.TrySetResult(r);
                            }
                            else
                                complete.TrySetResult(r);

                        });
                    return complete.Task;
                }
                else
                {
                    // Not ready gives an already finished task holding an empty GNSSRadio, the
                    // same shape a failed read produces.
                    return Task.FromResult(new GNSSRadio());
                }
            }
            catch (Exception ex)
            {
                // Only exceptions thrown while starting the read land here, such as from
                // GetInterface or FromAsync; failures of the read itself end in the continuation
                // instead.
                this.Logger().Error($"Get internal raido parameters failed {ex.Message}");
                return Task.FromResult(new GNSSRadio());
            }
        }

        /// <summary>
        /// Get internal gnss receiver radio supported protocol items
        /// </summary>
        public GNSSRadio GetInternalRadioSupportedItems(string protocol)
        {
            try
            {
                if (IsReady)
                {
                    GNSSRadio r = new GNSSRadio();

                    var radioConfigBRASATEC = ((IBrasatecInterfaceProvider)sensor).GetInterface<IBrasatecRadioConfigurationBeta>();

                    RadioProtocolType t;
                    // The exact string "TransparentEOT" is matched first with CompareTo. Any other
                    // string is parsed as an enum name ignoring case, and an unknown name returns
                    // null before any configuration is created. A null protocol throws here and is
                    // caught below, which also returns null.
                    if (protocol.CompareTo("TransparentEOT") == 0)
                    {
                        t = RadioProtocolType.TransparentEOT;
                    }
                    else if (!Enum.TryParse<RadioProtocolType>(protocol, true, out t))
                        return null;

                    // The caller's string is echoed back rather than the parsed enum name.
                    r.Protocol = protocol;
                    // The new configuration is only type-tested and no values are read from it.
                    // The flags tell which settings this protocol carries, for example HasSpeed
                    // true and HasFec false when it implements IRadioConfigurationAirLinkSpeed but
                    // not IRadioConfigurationForwardErrorCorrection.
                    var radioConfig = radioConfigBRASATEC.CreateRadioConfiguration(t);
                    r.HasPower = radioConfig is IRadioConfigurationOutputPower;
                    r.HasSpeed = radioConfig is IRadioConfigurationAirLinkSpeed;
                    r.HasSensitivity = radioConfig is IRadioConfigurationSensitivity;
                    r.HasScrambler = radioConfig is IRadioConfigurationScrambler;
                    r.HasFec = radioConfig is IRadioConfigurationForwardErrorCorrection;

                    return r;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                this.Logger().Error($"GetInternalRadioSupportedItems {ex.Message}");
                return null;
            }
        }

        /// <summary>
        /// Get internal gnss receiver radio supported protocols
        /// </summary>
        public IEnumerable<string> ListSupportedRadioModes()
        {
            // Not ready gives an empty list instead of null, unlike
            // GetInternalRadioSupportedItems.
            if (!IsReady)
                return new List<string>();
            // Protocols are turned into their enum names by a deferred Select. These names parse
            // back in CreateRadioConfiguration and GetInternalRadioSupportedItems.
            return ((IBrasatecInterfaceProvider)sensor).GetInterface<IBrasatecRadioConfigurationBeta>().ListSupportedRadioProtocols().Select(x => x.ToString());
        }

        /// <summary>
        /// An empty list comes back when not ready, when the protocol name does not parse, or when
        /// that protocol has no air link speed setting.
        /// </summary>
        public IEnumerable<int> ListSupportedSpeedRates(string protocol)
        {
            var speed = CreateRadioConfiguration(protocol) as IRadioConfigurationAirLinkSpeed;
            return speed == null ? new List<int>() : speed.ListSupportedSpeeds();
        }

        /// <summary>
        /// The same empty-list rules as ListSupportedSpeedRates, here for the output power setting.
        /// </summary>
        public IEnumerable<double> ListSupportedOutputPowerModes(string protocol)
        {
            var power = CreateRadioConfiguration(protocol) as IRadioConfigurationOutputPower;
            return power == null ? new List<double>() : power.ListSupportedOutputPowers();
        }

        public IEnumerable<string> ListSupportedSensitivityModes(string protocol)
        {
            // Only support is checked on the device. When supported, every name of
            // RadioSensitivityMode is returned, not a list read from the receiver.
            return CreateRadioConfiguration(protocol) is IRadioConfigurationSensitivity ? Enum.GetNames(typeof(RadioSensitivityMode)) : new string[0];
        }

        /// <summary>
        /// A fresh configuration of the protocol, to probe what it takes; null when not ready or
        /// the protocol is unknown.
        /// </summary>
        private IRadioConfigurationBeta CreateRadioConfiguration(string protocol)
        {
            RadioProtocolType t;
            // The || short-circuits, so the name is not parsed when not ready. Parsing ignores
            // case, and a name that does not parse gives null.
            if (!IsReady || !Enum.TryParse<RadioProtocolType>(protocol, true, out t))
                return null;
            return ((IBrasatecInterfaceProvider)sensor).GetInterface<IBrasatecRadioConfigurationBeta>().CreateRadioConfiguration(t);
        }

        /// <summary>
        /// Get a list of the satellite tracked by the antenna
        /// </summary>
        public Task<IReadOnlyList<SatelliteTrack>> GetSatelliteTrack()
        {
            // The same list is returned empty when not ready or on an exception, and is filled by
            // the continuation otherwise.
            List<SatelliteTrack> trackList = new List<SatelliteTrack>();
            try
            {
                if (IsReady)
                {
                    var complete = new TaskCompletionSource<IReadOnlyList<SatelliteTrack>>();
                    var satellites = ((IBrasatecInterfaceProvider)sensor).GetInterface<IBrasatecSatellites>();
                        System.Threading.Tasks.Task<Brimeto.Brasatec.Interfaces.Gnss.Satellites.SatelliteMask>.Factory.FromAsync(satellites.BeginGetSatelliteMask, satellites.EndGetSatelliteMask, TaskCreationOptions.None)
                            .ContinueWith(t =>
                            {
                                // Only a read that ran to completion fills the list. A faulted or
                                // cancelled read ends the task with a new empty list.
                                if (t.IsCompleted && t.Status == TaskStatus.RanToCompletion)
                                {
                                    foreach (Brimeto.Brasatec.Interfaces.Gnss.Satellites.ISatelliteMaskParameter p in t.Result.Parameters)
                                    {
                                        // One record per mask parameter. p is cast with `as` to
                                        // the track interface that matches its Type, and that
                                        // interface's Track flag becomes IsTrack.
                                        SatelliteTrack r = new SatelliteTrack();
                                        switch (p.Type)
                                        {
                                            case SatelliteMaskParameterType.GPS:
                                                var parameterGPS  = p as Brimeto.Brasatec.Interfaces.Gnss.Satellites.ISatelliteMaskParameterTrackGPS;
                                                r.Type = parameterGPS.Type.ToString();
                                                r.IsTrack = parameterGPS.TrackGPS;
                                                break;
                                            case SatelliteMaskParameterType.GLONASS:
                                                var parameterGlonass = p as Brimeto.Brasatec.Interfaces.Gnss.Satellites.ISatelliteMaskParameterTrackGlonass;
                                                r.Type = parameterGlonass.Type.ToString();
                                                r.IsTrack = parameterGlonass.TrackGlonass;
                                                break;
                                            case SatelliteMaskParameterType.BEIDOU:
                                                var parameterBeiDou = p as Brimeto.Brasatec.Interfaces.Gnss.Satellites.ISatelliteMaskParameterTrackBeiDou;
                                                r.Type = parameterBeiDou.Type.ToString();
                                                r.IsTrack = parameterBeiDou.TrackBeiDou;
                                                break;
                                            case SatelliteMaskParameterType.GALILEO:
                                                var parameterGalileo = p as Brimeto.Brasatec.Interfaces.Gnss.Satellites.ISatelliteMaskParameterTrackGalileo;
                                                r.Type = parameterGalileo.Type.ToString();
                                                r.IsTrack = parameterGalileo.TrackGalileo;
                                                break;
                                            case SatelliteMaskParameterType.L2C:
                                                var parameterL2C = p as Brimeto.Brasatec.Interfaces.Gnss.Satellites.ISatelliteMaskParameterTrackL2C;
                                                r.Type = parameterL2C.Type.ToString();
                                                r.IsTrack = parameterL2C.TrackL2C;
                                                break;
                                            case SatelliteMaskParameterType.L5:
                                                var parameterL5 = p as Brimeto.Brasatec.Interfaces.Gnss.Satellites.ISatelliteMaskParameterTrackL5;
                                                r.Type = parameterL5.Type.ToString();
                                                r.IsTrack = parameterL5.TrackL5;
                                                break;
                                            case SatelliteMaskParameterType.QZSS:
                                                var parameterQZSS = p as Brimeto.Brasatec.Interfaces.Gnss.Satellites.ISatelliteMaskParameterTrackQZSS;
                                                r.Type = parameterQZSS.Type.ToString();
                                                r.IsTrack = parameterQZSS.TrackQZSS;
                                                break;
                                        }
                                        // The MIN_ELEVATION parameter is left out because it is
                                        // not a constellation; GetSatelliteMinElevation reads it.
                                        // Any other type outside the switch cases is still added,
                                        // with its fields left at their defaults.
                                        if (p.Type != SatelliteMaskParameterType.MIN_ELEVATION)
                                            trackList.Add(r);
                                    }
                                    complete.TrySetResult(trackList);
                                }
                                else
                                    complete.TrySetResult(new List<SatelliteTrack>());
                                complete.TrySetResult(trackList);
                            });
                    return complete.Task;
                }
                else
                {
                    // Not ready gives a finished task holding the empty list.
                    return Task.FromResult((IReadOnlyList<SatelliteTrack>)trackList);
                }
            }
            catch (Exception ex)
            {
                this.Logger().Error($"GetSatelliteTrack failed {ex.Message}");
                return Task.FromResult((IReadOnlyList<SatelliteTrack>)trackList);
            }
        }

        /// <summary>
        /// Return min elevation set in antenna
        /// </summary>
        public double GetSatelliteMinElevation()
        {
            if (IsReady)
            {
                var satellites = ((IBrasatecInterfaceProvider)sensor).GetInterface<IBrasatecSatellites>();
                // The mask is read synchronously here, unlike the begin/end read in
                // GetSatelliteTrack. There is no catch, so a device exception reaches the caller.
                Brimeto.Brasatec.Interfaces.Gnss.Satellites.SatelliteMask mask = satellites.GetSatelliteMask();
                foreach (Brimeto.Brasatec.Interfaces.Gnss.Satellites.ISatelliteMaskParameter p in mask.Parameters)
                {
                    if (p.Type == Brimeto.Brasatec.Interfaces.Gnss.Satellites.SatelliteMaskParameterType.MIN_ELEVATION)
                    {
                        // The first MIN_ELEVATION parameter is returned. A direct cast is used, so
                        // a parameter that does not implement the min elevation interface throws
                        // InvalidCastException.
                        Brimeto.Brasatec.Interfaces.Gnss.Satellites.ISatelliteMaskParameterMinElevation parameterMinEle = (Brimeto.Brasatec.Interfaces.Gnss.Satellites.ISatelliteMaskParameterMinElevation)p;
                        return parameterMinEle.MinElevation;
                    }
                }
            }
            // NaN means either not ready or no MIN_ELEVATION parameter in the mask; callers need
            // double.IsNaN to test for it.
            return double.NaN;
        }


        /// <summary>
        /// Get supported RTX reference frame epoch types for a specific correction data source type
        /// </summary>
        public IEnumerable<string> ListSupportedReferenceFrameEpochs(string corrDataSrcTypeStr)
        {
            // There is no IsReady check and no catch. Every failure below reaches the caller as an
            // exception.
            var rtkSurvey = ((IBrasatecInterfaceProvider)sensor).GetInterface<Brimeto.Brasatec.Interfaces.Gnss.Rtk.IBrasatecRtkSurvey>();
            // Enum.Parse is case-sensitive here and throws ArgumentException for an unknown name,
            // or ArgumentNullException for null.
            Brimeto.Brasatec.Interfaces.Gnss.Rtk.CorrectionDataSourceType t = (Brimeto.Brasatec.Interfaces.Gnss.Rtk.CorrectionDataSourceType)Enum.Parse(typeof(Brimeto.Brasatec.Interfaces.Gnss.Rtk.CorrectionDataSourceType), corrDataSrcTypeStr);
            // The created source must be an RTX one; any other source type throws
            // InvalidCastException. Epochs come back as enum names through a deferred Select.
            return ((ICorrectionDataSourceRtx)rtkSurvey.CreateCorrectionDataSource(t)).ListSupportedReferenceFrameEpochs().Select(x => x.ToString());
        }

        /// <summary>
        /// Get supported RTX reference frame for a specific correction data source type
        /// </summary>
        public IEnumerable<string> ListSupportedReferenceFrames(string corrDataSrcTypeStr)
        {
            var rtkSurvey = ((IBrasatecInterfaceProvider)sensor).GetInterface<Brimeto.Brasatec.Interfaces.Gnss.Rtk.IBrasatecRtkSurvey>();
            // The same parsing and RTX cast rules as ListSupportedReferenceFrameEpochs apply, here
            // for the frames themselves.
            var t = (CorrectionDataSourceType)Enum.Parse(typeof(CorrectionDataSourceType), corrDataSrcTypeStr);
            return ((ICorrectionDataSourceRtx)rtkSurvey.CreateCorrectionDataSource(t)).ListSupportedReferenceFrames().Select(x => x.ToString());
        }

        /// <summary>
        /// Get the tectonic plates info for gnss position
        /// </summary>
        public IEnumerable<Brimeto.Ems.Definition.TectonicPlateInfo> GetTectonicPlates(double latitude, double longitude, double height)
        {
            var rtkSurvey = ((IBrasatecInterfaceProvider)sensor).GetInterface<Brimeto.Brasatec.Interfaces.Gnss.Rtk.IBrasatecRtkSurvey>();
            // The source type is fixed to Swepos whatever the caller's position, and it must be an
            // RTX source or the cast throws.
            var s = (ICorrectionDataSourceRtx)rtkSurvey.CreateCorrectionDataSource(CorrectionDataSourceType.Swepos);

            // Coordinates takes longitude first, in radians, then height as given. For example,
            // latitude 59.3 and longitude 18.0 become Coordinates(0.3142, 1.0350, height).
            Coordinates c = new Coordinates(Units.Degree.ToRadian(longitude), Units.Degree.ToRadian(latitude), height);
            // Each BRASATEC plate record is copied field by field into the app's own type, lazily on
            // enumeration.
            return s.GetTectonicPlates(c).Select(x => new Brimeto.Ems.Definition.TectonicPlateInfo { PlateTectonicCustomer = x.PlateTectonicCustomer, PlateTectonicDataAccessLevel = x.PlateTectonicDataAccessLevel, TectonicPlateDescription = x.TectonicPlateDescription, TectonicPlateId = x.TectonicPlateId, TectonicPlateName = x.TectonicPlateName, Version = x.Version });
        }

        #endregion IGnssInstrumentController
    }

}
