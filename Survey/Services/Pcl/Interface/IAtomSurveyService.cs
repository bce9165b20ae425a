using System;
using System.Threading;
using Services.Pcl.Poco;
using Services.Pcl.Utils;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;

namespace Services.Pcl.Interface
{
    /// <summary>
    /// Point collection and survey settings for satellite and optical measuring.
    /// </summary>
    public interface IAtomSurveyService : IService
    {
        #region GetPoint
        /// <summary>
        /// Base Getpoint
        /// </summary>
        /// <param name="antennaHeight">Rover only</param>
        /// <param name="antennaRealHeight">Rover only</param>
        /// <param name="referenceStation">Base only</param>
        /// <param name="isGrid">This is to get grid coordinates or not</param>
        /// <param name="trans">Transform the coordinates out of gridMeasureCtrl's context</param>
        /// <returns>The point this epoch collected</returns>
        PointPoco GetPoint(double antennaHeight, double antennaRealHeight, ReferenceStation referenceStation, bool isGrid = false, ICrs crs = null, SinglePointOffset singlePointOffset = null, Action<PointPoco, ICrs, SinglePointOffset> trans = null);

        /// <summary>
        /// Collects over several epochs and reports each point through the callback; the token
        /// stops collection early, and isControl marks the collection as a control measurement.
        /// </summary>
        void GetPoint(double antennaHeight, double antennaRealHeight, ReferenceStation referenceStation, int epochs,
            Action<PointPoco> callback, CancellationToken ct, bool isGrid = false, ICrs crs = null, SinglePointOffset singlePointOffset = null, Action<PointPoco, ICrs, SinglePointOffset> trans = null, bool isControl = true);
        #endregion

        #region Setting
        /// <summary>
        /// Traverse
        /// </summary>
        TraverseSettings GetTraverseSettings();
        /// <summary>
        /// Returns whether the settings were stored.
        /// </summary>
        bool SetTraverseSettings(TraverseSettings settings);

        /// <summary>
        /// Measure Rounds
        /// </summary>
        MeasureRoundsSettings GetMeasureRoundsSettings();
        /// <summary>
        /// Returns whether the settings were stored.
        /// </summary>
        bool SetMeasureRoundsSettings(MeasureRoundsSettings settings);

        /// <summary>
        /// Optical Survey
        /// </summary>
        OpticalSurveySettings GetOpticalSurveySettings();
        /// <summary>
        /// Returns whether the settings were stored.
        /// </summary>
        bool SetOpticalSurveySettings(OpticalSurveySettings settings);
        #endregion
    }
}
