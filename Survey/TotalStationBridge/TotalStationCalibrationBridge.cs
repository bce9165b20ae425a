/*
 * Extends the shared calibration bridge with total-station calibration kinds. MapCalibration
 * switches on the type reported by the native container. Three types are cast to their specific
 * proxy and wrapped in the matching adapter, each given the stored sensor for its listener
 * container. All other types go to the base implementation.
 */
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;

namespace TotalStationBridge
{
    internal class TotalStationCalibrationBridge : BrasatecCalibration
    {
        private readonly ProxySensor _sensor;

        public TotalStationCalibrationBridge(ProxySensor instrument, IBrasatecInterfaceProxy brasatecInterface) : base(instrument, brasatecInterface)
        {
            // Each adapter created below needs the sensor for its listener container, so a
            // reference is kept here.
            _sensor = instrument;
        }

        protected override CalibrationContainer MapCalibration(ICalibrationContainerProxy calibrationContainerProxy)
        {
            // Each case pairs a reported type with its own cast helper and adapter; mixing them up
            // would cast the container to the wrong proxy.
            switch (calibrationContainerProxy.getType())
            {
                case CalibrationTypeProxy.CALIBRATION_AUTOLOCK_AUTOMATIC:
                    return new AutolockCalibrationAutomaticAdapter(_sensor, IAutolockAutomaticCalibrationProxy.getAutolockAutomaticCalibration(calibrationContainerProxy));

                case CalibrationTypeProxy.CALIBRATION_AUTOLOCK:
                    return new AutolockCalibrationAdapter(_sensor, IAutolockCalibrationProxy.getAutolockCalibration(calibrationContainerProxy));

                case CalibrationTypeProxy.CALIBRATION_TILT_COMPENSATOR:
                    return new CompensatorCalibrationAdapter(_sensor, ITiltCompensatorCalibrationProxy.getTiltCompensatorCalibration(calibrationContainerProxy));

                // Types not listed here fall back to the base mapping instead of failing in this
                // class.
                default:
                    return base.MapCalibration(calibrationContainerProxy);
            }
        }
    }
}
