/*
 * Builds a tracker collimation error from a native instrument-error proxy. The proxy is cast to
 * its tracker collimation view, and its horizontal and vertical angles go to the base constructor.
 * The cast is done once for each angle.
 */
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors;

namespace TotalStationBridge
{
    internal class TrackerCollimationAdapter : TrackerCollimationError
    {
        public TrackerCollimationAdapter(IInstrumentErrorProxy instrumentError)
            : base(GetCollimationError(instrumentError).getHorizontalAngle(), GetCollimationError(instrumentError).getVerticalAngle())
        {
        }

        private static ITrackerCollimationErrorProxy GetCollimationError(IInstrumentErrorProxy instrumentError)
        {
            return IInstrumentErrorProxy.getTrackerCollimationError(instrumentError);
        }
    }
}
