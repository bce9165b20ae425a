/*
 * Tracking is started with or without a mode and stopped with StopTracking; observations arrive
 * through NewTrackingObservations while TrackingState and its event report the state.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    using System;
    using System.Collections.Generic;
    using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

    /// <summary>
    /// Follows a moving target and streams its observations.
    /// </summary>
    public interface IBrasatecTracking : IBrasatecInterface
    {
        TrackingState TrackingState { get; }

        event EventHandler<TrackingStateChangedEventArgs> TrackingStateChanged;

        event EventHandler<TrackingObservationsEventArgs> NewTrackingObservations;

        IEnumerable<TrackingMode> ListSupportedTrackingModes();

        bool IsSupported(TrackingMode mode);

        /// <summary>
        /// Checks whether a target can be tracked, optionally for one tracking mode.
        /// </summary>
        bool IsTargetSupported(ITarget target);

        bool IsTargetSupported(ITarget target, TrackingMode speed);

        void StartTracking();

        void StartTracking(TrackingMode speed);

        void StopTracking();
    }
}
