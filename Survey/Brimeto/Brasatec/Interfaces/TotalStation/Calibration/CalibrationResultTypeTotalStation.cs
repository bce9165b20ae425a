/*
 * Publishes the total-station calibration result kinds as static readonly fields. Each field is a
 * CalibrationResultType whose generic argument ties it to one result interface, and each carries a
 * string key. Every reader of a field gets the same instance, because each is created once in the
 * static constructor.
 */
using Brimeto.Brasatec.Core;

using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Instruments;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    public class CalibrationResultTypeTotalStation : CalibrationResultType
    {
        /// <summary>
        /// Collimation error calibration result
        /// </summary>
        public static readonly CalibrationResultType<ICalibrationResultCollimationError> CollimationError;

        /// <summary>
        /// Trunnion axis error calibration result
        /// </summary>
        public static readonly CalibrationResultType<ICalibrationResultTrunnionAxisError> TrunnionAxisError;

        /// <summary>
        /// Auto focus offset calibration result
        /// </summary>
        public static readonly CalibrationResultType<ICalibrationResultAutoFocusOffset> AutoFocusOffset;

        /// <summary>
        /// Green high power laser collimation error calibration result
        /// </summary>
        public static readonly CalibrationResultType<ICalibrationResultGreenHighPowerLaserCollimationError> GreenHighPowerLaserCollimationError;

        /// <summary>
        /// Private, so code outside the class cannot create instances; the class serves only as a
        /// holder for the static values.
        /// </summary>
        private CalibrationResultTypeTotalStation()  : base("CalibrationResultTypeTotalStation"){ }

        /// <summary>
        /// Runs once before the first use of any static member, so the fields are already set when
        /// a caller first reads them.
        /// </summary>
        static CalibrationResultTypeTotalStation()
        {
            CollimationError = new CalibrationResultType<ICalibrationResultCollimationError>("CalibrationWizard_CollimationError");
            TrunnionAxisError = new CalibrationResultType<ICalibrationResultTrunnionAxisError>("CalibrationWizard_TrunnionAxisError");
            AutoFocusOffset = new CalibrationResultType<ICalibrationResultAutoFocusOffset>("CalibrationWizard_AutoFocusOffset");
            GreenHighPowerLaserCollimationError = new CalibrationResultType<ICalibrationResultGreenHighPowerLaserCollimationError>("CalibrationWizard_GreenHighPowerLaserCollimationError");
        }
    }
}
