// Stand-in for the vendor SDK runtime (see Brasatec.csproj): the key of a sensor interface.
namespace Brimeto.Brasatec
{
    /// <summary>
    /// Names a kind of sensor interface; keys are single shared instances, compared by reference.
    /// </summary>
    public class InterfaceType
    {
        public static readonly InterfaceType StartupConfiguration = new InterfaceType("StartupConfiguration");
        public static readonly InterfaceType Display = new InterfaceType("Display");
        public static readonly InterfaceType RadioConfiguration = new InterfaceType("RadioConfiguration");
        public static readonly InterfaceType Servo = new InterfaceType("Servo");
        public static readonly InterfaceType Tilt = new InterfaceType("Tilt");
        public static readonly InterfaceType TiltCompensator = new InterfaceType("TiltCompensator");
        public static readonly InterfaceType ServiceInfo = new InterfaceType("ServiceInfo");
        public static readonly InterfaceType PpmCorrectionParameter = new InterfaceType("PpmCorrectionParameter");
        public static readonly InterfaceType Pressure = new InterfaceType("Pressure");
        public static readonly InterfaceType Authentication = new InterfaceType("Authentication");
        public static readonly InterfaceType Calibration = new InterfaceType("Calibration");
        public static readonly InterfaceType Joystick = new InterfaceType("Joystick");

        private readonly string name;

        protected InterfaceType(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
