using Services.Pcl.Roads;

namespace Services.Pcl.Poco
{
    /// <summary>
    /// A stored road: its definition, and the station range and interval to stake out.
    /// </summary>
    public class RoadPoco : NamePoco
    {
        #region Constructor

        public RoadPoco()
        { }
        #endregion
        #region Properties

        public Road RoadInfo { get; set; }

        public double startRoadStation { get; set; }

        public double endRoadStation { get; set; }

        public double intervalDistance { get; set; }
        #endregion
        #region Methods

        /// <summary>
        /// The road's name, as the lists of roads show it.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
        #endregion
    }
}
