using System;

namespace Brimeto.Brasatec.Interfaces.Vision.Focus
{
    /// <summary>
    /// Arguments for <see cref="IFocusable.FocusStateChanged"/>
    /// </summary>
    public class FocusStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="state">New focus state</param>
        public FocusStateChangedEventArgs(FocusState state)
        {
            // The state is fixed at construction, so every focus state change raises a new
            // instance.
            State = state;
        }

        /// <summary>
        /// New focus state
        /// </summary>
        public FocusState State { get; private set; }
    }
}
