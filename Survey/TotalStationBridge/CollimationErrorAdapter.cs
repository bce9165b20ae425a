/*
 * Builds a collimation error value from a native instrument-error proxy. The proxy is cast to its
 * collimation view, and the view's horizontal and vertical angles go to the base constructor. The
 * helper runs once per angle, so the cast is done twice.
 */
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace TotalStationBridge
{
    internal class CollimationErrorAdapter : CollimationErrorBase
    {
        public CollimationErrorAdapter(IInstrumentErrorProxy instrumentError) 
            : base(GetCollimationError(instrumentError).getHorizontalAngle(), GetCollimationError(instrumentError).getVerticalAngle())
        {
        }

        private static ICollimationErrorProxy GetCollimationError(IInstrumentErrorProxy instrumentError)
        {
            return IInstrumentErrorProxy.getICollimationError(instrumentError);
        }
    }
}
