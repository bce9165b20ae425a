/*
 * Connects the receiver's survey logging, stored files and capability queries to the app-facing
 * provider and controller. Log updates from the followed survey session are flattened into one
 * StaticLogInfo and passed on through OnLogInfoUpdate. Point occupation start and store share one
 * settings builder on the fast-static session. File listing, download, cancel and delete wrap the
 * library's Begin/End pairs as tasks. Capability gathering runs a fixed sequence of helpers that
 * each swallow their own exceptions, so a partly filled capability object comes back instead of an
 * error.
 */
using System;
using System.Collections.Generic;
using System.Composition;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Ems.Bsi.Sensors;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Cross;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.DataLog;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;
using Brimeto.Brasatec.Interfaces.Gnss.ReceiverFiles;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;
using Brimeto.Brasatec.Interfaces.Gnss.Satellites;
using LinkParameterType = Brimeto.Brasatec.Interfaces.Gnss.Rtk.LinkParameterType;

namespace Brimeto.Ems.Bsl.Sensors
{
    partial class XamarinGnssProviderAndController : DisposableObject, IGnssPositionProvider, IGnssInstrumentController
    {
        /// <summary>
        /// Handles the session's LogInfoUpdate: ContinueStaticLogSession attaches it and
        /// StopStaticSurvey detaches it. Each kind of info is copied only when the container
        /// reports it present, so missing kinds leave that StaticLogInfo field at its default. Enum
        /// states are passed on as their names. An exception anywhere skips the forward for that
        /// update and is only logged, so nothing is thrown back into the session that raised the
        /// event.
        /// </summary>
        private void SurveyLogSession_LogInfoUpdate(object sender, LogInfoUpdateEventArgs e)
        {
            try
            {
                StaticLogInfo logInfo = new StaticLogInfo();
                if (e.LogInfoContainer.HasLogInfo<ILogState>(LoggingInfoType.LogState))
                {
                    logInfo.Logstate = e.LogInfoContainer.GetLogInfo<ILogState>(LoggingInfoType.LogState).LogActivityState.ToString();
                }

                if (e.LogInfoContainer.HasLogInfo<ILogSessionState>(LoggingInfoType.SessionState))
                {
                    logInfo.SessionState = e.LogInfoContainer.GetLogInfo<ILogSessionState>(LoggingInfoType.SessionState).SessionState.ToString();
                }

                if (e.LogInfoContainer.HasLogInfo<ILogSurveyMode>(LoggingInfoType.SurveyMode))
                {
                    logInfo.SurveyMode = e.LogInfoContainer.GetLogInfo<ILogSurveyMode>(LoggingInfoType.SurveyMode).SurveyMode.ToString();
                }

                if (e.LogInfoContainer.HasLogInfo<ILogSurveyType>(LoggingInfoType.SurveyType))
                {
                    logInfo.SurveyType = e.LogInfoContainer.GetLogInfo<ILogSurveyType>(LoggingInfoType.SurveyType).SurveyType.ToString();
                }

                if (e.LogInfoContainer.HasLogInfo<ILogFileInfo>(LoggingInfoType.LogFileInfo))
                {
                    // File name, creation time and size all come from the same ReceiverFileInfo of
                    // the log file entry.
                    logInfo.FileName = e.LogInfoContainer.GetLogInfo<ILogFileInfo>(LoggingInfoType.LogFileInfo).ReceiverFileInfo.FileName;
                    logInfo.CreatedTime = e.LogInfoContainer.GetLogInfo<ILogFileInfo>(LoggingInfoType.LogFileInfo).ReceiverFileInfo.Created;
                    logInfo.Size = e.LogInfoContainer.GetLogInfo<ILogFileInfo>(LoggingInfoType.LogFileInfo).ReceiverFileInfo.Size;
                }

                if (e.LogInfoContainer.HasLogInfo<ILogStartTime>(LoggingInfoType.LogStartTime))
                {
                    logInfo.LogStartTime = e.LogInfoContainer.GetLogInfo<ILogStartTime>(LoggingInfoType.LogStartTime).StartTime;
                }

                if (e.LogInfoContainer.HasLogInfo<ILogTime>(LoggingInfoType.LoggingTime))
                {
                    logInfo.LoggingTime = e.LogInfoContainer.GetLogInfo<ILogTime>(LoggingInfoType.LoggingTime).Time;
                }

                if (e.LogInfoContainer.HasLogInfo<ILogTimeFastStatic>(LoggingInfoType.LoggingTimeFastStatic))
                {
                    // All three fast-static times are read from the single LoggingTimeFastStatic
                    // entry, one per satellite count field.
                    logInfo.Time4SV = e.LogInfoContainer.GetLogInfo<ILogTimeFastStatic>(LoggingInfoType.LoggingTimeFastStatic).Time4SV;
                    logInfo.Time5SV = e.LogInfoContainer.GetLogInfo<ILogTimeFastStatic>(LoggingInfoType.LoggingTimeFastStatic).Time5SV;
                    logInfo.Time6SV = e.LogInfoContainer.GetLogInfo<ILogTimeFastStatic>(LoggingInfoType.LoggingTimeFastStatic).Time6SV;
                }

                if (e.LogInfoContainer.HasLogInfo<ILogTimeToGo>(LoggingInfoType.LogTimeToGo))
                {
                    logInfo.LogTimeToGo = e.LogInfoContainer.GetLogInfo<ILogTimeToGo>(LoggingInfoType.LogTimeToGo).Time;
                }

                if (e.LogInfoContainer.HasLogInfo<ILogSurveyMotionState>(LoggingInfoType.SurveyMotionState))
                {
                    logInfo.SurveyMotionState = e.LogInfoContainer.GetLogInfo<ILogSurveyMotionState>(LoggingInfoType.SurveyMotionState).SurveyMotionState.ToString();
                }

                if (e.LogInfoContainer.HasLogInfo<IAvailableMemory>(LoggingInfoType.AvailableMemory))
                {
                    logInfo.Bytes = e.LogInfoContainer.GetLogInfo<IAvailableMemory>(LoggingInfoType.AvailableMemory).Bytes;
                }

                // One aggregated object is sent per event, and only when something is subscribed.
                OnLogInfoUpdate?.Invoke(logInfo);
            }
            catch (Exception ex)
            {
                Log.Logger(this).Error("OnLogInfoUpdate " + ex.Message);
            }
        }

        /// <summary>
        /// Starts a measurement on the running fast-static session, using settings built from the
        /// point arguments. The returned task completes with Ok or Failure and does not fault: a
        /// failed start is turned into Failure by the continuation. If the running session is not
        /// fast-static, the cast throws and the catch returns Failure. A null session fails once
        /// the settings are built, with the same result.
        /// </summary>
        public Task<ReturnCode> BeginPointOccupation(string name, string code, double antennaHeight, string measureMethod)
        {
            try
            {
                if (IsReady)
                {
                    TaskCompletionSource<ReturnCode> tcs = new TaskCompletionSource<ReturnCode>();
                    var interf = sensor.GetInterface<IBrasatecDataLogSurvey>();
                    var sess = (IFastStaticSurveyLogSession)interf.RunningSurveyLogSession;
                    LogSettings settings = GetPointOccupationLogSettings(interf, sess, name, code, antennaHeight, measureMethod);
                    // The settings object is passed as the begin argument of the session's start
                    // pair.
                    Task.Factory.FromAsync(sess.BeginStartMeasurement, sess.EndStartMeasurement, settings, null)
                        .ContinueWith(t =>
                        {
                            // Only RanToCompletion counts as success; Faulted and Canceled both
                            // give Failure, and the continuation does not rethrow the start's
                            // exception.
                            if (t.IsCompleted && t.Status == TaskStatus.RanToCompletion)
                            {
                                tcs.TrySetResult(ReturnCode.Ok);
                                return;
                            }
                            tcs.TrySetResult(ReturnCode.Failure);
                        });
                    return tcs.Task;
                }

                // When not ready, no request reaches the receiver.
                return Task.FromResult(ReturnCode.InvalidConfiguration);
            }
            catch (Exception ex)
            {
                Log.Logger(this).Error("BeginPointOccupation failed " + ex.Message);
                return Task.FromResult(ReturnCode.Failure);
            }
        }

        /// <summary>
        /// Mirrors BeginPointOccupation but stores the measurement. The settings are built again
        /// from the arguments given to this call. Exceptions return Failure without being logged.
        /// </summary>
        public Task<ReturnCode> EndPointOccupation(string name, string code, double antennaHeight, string measureMethod)
        {
            try
            {
                if (IsReady)
                {
                    TaskCompletionSource<ReturnCode> tcs = new TaskCompletionSource<ReturnCode>();
                    var interf = sensor.GetInterface<IBrasatecDataLogSurvey>();
                    var sess = (IFastStaticSurveyLogSession)interf.RunningSurveyLogSession;
                    LogSettings settings = GetPointOccupationLogSettings(interf, sess, name, code, antennaHeight, measureMethod);
                    Task.Factory.FromAsync(sess.BeginStoreMeasurement, sess.EndStoreMeasurement, settings, null)
                        .ContinueWith(t =>
                        {
                            if (t.IsCompleted && t.Status == TaskStatus.RanToCompletion)
                            {
                                tcs.TrySetResult(ReturnCode.Ok);
                                return;
                            }
                            tcs.TrySetResult(ReturnCode.Failure);
                        });
                    return tcs.Task;

                }

                return Task.FromResult(ReturnCode.InvalidConfiguration);
            }
            catch (Exception)
            {
                return Task.FromResult(ReturnCode.Failure);
            }
        }

        /// <summary>
        /// Builds fast-static settings that hold only the parameter types the session reports as
        /// supported. An unsupported name, code or antenna height is left out without any error.
        /// </summary>
        private LogSettings GetPointOccupationLogSettings(IBrasatecDataLogSurvey dataLogSurvey, IFastStaticSurveyLogSession fastStaticSurveySession, string name, string code, double antennaHeight, string measureMethod)
        {
            LogSettings settings = new LogSettings(SurveyLogSessionType.FastStaticSurvey);
            if (fastStaticSurveySession.IsSupportedSessionLogParameterType(LogParameterType.LogPointName))
            {
                var param = dataLogSurvey.CreateLogParameter<ILogPointNameParameter>(LogParameterType.LogPointName);
                param.Name = name;
                settings.Add(param);
            }

            if (fastStaticSurveySession.IsSupportedSessionLogParameterType(LogParameterType.LogPointCode))
            {
                var param = dataLogSurvey.CreateLogParameter<ILogPointCodeParameter>(LogParameterType.LogPointCode);
                param.Code = code;
                settings.Add(param);
            }

            if (fastStaticSurveySession.IsSupportedSessionLogParameterType(LogParameterType.LogAntennaHeight))
            {
                var param = dataLogSurvey.CreateLogParameter<ILogAntennaHeightParameter>(LogParameterType.LogAntennaHeight);
                Brimeto.Brasatec.Interfaces.Gnss.DataLog.MeasurementMethod eParam;
                // Parsing ignores case, so the names returned by GetMeasureMethod are accepted in
                // any casing. When measureMethod is null or does not parse, TryParse sets eParam
                // to the enum's default value, and that value goes into the height configuration.
                Enum.TryParse<Brimeto.Brasatec.Interfaces.Gnss.DataLog.MeasurementMethod>(measureMethod, true, out eParam);
                param.HeightConfiguration = new AntennaHeightConfiguration(antennaHeight, eParam);
                settings.Add(param);
            }

            return settings;
        }

        /// <summary>
        /// Ends the survey on the receiver. The log handler is detached before the end request is
        /// sent, so OnLogInfoUpdate gets no further updates even when ending fails. Not ready gives
        /// InvalidConfiguration, and a failed end gives Failure through the continuation.
        /// </summary>
        public Task<ReturnCode> StopStaticSurvey()
        {
            try
            {
                if (IsReady)
                {
                    TaskCompletionSource<ReturnCode> tcs = new TaskCompletionSource<ReturnCode>();
                    var ssisession = sensor.GetInterface<IBrasatecDataLogSurvey>();
                    // surveyLogSession is null when no session has been followed, and then there
                    // is nothing to detach.
                    if (surveyLogSession != null)
                    {
                        surveyLogSession.LogInfoUpdate -= SurveyLogSession_LogInfoUpdate;
                    }

                    Task.Factory.FromAsync(ssisession.BeginEndSurvey, ssisession.EndEndSurvey, null)
                    .ContinueWith(t =>
                    {
                        if (t.IsCompleted && t.Status == TaskStatus.RanToCompletion)
                        {
                            tcs.TrySetResult(ReturnCode.Ok);
                            return;
                        }
                        tcs.TrySetResult(ReturnCode.Failure);
                    });
                    return tcs.Task;
                }

                return Task.FromResult(ReturnCode.InvalidConfiguration);
            }
            catch (Exception ex)
            {
                Log.Logger(this).Error("StopStaticSurvey failed " + ex.Message);
                return Task.FromResult(ReturnCode.Failure);
            }
        }

        /// <summary>
        /// Follows the fast-static session that the receiver still runs, after a reconnection.
        /// </summary>
        public Task<ReturnCode> ContinueStaticLogSession()
        {
            try
            {
                if (IsReady)
                {
                    // Any running session type is accepted here, whereas IsContinueFastStatic
                    // checks for fast-static; a null result means nothing is running and gives
                    // Failure.
                    var session = sensor.GetInterface<IBrasatecDataLogSurvey>().RunningSurveyLogSession;
                    if (session == null)
                    {
                        return Task.FromResult(ReturnCode.Failure);
                    }
                    ClearSurveyLogSessionHoster();
                    surveyLogSession = session;
                    // The handler is attached only after the field is set, so StopStaticSurvey
                    // later detaches it from this same session object.
                    surveyLogSession.LogInfoUpdate += SurveyLogSession_LogInfoUpdate;
                    return Task.FromResult(ReturnCode.Ok);
                }

                return Task.FromResult(ReturnCode.InvalidConfiguration);
            }
            catch (Exception ex)
            {
                Log.Logger(this).Error("ContinueStaticLogSession failed " + ex.Message);
                return Task.FromResult(ReturnCode.Failure);
            }
        }

        /// <summary>
        /// Whether the receiver runs a fast-static session that ContinueStaticLogSession can follow.
        /// </summary>
        public bool IsContinueFastStatic
        {
            // The && short-circuits, so GetInterface is called only when IsReady holds; `is` gives
            // false for a null or non-fast-static session.
            get { return IsReady && sensor.GetInterface<IBrasatecDataLogSurvey>().RunningSurveyLogSession is IFastStaticSurveyLogSession; }
        }

        /// <summary>
        /// Returns every name of the MeasurementMethod enum; these are the strings
        /// GetPointOccupationLogSettings parses back. An empty list means not ready or an error.
        /// </summary>
        public IReadOnlyList<string> GetMeasureMethod()
        {
            try
            {
                if (IsReady)
                {
                    return Enum.GetNames(typeof(Brimeto.Brasatec.Interfaces.Gnss.DataLog.MeasurementMethod)).ToList();
                }

                return new List<string>();
            }
            catch (Exception ex)
            {
                Log.Logger(this).Error("GetMeasureMethod failed " + ex.Message);
                return new List<string>();
            }
        }

        /// <summary>
        /// Lists the files on the receiver and copies each one into the definition type. On failure
        /// it returns null rather than an empty list, which lets DeleteAllFiles tell a failure
        /// apart from a receiver with no files.
        /// </summary>
        public async Task<IReadOnlyList<Definition.ReceiverFileInfo>> GetReceiverFileInfos()
        {
            var interf = sensor.GetInterface<IBrasatecReceiverFiles>();
            // The list request starts here, before the try, so only failures that come out of the
            // await below are turned into null.
            var listfilesAsync = Task.Factory.FromAsync(interf.BeginListFiles, interf.EndListFiles, null).ConfigureAwait(false);

            try
            {
                return (await listfilesAsync).Select(f => new Definition.ReceiverFileInfo { FileName = f.FileName, Created = f.Created, Size = f.Size }).ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Imports filename from the receiver into dest_path. A faulted or cancelled import
        /// rethrows at the await and becomes Failure in the catch. Progress arrives separately:
        /// FileImportProgress is passed on as OnDownloadFileProgress once GetReceiverFilesHoster
        /// has attached the handler.
        /// </summary>
        public async Task<ReturnCode> DownloadReceiverFile(string filename, string dest_path)
        {
            var interf = sensor.GetInterface<IBrasatecReceiverFiles>();
            var catchall = Task.Factory.FromAsync(interf.BeginImportFile, interf.EndImportFile, filename, dest_path, null);
            try
            {
                await catchall.ConfigureAwait(false);
                return catchall.IsFaulted ? ReturnCode.Failure : ReturnCode.Ok;
            }
            catch (Exception)
            {
                return ReturnCode.Failure;
            }
        }

        /// <summary>
        /// Asks the receiver to cancel the current import. Results are mapped the same way:
        /// completion gives Ok and an exception gives Failure.
        /// </summary>
        public async Task<ReturnCode> CancelDownloadReceiverFile()
        {
            var interf = sensor.GetInterface<IBrasatecReceiverFiles>();
            var catchall = Task.Factory.FromAsync(interf.BeginCancelImportFile, interf.EndCancelImportFile, null);
            try
            {
                await catchall.ConfigureAwait(false);
                return catchall.IsFaulted ? ReturnCode.Failure : ReturnCode.Ok;
            }
            catch (Exception)
            {
                return ReturnCode.Failure;
            }
        }

        /// <summary>
        /// Deletes one file by name on the receiver. DeleteAllFiles calls this once per listed
        /// file, one after another.
        /// </summary>
        public async Task<ReturnCode> DeleteFile(string fileName)
        {
            var interf = sensor.GetInterface<IBrasatecReceiverFiles>();
            var deleteafile = Task.Factory.FromAsync(interf.BeginDeleteFile, interf.EndDeleteFile, fileName, null);
            try
            {
                await deleteafile.ConfigureAwait(false);
                return deleteafile.IsFaulted ? ReturnCode.Failure : ReturnCode.Ok;
            }
            catch (Exception)
            {
                return ReturnCode.Failure;
            }
        }

        /// <summary>
        /// Lists the files first, then deletes them in listed order. An empty list returns Ok
        /// without any delete call, and a null list returns Failure.
        /// </summary>
        public async Task<ReturnCode> DeleteAllFiles()
        {
            var files = await GetReceiverFileInfos().ConfigureAwait(false);
            if (files == null)
            {
                return ReturnCode.Failure;
            }

            // Stops at the first file that cannot be deleted.
            foreach (var file in files)
            {
                // Example: with three files and the second delete failing, the first file is gone,
                // the third is untouched, and Failure is returned.
                if (await DeleteFile(file.FileName).ConfigureAwait(false) != ReturnCode.Ok)
                {
                    return ReturnCode.Failure;
                }
            }
            return ReturnCode.Ok;
        }

        /// <summary>
        /// Only disconnect modes are gathered here; if gathering fails, the list stays empty.
        /// </summary>
        private InstrumentCapability GetInstrumentCapability()
        {
            InstrumentCapability cap = new InstrumentCapability();
            GetDisconnectMode(cap);
            return cap;
        }

        /// <summary>
        /// Each supported mode is added as its name; a null sensor adds nothing.
        /// </summary>
        private void GetDisconnectMode(InstrumentCapability cap)
        {
            // disconnect mode
            try
            {
                if (sensor != null)
                {
                    sensor.ListSupportedDisconnectModes().ForEach(x =>
                    {
                        cap.supportedDisconnectModes.Add(x.ToString());
                    });
                }
            }
            catch (Exception)
            {
                // Intentionally left empty.
            }
        }

        /// <summary>
        /// Order matters: GetCorrectionDataSource reads the supportedLinkTypes that
        /// GetSupportLinkType fills, and the radio scan runs only when that list holds
        /// InternalRadio. GetReceiverFilesHoster does not touch cap; it stores the receiver-files
        /// interface and attaches the import progress handler.
        /// </summary>
        private GnssInstrumentCapability GetGnssInstrumentCapability()
        {
            GnssInstrumentCapability cap = new GnssInstrumentCapability();
            GetSupportLinkType(cap);
            GetCorrectionDataSource(cap);
            GetBroadcastFormat(cap);
            GetSatelliteType(cap);
            GetPositionParameter(cap);
            GetDataLogType(cap);
            GetReceiverFilesHoster();

            // BrasatecRtkSurvey 
            if (cap.supportedLinkTypes.IndexOf(LinkParameterType.InternalRadio.ToString()) != -1)
            {
                GetRadioChannel(cap);
            }

            return cap;
        }

        private void GetSupportLinkType(GnssInstrumentCapability cap)
        {
            // Obtaining supported LinkType
            try
            {
                if (sensor != null)
                {
                    var supportedLinkTypes = sensor.GetInterface<IBrasatecRtkSurvey>().ListSupportedLinkParameterTypes();
                    // The clear runs only after the list call succeeds. A failing query therefore
                    // leaves any earlier entries, and a repeated call on the same cap does not
                    // duplicate them.
                    cap.supportedLinkTypes.Clear();
                    foreach (var linkType in supportedLinkTypes)
                    {
                        cap.supportedLinkTypes.Add(linkType.ToString());
                    }
                }
            }
            catch (Exception)
            {
                // Intentionally left empty.
            }
        }

        private void GetCorrectionDataSource(GnssInstrumentCapability cap)
        {
            // for each support link, find supported correction data
            try
            {
                // Sources are appended per link type. An exception for one link ends the loop but
                // keeps the sources gathered for the earlier links.
                foreach (var linkType in cap.supportedLinkTypes)
                {
                    cap.supportedCorrectionDataSource.AddRange(GetSupportedCorrectionDataSourceType(linkType));
                }
            }
            catch (Exception)
            {
                // Intentionally left empty.
            }
        }

        private void GetBroadcastFormat(GnssInstrumentCapability cap)
        {
            // Obtaining supported correction formats
            try
            {
                // Adds every BroadcastFormat name without asking the receiver, so this works even
                // with no sensor.
                cap.supportedBroadcastFormats.AddRange(Enum.GetNames(typeof(BroadcastFormat)));
            }
            catch (Exception)
            {
                // Intentionally left empty.
            }
        }

        private void GetSatelliteType(GnssInstrumentCapability cap)
        {
            // Obtaining supported GNSS SVs
            try
            {
                if (sensor != null)
                {
                    sensor.GetInterface<IBrasatecSatellites>().ListSupportedSatelliteTypes().ForEach(x =>
                    {
                        cap.supportedSatelliteTypes.Add(x.ToString());
                    });
                }
            }
            catch (Exception)
            {
                // Intentionally left empty.
            }
        }

        private void GetPositionParameter(GnssInstrumentCapability cap)
        {
            // Obtaining supported GNSS Position Parameter
            try
            {
                if (sensor != null)
                {
                    // Only MotionState and PositionRate produce capability entries; other
                    // supported types are ignored. When one is supported, the enum's full name
                    // list is added, not a subset reported by the receiver.
                    foreach (var parameterType in sensor.GetInterface<IBrasatecPositioning>().ListSupportedPositioningParameterTypes())
                    {
                        if (parameterType == PositioningParameterType.MotionState)
                        {
                            cap.supportedPositionMotions.AddRange(Enum.GetNames(typeof(Brimeto.Brasatec.Interfaces.Gnss.Positioning.MotionState)));
                        }

                        if (parameterType == PositioningParameterType.PositionRate)
                        {
                            cap.supportedPositionRates.AddRange(Enum.GetNames(typeof(PositionRate)));
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Intentionally left empty.
            }
        }

        private void GetDataLogType(GnssInstrumentCapability cap)
        {
            // Obtaining supported GNSS logging
            try
            {
                if (sensor != null)
                {
                    // Each supported session type is stored by name, for example FastStaticSurvey,
                    // the type the point occupation settings use.
                    sensor.GetInterface<IBrasatecDataLogSurvey>().ListSupportedSessionTypes().ForEach(x =>
                    {
                        cap.supportSurveyLogSessionType.Add(x.ToString());
                    });
                }
            }
            catch (Exception)
            {
                // Intentionally left empty.
            }
        }

        private void GetReceiverFilesHoster()
        {
            // get interface IBrasatecReceiverFiles
            try
            {
                if (sensor != null)
                {
                    // The interface is kept in receiverFilesHoster, and the progress handler is
                    // attached only when it is not null.
                    receiverFilesHoster = sensor.GetInterface<IBrasatecReceiverFiles>();
                    if (receiverFilesHoster != null)
                    {
                        receiverFilesHoster.FileImportProgress += receiverFilesHoster_FileImportProgress;
                    }
                }
            }
            catch (Exception)
            {
                // Intentionally left empty.
            }
        }

        void receiverFilesHoster_FileImportProgress(object sender, FileImportProgressEventArgs e)
        {
            // Passes the raw progress value on unchanged; nothing happens when there is no
            // subscriber.
            OnDownloadFileProgress?.Invoke(e.Progress);
        }

        /// <summary>
        /// Gets the radio channel list near by.
        /// </summary>
        public List<RadioChannel> GetRadioChannel(GnssInstrumentCapability cap)
        {
            // Obtaining scan channel by internal Radio
            try
            {
                if (sensor != null)
                {
                    var rtkInterfSurvey = sensor.GetInterface<IBrasatecRtkSurvey>();
                    // An internal-radio link parameter is created only to reach ScanForChannels.
                    // If the parameter is of another type, the cast throws and the empty catch
                    // handles it.
                    var param = (ILinkParameterInternalRadioSettings)(rtkInterfSurvey.CreateLinkParameter(LinkParameterType.InternalRadio));
                    var channels = param.ScanForChannels();
                    // The clear comes after the scan returns, so a failed scan leaves the previous
                    // channel list in place.
                    cap.supportedRadioChannels.Clear();
                    foreach (var channel in channels)
                    {
                        RadioChannel c = new RadioChannel();
                        c.RadioChannelId = channel.Id;
                        c.Frequency = channel.Frequency;
                        c.InUse = channel.InUse;
                        cap.supportedRadioChannels.Add(c);
                    }
                }
            }
            catch (Exception)
            {
                // Intentionally left empty.
            }
            // The list returned is cap's own list, so it is returned even when the scan failed,
            // holding whatever was there before.
            return cap.supportedRadioChannels;
        }

        /// <summary>
        /// Filled in two steps, instrument info then antenna, with no exception handling at this
        /// level.
        /// </summary>
        private InstrumentProperty GetInstrumentProperty()
        {
            InstrumentProperty instrumentPro = new InstrumentProperty();
            GetInstrumentInfo(instrumentPro);
            GetAntenna(instrumentPro);
            return instrumentPro;
        }
    }
}
