using System.Collections.Generic;

using Services.Pcl.Utils;

namespace Services.Pcl.Poco
{
    /// <summary>
    /// A job: its coordinate system, its data sets (one for each source of points), the single
    /// point offset applied to stakeout, and where the last stakeouts stopped.
    /// </summary>
    public class JobPoco : NamePoco
    {
        #region Constructor

        public JobPoco()
        { }
        #endregion
        #region Properties

        public CoordSysPoco CoordSys { get; set; }

        public Dictionary<FeatureSourceType, int> DataSetList { get; set; } = new Dictionary<FeatureSourceType, int>();

        public SinglePointOffset SinglePointOffset { get; set; } = new SinglePointOffset();

        /// <summary>
        /// -1 when no point has been staked out yet.
        /// </summary>
        public int LastPointStakeoutIndex { get; set; } = -1;

        /// <summary>
        /// -1 when no line has been staked out yet.
        /// </summary>
        public int LastLineStakeoutId { get; set; } = -1;

        public string LastTolerenceStakeout { get; set; }
        #endregion
    }
}
