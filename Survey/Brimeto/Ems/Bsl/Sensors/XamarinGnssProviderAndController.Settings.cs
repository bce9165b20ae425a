/*
 * Wraps the device interfaces reached through the shared sensor field into this class's provider
 * and controller operations: tectonic-plate lookup, correction data streams, subscriptions, the
 * internal radio, the satellite mask and the power source. Most methods first check IsReady, fetch
 * an interface with sensor.GetInterface, and convert the device types into the app's own types or
 * ReturnCode values. The asynchronous ones wrap the device's Begin/End pair with
 * Task.Factory.FromAsync and complete a TaskCompletionSource from a continuation, so callers get a
 * result code rather than an exception. Synchronous failures are usually caught and turned into an
 * empty list, null or ReturnCode.InvalidOperation, with the setters logging the exception message.
 */
namespace Brimeto.Ems.Bsl.Sensors
{
    using System;
    using System.Collections.Generic;
    using System.Composition;
    using System.Linq;
    using System.Threading.Tasks;

    using Bsi.Sensors;
    using Cross;
    using Definition;
    using Units;

    internal partial class XamarinGnssProviderAndController : DisposableObject, IGnssPositionProvider, IGnssInstrumentController, IGnssInstrumentMonitor
    {
        /// <summary>
        /// Resolves to an empty list when the device is not ready, when any call before the task is
        /// built throws, or when the device operation faults or is cancelled. The returned task
        /// never faults through this method's own paths.
        /// </summary>
        public Task<IEnumerable<TectonicPlateInfo>> GetTectonicPlatesAsync(double latitude, double longitude, double height)
        {
            try
            {
                if (IsReady)
                {
                    var tcs = new TaskCompletionSource<IEnumerable<TectonicPlateInfo>>();
                    // A fresh RtxViaIp correction data source is created on each call and cast to
                    // the RTX interface; if the object does not implement it, the cast throws and
                    // the catch below returns an empty list.
                    var ds = (Brasatec.Interfaces.Gnss.Rtk.ICorrectionDataSourceRtx)sensor.GetInterface<Brasatec.Interfaces.Gnss.Rtk.IBrasatecRtkSurvey>().CreateCorrectionDataSource(
                            Brasatec.Interfaces.Gnss.Rtk.CorrectionDataSourceType.RtxViaIp);

                    // The device coordinate takes longitude first, then latitude, both passed
                    // through ToRadian, while height goes in unchanged. For example, latitude 10
                    // and longitude 20 become Coordinates(ToRadian(20), ToRadian(10), height).
                    var ct2 = Task.Factory.FromAsync(ds.BeginGetTectonicPlates, ds.EndGetTectonicPlates,
                                                     new Brasatec.Interfaces.Gnss.Coordinates((longitude).ToRadian(),
                                                                                         (latitude).ToRadian(),
                                                                                         height), null)
                        .ContinueWith(
                            t =>
                            {
                                // Inside a continuation IsCompleted is always true, so the Status
                                // check is what separates success from Faulted or Canceled;
                                // reading t.Result in those states would rethrow.
                                if (t.IsCompleted && t.Status == TaskStatus.RanToCompletion)
                                {
                                    // Select is deferred, so the device plates are mapped to
                                    // TectonicPlateInfo only when the caller enumerates the
                                    // result, with the status enum written as its name.
                                    tcs.TrySetResult(t.Result.Select(x => new TectonicPlateInfo(x.PlateName, x.Status.ToString())));
                                }
                                else
                                {
                                    tcs.TrySetResult(new List<TectonicPlateInfo>());
                                }
                            }
                            );
                    return tcs.Task;
                }
                return Task.FromResult((IEnumerable<TectonicPlateInfo>) new List<TectonicPlateInfo>());
            }
            catch (Exception)
            {
                return Task.FromResult((IEnumerable<TectonicPlateInfo>) new List<TectonicPlateInfo>());
            }

        }

        /// <summary>
        /// Has no IsReady check or catch, so a missing sensor or a failing device call throws to
        /// the caller. Each stream value is returned as its enum name.
        /// </summary>
        public IEnumerable<string> ListSupportedRTXDataStreams()
        {
            var ds = (Brasatec.Interfaces.Gnss.Rtk.ICorrectionDataSourceRtxViaIpSettings)sensor.GetInterface<Brasatec.Interfaces.Gnss.Rtk.IBrasatecRtkSurvey>().CreateCorrectionDataSource
                (Brasatec.Interfaces.Gnss.Rtk.CorrectionDataSourceType.RtxViaIp);
            return ds.ListSupportedRTXDataStreams().Select(x=> x.ToString());
        }

        /// <summary>
        /// Returns null when the device is not ready or the subscription interface cannot be
        /// reached, but a list, possibly empty, once the types are listed. A caller can therefore
        /// tell "no answer" from "no subscriptions".
        /// </summary>
        public IEnumerable<Subscription> GetSubscriptions()
        {
            try
            {
                if (IsReady)
                {
                    var tcs = new TaskCompletionSource<ReturnCode>();
                    var mm = sensor.GetInterface<Brasatec.Interfaces.Subscriptions.IBrasatecSubscriptions>();
                    var result = new List<Subscription>();

                    foreach (var subsType in mm.ListSupportedSubscriptionTypes())
                    {
                        // A type whose subscription cannot be read is skipped silently, so one
                        // failing type does not drop the others from the result.
                        try
                        {
                            var ss = mm.GetSubscription(subsType);
                            result.Add(new Subscription(ss.Start, ss.End, ss.SubscriptionType.ToString(), ss.Option));
                        }
                        catch (Exception)
                        {
                        }
                    }
                    return result;
                }
                return null;

            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// Enum.Parse is case-sensitive here and throws for null or an unknown name; nothing in
        /// this method catches it. A numeric string such as "1" also parses, even to a value with
        /// no named member.
        /// </summary>
        public List<string> GetSupportedCorrectionDataSourceType(string linkTypeStr)
        {
            Brasatec.Interfaces.Gnss.Rtk.LinkParameterType linkType = (Brasatec.Interfaces.Gnss.Rtk.LinkParameterType)System.Enum.Parse(
                typeof(Brasatec.Interfaces.Gnss.Rtk.LinkParameterType), linkTypeStr);
            return sensor.GetInterface<Brasatec.Interfaces.Gnss.Rtk.IBrasatecRtkSurvey>().ListSupportedCorrectionDataSourceTypes(linkType).Select(x=> x.ToString()).ToList();

        }


        /// <summary>
        /// Guards on sensor being non-null rather than on IsReady. It scans the internal radio's
        /// channels and returns the first one marked in use; null means no channel is in use or the
        /// scan failed.
        /// </summary>
        public RadioChannel GetCurrentRadioChannel()
        {
            try
            {
                if (sensor != null)
                {
                    var ls = (Brasatec.Interfaces.Gnss.Rtk.ILinkParameterInternalRadioSettings)
                        sensor.GetInterface<Brasatec.Interfaces.Gnss.Rtk.IBrasatecRtkSurvey>().CreateLinkParameter(Brasatec.Interfaces.Gnss.Rtk.LinkParameterType.InternalRadio);

                    // ScanForChannels runs synchronously on the calling thread, so this call waits
                    // for the whole scan.
                    var channels = ls.ScanForChannels();
                    foreach (var channel in channels)
                    {
                        if (channel.InUse)
                        {
                            return new RadioChannel() {RadioChannelId = channel.Id, Frequency = channel.Frequency, InUse = channel.InUse};
                        }
                    }
                }
                return null;

            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Validates the two string arguments against the device enums, builds a radio
        /// configuration for the chosen protocol, and copies in only the settings that
        /// configuration supports. It then sends it asynchronously and maps the outcome to Ok or
        /// InvalidOperation.
        /// </summary>
        public Task<ReturnCode> SetInternalRadioParameters(string protocol, int speed, string sensitivity, bool scrambler, bool errorCorrection, double power)
        {
            try
            {
                if (IsReady)
                {

                    Brasatec.Interfaces.RadioConfigurationBeta.RadioProtocolType proType;
                    Brasatec.Interfaces.RadioConfigurationBeta.RadioSensitivityMode radioSensitivityMode;

                    // Sensitivity is parsed before the protocol and without regard to case, so a
                    // bad sensitivity returns InvalidParameters even when the protocol is also
                    // bad.
                    if (
                        !Enum.TryParse(sensitivity, true,
                                       out radioSensitivityMode))
                    {
                        return Task.FromResult(ReturnCode.InvalidParameters);
                    }

                    var tcs = new TaskCompletionSource<ReturnCode>();
                    var radioConfiguration = sensor.GetInterface<Brasatec.Interfaces.RadioConfigurationBeta.IBrasatecRadioConfigurationBeta>();
                    // CompareTo is a culture-sensitive string comparison, and a null protocol
                    // throws here, landing in the catch as InvalidOperation. Other names fall
                    // through to a case-insensitive enum parse.
                    if (protocol.CompareTo("TransparentEOT") == 0)
                    {
                       proType = Brasatec.Interfaces.RadioConfigurationBeta.RadioProtocolType.TransparentEot;
                    }
                    else if (!Enum.TryParse(protocol, true, out proType))
                    {
                        return Task.FromResult(ReturnCode.InvalidParameters);
                    }

                    var config = radioConfiguration.CreateRadioConfiguration(proType);

                    // Each setting is applied only when the configuration for this protocol
                    // implements the matching interface. An argument the protocol does not support
                    // is ignored without any error, so a caller cannot tell from the result which
                    // values were actually used.
                    if (config is Brasatec.Interfaces.RadioConfigurationBeta.IRadioConfigurationOutputPower)
                    {
                        (config as Brasatec.Interfaces.RadioConfigurationBeta.IRadioConfigurationOutputPower).OutputPower = power;
                    }

                    if (config is Brasatec.Interfaces.RadioConfigurationBeta.IRadioConfigurationAirLinkSpeed)
                    {
                        (config as Brasatec.Interfaces.RadioConfigurationBeta.IRadioConfigurationAirLinkSpeed).Speed = speed;
                    }


                    if (config is Brasatec.Interfaces.RadioConfigurationBeta.IRadioConfigurationSensitivity)
                    {
                        (config as Brasatec.Interfaces.RadioConfigurationBeta.IRadioConfigurationSensitivity).Sensitivity = radioSensitivityMode;
                    }

                    if (config is Brasatec.Interfaces.RadioConfigurationBeta.IRadioConfigurationScrambler)
                    {
                        (config as Brasatec.Interfaces.RadioConfigurationBeta.IRadioConfigurationScrambler).ScramblerOn = scrambler;
                    }

                    if (config is Brasatec.Interfaces.RadioConfigurationBeta.IRadioConfigurationForwardErrorCorrection)
                    {
                        (config as Brasatec.Interfaces.RadioConfigurationBeta.IRadioConfigurationForwardErrorCorrection).ErrorCorrectionOn = errorCorrection;
                    }


                    // TaskCreationOptions.None stands in the state slot of this FromAsync
                    // overload. The continuation turns a fault or cancellation into
                    // InvalidOperation instead of a faulted task.
                    Task.Factory.FromAsync(radioConfiguration.BeginSetRadioConfiguration, radioConfiguration.EndSetRadioConfiguration,config,TaskCreationOptions.None).ContinueWith(
                        t =>
                        {
                            if (t.IsCompleted && t.Status == TaskStatus.RanToCompletion)
                            {
                                tcs.TrySetResult(ReturnCode.Ok);
                            }
                            else
                            {
                                tcs.TrySetResult(ReturnCode.InvalidOperation);
                            }
                        }
                        );

                    return tcs.Task;
                }
                else
                {
                    return Task.FromResult(ReturnCode.NotConnected);
                }

            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the stack trace is not kept.
                Log.Logger<XamarinGnssProviderAndController>(this).Error("set internal raido parameters failed " + ex.Message);
                return Task.FromResult(ReturnCode.InvalidOperation);

            }
        }

        /// <summary>
        /// Reads the current satellite mask and builds a new mask holding only the constellation
        /// and signal parameters named in useSatelliteTrack, each with its track flag set.
        /// Parameters not named, and parameter types outside the seven handled cases, are left out
        /// of the submitted mask.
        /// </summary>
        public Task<ReturnCode> SetSatelliteTrack(IReadOnlyList<SatelliteTrack> useSatelliteTrack)
        {
            try
            {
                if (IsReady)
                {

                    var tcs = new TaskCompletionSource<ReturnCode>();
                    var satellite = sensor.GetInterface<Brasatec.Interfaces.Gnss.Satellites.IBrasatecSatellites>();
                    // The current mask is read first so the parameter objects come from the device
                    // itself and can be changed in place and sent back.
                    var parameters = satellite.GetSatelliteMask().Parameters.ToList();
                    var satelliteMaskParameter = new List<Brasatec.Interfaces.Gnss.Satellites.ISatelliteMaskParameter>();
                    for (int i = 0; i < parameters.Count; i++)
                    {
                        SatelliteTrack useSat = null;
                        // Every case follows the same pattern: it finds the first entry whose Type
                        // matches the enum name without regard to case, casts the device parameter
                        // to its track interface, and copies IsTrack. If the same type appears
                        // twice, only the first entry counts. For example, input [{Type "glonass",
                        // IsTrack false}] produces a mask with just the GLONASS parameter,
                        // TrackGlonass false.
                        switch (parameters[i].Type)
                        {
                            case Brasatec.Interfaces.Gnss.Satellites.SatelliteMaskParameterType.GPS:

                                // An entry whose Type is null throws here, so the whole call ends
                                // in the catch and returns InvalidOperation without sending
                                // anything.
                                useSat = useSatelliteTrack.FirstOrDefault(tk => tk.Type.ToUpper().Equals( Brasatec.Interfaces.Gnss.Satellites.SatelliteMaskParameterType.GPS.ToString(), StringComparison.OrdinalIgnoreCase));
                                if (useSat != null)
                                {
                                    // This cast relies on the parameter reporting the GPS type
                                    // also implementing the GPS track interface; if it does not,
                                    // InvalidCastException is caught below as InvalidOperation.
                                    var saParameter0 = (Brasatec.Interfaces.Gnss.Satellites.ISatelliteMaskParameterTrackGPS)(parameters[i]);
                                    saParameter0.TrackGPS = useSat.IsTrack;
                                    satelliteMaskParameter.Add(saParameter0);
                                }
                                break;
                            case Brasatec.Interfaces.Gnss.Satellites.SatelliteMaskParameterType.GLONASS:
                                useSat = useSatelliteTrack.FirstOrDefault(tk => tk.Type.ToUpper().Equals(Brasatec.Interfaces.Gnss.Satellites.SatelliteMaskParameterType.GLONASS.ToString(), StringComparison.OrdinalIgnoreCase));
                                if (useSat != null)
                                {
                                    var saParameter1 = (Brasatec.Interfaces.Gnss.Satellites.ISatelliteMaskParameterTrackGlonass)(parameters[i]);
                                    saParameter1.TrackGlonass = useSat.IsTrack;
                                    satelliteMaskParameter.Add(saParameter1);
                                }
                                break;
                            case Brasatec.Interfaces.Gnss.Satellites.SatelliteMaskParameterType.GALILEO:
                                useSat = useSatelliteTrack.FirstOrDefault(tk => tk.Type.ToUpper().Equals(Brasatec.Interfaces.Gnss.Satellites.SatelliteMaskParameterType.GALILEO.ToString(), StringComparison.OrdinalIgnoreCase));
                                if (useSat != null)
                                {
                                    var saParameter2 = (Brasatec.Interfaces.Gnss.Satellites.ISatelliteMaskParameterTrackGalileo)(parameters[i]);
                                    saParameter2.TrackGalileo = useSat.IsTrack;
                                    satelliteMaskParameter.Add(saParameter2);
                                }
                                break;
                            case Brasatec.Interfaces.Gnss.Satellites.SatelliteMaskParameterType.QZSS:
                                useSat = useSatelliteTrack.FirstOrDefault(tk => tk.Type.ToUpper().Equals(Brasatec.Interfaces.Gnss.Satellites.SatelliteMaskParameterType.QZSS.ToString(), StringComparison.OrdinalIgnoreCase));
                                if (useSat != null)
                                {
                                    var saParameter3 = (Brasatec.Interfaces.Gnss.Satellites.ISatelliteMaskParameterTrackQZSS)(parameters[i]);
                                    saParameter3.TrackQZSS = useSat.IsTrack;
                                    satelliteMaskParameter.Add(saParameter3);
                                }
                                break;
                            case Brasatec.Interfaces.Gnss.Satellites.SatelliteMaskParameterType.BeiDou:
                                useSat = useSatelliteTrack.FirstOrDefault(tk => tk.Type.ToUpper().Equals(Brasatec.Interfaces.Gnss.Satellites.SatelliteMaskParameterType.BeiDou.ToString(), StringComparison.OrdinalIgnoreCase));
                                if (useSat != null)
                                {
                                    var saParameter4 = (Brasatec.Interfaces.Gnss.Satellites.ISatelliteMaskParameterTrackBeiDou)(parameters[i]);
                                    saParameter4.TrackBeiDou = useSat.IsTrack;
                                    satelliteMaskParameter.Add(saParameter4);
                                }
                                break;
                            case Brasatec.Interfaces.Gnss.Satellites.SatelliteMaskParameterType.L2C:
                                useSat = useSatelliteTrack.FirstOrDefault(tk => tk.Type.ToUpper().Equals(Brasatec.Interfaces.Gnss.Satellites.SatelliteMaskParameterType.L2C.ToString(), StringComparison.OrdinalIgnoreCase));
                                if (useSat != null)
                                {
                                    var saParameter5 = (Brasatec.Interfaces.Gnss.Satellites.ISatelliteMaskParameterTrackL2C)(parameters[i]);
                                    saParameter5.TrackL2C = useSat.IsTrack;
                                    satelliteMaskParameter.Add(saParameter5);
                                }
                                break;
                            case Brasatec.Interfaces.Gnss.Satellites.SatelliteMaskParameterType.L5:
                                useSat = useSatelliteTrack.FirstOrDefault(tk => tk.Type.ToUpper().Equals(Brasatec.Interfaces.Gnss.Satellites.SatelliteMaskParameterType.L5.ToString(), StringComparison.OrdinalIgnoreCase));
                                if (useSat != null)
                                {
                                    var saParameter6 = (Brasatec.Interfaces.Gnss.Satellites.ISatelliteMaskParameterTrackL5)(parameters[i]);
                                    saParameter6.TrackL5 = useSat.IsTrack;
                                    satelliteMaskParameter.Add(saParameter6);
                                }
                                break;
                           default :
                                break;

                        }
                     
                    }
                    // The mask is sent even when no entries matched, in which case it has no
                    // parameters.
                    Task.Factory.FromAsync(satellite.BeginSetSatelliteMask, satellite.EndSetSatelliteMask, new Brasatec.Interfaces.Gnss.Satellites.SatelliteMask(satelliteMaskParameter), null).ContinueWith(
                        t =>
                        {
                            if (t.IsCompleted && t.Status == TaskStatus.RanToCompletion)
                            {
                                tcs.TrySetResult(ReturnCode.Ok);
                            }
                            else
                            {
                                tcs.TrySetResult(ReturnCode.InvalidOperation);
                            }
                        }
                        );
                    return tcs.Task;
                }
                else
                {
                    return Task.FromResult(ReturnCode.NotConnected);
                }
            }
            catch (Exception ex)
            {
                Log.Logger<XamarinGnssProviderAndController>(this).Error("SetSatelliteTrack failed " + ex.Message);
                return Task.FromResult(ReturnCode.InvalidOperation);
            }
        }

        /// <summary>
        /// Reads the current mask, changes only its MinElevation parameter, and sends back the full
        /// parameter list. Other parameters are therefore resubmitted as read.
        /// </summary>
        public Task<ReturnCode> SetSatelliteMinElevation(double minElevation)
        {
            try
            {
                if (IsReady)
                {
                    var tcs = new TaskCompletionSource<ReturnCode>();
                    var satellite = sensor.GetInterface<Brasatec.Interfaces.Gnss.Satellites.IBrasatecSatellites>();
                    var parameters = satellite.GetSatelliteMask().Parameters.ToList();
                    for (int i = 0; i < parameters.Count; i++)
                    {
                        if (parameters[i].Type == Brasatec.Interfaces.Gnss.Satellites.SatelliteMaskParameterType.MinElevation)
                        {
                            var em = (Brasatec.Interfaces.Gnss.Satellites.ISatelliteMaskParameterMinElevation)(parameters[i]);
                            // The device reports its own allowed range, and both limits are
                            // inclusive. For example, with limits 0 and 90, a request of 90 is
                            // accepted and 91 is not.
                            if (minElevation >= em.MinElevationMinimum && minElevation <= em.MinElevationMaximum)
                            {
                                em.MinElevation = minElevation;
                            }
                            else
                            {
                                // A TaskCompletionSource keeps only its first result, so once this
                                // sets InvalidParameters, the later TrySetResult calls in the
                                // continuation have no effect on what the caller sees.
                                tcs.TrySetResult(ReturnCode.InvalidParameters);
                            }
                            break;
                        }
                    }

                    // If the mask has no MinElevation parameter, the loop changes nothing and the
                    // unchanged mask is still sent.
                    Task.Factory.FromAsync(satellite.BeginSetSatelliteMask, satellite.EndSetSatelliteMask, new Brasatec.Interfaces.Gnss.Satellites.SatelliteMask(parameters), null).ContinueWith(
                        t =>
                        {
                            if (t.IsCompleted && t.Status == TaskStatus.RanToCompletion)
                            {
                                tcs.TrySetResult(ReturnCode.Ok);
                            }
                            else
                            {
                                tcs.TrySetResult(ReturnCode.InvalidOperation);
                            }
                        }
                        );
                    return tcs.Task;
                }
                else
                {
                    return Task.FromResult(ReturnCode.NotConnected);
                }

            }
            catch (Exception ex)
            {
                Log.Logger<XamarinGnssProviderAndController>(this).Error("SetSatelliteMinElevation failed " + ex.Message);
                return Task.FromResult(ReturnCode.InvalidOperation);
            }
        }

        /// <summary>
        /// Enables or disables each known satellite whose number and type name match an entry in
        /// SatelliteEnableList. The calls run synchronously, one per match, and the method returns
        /// Ok even when nothing matched.
        /// </summary>
        public Task<ReturnCode> SetSatellite(IReadOnlyList<Satellite> SatelliteEnableList, bool enable )
        {
            try
            {
                if (IsReady)
                {
                    var satellite = sensor.GetInterface<Brasatec.Interfaces.Gnss.Satellites.IBrasatecSatellites>();
                    // Iterates the class's satellites collection, not the interface fetched above;
                    // when that collection is null, the result is NotConnected.
                    if (satellites != null)
                    {
                        foreach (var sate in satellites)
                        {

                            foreach (var satelliteEnable in SatelliteEnableList)
                            {
                                // A match needs both the number and the type name. The name is
                                // compared without regard to case, so number 5 with type "gps"
                                // matches a satellite numbered 5 whose type prints as GPS.
                                if (sate.Number == satelliteEnable.No)
                                {
                                    if (sate.SatelliteType.ToString().Equals(satelliteEnable.SatelliteType, StringComparison.OrdinalIgnoreCase))
                                    {
                                        // Each match is applied immediately. If a later call
                                        // throws, the satellites changed before it stay changed
                                        // while the method returns InvalidOperation.
                                        satellite.SetSatelliteEnabled(sate, enable);
                                    }
                                }
                            }

                        }
                        return Task.FromResult(ReturnCode.Ok);
                }

                    else
                    {
                        return Task.FromResult(ReturnCode.NotConnected);
                    }
                   
                }
                else
                {
                    return Task.FromResult(ReturnCode.NotConnected);
                }

            }
            catch (Exception ex)
            {
                Log.Logger<XamarinGnssProviderAndController>(this).Error("SetSatellite failed " + ex.Message);
                return Task.FromResult(ReturnCode.InvalidOperation);
            }
        }

        /// <summary>
        /// Every read fetches the power interface, converts the current power source with
        /// GetPowerStatus, and raises OnPowerStatusChanged with the result, even when the status
        /// has not changed. Handlers therefore run on each read, on the reading thread. There is no
        /// null check or catch, so a missing sensor throws to the reader.
        /// </summary>
        public PowerStatus PowerStatus
        {
            get
            {
                var power = sensor.GetInterface<Brasatec.Interfaces.Power.IBrasatecPower>();
                var mm = GetPowerStatus(power.CurrentPowerSource);
                OnPowerStatusChanged?.Invoke(mm);
                return mm;
            }
        }
    }
}
