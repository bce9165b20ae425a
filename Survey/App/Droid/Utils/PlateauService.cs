/*
 * Keeps one instance of each app service in a public static field, so screens and helpers reach it
 * without passing it around; MeasureWithFace, for example, calls cogoService.CalcPoint through
 * here.
 */
using Services.Pcl.Interface;

namespace App.Droid.Utils
{
    /// <summary>
    /// The services behind the screens; the application fills them when it starts.
    /// </summary>
    public static class PlateauService
    {
        /// <summary>
        /// Any of these fields reads as null until the application assigns it.
        /// </summary>
        public static IStakeoutService stakeoutService;

        public static IAtomCogoService cogoService;

        public static ICoordSysService coordSysService;

        public static IAtomSurveyService surveyService;

        public static IReceiverService receiverService;

        public static IJobService jobService;

        public static IDataService dataService;

        public static IRoadService roadService;

        public static IPositionService positionService;

        public static IAntennaService antennaService;

        public static IInstrumentService instrumentService;

        public static ITargetService targetService;

        public static ITotalStationService totalStationService;

        public static IOpticalAlgorithService opticalAlgorithService;
    }
}
