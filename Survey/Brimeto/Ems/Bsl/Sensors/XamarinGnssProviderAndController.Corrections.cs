/*
 * Drives a GNSS receiver's RTK corrections, RTX quick start and static data logging through
 * interfaces that it obtains from the `sensor` field. Each public method first checks `IsReady`
 * and parses its string arguments into BRASATEC enums. It then builds link and correction-source
 * objects through the private helpers and wraps the library's Begin/End call pair with
 * `Task.Factory.FromAsync`. Errors never reach the caller as exceptions: synchronous exceptions,
 * faulted tasks and cancelled tasks all become `ReturnCode.Exception` or an empty list. Two pieces
 * of state are shared between methods: `surveyLogSession`, whose `LogInfoUpdate` handler is
 * detached before each new static start and attached once a start completes; and the quick start
 * state-change subscription, which is forwarded to `OnRtxInitializationStateChanged`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Brimeto.Ems.Bsi.Communication;
using Brimeto.Ems.Bsi.Device;
using Brimeto.Ems.Bsi.Sensors;
using Brimeto.Ems.Bsl.Device;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Units;

using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces.Gnss.DataLog;
using Brimeto.Brasatec.Interfaces.Gnss.RtxQuickStart;
using BrasatecRtk = Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Ems.Bsl.Sensors
{
    /// <summary>
    /// Sensor representing GNSS RTK provider and controller.
    /// </summary>
    partial class XamarinGnssProviderAndController : DisposableObject, IGnssPositionProvider, IGnssInstrumentController, IGnssInstrumentMonitor
    {
        /// <summary>
        /// Start RTK processing.
        /// </summary>
        /// <param name="linkParamTypeStr">Link parameter type</param>
        /// <param name="corrDataSourceTypeStr">Correction source data type</param>
        /// <param name="referenceFrame">Reference frame code</param>
        /// <param name="referenceFrameEpoch">Reference frame epoch</param>
        /// <param name="tectonicPlate">Tectonic place code</param>
        /// <param name="stream">Ntrip stream</param>
        /// <param name="apn">APN</param>
        /// <param name="pin">PIN</param>
        /// <param name="user">User</param>
        /// <param name="pwd">Password</param>
        /// <returns>Task completion result.</returns>
        public Task<ReturnCode> StartRtx(string linkParamTypeStr, string corrDataSourceTypeStr,
			string referenceFrame, string referenceFrameEpoch, string tectonicPlate, string stream = "",
			string apn = "", string pin = "", string user = "", string pwd = "")
		{
            // The try block covers only the synchronous part: enum parsing, interface lookup,
            // settings construction and issuing the Begin call. Anything that goes wrong after
            // that is reported by the continuation, not by this catch.
            try
            {
                // A sensor that is not ready falls through to `InvalidParameter`, the same code a
                // bad argument gives, so callers cannot tell the two cases apart from the result.
                if(this.IsReady)
                {
                    // This one survey interface acts as the factory for the link and
                    // correction-source objects below and is also the object that the survey start
                    // is called on.
                    BrasatecRtk.IBrasatecRtkSurvey brasatecRtkSurvey = sensor.GetInterface<BrasatecRtk.IBrasatecRtkSurvey>();

                    BrasatecRtk.LinkParameterType linkParamType;
                    // `Enum.TryParse` without the ignore-case flag matches member names
                    // case-sensitively. A numeric string also parses, even when no named member
                    // has that value; such a value then matches no case in `GetLinkParameter`'s
                    // switch.
                    if(!Enum.TryParse<BrasatecRtk.LinkParameterType>(linkParamTypeStr, out linkParamType))
                    {
                        return Task.FromResult<ReturnCode>(ReturnCode.InvalidParameter);
                    }

                    BrasatecRtk.CorrectionDataSourceType corrDataSourceType;
                    if (!Enum.TryParse<BrasatecRtk.CorrectionDataSourceType>(corrDataSourceTypeStr, out corrDataSourceType))
                    {
                        return Task.FromResult<ReturnCode>(ReturnCode.InvalidParameter);
                    }

                    // Only the APN, PIN, user and password are forwarded. A radio link therefore
                    // gets channel -1, port -1 and the Auto/None/Zero serial defaults from
                    // `GetLinkParameter`'s signature.
                    BrasatecRtk.ILinkParameter linkParam =
                        this.GetLinkParameter(brasatecRtkSurvey, linkParamType, apn, pin, user, pwd);
                    if (linkParam == null)
                    {
                        return Task.FromResult<ReturnCode>(ReturnCode.InvalidParameter);
                    }

                    // Every internet and base-station argument is passed as an empty string or -1,
                    // so only the reference frame, epoch, tectonic plate and stream come from the
                    // caller. The empty format string keeps `GetCorrectionDataSource`'s RTCM3
                    // default.
                    BrasatecRtk.ICorrectionDataSource corrDataSource =
                        this.GetCorrectionDataSource(brasatecRtkSurvey, corrDataSourceType, "", "", -1, "",
                                                     "", "", -1, -1, -1, -1, "", "", -1, referenceFrame,
                                                     referenceFrameEpoch, tectonicPlate, stream, "");
                    // A null result here means one of the frame, plate, epoch or stream strings
                    // did not parse against its enum or number format.
                    if (corrDataSource == null)
                    {
                        return Task.FromResult<ReturnCode>(ReturnCode.InvalidParameter);
                    }

                    // The settings carry no RTK features, only the link and the correction source.
                    BrasatecRtk.SurveySettings surveySettings =
                        new BrasatecRtk.SurveySettings(linkParam, corrDataSource, new List<BrasatecRtk.IRtkFeature>());
                    
                    // The completion source lets the returned task always finish with a
                    // `ReturnCode` value instead of faulting.
                    var tcs = new TaskCompletionSource<ReturnCode>();
                    // `surveySettings` is passed as the single argument of `BeginStartSurvey`; the
                    // trailing null is the async state object.
                    Task.Factory.FromAsync(brasatecRtkSurvey.BeginStartSurvey, brasatecRtkSurvey.EndStartSurvey,
                                                     surveySettings, null)
                             .ContinueWith(t =>
                                          {
                                             // `RanToCompletion` already implies `IsCompleted`. A
                                             // faulted or cancelled start gives `Exception`, and
                                             // the underlying exception is not passed on to the
                                             // caller.
                                             if (t.IsCompleted && t.Status == TaskStatus.RanToCompletion)
                                             {
                                                 tcs.TrySetResult(ReturnCode.OK);
                                             }
                                             else
                                             {
                                                 tcs.TrySetResult(ReturnCode.Exception);
                                             }
                                          });
                    // The caller receives the task from the completion source, not the
                    // continuation task, so it completes only once `TrySetResult` has run.
                    return tcs.Task;
                }
                return Task.FromResult<ReturnCode>(ReturnCode.InvalidParameter);
            }
            catch (Exception)
            {
                // Exceptions from the synchronous part are swallowed here without logging, unlike
                // in `StopRTK` and `GetMountPoints`.
                return Task.FromResult<ReturnCode>(ReturnCode.Exception);
            }
		}

        /// <summary>
        /// Create link parameter.
        /// </summary>
        /// <param name="brasatecRtkSurvey">BRASATEC RTK object.</param>
        /// <param name="linkParamType">Link parameter type.</param>
        /// <param name="apn">APN</param>
        /// <param name="pin">PIN</param>
        /// <param name="user">User</param>
        /// <param name="pwd">password</param>
        /// <param name="radioChannelId">Internal radio channel</param>
        /// <param name="portExRadio">External radio port</param>
        /// <param name="rate">External radio baudrate</param>
        /// <param name="bits">External radio data bits</param>
        /// <param name="parity">External radio parity</param>
        /// <param name="stopbits">External radio stop bit</param>
        /// <returns>Returns RTK link parameter object.</returns>
        private BrasatecRtk.ILinkParameter GetLinkParameter(BrasatecRtk.IBrasatecRtkSurvey brasatecRtkSurvey,
            BrasatecRtk.LinkParameterType linkParamType,
			string apn = "", string pin = "", string user = "", string pwd = "",
			int radioChannelId = -1, int portExRadio = -1,
			BaudRate rate = BaudRate.Auto, CharSize bits = CharSize.Auto, Parity parity = Parity.None, StopBits stopbits = StopBits.Zero)
		{
            // The library creates an object that matches the requested type. Each case below casts
            // it to the settings interface for that type. If the object does not implement that
            // interface, `InvalidCastException` propagates to the caller's catch block.
            BrasatecRtk.ILinkParameter linkParam = brasatecRtkSurvey.CreateLinkParameter(linkParamType);

			switch (linkParamType)
			{
                case BrasatecRtk.LinkParameterType.External:
                    {
                        BrasatecRtk.ILinkParameterControllerInternetSettings externalLinkParam =
                            (BrasatecRtk.ILinkParameterControllerInternetSettings)linkParam;
                        // For External the connection goes through a TCP communicator created by
                        // `CommunicatorContainer`. The `as` cast yields null when that
                        // communicator is not an `ITCPCommunicator`, and null is then what gets
                        // assigned.
                        externalLinkParam.Communicator = CommunicatorContainer.Instance
                                                             .CreateCommunicatorProvider(Brimeto.Brasatec.Connection.ConnectionType.Tcp).Communicator
                                                             as Brimeto.Brasatec.Connection.ITCPCommunicator;
                    }
                    break;

                case BrasatecRtk.LinkParameterType.Internal:
                    {
                        BrasatecRtk.ILinkParameterInternalInternetSettings internalLinkParam =
							(BrasatecRtk.ILinkParameterInternalInternetSettings)linkParam;
						// The modem credentials are copied exactly as given, including the
						// empty-string defaults when a caller passes none.
						internalLinkParam.APN = apn;
						internalLinkParam.Pin = pin;
						internalLinkParam.User = user;
						internalLinkParam.Password = pwd;
					}
					break;

                case BrasatecRtk.LinkParameterType.RadioInternal:
                    {
                        BrasatecRtk.ILinkParameterInternalRadioSettings internalRadioParam =
							(BrasatecRtk.ILinkParameterInternalRadioSettings)linkParam;
						// The channel stays at -1 unless a caller supplies one; neither `StartRtx`
						// nor `GetMountPoints` passes a channel.
						internalRadioParam.ChannelId = radioChannelId;
					}
					break;

                case BrasatecRtk.LinkParameterType.RadioExternal:
                    {
                        BrasatecRtk.ILinkParameterExternalRadioSettings externalRadioParam =
							(BrasatecRtk.ILinkParameterExternalRadioSettings)linkParam;
						externalRadioParam.Port = portExRadio;
						// The baud rate and data bits are sent as the underlying integer values of
						// the local enums, so `Auto` arrives as whatever number that member holds.
						externalRadioParam.BaudRate = (int)rate;
						externalRadioParam.DataBits = (int)bits;
						// Parity is mapped by name, case-insensitively. A name with no counterpart
						// in the BRASATEC enum throws ArgumentException.
						externalRadioParam.Parity = (Brimeto.Brasatec.Interfaces.Parity)Enum.Parse(typeof(Brimeto.Brasatec.Interfaces.Parity), parity.ToString(), true);
						// Stop bits are likewise sent by numeric value, whereas parity above is
						// matched by name.
						externalRadioParam.StopBits = (int)stopbits;
					}
					break;

                case BrasatecRtk.LinkParameterType.RtxSatellite:
                    {
                        BrasatecRtk.ILinkParameterRTXSatelliteSettings rtxParam =
							(BrasatecRtk.ILinkParameterRTXSatelliteSettings)linkParam;
					}
					break;

                case BrasatecRtk.LinkParameterType.RadioBluetooth:
                    {
                        BrasatecRtk.ILinkParameterInternalBluetoothSettings btLinkParam =
							(BrasatecRtk.ILinkParameterInternalBluetoothSettings) linkParam;
					}
					break;
			}
			// Link types not listed in the switch are returned exactly as the BRASATEC created them.
			return linkParam;
		}

        /// <summary>
        /// Create correction data source; only the settings that its type takes are used.
        /// </summary>
        /// <returns>Returns the correction data source, or null when a value does not parse.</returns>
        private BrasatecRtk.ICorrectionDataSource GetCorrectionDataSource(BrasatecRtk.IBrasatecRtkSurvey brasatecRtkSurvey,
            BrasatecRtk.CorrectionDataSourceType corrDataSourceType, string correctionFormatStr, string ip, int port,
            string userName, string password, string mountPoint, int baseStationIndex, double basePointLat, double basePointLon,
            double basePointH, string basePointName, string basePointCode, double antennaHeight, string referenceFrame,
            string referenceFrameEpoch, string tectonicPlate, string stream, string bluetoothAddr)
        {
            // The source object is created before the format is checked. If the format does not
            // parse, the object is dropped and null is returned.
            BrasatecRtk.ICorrectionDataSource corrDataSource = brasatecRtkSurvey.CreateCorrectionDataSource(corrDataSourceType);
            BrasatecRtk.BroadcastFormat format = BrasatecRtk.BroadcastFormat.RTCM3;
            // This parse ignores case, unlike the frame, plate and stream parses below. An empty
            // or null format string keeps RTCM3.
            if (!string.IsNullOrEmpty(correctionFormatStr) && !Enum.TryParse(correctionFormatStr, true, out format))
            {
                return null;
            }

            // Each block below tests one settings interface with `as`. A source that implements
            // several of them receives every matching block's values, and blocks that do not match
            // are skipped.
            var internetSettings = corrDataSource as BrasatecRtk.ICorrectionDataSourceInternetSettings;
            if (internetSettings != null)
            {
                // Port -1 and the empty strings supplied by `StartRtx` are written through
                // unchanged whenever the source has internet settings.
                internetSettings.Ip = ip;
                internetSettings.Port = port;
                internetSettings.UserName = userName;
                internetSettings.Password = password;
                internetSettings.MountPoint = mountPoint;
                internetSettings.Format = format;
            }

            var baseSettings = corrDataSource as BrasatecRtk.ICorrectionDataSourceBaseSettings;
            if (baseSettings != null)
            {
                // The BRASATEC coordinate takes longitude first, then latitude, both in radians.
                baseSettings.BaseStationIndex = baseStationIndex;
                baseSettings.BasePoint = new Brimeto.Brasatec.Interfaces.Gnss.Coordinates(basePointLon.ToRadian(), basePointLat.ToRadian(), basePointH);
                baseSettings.Name = basePointName;
                // The name, code and antenna height are assigned exactly as given, with no
                // validation.
                baseSettings.Code = basePointCode;
                baseSettings.AntennaHeight = antennaHeight;
                baseSettings.Format = format;
            }

            var rtxSettings = corrDataSource as BrasatecRtk.ICorrectionDataSourceRtx;
            if (rtxSettings != null)
            {
                // Reading the current values first means an empty argument leaves that setting as
                // it was. For example, with an empty frame, an empty plate and epoch text "1.5e1",
                // only the epoch changes, to 15.
                BrasatecRtk.ReferenceFrame frame = rtxSettings.ReferenceFrame;
                BrasatecRtk.TectonicPlate plate = rtxSettings.TectonicPlate;
                double epoch = rtxSettings.ReferenceFrameEpoch;
                // The parses short-circuit, and every one finishes before any field is written, so
                // a failure returns null without partly updating the source. Frame and plate names
                // are case-sensitive. The epoch uses the invariant culture, so "1.5" parses on any
                // device locale and "1,5" fails.
                if ((!string.IsNullOrEmpty(referenceFrame) && !Enum.TryParse(referenceFrame, out frame))
                    || (!string.IsNullOrEmpty(tectonicPlate) && !Enum.TryParse(tectonicPlate, out plate))
                    || (!string.IsNullOrEmpty(referenceFrameEpoch) && !double.TryParse(referenceFrameEpoch, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out epoch)))
                {
                    return null;
                }
                rtxSettings.ReferenceFrame = frame;
                rtxSettings.TectonicPlate = plate;
                rtxSettings.ReferenceFrameEpoch = epoch;
            }

            var rtxViaIpSettings = corrDataSource as BrasatecRtk.ICorrectionDataSourceRtxViaIpSettings;
            // An empty stream keeps the source's existing stream value; a non-empty stream must
            // match an `RtxDataStream` member name.
            if (rtxViaIpSettings != null && !string.IsNullOrEmpty(stream))
            {
                BrasatecRtk.RtxDataStream dataStream;
                if (!Enum.TryParse(stream, out dataStream))
                {
                    return null;
                }
                rtxViaIpSettings.Stream = dataStream;
            }

            var bluetoothSettings = corrDataSource as BrasatecRtk.ICorrectionDataSourceBluetoothRoverSettings;
            if (bluetoothSettings != null)
            {
                // `StartRtx` passes an empty address, so this value is only meaningful when some
                // other caller supplies one.
                bluetoothSettings.Address = bluetoothAddr;
            }
            return corrDataSource;
        }

        /// <summary>
        /// Reads the mount points of an NTRIP caster over the given link.
        /// </summary>
        /// <returns>Returns the mount points; empty when they cannot be read.</returns>
        public Task<IReadOnlyList<string>> GetMountPoints(string linkParamTypeStr, string ip, int port, string apn = "", string pin = "", string user = "", string pwd = "")
        {
            try
            {
                BrasatecRtk.LinkParameterType linkParamType;
                // If either the readiness check or the parse fails, the method returns an empty
                // list, which looks the same as a caster that reported no mount points.
                if (this.IsReady && Enum.TryParse<BrasatecRtk.LinkParameterType>(linkParamTypeStr, out linkParamType))
                {
                    BrasatecRtk.IBrasatecRtkSurvey brasatecRtkSurvey = sensor.GetInterface<BrasatecRtk.IBrasatecRtkSurvey>();
                    // The link is configured the same way as in `StartRtx`: the credentials are
                    // applied and the radio settings keep their defaults.
                    BrasatecRtk.ILinkParameter linkParam = this.GetLinkParameter(brasatecRtkSurvey, linkParamType, apn, pin, user, pwd);
                    // The Ntrip source is created only to query the caster. A direct cast that
                    // fails throws `InvalidCastException`, which is logged below and turned into
                    // an empty list.
                    var ntripSettings = (BrasatecRtk.ICorrectionDataSourceInternetSettings)brasatecRtkSurvey.CreateCorrectionDataSource(BrasatecRtk.CorrectionDataSourceType.Ntrip);
                    ntripSettings.Ip = ip;
                    ntripSettings.Port = port;
                    // Only the IP and port are set on the query source, and the link parameter is
                    // the Begin call's argument. A faulted or cancelled query is replaced by a new
                    // empty list.
                    return Task.Factory.FromAsync(ntripSettings.BeginGetMountPoints, ntripSettings.EndGetMountPoints, linkParam, null)
                        .ContinueWith(t => t.Status == TaskStatus.RanToCompletion ? t.Result : new List<string>());
                }
                return Task.FromResult<IReadOnlyList<string>>(new List<string>());
            }
            catch (Exception e)
            {
                // Only synchronous failures are logged. A query that fails later, inside the
                // continuation, yields an empty list silently.
                this.Logger().Error("GetMountPoints failed " + e.Message);
                return Task.FromResult<IReadOnlyList<string>>(new List<string>());
            }
        }

        /// <summary>
        /// Scans Brimeto Receiver by Bluetooth.
        /// </summary>
        /// <returns>Returns a list of scanned RTK Receivers.</returns>
		public Task<IEnumerable<IBluetoothDeviceDesc>> ScanReceiverByBluetooth()
		{
            try
            {
                if(this.IsReady)
                {
                    var tcs = new TaskCompletionSource<IEnumerable<IBluetoothDeviceDesc>>();
                    BrasatecRtk.IBrasatecRtkSurvey brasatecRtkSurvey = sensor.GetInterface<BrasatecRtk.IBrasatecRtkSurvey>();
                    // A BluetoothRover correction source is created only to run the device scan
                    // and is not kept afterwards.
                    var bluetoothSettings = (BrasatecRtk.ICorrectionDataSourceBluetoothRoverSettings)brasatecRtkSurvey.CreateCorrectionDataSource(BrasatecRtk.CorrectionDataSourceType.BluetoothRover);

                    // The Begin call takes no argument besides the callback; the null is the async
                    // state object.
                    Task.Factory.FromAsync(bluetoothSettings.BeginLoadBluetoothDevices, bluetoothSettings.EndLoadBluetoothDevices, null)
                        .ContinueWith(t =>
                                          {
                                              if (t.IsCompleted && t.Status == TaskStatus.RanToCompletion)
                                              {
                                                  // `Select` is lazy, so a new `BluetoothDeviceDesc`
                                                  // is built for each device every time the result is
                                                  // enumerated. The third constructor argument is
                                                  // always false.
                                                  tcs.TrySetResult(t.Result.BluetoothDevices.Select(x=>new BluetoothDeviceDesc(x.Name, x.Address, false)));
                                              }
                                              else
                                              {
                                                  // A failed scan completes with an empty list, the
                                                  // same result as a scan that found no devices.
                                                  tcs.TrySetResult(new List<IBluetoothDeviceDesc>());
                                              }
                                          });
                    return tcs.Task;
                }
                return Task.FromResult<IEnumerable<IBluetoothDeviceDesc>>(new List<IBluetoothDeviceDesc>());
            }
            catch (Exception)
            {
                return Task.FromResult<IEnumerable<IBluetoothDeviceDesc>>(new List<IBluetoothDeviceDesc>());
            }
		}

        /// <summary>
        /// Stop RTK.
        /// </summary>
        /// <returns>Task completion result.</returns>
        public Task<ReturnCode> StopRTK()
		{
            try
            {
                if(this.IsReady)
                {
                    var tcs = new TaskCompletionSource<ReturnCode>();
                    BrasatecRtk.IBrasatecRtkSurvey brasatecRtkSurvey = sensor.GetInterface<BrasatecRtk.IBrasatecRtkSurvey>();
                    // Ending the survey needs no arguments; its result is mapped the same way as
                    // in `StartRtx`.
                    Task.Factory.FromAsync(brasatecRtkSurvey.BeginEndSurvey, brasatecRtkSurvey.EndEndSurvey, null)
                        .ContinueWith(t =>
                                          {
                                              if (t.IsCompleted && t.Status == TaskStatus.RanToCompletion)
                                              {
                                                  tcs.TrySetResult(ReturnCode.OK);
                                              }
                                              else
                                              {
                                                  tcs.TrySetResult(ReturnCode.Exception);
                                              }
                                          });
                    return tcs.Task;
                }
                // A sensor that is not ready gives `InvalidParameter`; synchronous exceptions are
                // logged and give `Exception`.
                return Task.FromResult<ReturnCode>(ReturnCode.InvalidParameter);
            }
            catch (Exception e)
            {
                this.Logger().Error("StopRTK failed " + e.Message);
                return Task.FromResult<ReturnCode>(ReturnCode.Exception);
            }
		}

        /// <summary>
        /// Drops the link of the given type, and with it the corrections that come over it.
        /// </summary>
        /// <returns>Task completion result.</returns>
        public Task<ReturnCode> DisconnectCorrectionSourceAsync(string linkParamTypeStr)
        {
            try
            {
                BrasatecRtk.LinkParameterType linkParamType;
                // The link type name is case-sensitive. An unparsed name and a sensor that is not
                // ready both give `InvalidParameter`.
                if (this.IsReady && Enum.TryParse<BrasatecRtk.LinkParameterType>(linkParamTypeStr, out linkParamType))
                {
                    BrasatecRtk.IBrasatecRtkSurvey brasatecRtkSurvey = sensor.GetInterface<BrasatecRtk.IBrasatecRtkSurvey>();
                    // The parsed link type is the Begin call's argument. The continuation task is
                    // returned directly and maps `RanToCompletion` to OK and any other status to
                    // Exception.
                    return Task.Factory.FromAsync(brasatecRtkSurvey.BeginDisconnectLink, brasatecRtkSurvey.EndDisconnectLink, linkParamType, null)
                        .ContinueWith(t => t.Status == TaskStatus.RanToCompletion ? ReturnCode.OK : ReturnCode.Exception);
                }
                return Task.FromResult<ReturnCode>(ReturnCode.InvalidParameter);
            }
            catch (Exception e)
            {
                this.Logger().Error("DisconnectCorrectionSource failed " + e.Message);
                return Task.FromResult<ReturnCode>(ReturnCode.Exception);
            }
        }

        /// <summary>
        /// Determine if fast RTX can be initialized.
        /// </summary>
        /// <returns>Returns if fast RTX is supported.</returns>
        public bool IsSupportRtxQuickStart()
        {
            // The library's GNSS interface enum is cast to `InterfaceType`. Unlike the other
            // methods, this check does not look at `IsReady`.
            return sensor.IsSupported((InterfaceType)Brimeto.Brasatec.Interfaces.Gnss.InterfaceTypeGnss.RtxQuickStartBeta);
        }

        /// <summary>
        /// Initialize fast RTX.
        /// </summary>
        /// <param name="latitude">Latitude.</param>
        /// <param name="longitude">Longitude.</param>
        /// <param name="height">Height.</param>
        /// <returns>Returns the task completion result.</returns>
        public Task<ReturnCode> RtxQuickStartInitialize(double latitude, double longitude, double height)
		{
            try
            {
                if (this.IsReady)
                {
                    var tcs = new TaskCompletionSource<ReturnCode>();
                    IBrasatecRtxQuickStartBeta brasatecRtxQuickStart = sensor.GetInterface<IBrasatecRtxQuickStartBeta>();
                    // Removing the handler before adding it means repeated initialize calls leave
                    // exactly one subscription, because delegates for the same method and target
                    // compare equal and removing an absent handler does nothing.
                    brasatecRtxQuickStart.RtxInitializationStateChanged -= 
                        new EventHandler<RtxInitializationStateChangedEventArgs>(this.BrasatecRtxQuickStart_RtxInitializationStateChanged);
                    brasatecRtxQuickStart.RtxInitializationStateChanged += 
                        new EventHandler<RtxInitializationStateChangedEventArgs>(this.BrasatecRtxQuickStart_RtxInitializationStateChanged);
                    // The BRASATEC coordinate takes longitude first, then latitude, both converted to
                    // radians; the height is passed through unchanged.
                    Task.Factory.FromAsync(brasatecRtxQuickStart.BeginInitRtxReferencePosition, brasatecRtxQuickStart.EndInitRtxReferencePosition,
                            new Brimeto.Brasatec.Interfaces.Gnss.Coordinates(longitude.ToRadian(), latitude.ToRadian(), height), null)
                        .ContinueWith(t =>
                        {
                            // This task only reports whether the initialize request itself
                            // completed; later state changes reach callers through
                            // `OnRtxInitializationStateChanged`.
                            if (t.IsCompleted && t.Status == TaskStatus.RanToCompletion)
                            {
                                tcs.TrySetResult(ReturnCode.OK);
                            }
                            else
                            {
                                tcs.TrySetResult(ReturnCode.Exception);
                            }
                        });
                    return tcs.Task;
                }
                return Task.FromResult<ReturnCode>(ReturnCode.InvalidParameter);
            }
            catch (Exception)
            {
                return Task.FromResult<ReturnCode>(ReturnCode.Exception);
            }
		}

        /// <summary>
        /// Cancel fast RTX initialization.
        /// </summary>
        public Task<ReturnCode> RtxQuickStartCancel()
        {
            // Cancel and complete share `EndRtxQuickStart` and differ only in its flag.
            return EndRtxQuickStart(false);
        }

        /// <summary>
        /// Complete fast RTX initialization.
        /// </summary>
        public Task<ReturnCode> RtxQuickStartComplete()
        {
            return EndRtxQuickStart(true);
        }

        /// <summary>
        /// `complete` selects the Complete call pair when true and the Cancel pair when false.
        /// Neither path detaches the state-change handler, so events raised afterwards are still
        /// forwarded.
        /// </summary>
        private Task<ReturnCode> EndRtxQuickStart(bool complete)
        {
            try
            {
                if (this.IsReady)
                {
                    IBrasatecRtxQuickStartBeta brasatecRtxQuickStart = sensor.GetInterface<IBrasatecRtxQuickStartBeta>();
                    var task = complete
                        ? Task.Factory.FromAsync(brasatecRtxQuickStart.BeginCompleteRtxInitialization, brasatecRtxQuickStart.EndCompleteRtxInitialization, null)
                        : Task.Factory.FromAsync(brasatecRtxQuickStart.BeginCancelRtxInitialization, brasatecRtxQuickStart.EndCancelRtxInitialization, null);
                    // The continuation task is returned directly; there is no completion source
                    // here, unlike in `RtxQuickStartInitialize`.
                    return task.ContinueWith(t => t.Status == TaskStatus.RanToCompletion ? ReturnCode.OK : ReturnCode.Exception);
                }
                return Task.FromResult<ReturnCode>(ReturnCode.InvalidParameter);
            }
            catch (Exception)
            {
                return Task.FromResult<ReturnCode>(ReturnCode.Exception);
            }
        }

        /// <summary>
        /// Handles the RTX quick start initialization changed event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">event arguments.</param>
        private void BrasatecRtxQuickStart_RtxInitializationStateChanged(object sender, RtxInitializationStateChangedEventArgs e)
        {
            // The cast converts between the two enums by underlying numeric value, not by name, so
            // the members of the two enums must keep matching numbers.
            if (OnRtxInitializationStateChanged != null)
                OnRtxInitializationStateChanged((RtxInitializationState)e.State);
        }

        /// <summary>
        /// Starts static survey for static check.
        /// </summary>
        /// <returns>Task completion result.</returns>
		public Task<ReturnCode> StartStaticCheck()
		{
			try
			{
				if (this.IsReady)
				{
					var tcs = new TaskCompletionSource<ReturnCode>();
					IBrasatecDataLogSurvey brasatecDataLogSurvey = sensor.GetInterface<IBrasatecDataLogSurvey>();
					// A session type that is unsupported gives `NotSupported`, while a sensor that
					// is not ready gives `InvalidParameter`.
					if(brasatecDataLogSurvey.IsSupported(SurveyLogSessionType.StaticCheck))
					{
						// The old session's handler is detached before the new start. If the start
						// then fails, `surveyLogSession` still refers to the old session, but that
						// session no longer reaches `SurveyLogSession_LogInfoUpdate`.
						if (this.surveyLogSession != null)
						{
							this.surveyLogSession.LogInfoUpdate -= new EventHandler<LogInfoUpdateEventArgs>(this.SurveyLogSession_LogInfoUpdate);
						}
						// The static check session is started with no log parameters, unlike
						// static surveys, which get theirs from `GetLogSettings`.
						LogSettings logSettings = new LogSettings(SurveyLogSessionType.StaticCheck);
                        Task<ISurveyLogSession>.Factory.FromAsync(brasatecDataLogSurvey.BeginStartSurvey, brasatecDataLogSurvey.EndStartSurvey, 
                            logSettings, null)
							.ContinueWith(t =>
							{
								if (t.IsCompleted && t.Status == TaskStatus.RanToCompletion)
								{
                                    // The new session is stored and subscribed inside the
                                    // continuation, so this happens after the start completes, not
                                    // before the method returns.
                                    this.surveyLogSession = t.Result;
                                    this.surveyLogSession.LogInfoUpdate += 
                                        new EventHandler<LogInfoUpdateEventArgs>(this.SurveyLogSession_LogInfoUpdate);
									tcs.TrySetResult(ReturnCode.OK);
								}
								else
								{
									tcs.TrySetResult(ReturnCode.Exception);
								}
							});
						return tcs.Task;
					}
					return Task.FromResult<ReturnCode>(ReturnCode.NotSupported);
				}
				return Task.FromResult<ReturnCode>(ReturnCode.InvalidParameter);
			}
			catch(Exception e)
			{
				this.Logger().Error("StartStaicCheck failed " + e.Message);
				return Task.FromResult<ReturnCode>(ReturnCode.Exception);
			}
		}

        /// <summary>
        /// Starts static survey.
        /// </summary>
        /// <param name="type">Type of the survey.</param>
        /// <param name="name">Name of the mark.</param>
        /// <param name="code">Code of the mark.</param>
        /// <param name="interval">Reading interval.</param>
        /// <param name="duration">Survey duration.</param>
        /// <param name="antennaHeight">Antenna height.</param>
        /// <param name="measureMethod">Antenna measurement method (Slope or Vertical).</param>
        /// <returns>Task completion result.</returns>
        public Task<ReturnCode> StartStaticSurvey(SurveyType type, string name, string code,
            double interval, int duration, double antennaHeight, string measureMethod)
		{
			try
			{
				if (this.IsReady)
				{
					var tcs = new TaskCompletionSource<ReturnCode>();
					IBrasatecDataLogSurvey brasatecDataLogSurvey = sensor.GetInterface<IBrasatecDataLogSurvey>();
					// A static survey refuses to start while logging is active and returns
					// `AlreadyActive`; `StartStaticCheck` has no such check.
					if (brasatecDataLogSurvey.IsLoggingActive)
					{
						return Task.FromResult<ReturnCode>(ReturnCode.AlreadyActive);
					}
					if (this.surveyLogSession != null)
					{
						this.surveyLogSession.LogInfoUpdate -= new EventHandler<LogInfoUpdateEventArgs>(this.SurveyLogSession_LogInfoUpdate);
					}
					// `GetLogSettings` returns null when the survey type is not one it handles or
					// the device does not support it, and that becomes `NotSupported`.
					LogSettings logSettings = this.GetLogSettings(brasatecDataLogSurvey, type, name, code, interval, duration, antennaHeight, measureMethod);
					if (logSettings == null)
					{
						return Task.FromResult<ReturnCode>(ReturnCode.NotSupported);
					}
                    Task<ISurveyLogSession>.Factory.FromAsync(brasatecDataLogSurvey.BeginStartSurvey, brasatecDataLogSurvey.EndStartSurvey, 
                            logSettings, null)
							.ContinueWith(t =>
							{
								if (t.IsCompleted && t.Status == TaskStatus.RanToCompletion)
								{
									// The session is replaced and subscribed only on success,
									// following the same pattern as `StartStaticCheck`.
									this.surveyLogSession = t.Result;
									this.surveyLogSession.LogInfoUpdate += new EventHandler<LogInfoUpdateEventArgs>(this.SurveyLogSession_LogInfoUpdate);
									tcs.TrySetResult(ReturnCode.OK);
								}
								else
								{
									tcs.TrySetResult(ReturnCode.Exception);
								}
							});
					return tcs.Task;
				}
				return Task.FromResult<ReturnCode>(ReturnCode.InvalidParameter);			
			}
			catch(Exception e)
			{
				this.Logger().Error("StartStaicSurvey failed " + e.Message);
				return Task.FromResult<ReturnCode>(ReturnCode.Exception);
			}
		}

        /// <summary>
        /// Gets the log settings.
        /// </summary>
        /// <param name="dataLogSurvey">The data log survey.</param>
        /// <param name="type">Type of the survey.</param>
        /// <param name="name">Name of the mark.</param>
        /// <param name="code">Code of the mark.</param>
        /// <param name="interval">Reading interval.</param>
        /// <param name="duration">Survey duration.</param>
        /// <param name="antennaHeight">Antenna height.</param>
        /// <param name="measureMethod">Antenna measurement method (Slope or Vertical).</param>
        /// <returns>Returns the survey log settings.</returns>
		private LogSettings GetLogSettings(IBrasatecDataLogSurvey dataLogSurvey, 
                                SurveyType type, string name, string code, 
			                    double interval, int duration, double antennaHeight, string measureMethod)
		{
			SurveyLogSessionType logSessionType;
			// Only `StaticPoint` and `StaticFile` are handled, and each only when the device
			// supports that session type. Any other combination returns null.
			if (type == SurveyType.StaticPoint && dataLogSurvey.IsSupported(SurveyLogSessionType.StaticPoint))
			{
				logSessionType = SurveyLogSessionType.StaticPoint;
			}
			else if (type == SurveyType.StaticFile && dataLogSurvey.IsSupported(SurveyLogSessionType.StaticFile))
			{
				logSessionType = SurveyLogSessionType.StaticFile;
			}
			else
			{
				return null;
			}
			LogSettings logSettings = new LogSettings(logSessionType);
			// Each parameter is added only when the session type supports it, so unsupported
			// inputs are ignored without any error. If nothing is supported, the settings hold no
			// parameters.
			if(dataLogSurvey.IsSupported(logSessionType, LogParameterType.LogPointName))
			{
				ILogPointNameParameter logPointNameParam = dataLogSurvey.CreateLogParameter<ILogPointNameParameter>(LogParameterType.LogPointName);
				logPointNameParam.Name = name;
                logSettings.Add(logPointNameParam);
			}
			if(dataLogSurvey.IsSupported(logSessionType, LogParameterType.LogPointCode))
			{
				ILogPointCodeParameter logPointCodeParam = dataLogSurvey.CreateLogParameter<ILogPointCodeParameter>(LogParameterType.LogPointCode);
				logPointCodeParam.Code = code;
                logSettings.Add(logPointCodeParam);
			}
			if(dataLogSurvey.IsSupported(logSessionType, LogParameterType.LogInterval))
			{
				ILogIntervalParameter logIntervalParam = dataLogSurvey.CreateLogParameter<ILogIntervalParameter>(LogParameterType.LogInterval);
				logIntervalParam.Interval = interval;
                logSettings.Add(logIntervalParam);
			}
			if(dataLogSurvey.IsSupported(logSessionType, LogParameterType.LogDuration))
			{
				ILogDurationParameter logDurationParam = dataLogSurvey.CreateLogParameter<ILogDurationParameter>(LogParameterType.LogDuration);
				// The cast to uint is unchecked by default in C#, so a negative duration wraps
				// around: -1 becomes 4294967295.
				logDurationParam.Duration = (uint)duration;
                logSettings.Add(logDurationParam);
			}
			if(dataLogSurvey.IsSupported(logSessionType, LogParameterType.LogAntennaHeight))
			{
				ILogAntennaHeightParameter logAntennaHeightParam = dataLogSurvey.CreateLogParameter<ILogAntennaHeightParameter>(LogParameterType.LogAntennaHeight);
				MeasurementMethod method;
				// The result of `TryParse` is not checked. When the text does not match, `method`
				// keeps `default(MeasurementMethod)`, the member whose value is 0. Matching
				// ignores case, so "slope" and "Slope" both parse.
				Enum.TryParse<MeasurementMethod>(measureMethod, true, out method);
				logAntennaHeightParam.HeightConfiguration = new AntennaHeightConfiguration(antennaHeight, method);
                logSettings.Add(logAntennaHeightParam);
			}
			// The returned settings always carry the session type; only the parameters that the
			// device supports for that type are included.
			return logSettings;
		}
	}
}
