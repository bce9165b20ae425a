/*
 * Abstract green high-power laser procedure whose Type is fixed to
 * CalibrationTypeTotalStation.GreenHighPowerLaser. It exposes eleven steps that derived classes
 * assign through protected setters.
 */
using System;
using Brimeto.Brasatec.Core;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Instruments;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    public abstract class GreenHighPowerLaserCalibration : CalibrationContainer
    {
        public override CalibrationType Type
        {
            get { return CalibrationTypeTotalStation.GreenHighPowerLaser; }
        }

        /// <summary>
        /// Steps are declared in their numbered order. Tilt calibration and initiation come first.
        /// Then come three measurements, each a manual aim followed by an automatic measurement:
        /// red laser on face 1, green on face 2, and green on face 1. Automatic face changes sit
        /// between them, and a result step ends the sequence.
        /// </summary>
        public ICalibrationStepAutomatic Step01CalibrateTilt { get; protected set; }
        public ICalibrationStepAutomatic Step02Initiate { get; protected set; }
        public ICalibrationStepManual Step03AimToTarget { get; protected set; }
        public ICalibrationStepAutomatic Step04MeasureRedLaserOnFace1 { get; protected set; }
        public ICalibrationStepAutomatic Step05ChangeToFace2 { get; protected set; }
        public ICalibrationStepManual Step06AimToTarget { get; protected set; }
        public ICalibrationStepAutomatic Step07MeasureGreenLaserOnFace2 { get; protected set; }
        public ICalibrationStepAutomatic Step08ChangeToFace1 { get; protected set; }
        public ICalibrationStepManual Step09AimToTarget { get; protected set; }
        public ICalibrationStepAutomatic Step10MeasureGreenLaserOnFace1 { get; protected set; }
        public ICalibrationStepResult Step11Results { get; protected set; }
    }
}
