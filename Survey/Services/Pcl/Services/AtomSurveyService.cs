/*
 * Reads and saves the traverse, measure-rounds and optical survey settings through the injected
 * settings store, with one Get and one Set per kind. Each getter passes a freshly built default,
 * so the store's own copy wins whenever one exists. Each setter turns the store's return code into
 * a bool with IsSuccess, so the reason for a failure is not passed on.
 */
using System;
using System.Composition;
using System.Threading;

using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;

using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Services.Pcl.Utils;

namespace Services.Pcl.Services
{
    /// <summary>
    /// The survey settings in the settings store, each under its key, the defaults stored when
    /// first read. Collecting GNSS points, which no screen here asks for, is not supported.
    /// </summary>
    [Export(typeof(IAtomSurveyService)), Shared]
    public class AtomSurveyService : ServiceBase, IAtomSurveyService
    {
        private readonly IConfigureManager configManager;

        /// <summary>
        /// The container supplies the settings store, the only thing the class holds.
        /// </summary>
        [ImportingConstructor]
        public AtomSurveyService(IConfigureManager configManager)
        {
            this.configManager = configManager;
        }

        public PointPoco GetPoint(double antennaHeight, double antennaRealHeight, ReferenceStation referenceStation, bool isGrid = false, ICrs crs = null, SinglePointOffset singlePointOffset = null, Action<PointPoco, ICrs, SinglePointOffset> trans = null)
        {
            throw new NotSupportedException();
        }

        public void GetPoint(double antennaHeight, double antennaRealHeight, ReferenceStation referenceStation, int epochs,
            Action<PointPoco> callback, CancellationToken ct, bool isGrid = false, ICrs crs = null, SinglePointOffset singlePointOffset = null, Action<PointPoco, ICrs, SinglePointOffset> trans = null, bool isControl = true)
        {
            throw new NotSupportedException();
        }

        public TraverseSettings GetTraverseSettings()
        {
            // A default TraverseSettings is built on every call, even when a stored value exists.
            // It is what a first read stores under the key.
            return configManager.GetOrAddSetting(ConfigTags.TraverseSettings, new TraverseSettings());
        }

        public bool SetTraverseSettings(TraverseSettings settings)
        {
            // Saves the whole object under the key that GetTraverseSettings reads. False means the
            // store reported a failure.
            return configManager.SaveSetting(ConfigTags.TraverseSettings, settings).IsSuccess();
        }

        public MeasureRoundsSettings GetMeasureRoundsSettings()
        {
            return configManager.GetOrAddSetting(ConfigTags.MeasureRoundsSettings, new MeasureRoundsSettings());
        }

        public bool SetMeasureRoundsSettings(MeasureRoundsSettings settings)
        {
            return configManager.SaveSetting(ConfigTags.MeasureRoundsSettings, settings).IsSuccess();
        }

        public OpticalSurveySettings GetOpticalSurveySettings()
        {
            return configManager.GetOrAddSetting(ConfigTags.OpticalSurveySettings, new OpticalSurveySettings());
        }

        public bool SetOpticalSurveySettings(OpticalSurveySettings settings)
        {
            return configManager.SaveSetting(ConfigTags.OpticalSurveySettings, settings).IsSuccess();
        }
    }
}
