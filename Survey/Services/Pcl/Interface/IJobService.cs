using Brimeto.Ems.Definition;

using Services.Pcl.Poco;
using Services.Pcl.Utils;

namespace Services.Pcl.Interface
{
    /// <summary>
    /// The jobs, kept in the settings store: the open job, saving a job, and a job's station setup.
    /// </summary>
    public interface IJobService : IService
    {
        /// <summary>
        /// The open job; setting a job opens it.
        /// </summary>
        JobPoco ActiveJob { get; set; }

        JobPoco GetActiveJob();

        /// <summary>
        /// Stores the job; a source the job has no data set for gets one.
        /// </summary>
        ReturnCode Save(JobPoco job);

        OpticalStation GetStationSetup(JobPoco job);
    }
}
