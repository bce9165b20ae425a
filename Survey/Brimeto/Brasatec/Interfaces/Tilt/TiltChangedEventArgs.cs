/*
 * Carries one LevelTilt value, with its state and both tilt components, to TiltChanged handlers.
 */
namespace Brimeto.Brasatec.Interfaces.Tilt
{
    using System;

    public class TiltChangedEventArgs : EventArgs
    {
        public TiltChangedEventArgs(LevelTilt tilt)
        {
            Tilt = tilt;
        }

        public LevelTilt Tilt { get; private set; }
    }
}
