using Brimeto.Ems.Cross.Handler;
using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Bsi.Sensors
{
    /// <summary>
    /// A source of positions: Start begins them, each arrives through OnPositionChanged at about
    /// ReportInterval milliseconds, and LatestValue keeps the last one.
    /// </summary>
    public interface IGnssPositionProvider
    {
        event ProtectedEventHandler<PositionProviderStatus> OnPositionStatusChanged;
        event ProtectedEventHandler<IGnssPositionReading> OnPositionChanged;

        bool Start();
        void Stop();

        int ReportInterval { get; set; }
        PositionProviderStatus Status { get; }
        IGnssPositionReading LatestValue { get; }
        PositionProviderType Provider { get; }
        bool IsPositionOn { get; }
        SensorType SensorType { get; }
    }
}
