/*
 * Builds a tilt offset value from a native instrument-error proxy. The proxy is cast to its
 * tilt-offset view, and its trunnion and sighting components go to the base constructor. The
 * helper, and therefore the cast, runs once per component.
 */
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Corrections;

namespace TotalStationBridge
{
    internal class TiltOffsetAdapter : TiltOffset
    {
        public TiltOffsetAdapter(IInstrumentErrorProxy instrumentError)
            : base(GetTiltOffset(instrumentError).getTrunnion(), GetTiltOffset(instrumentError).getSighting())
        {
        }

        private static ITiltOffsetProxy GetTiltOffset(IInstrumentErrorProxy instrumentError)
        {
            return IInstrumentErrorProxy.getTiltOffset(instrumentError);
        }
    }
}
