/*
 * Carries the new streaming state to StreamingStateChanged handlers of the tilt and idle-angle
 * interfaces.
 */
namespace Brimeto.Brasatec.Interfaces
{
    using System;

    public class StreamingStateChangedEventArgs : EventArgs
    {
        public StreamingStateChangedEventArgs(StreamingState streamingState)
        {
            StreamingState = streamingState;
        }

        public StreamingState StreamingState { get; private set; }
    }
}
