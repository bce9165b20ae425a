/*
 * Lists the total-station calibration procedures as static readonly CalibrationType values, each
 * tied by its generic argument to one calibration class. The Type overrides of the compensator,
 * collimation, trunnion axis and green laser classes return these fields, so each of those classes
 * and its type refer to each other. The keys for CollimationError and TrunnionAxisError are the
 * same strings used for the result types of the same name.
 */
using Brimeto.Brasatec.Core;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Instruments;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    public class CalibrationTypeTotalStation : CalibrationType
    {
        /// <summary>
        /// Compensator calibration
        /// </summary>
        public static readonly CalibrationType<CompensatorCalibration> Compensator;

        /// <summary>
        /// Autolock calibration
        /// </summary>
        public static readonly CalibrationType<AutolockCalibration> Autolock;

        /// <summary>
        /// Autolock calibration Automatic
        /// </summary>
        public static readonly CalibrationType<AutolockCalibrationAutomatic> AutolockAutomatic;

        /// <summary>
        /// Calimation error calibration
        /// </summary>
        public static readonly CalibrationType<CollimationErrorCalibration> CollimationError;

        /// <summary>
        /// Trunnion axis error calibration
        /// </summary>
        public static readonly CalibrationType<TrunnionAxisErrorCalibration> TrunnionAxisError;

        /// <summary>
        /// Green high power laser calibration
        /// </summary>
        public static readonly CalibrationType<GreenHighPowerLaserCalibration> GreenHighPowerLaser;

        /// <summary>
        /// Gets the autofocus calibration
        /// </summary>
        public static readonly CalibrationType<AutoFocusCalibration> AutoFocus;

        /// <summary>
        /// Private constructor, so code outside the class cannot make further instances.
        /// </summary>
        private CalibrationTypeTotalStation(string name) : base(name) { }

        /// <summary>
        /// Each assignment stands on its own, so the order here need not follow the declaration
        /// order. The runtime runs this once, before any static member is first accessed.
        /// </summary>
        static CalibrationTypeTotalStation()
        {
            Compensator = new CalibrationType<CompensatorCalibration>("CalibrationWizard_Compensator");
            Autolock = new CalibrationType<AutolockCalibration>("CalibrationWizard_Autolock");
            TrunnionAxisError = new CalibrationType<TrunnionAxisErrorCalibration>("CalibrationWizard_TrunnionAxisError");
            GreenHighPowerLaser = new CalibrationType<GreenHighPowerLaserCalibration>("CalibrationWizard_GreenHighPowerLaser");
            AutolockAutomatic = new CalibrationType<AutolockCalibrationAutomatic>("CalibrationWizard_AutolockAutomatic");
            AutoFocus = new CalibrationType<AutoFocusCalibration>("CalibrationWizard_AutoFocus");
            CollimationError = new CalibrationType<CollimationErrorCalibration>("CalibrationWizard_CollimationError");
        }
    }
}
