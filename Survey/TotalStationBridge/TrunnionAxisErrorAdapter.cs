/*
 * Builds a trunnion axis error from a native instrument-error proxy. The proxy is cast to its
 * trunnion-axis view, and its single angle is passed to the base constructor.
 */
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors;

namespace TotalStationBridge
{
    internal class TrunnionAxisErrorAdapter : TrunnionAxisError
    {
        public TrunnionAxisErrorAdapter(IInstrumentErrorProxy instrumentError)
            : base(GetCollimationError(instrumentError).getAngle())
        {
        }

        private static ITrunnionAxisErrorProxy GetCollimationError(IInstrumentErrorProxy instrumentError)
        {
            return IInstrumentErrorProxy.getTrunnionAxisError(instrumentError);
        }
    }
}
