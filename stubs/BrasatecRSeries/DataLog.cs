// Stand-in for the vendor's R-series receiver driver (see BrasatecRSeries.csproj): logging and
// the receiver's memory, a folder "receiver-memory" beside the fixes file. A session writes a
// file there with each logged epoch; a static-file session also marks point occupations.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Gnss.DataLog;
using Brimeto.Brasatec.Interfaces.Gnss.ReceiverFiles;

namespace Brimeto.Brasatec.Driver.RSeries
{
    internal class DataLog : IBrasatecDataLogSurvey, IBrasatecReceiverFiles
    {
        private Session running;
        private bool importCancelled;

        public event EventHandler<FileImportProgressEventArgs> FileImportProgress;

        InterfaceType IBrasatecInterface.InterfaceType
        {
            get { return null; }
        }

        public static string Memory
        {
            get
            {
                string fixes = Fix.FixesPath;
                string folder = Path.Combine(string.IsNullOrEmpty(fixes) ? Path.GetTempPath() : Path.GetDirectoryName(Path.GetFullPath(fixes)), "receiver-memory");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public bool IsLoggingActive
        {
            get { return running != null; }
        }

        public ISurveyLogSession RunningSurveyLogSession
        {
            get { return running; }
        }

        public IList<SurveyLogSessionType> ListSupportedSessionTypes()
        {
            return Enum.GetValues(typeof(SurveyLogSessionType)).Cast<SurveyLogSessionType>().ToList();
        }

        public bool IsSupported(SurveyLogSessionType sessionType)
        {
            return true;
        }

        /// <summary>
        /// A static check takes no parameters; the other sessions take them all.
        /// </summary>
        public bool IsSupported(SurveyLogSessionType sessionType, LogParameterType parameterType)
        {
            return sessionType != SurveyLogSessionType.StaticCheck;
        }

        public T CreateLogParameter<T>(LogParameterType parameterType) where T : ILogParameter
        {
            return (T)(ILogParameter)new LogParameter(parameterType);
        }

        public IAsyncResult BeginStartSurvey(LogSettings settings, AsyncCallback callback, object state)
        {
            return AsyncCall.Begin<ISurveyLogSession>(() =>
            {
                if (running != null)
                    throw new InvalidOperationException("Logging is active.");
                bool occupations = settings.SessionType == SurveyLogSessionType.StaticFile || settings.SessionType == SurveyLogSessionType.FastStaticSurvey;
                return running = occupations ? new FastStaticSession(settings) : new Session(settings);
            }, callback, state);
        }

        public ISurveyLogSession EndStartSurvey(IAsyncResult asyncResult)
        {
            return AsyncCall.End<ISurveyLogSession>(asyncResult);
        }

        public IAsyncResult BeginEndSurvey(AsyncCallback callback, object state)
        {
            return AsyncCall.Begin(() =>
            {
                if (running == null)
                    throw new InvalidOperationException("Logging is not active.");
                Stop();
            }, callback, state);
        }

        public void EndEndSurvey(IAsyncResult asyncResult)
        {
            AsyncCall.End(asyncResult);
        }

        public void Stop()
        {
            var session = running;
            running = null;
            if (session != null)
                session.End();
        }

        public void Log(Fix fix)
        {
            var session = running;
            if (session != null && !session.Log(fix))
                running = null;
        }

        #region Receiver files
        public IAsyncResult BeginListFiles(AsyncCallback callback, object state)
        {
            return AsyncCall.Begin<IReadOnlyList<ReceiverFileInfo>>(() => new DirectoryInfo(Memory).GetFiles()
                .Select(f => new ReceiverFileInfo { FileName = f.Name, Created = f.CreationTimeUtc, Size = f.Length }).ToList(), callback, state);
        }

        public IReadOnlyList<ReceiverFileInfo> EndListFiles(IAsyncResult asyncResult)
        {
            return AsyncCall.End<IReadOnlyList<ReceiverFileInfo>>(asyncResult);
        }

        public IAsyncResult BeginImportFile(string fileName, string destination, AsyncCallback callback, object state)
        {
            importCancelled = false;
            return AsyncCall.Begin(() =>
            {
                string target = Directory.Exists(destination) ? Path.Combine(destination, fileName) : destination;
                using (var source = File.OpenRead(Path.Combine(Memory, fileName)))
                using (var copy = File.Create(target))
                {
                    var buffer = new byte[4096];
                    int read;
                    while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        if (importCancelled)
                            throw new OperationCanceledException();
                        copy.Write(buffer, 0, read);
                        FileImportProgress?.Invoke(this, new FileImportProgressEventArgs((int)(100 * source.Position / source.Length)));
                    }
                }
            }, callback, state);
        }

        public void EndImportFile(IAsyncResult asyncResult)
        {
            AsyncCall.End(asyncResult);
        }

        public IAsyncResult BeginCancelImportFile(AsyncCallback callback, object state)
        {
            return AsyncCall.Begin(() => importCancelled = true, callback, state);
        }

        public void EndCancelImportFile(IAsyncResult asyncResult)
        {
            AsyncCall.End(asyncResult);
        }

        public IAsyncResult BeginDeleteFile(string fileName, AsyncCallback callback, object state)
        {
            return AsyncCall.Begin(() =>
            {
                string path = Path.Combine(Memory, fileName);
                if (!File.Exists(path))
                    throw new FileNotFoundException("No such receiver file.", fileName);
                if (running != null && running.Path == path)
                    throw new IOException("The file is being logged.");
                File.Delete(path);
            }, callback, state);
        }

        public void EndDeleteFile(IAsyncResult asyncResult)
        {
            AsyncCall.End(asyncResult);
        }
        #endregion

        private class LogParameter : ILogPointNameParameter, ILogPointCodeParameter, ILogIntervalParameter, ILogDurationParameter, ILogAntennaHeightParameter
        {
            public LogParameter(LogParameterType type)
            {
                Type = type;
            }

            public LogParameterType Type { get; private set; }
            public string Name { get; set; }
            public string Code { get; set; }
            public double Interval { get; set; }
            public uint Duration { get; set; }
            public AntennaHeightConfiguration HeightConfiguration { get; set; }

            public override string ToString()
            {
                object value = Type == LogParameterType.LogPointName ? Name : Type == LogParameterType.LogPointCode ? Code
                    : Type == LogParameterType.LogInterval ? Interval : Type == LogParameterType.LogDuration ? (object)Duration
                    : HeightConfiguration.Height.ToString(CultureInfo.InvariantCulture) + " " + HeightConfiguration.MeasurementMethod;
                return Type + "=" + value;
            }
        }

        /// <summary>
        /// A logging session and the log information it reports after each logged epoch.
        /// </summary>
        private class Session : ISurveyLogSession, ILogInfoContainer, ILogState, ILogSessionState, ILogSurveyType, ILogFileInfo,
            ILogStartTime, ILogTime, ILogTimeToGo, IAvailableMemory
        {
            private readonly double interval;
            private readonly uint? duration;
            private DateTime lastLogged = DateTime.MinValue;

            public Session(LogSettings settings)
            {
                SurveyType = settings.SessionType;
                var parameters = settings.Cast<LogParameter>().ToDictionary(p => p.Type);
                string name = parameters.ContainsKey(LogParameterType.LogPointName) ? parameters[LogParameterType.LogPointName].Name : null;
                Path = System.IO.Path.Combine(Memory, (string.IsNullOrEmpty(name) ? SurveyType.ToString() : name) + DateTime.UtcNow.ToString("_yyyyMMdd_HHmmss") + ".log");
                interval = parameters.ContainsKey(LogParameterType.LogInterval) ? parameters[LogParameterType.LogInterval].Interval : 0;
                duration = parameters.ContainsKey(LogParameterType.LogDuration) ? parameters[LogParameterType.LogDuration].Duration : (uint?)null;
                StartTime = DateTime.UtcNow;
                LogActivityState = LogActivityState.Active;
                Write("# " + SurveyType + " " + string.Join(", ", settings));
            }

            public event EventHandler<LogInfoUpdateEventArgs> LogInfoUpdate;

            public string Path { get; private set; }
            public LogActivityState LogActivityState { get; private set; }
            public LogActivityState SessionState { get { return LogActivityState; } }
            public SurveyLogSessionType SurveyType { get; private set; }
            public DateTime StartTime { get; private set; }
            public TimeSpan LoggingTime { get { return DateTime.UtcNow - StartTime; } }
            public TimeSpan TimeToGo { get { return TimeSpan.FromSeconds(duration.Value) - LoggingTime; } }
            TimeSpan ILogTime.Time { get { return LoggingTime; } }
            TimeSpan ILogTimeToGo.Time { get { return TimeToGo; } }

            public ReceiverFileInfo ReceiverFileInfo
            {
                get
                {
                    var file = new FileInfo(Path);
                    return new ReceiverFileInfo { FileName = file.Name, Created = file.CreationTimeUtc, Size = file.Length };
                }
            }

            public long Bytes
            {
                get { return new DriveInfo(System.IO.Path.GetPathRoot(Path)).AvailableFreeSpace; }
            }

            /// <summary>
            /// Logs the epoch when the interval has passed; false once the duration is over.
            /// </summary>
            public bool Log(Fix fix)
            {
                if ((fix.GpsTime - lastLogged).TotalSeconds >= interval)
                {
                    lastLogged = fix.GpsTime;
                    Write(string.Format(CultureInfo.InvariantCulture, "{0:o},{1:F9},{2:F9},{3:F4},{4}", fix.GpsTime,
                        fix.Coordinates.Latitude * 180 / Math.PI, fix.Coordinates.Longitude * 180 / Math.PI, fix.Coordinates.Height, fix.SolutionType));
                    Update();
                }
                if (duration.HasValue && TimeToGo <= TimeSpan.Zero)
                {
                    End();
                    return false;
                }
                return true;
            }

            public void End()
            {
                LogActivityState = LogActivityState.Inactive;
                Update();
            }

            protected void Write(string line)
            {
                File.AppendAllText(Path, line + "\n");
            }

            private void Update()
            {
                LogInfoUpdate?.Invoke(this, new LogInfoUpdateEventArgs(this));
            }

            public bool HasLogInfo<T>(LoggingInfoType infoType)
            {
                return this is T && (infoType != LoggingInfoType.LogTimeToGo || duration.HasValue)
                    && new[] { LoggingInfoType.LogState, LoggingInfoType.SessionState, LoggingInfoType.SurveyType, LoggingInfoType.LogFileInfo,
                               LoggingInfoType.LogStartTime, LoggingInfoType.LoggingTime, LoggingInfoType.LogTimeToGo, LoggingInfoType.AvailableMemory }.Contains(infoType);
            }

            public T GetLogInfo<T>(LoggingInfoType infoType)
            {
                return (T)(object)this;
            }
        }

        private class FastStaticSession : Session, IFastStaticSurveyLogSession
        {
            public FastStaticSession(LogSettings settings) : base(settings)
            {
            }

            public bool IsSupportedSessionLogParameterType(LogParameterType parameterType)
            {
                return parameterType != LogParameterType.LogInterval && parameterType != LogParameterType.LogDuration;
            }

            public IAsyncResult BeginStartMeasurement(LogSettings settings, AsyncCallback callback, object state)
            {
                return AsyncCall.Begin(() => Write("# begin occupation " + string.Join(", ", settings)), callback, state);
            }

            public void EndStartMeasurement(IAsyncResult asyncResult)
            {
                AsyncCall.End(asyncResult);
            }

            public IAsyncResult BeginStoreMeasurement(LogSettings settings, AsyncCallback callback, object state)
            {
                return AsyncCall.Begin(() => Write("# store occupation " + string.Join(", ", settings)), callback, state);
            }

            public void EndStoreMeasurement(IAsyncResult asyncResult)
            {
                AsyncCall.End(asyncResult);
            }
        }
    }
}
