using System.Collections.Generic;
using System.Threading.Tasks;

using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;

using Services.Pcl.Poco;
using Services.Pcl.Utils;

namespace Services.Pcl.Interface
{
    /// <summary>
    /// The points and lines of a job, as features of its data sets.
    /// </summary>
    public interface IDataService : IService
    {
        /// <summary>
        /// The points of the job's data sets of the given sources, kinds and solutions, from start on,
        /// at most count of them.
        /// </summary>
        Task<List<PointPoco>> ListPointsOfJobAsync(JobPoco job, ICrs crs, FeatureFlag flag, FeatureSourceType sourceType, int start, int count, SolutionType solutionType = SolutionType.All);

        LinePoco GetLine(int id, ICrs crs, ICrs crsDefault);

        /// <summary>
        /// Stores the point in its data set, in grid coordinates when isGrid, else geodetic; the
        /// answer carries the new id and the status.
        /// </summary>
        NamePoco SavePoint(PointPoco point, ICrs crs, ICrs crsDefault, bool isGrid);

        /// <summary>
        /// Stores the line from its start to its end position (grid), with its start station and interval.
        /// </summary>
        NamePoco SaveLine(LinePoco line, int dataSetId);

        /// <summary>
        /// The data set of the source among the job's, 0 when the job has none.
        /// </summary>
        int GetDatasetIdBySourceType(FeatureSourceType sourceType, Dictionary<FeatureSourceType, int> dataSetList);
    }
}
