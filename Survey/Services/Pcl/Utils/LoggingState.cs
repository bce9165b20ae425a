namespace Services.Pcl.Utils
{
    /// <summary>
    /// 记录状态
    /// </summary>
    public class LoggingState
    {
        /// <summary>
        /// 是否记录
        /// </summary>
        public bool IsLogging { get; set; }
        /// <summary>
        /// 测量类型
        /// </summary>
        public string SurveyType { get; set; }
    }
}
