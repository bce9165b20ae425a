/*
 * Carries the new tilt state, without any tilt values, to TiltStateChanged handlers.
 */
namespace Brimeto.Brasatec.Interfaces.Tilt
{
    using System;

    public class TiltStateChangedEventArgs : EventArgs
    {
        public TiltStateChangedEventArgs(TiltState tiltState)
        {
            TiltState = tiltState;
        }

        public TiltState TiltState { get; private set; }
    }
}
