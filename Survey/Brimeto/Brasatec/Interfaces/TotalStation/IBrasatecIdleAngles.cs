namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    using System;

    /// <summary>
    /// The angles of the instrument while it does not measure, read once or streamed.
    /// </summary>
    public interface IBrasatecIdleAngles : IBrasatecInterface
    {
        StreamingState CurrentStreamingState { get; }

        event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

        event EventHandler<IdleAnglesEventArgs> IdleAnglesChanged;

        SphericalAngles GetIdleAngles();

        void StartStreamingIdleAngles();

        void StopStreamingIdleAngles();
    }
}
