/*
 * Carries the new turn state to TurnToStateChanged handlers; the value is fixed at construction.
 */
namespace Brimeto.Brasatec.Interfaces.Servo
{
    using System;

    public class TurnToStateChangedEventArgs : EventArgs
    {
        public TurnToStateChangedEventArgs(TurnToState turnToState)
        {
            TurnToState = turnToState;
        }

        public TurnToState TurnToState { get; private set; }
    }
}
