using System;

namespace Services.Pcl.Utils
{
    /// <summary>
    /// Where a point of a job comes from; each source has a data set of its own in the job.
    /// </summary>
    [Flags]
    public enum FeatureSourceType
    {
        Stakeout = 1,
        StakeoutPoint = 2,
        StakeoutRoad = 4,
        SurveyOptical = 8,
        ExternalCogoPt = 16,
        All = Stakeout | StakeoutPoint | StakeoutRoad | SurveyOptical | ExternalCogoPt,
    }
}
