namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    using System.Collections.Generic;

    /// <summary>
    /// Switches the instrument's track light, which guides the rod person.
    /// </summary>
    public interface IBrasatecTrackLight : IBrasatecInterface
    {
        IEnumerable<TrackLightState> ListSupportedTrackLightStates();

        bool IsSupported(TrackLightState state);

        TrackLightState GetTrackLightState();

        void SetTrackLightState(TrackLightState state);
    }
}
