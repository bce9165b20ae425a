/*
 * Tilt is read once with GetTilt or streamed between StartStreamingTiltValues and
 * StopStreamingTiltValues, with StreamingState and its event tracking the stream and TiltChanged
 * delivering the values.
 */
namespace Brimeto.Brasatec.Interfaces.Tilt
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The tilt of the instrument, read once or streamed.
    /// </summary>
    public interface IBrasatecTilt : IBrasatecInterface
    {
        StreamingState StreamingState { get; }

        event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

        event EventHandler<TiltChangedEventArgs> TiltChanged;

        event EventHandler<TiltStateChangedEventArgs> TiltStateChanged;

        /// <summary>
        /// Lists the tilt states that this instrument can report.
        /// </summary>
        IEnumerable<TiltState> ListSupportedTiltStates();

        LevelTilt GetTilt();

        void StartStreamingTiltValues();

        void StopStreamingTiltValues();
    }
}
