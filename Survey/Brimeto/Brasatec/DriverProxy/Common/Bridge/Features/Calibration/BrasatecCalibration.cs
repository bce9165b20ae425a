using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration
{
    /// <summary>
    /// The calibrations of a sensor; a driver maps the native calibrations it knows to their
    /// managed containers.
    /// </summary>
    public class BrasatecCalibration : IBrasatecCalibration
    {
        private readonly ProxySensor sensor;

        public BrasatecCalibration(ProxySensor sensor, IBrasatecInterfaceProxy brasatecInterface)
        {
            this.sensor = sensor;
            if (sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
        }

        public InterfaceType InterfaceType => InterfaceType.Calibration;

        /// <summary>
        /// A native calibration that the driver does not know has no managed container.
        /// </summary>
        protected virtual CalibrationContainer MapCalibration(ICalibrationContainerProxy calibrationContainerProxy)
        {
            return null;
        }
    }
}
