namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    using System;

    /// <summary>
    /// Change of the <see cref="TrackingState">state</see> of a tracking.
    /// </summary>
    public class TrackingStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initialize a new instance of the <see cref="TrackingStateChangedEventArgs"/>.
        /// </summary>
        /// <param name="state">The new <see cref="TrackingState">state</see>.</param>
        public TrackingStateChangedEventArgs(TrackingState state)
        {
            // The state is set once and cannot change after the event is raised.
            TrackingState = state;
        }


        #region Public Properties

        /// <summary>
        /// The new <see cref="TrackingState">state</see>.
        /// </summary>
        public TrackingState TrackingState { get; private set; }

        #endregion

    }
}
