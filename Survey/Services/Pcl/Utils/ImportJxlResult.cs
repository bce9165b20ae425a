using System.Collections.Generic;
using Brimeto.Ems.Lsi;

namespace Services.Pcl.Utils
{
    /// <summary>
    /// Jxl导入结果
    /// </summary>
    public class ImportJxlResult
    {
        /// <summary>
        /// 导入的数据集
        /// </summary>
        public IDataSetMetadata dataSet;
        /// <summary>
        /// 导入的坐标系统
        /// </summary>
        public ICrs crs;
        /// <summary>
        /// 是否导入成功
        /// </summary>
        public bool isSuccess;
        /// <summary>
        /// 正确点数
        /// </summary>
        public int correctPointCount;
        /// <summary>
        /// 错误点数
        /// </summary>
        public int errorPointCount;
        /// <summary>
        /// 坐标错误点
        /// </summary>
        public List<int> errorPointIndex = new List<int>();
        /// <summary>
        /// 坐标来自网格
        /// </summary>
        public bool CoordinateFromGrid;
    }
}
