/*
 * Wraps the native joystick proxy for a connected sensor. The constructor throws
 * NotConnectedException unless the sensor is Connected, and otherwise fetches the proxy from the
 * interface proxy.
 */
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.Joystick;

namespace TotalStationBridge
{
    /// <summary>
    /// Turning the instrument by hand, served by the native driver's user-turn interface.
    /// </summary>
    internal class JoystickInterface : IBrasatecJoystick
    {
        private readonly IBrasatecJoystickProxy _joystickProxy;

        public JoystickInterface(TotalStationSensor sensor, IBrasatecInterfaceProxy brasatecInterface)
        {
            if (sensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();
            _joystickProxy = IBrasatecJoystickProxy.getBrasatecJoystick(brasatecInterface);
        }

        /// <summary>
        /// A constant, so it reads Joystick whether or not the sensor stays connected.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get { return InterfaceType.Joystick; }
        }
    }
}
