namespace Services.Pcl.Utils
{
    /// <summary>
    /// 测站改正参数记录
    /// </summary>
    public class StationCorrections
    {
        /// <summary>
        /// NaN means the correction value has not been given. Refraction and curvature are off by
        /// default.
        /// </summary>
        public StationCorrections()
        {
            Temperature = double.NaN;
            Pressure = double.NaN;
            PPM = double.NaN;
            UseRefraction = false;
            Refraction = double.NaN;
            UseCurvature = false;
        }

        /// <summary>
        /// 温度
        /// </summary>
		public double Temperature { get; set; }
        /// <summary>
        /// 气压
        /// </summary>
		public double Pressure { get; set; }
        /// <summary>
        /// PPM
        /// </summary>
		public double PPM { get; set; }
        /// <summary>
        /// 是否使用大气折射改正
        /// </summary>
		public bool UseRefraction { get; set; }
        /// <summary>
        /// 大气折射系数
        /// </summary>
        public double Refraction { get; set; }
        /// <summary>
        /// 球差改正
        /// </summary>
		public bool UseCurvature { get; set; }

        /// <summary>
        /// ReflectiveIndex and CarrierWaveLength are not set in the constructor, so they start at
        /// 0, not NaN.
        /// </summary>
        public double ReflectiveIndex { get; set; }
        /// <summary>
        /// 载波波长
        /// </summary>
        public double CarrierWaveLength { get; set; }
    }
}
