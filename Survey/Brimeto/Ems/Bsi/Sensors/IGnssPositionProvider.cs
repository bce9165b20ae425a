using Brimeto.Ems.Cross.Handler;
using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Bsi.Sensors
{
    /// <summary>
    /// A source of positions: each arrives through OnPositionChanged at about ReportInterval
    /// milliseconds.
    /// </summary>
    public interface IGnssPositionProvider
    {
        event ProtectedEventHandler<IGnssPositionReading> OnPositionChanged;

        int ReportInterval { get; set; }
    }
}
