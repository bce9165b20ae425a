/*
 * Declares calculations over lists of paired points: plane transformation, vertical constant and
 * inclined-plane corrections, a datum, calibration, and reversal of three- and seven-parameter
 * sets. Each bool method reports success and hands its results back through out parameters.
 */
using System;
using System.Collections.Generic;
using Services.Pcl.Poco;
using Brimeto.Ems.Calculation;
using Brimeto.Ems.Lsi;

namespace Services.Pcl.Interface
{
    public interface ICalculationService : IService
    {
        #region Calculate

        bool CalculatePlaneTrans(List<Tuple<PointPoco, PointPoco>> pairList, out HorizontalAdjustment horizAdjust, out Param4 param4);

        bool CalculateConstant(List<Tuple<PointPoco, PointPoco>> pairList, out VerticalAdjustment verticalAdjust, out VerticalConstantCorrection verticalConstCorr);

        bool CalculateInclinedPlane(List<Tuple<PointPoco, PointPoco>> pairList, out VerticalAdjustment verticalAdjust, out VerticalInclinedCorrection verticalInclinedCorr);

        bool CalculateDatum(List<Tuple<PointPoco, PointPoco>> pairList, out Datum datum);

        bool Reverse3Paras(Param3 p3, out Param3 reversedP3);

        bool Reverse7Paras(Param7 p7, out Param7 reversedP7);

        /// <summary>
        /// Calibration returns a result object instead of a bool with out parameters.
        /// </summary>
        SiteAdjustmentResult CalibratorCalculate(List<CalibrationPointPair> pairList);
        #endregion
    }
}
