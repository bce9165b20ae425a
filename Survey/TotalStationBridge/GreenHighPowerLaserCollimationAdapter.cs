/*
 * Builds a green high-power laser collimation error from a native instrument-error proxy. The
 * proxy is cast to its laser collimation view, and its horizontal and vertical angles go to the
 * base constructor. The cast runs once for each angle.
 */
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors;

namespace TotalStationBridge
{
    internal class GreenHighPowerLaserCollimationAdapter : GreenHighPowerLaserCollimationError
    {
        public GreenHighPowerLaserCollimationAdapter(IInstrumentErrorProxy instrumentError)
            : base(GetCollimationError(instrumentError).getHorizontalAngle(), GetCollimationError(instrumentError).getVerticalAngle())
        {
        }

        private static IGreenHighPowerLaserCollimationErrorProxy GetCollimationError(IInstrumentErrorProxy instrumentError)
        {
            return IInstrumentErrorProxy.getGreenHighPowerLaserCollimationError(instrumentError);
        }
    }
}
