/*
 * Tilt drivers derive from this class. It owns the streaming state, and subclasses move it only
 * through the protected setter while they start and stop the stream. Reading the tilt, and raising
 * the tilt events, is left to the subclass.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Tilt;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Tilt
{
    /// <summary>
    /// Base for drivers that read the instrument's tilt; setting StreamingState raises
    /// StreamingStateChanged.
    /// </summary>
    public abstract class BrasatecTiltBase : IBrasatecTilt
    {
        /// <summary>
        /// Starts at Stopped, so a new driver reports no stream until a subclass sets another
        /// state.
        /// </summary>
        private StreamingState streamingState = StreamingState.Stopped;

        public InterfaceType InterfaceType => InterfaceType.Tilt;

        public event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

        public abstract event EventHandler<TiltChangedEventArgs> TiltChanged;

        public abstract event EventHandler<TiltStateChangedEventArgs> TiltStateChanged;

        public StreamingState StreamingState
        {
            get { return streamingState; }
            protected set
            {
                streamingState = value;
                // The delegate is copied to a local before the null check, so a handler removed on
                // another thread between the check and the call cannot leave null to invoke. The
                // event fires on every set, even when the value equals the current state.
                var handler = StreamingStateChanged;
                if (handler != null)
                    handler(this, new StreamingStateChangedEventArgs(value));
            }
        }

        public abstract IEnumerable<TiltState> ListSupportedTiltStates();

        public abstract LevelTilt GetTilt();

        public abstract void StartStreamingTiltValues();

        public abstract void StopStreamingTiltValues();
    }
}
