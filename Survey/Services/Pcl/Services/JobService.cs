using System;
using System.Composition;

using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;

using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Services.Pcl.Utils;

namespace Services.Pcl.Services
{
    /// <summary>
    /// The jobs in the settings store ("atom_job:" and the job's name), the name of the open one
    /// ("atom_job_last_opened"), and a job's station setup ("atom_station_setup:" and its name).
    /// A job's points and lines lie in data sets of the data manager, one for each source.
    /// </summary>
    [Export(typeof(IJobService)), Shared]
    public class JobService : ServiceBase, IJobService
    {
        private readonly IConfigureManager configManager;
        private readonly IDataManager dataManager;

        [ImportingConstructor]
        public JobService(IConfigureManager configManager, IDataManager dataManager)
        {
            this.configManager = configManager;
            this.dataManager = dataManager;
        }

        public JobPoco ActiveJob
        {
            get { return GetActiveJob(); }
            set { configManager.SaveSetting(ConfigTags.JobLastOpened, value.Name); }
        }

        /// <summary>
        /// The job last opened, as stored; null when none is.
        /// </summary>
        public JobPoco GetActiveJob()
        {
            string name, content;
            if (!configManager.TryGetValue(ConfigTags.JobLastOpened, out name).IsSuccess()
                || !configManager.TryGetValue(ConfigTags.JobConfigHead + ServiceMethod.DeserialContent<string>(name), out content).IsSuccess())
            {
                return null;
            }
            return ServiceMethod.DeserialContent<JobPoco>(content);
        }

        public ReturnCode Save(JobPoco job)
        {
            foreach (FeatureSourceType source in Enum.GetValues(typeof(FeatureSourceType)))
            {
                if (source != FeatureSourceType.All && !job.DataSetList.ContainsKey(source))
                {
                    var dataSet = dataManager.CreateDataSet(job.Name + "_" + source, 0, DataSetType.Normal);
                    if (dataManager.AddDataSet(dataSet).IsSuccess())
                    {
                        job.DataSetList[source] = dataSet.Id;
                    }
                }
            }
            job.UpdateTime = DateTime.Now;
            return configManager.SaveSetting(ConfigTags.JobConfigHead + job.Name, job);
        }

        /// <summary>
        /// A job with no station setup gets the default one: no station, instrument height nor
        /// backsight azimuth yet.
        /// </summary>
        public OpticalStation GetStationSetup(JobPoco job)
        {
            return configManager.GetOrAddSetting(ConfigTags.StatonSetupHead + job.Name, new OpticalStation());
        }
    }
}
