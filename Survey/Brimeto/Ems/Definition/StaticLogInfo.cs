using System;

namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// The state of the receiver's logging session, as far as the last update told it.
    /// </summary>
    public class StaticLogInfo
    {
        public string Logstate { get; set; }
        public string SessionState { get; set; }
        public string SurveyMode { get; set; }
        public string SurveyType { get; set; }
        public string FileName { get; set; }
        public DateTime CreatedTime { get; set; }
        public long Size { get; set; }
        public DateTime LogStartTime { get; set; }
        public TimeSpan LoggingTime { get; set; }
        public TimeSpan Time4SV { get; set; }
        public TimeSpan Time5SV { get; set; }
        public TimeSpan Time6SV { get; set; }
        public TimeSpan LogTimeToGo { get; set; }
        public string SurveyMotionState { get; set; }
        public long Bytes { get; set; }
    }
}
