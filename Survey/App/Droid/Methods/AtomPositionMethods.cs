using System;
using Android.App;
using App.Droid.Utils;
using Base.Droid.Methods;
using Brimeto.Ems.Definition;
using Services.Pcl.Poco;
using Services.Pcl.Utils;

namespace App.Droid.Methods
{
    public static class AtomPositionMethods
    {
        /// <summary>
        /// Takes a total-station observation (angles in degrees, the slope distance in metres) in the face order: on one
        /// face; or on two, the first kept in f1Point while the user is asked to change face (changeFace) and to measure
        /// again (measureAgain), then the mean of both. A face-2 reading counts as its face-1 reading. The point measured
        /// (north, east, elevation), from the station setup (station, instrument height, backsight orientation, combined
        /// scale factor), the prism constant and the target height, goes to done.
        /// </summary>
        public static void MeasureWithFace(Activity activity, PointPoco observation, MeasurementType measurementType, Action measureAgain,
            Action<PointPoco> done, FaceOrderSurvey faceOrder, FaceType faceType, Action changeFace, ref PointPoco f1Point,
            double prismConstant, double targetHeight, OpticalStation station, bool isStationSetup)
        {
            if (faceType == FaceType.Face2)
            {
                observation.HA = (observation.HA + 180) % 360;
                observation.VA = 360 - observation.VA;
            }
            if (faceOrder == FaceOrderSurvey.F1F2)
            {
                if (f1Point == null)
                {
                    f1Point = observation;
                    changeFace();
                    activity.AlertConfirm(Resource.String.title_prompt, Resource.String.message_change_face, () =>
                    {
                        measureAgain();
                        return true;
                    });
                    return;
                }
                // The horizontal angles' mean is taken across 0: 359.99 and 0.01 give 0.
                observation.HA = (f1Point.HA + Math.IEEERemainder(observation.HA - f1Point.HA, 360) / 2 + 360) % 360;
                observation.VA = (f1Point.VA + observation.VA) / 2;
                observation.SD = (f1Point.SD + observation.SD) / 2;
                f1Point = null;
            }
            double distance = observation.SD + prismConstant;
            double zenith = observation.VA * Math.PI / 180;
            GeometryPointPoco point = PlateauService.cogoService.CalcPoint(station.station, distance * Math.Sin(zenith) * station.CombineScaleFactor,
                station.InstrumentHeight + distance * Math.Cos(zenith) - targetHeight,
                station.BacksightAzimuth + observation.HA - station.Backsight.BacksightPointMeasured.HA);
            observation.North = point.North;
            observation.East = point.East;
            observation.Elevation = point.Elevation;
            done(observation);
        }
    }
}
