// Stand-in for the vendor SDK runtime (see Brasatec.csproj): logging sessions in the receiver.
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;
using Brimeto.Brasatec.Interfaces.Gnss.ReceiverFiles;

namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Runs one logging session at a time; each session logs into a receiver file.
    /// </summary>
    public interface IBrasatecDataLogSurvey : IBrasatecInterface
    {
        bool IsLoggingActive { get; }

        ISurveyLogSession RunningSurveyLogSession { get; }

        IList<SurveyLogSessionType> ListSupportedSessionTypes();

        bool IsSupported(SurveyLogSessionType sessionType);

        bool IsSupported(SurveyLogSessionType sessionType, LogParameterType parameterType);

        T CreateLogParameter<T>(LogParameterType parameterType) where T : ILogParameter;

        IAsyncResult BeginStartSurvey(LogSettings settings, AsyncCallback callback, object state);

        ISurveyLogSession EndStartSurvey(IAsyncResult asyncResult);

        IAsyncResult BeginEndSurvey(AsyncCallback callback, object state);

        void EndEndSurvey(IAsyncResult asyncResult);
    }

    public interface ISurveyLogSession
    {
        event EventHandler<LogInfoUpdateEventArgs> LogInfoUpdate;
    }

    /// <summary>
    /// A fast-static session: the receiver logs throughout, and each point occupation is started
    /// and then stored with its name, code and antenna height.
    /// </summary>
    public interface IFastStaticSurveyLogSession : ISurveyLogSession
    {
        bool IsSupportedSessionLogParameterType(LogParameterType parameterType);

        IAsyncResult BeginStartMeasurement(LogSettings settings, AsyncCallback callback, object state);

        void EndStartMeasurement(IAsyncResult asyncResult);

        IAsyncResult BeginStoreMeasurement(LogSettings settings, AsyncCallback callback, object state);

        void EndStoreMeasurement(IAsyncResult asyncResult);
    }

    public enum SurveyLogSessionType { StaticPoint, StaticFile, StaticCheck, FastStaticSurvey }

    public enum LogParameterType { LogPointName, LogPointCode, LogInterval, LogDuration, LogAntennaHeight }

    public enum MeasurementMethod { Vertical, Slope }

    public enum LogActivityState { Inactive, Active }

    public class LogSettings : List<ILogParameter>
    {
        public LogSettings(SurveyLogSessionType sessionType)
        {
            SessionType = sessionType;
        }

        public SurveyLogSessionType SessionType { get; private set; }
    }

    public class AntennaHeightConfiguration
    {
        public AntennaHeightConfiguration(double height, MeasurementMethod measurementMethod)
        {
            Height = height;
            MeasurementMethod = measurementMethod;
        }

        public double Height { get; private set; }

        public MeasurementMethod MeasurementMethod { get; private set; }
    }

    public interface ILogParameter { }

    public interface ILogPointNameParameter : ILogParameter { string Name { get; set; } }

    public interface ILogPointCodeParameter : ILogParameter { string Code { get; set; } }

    public interface ILogIntervalParameter : ILogParameter { double Interval { get; set; } }

    public interface ILogDurationParameter : ILogParameter { uint Duration { get; set; } }

    public interface ILogAntennaHeightParameter : ILogParameter { AntennaHeightConfiguration HeightConfiguration { get; set; } }

    public enum LoggingInfoType
    {
        LogState, SessionState, SurveyMode, SurveyType, LogFileInfo, LogStartTime, LoggingTime, LoggingTimeFastStatic,
        LogTimeToGo, SurveyMotionState, AvailableMemory
    }

    public class LogInfoUpdateEventArgs : EventArgs
    {
        public LogInfoUpdateEventArgs(ILogInfoContainer logInfoContainer)
        {
            LogInfoContainer = logInfoContainer;
        }

        public ILogInfoContainer LogInfoContainer { get; private set; }
    }

    public interface ILogInfoContainer
    {
        bool HasLogInfo<T>(LoggingInfoType infoType);

        T GetLogInfo<T>(LoggingInfoType infoType);
    }

    public interface ILogState { LogActivityState LogActivityState { get; } }

    public interface ILogSessionState { LogActivityState SessionState { get; } }

    public interface ILogSurveyMode { MotionState SurveyMode { get; } }

    public interface ILogSurveyType { SurveyLogSessionType SurveyType { get; } }

    public interface ILogFileInfo { ReceiverFileInfo ReceiverFileInfo { get; } }

    public interface ILogStartTime { DateTime StartTime { get; } }

    public interface ILogTime { TimeSpan Time { get; } }

    public interface ILogTimeFastStatic { TimeSpan Time4SV { get; } TimeSpan Time5SV { get; } TimeSpan Time6SV { get; } }

    public interface ILogTimeToGo { TimeSpan Time { get; } }

    public interface ILogSurveyMotionState { MotionState SurveyMotionState { get; } }

    public interface IAvailableMemory { long Bytes { get; } }
}
