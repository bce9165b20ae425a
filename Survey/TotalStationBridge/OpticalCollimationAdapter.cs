/*
 * Builds an optical collimation error from a native instrument-error proxy. The proxy is cast to
 * its optical collimation view, and its horizontal and vertical angles go to the base constructor.
 * The cast happens once per angle.
 */
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors;

namespace TotalStationBridge
{
    internal class OpticalCollimationAdapter : OpticalCollimationError
    {
        public OpticalCollimationAdapter(IInstrumentErrorProxy instrumentError)
            : base(GetCollimationError(instrumentError).getHorizontalAngle(), GetCollimationError(instrumentError).getVerticalAngle())
        {
        }

        private static IOpticalCollimationErrorProxy GetCollimationError(IInstrumentErrorProxy instrumentError)
        {
            return IInstrumentErrorProxy.getOpticalCollimationError(instrumentError);
        }
    }
}
