using System;
using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Bsi.Sensors
{
    /// <summary>
    /// What a total station reports of itself while it runs; the payloads typed object are the
    /// instrument driver's own event data.
    /// </summary>
    public interface IOpticalInstrumentMonitor
    {
        event Action<InstrumentStatus> OnInstrumentStatusChanged;
        event Action<object> OnIdleAnglesChanged;
        event Action<object> OnNewTrackingObservations;
        event Action<PowerStatus> OnPowerStatusChanged;
        event Action<object> OnStreamingStateChanged;
        event Action<object> OnTargetChanged;
        event Action<object> OnTileChanged;
        event Action<object> OnTileStateChanged;
    }
}
