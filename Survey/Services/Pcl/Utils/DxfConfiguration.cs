/*
 * Settings for making a DXF from one data set: its id and name, distance unit, orientation and
 * visibility, which starts as true, plus a data set, azimuth, north, east and point used to
 * calibrate axes and orientation that have lost precision.
 */
using Services.Pcl.Poco;
using Brimeto.Ems.Units;

namespace Services.Pcl.Utils
{
    /// <summary>
    /// dxf生成配置
    /// </summary>
    public class DxfConfiguration
    {
        public int dataSetId;
        public string name;
        public DistanceType distanceUnit;
        public DxfOrientation orientation;
        public bool visibility=true;

        /// <summary>
        /// 当坐标轴和定向角有精度损失时，使用数据集进行校准
        /// </summary>
        public int dataSetIdAdjust;
        /// <summary>
        /// 当坐标轴和定向角有精度损失时，使用方位角进行校准
        /// </summary>
        public double azimuthAdjust;
        public double northAdjust;
        public double eastAdjust;
        public PointPoco pointAdjust;
    }
}
