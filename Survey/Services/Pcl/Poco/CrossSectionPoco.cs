/*
 * Holds one cross-section: its station value and station point, the name of the road it belongs
 * to, and named points on the left and right sides. Both side lists start empty and RoadName
 * starts as an empty string.
 */
using System.Collections.Generic;

using Services.Pcl.Poco;

namespace Services.Pcl.Poco
{
    public class CrossSectionPoco:NamePoco
    {
        #region Constructor
        public CrossSectionPoco()
        { }
        #endregion
        #region Properties

        public List<NamePoco> LeftPoints { get; set; } = new List<NamePoco>();

        public List<NamePoco> RightPoints { get; set; } = new List<NamePoco>();

        /// <summary>
        /// The horizontal alignment
        /// </summary>
        public string RoadName { get; set; } = string.Empty;

        public PointPoco StationPoint { get; set; }

        public double Station { get; set; }
        #endregion
    }
}
