/*
 * Records one optical station setup: the station point, setup type, instrument height, combined
 * scale factor, atmospheric and refraction corrections, and the backsight, its azimuth and a list
 * of further backsights.
 */
using System.Collections.Generic;
using Services.Pcl.Poco;

namespace Services.Pcl.Utils
{
    /// <summary>
    /// 光学设站
    /// </summary>
    public class OpticalStation
    {
        /// <summary>
        /// The nested objects are created here, so none of them start as null; a scale factor of 1
        /// leaves distances unscaled.
        /// </summary>
        public OpticalStation()
        {
            IsDefault = true;
            station=new PointPoco();
            StationCorrections = new StationCorrections();
            // NaN marks the instrument height and, below, the backsight azimuth as not yet set,
            // apart from a real value of 0.
            InstrumentHeight = double.NaN;
            CombineScaleFactor = 1;
            Backsight = new Backsight();
            BacksightAzimuth = double.NaN;
            Backsights = new List<Backsight>();
        }

        /// <summary>
        /// 采用上次的设站坐标和测站高
        /// </summary>
        public bool IsDefault { get; set; }
        /// <summary>
        /// 测站设置类型
        /// </summary>
        public StationSetupType StationSetupType { get; set; }
        /// <summary>
        /// 改正数设置，目前版本为默认改正数
        /// </summary>
        public StationCorrections StationCorrections{ get; set; }
        /// <summary>
        /// 测站记录
        /// </summary>
        public PointPoco station { get; set; }
        /// <summary>
        /// 仪器高
        /// </summary>
        public double InstrumentHeight { get; set; }
        /// <summary>
        /// 组合比例因子
        /// </summary>
        public double CombineScaleFactor { get; set; }
        /// <summary>
        /// 后视点观测，包括后视点编码信息和观测
        /// </summary>
        public Backsight Backsight { get; set; }
        /// <summary>
        /// 后视点设置的方位角
        /// </summary>
        public double BacksightAzimuth { get; set; }
        /// <summary>
        /// 多后视点信息，目前版本不用
        /// </summary>
        public List<Backsight> Backsights { get; set; }
    }
}
