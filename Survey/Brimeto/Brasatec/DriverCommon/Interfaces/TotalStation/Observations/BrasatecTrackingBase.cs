using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Tracking of targets interface.
    /// Use this interface to track a target.
    /// Use the event <link>TrackingStateChanged</link> 
    /// to be notified of any change in tracking state.
    /// Use the event <link>NewTrackingObservations</link>
    /// to get new observations.
    /// </summary>  
    public abstract class BrasatecTrackingBase : IBrasatecInterface, IBrasatecTracking
    {
        #region member variables

        /// <summary>
        /// Tracking starts as Idle. Derived classes change it only through the protected
        /// TrackingState setter, so every change raises TrackingStateChanged.
        /// </summary>
        TrackingState state = TrackingState.Idle;
        /// <summary>
        /// Backing delegates for the custom event accessors. A null value means no subscribers.
        /// </summary>
        EventHandler<TrackingStateChangedEventArgs> trackingStateChanged;
        /// <summary>
        /// Raise and reader code copies this field into a local before invoking, so it never calls
        /// through a field that changes midway.
        /// </summary>
        EventHandler<TrackingObservationsEventArgs> newTrackingObservations;

        #endregion

        /// <summary>
        /// List modes supported by instrument
        /// </summary>
        public abstract IEnumerable<TrackingMode> ListSupportedTrackingModes();

        /// <summary>
        /// Is this target supported by the instrument.
        /// </summary>
        /// <param name="target">
        /// The target to be checked.
        /// </param>
        /// <returns>
        /// True if this target is supported.
        /// False if this target is not supported.
        /// </returns>
        public abstract bool IsTargetSupported(Brimeto.Brasatec.Interfaces.TotalStation.Targets.ITarget target);

        /// <summary>
        /// Is this target supported by the instrument for the selected tracking mode.
        /// </summary>
        /// <param name="target">
        /// The target to be checked.
        /// </param>
        /// <param name="speed">
        /// The tracking mode to check against.
        /// </param>
        /// <returns>
        /// True if this target is supported.
        /// False if this target is not supported.
        /// </returns>
        public abstract bool IsTargetSupported(Brimeto.Brasatec.Interfaces.TotalStation.Targets.ITarget target, TrackingMode speed);

        #region Protected Constructors
        /// <summary>
        /// Constructor is protected as this is a base class, 
        /// therefore not objects should be instantiated from this class only, 
        /// but from its derivatives.
        /// </summary>
        protected BrasatecTrackingBase()
        {
        }
        #endregion

        /// <summary>
        /// TrackingStateChanged event is fired whenever there is a change in the 
        /// tracking state. Notifying all clients with the new tracking state.
        /// </summary>
        public virtual event EventHandler<TrackingStateChangedEventArgs> TrackingStateChanged
        {
            // Lock-free subscribe. It builds the combined delegate from a snapshot and publishes
            // it only if the field still holds that snapshot. Otherwise it retries, so concurrent
            // adds and removes are not lost.
            add
            {
                // Take the snapshot the first compare-exchange attempt is checked against.
                EventHandler<TrackingStateChangedEventArgs> current = this.trackingStateChanged;
                EventHandler<TrackingStateChangedEventArgs> previous;
                do
                {
                    previous = current;
                    EventHandler<TrackingStateChangedEventArgs> combined = (EventHandler<TrackingStateChangedEventArgs>)Delegate.Combine(previous, value);
                    // CompareExchange returns the value it found. If that differs from previous,
                    // another thread changed the list and the loop repeats with the newer value.
                    current = System.Threading.Interlocked.CompareExchange<EventHandler<TrackingStateChangedEventArgs>>(ref this.trackingStateChanged, combined, previous);
                }
                while (current != previous);
            }
            // Lock-free unsubscribe using the same compare-exchange retry as add. Removing a
            // handler that was never added leaves the list unchanged, and the loop still ends.
            remove
            {
                EventHandler<TrackingStateChangedEventArgs> current = this.trackingStateChanged;
                EventHandler<TrackingStateChangedEventArgs> previous;
                do
                {
                    previous = current;
                    // Delegate.Remove returns null once the last handler is gone, which the raise
                    // code treats as no subscribers.
                    EventHandler<TrackingStateChangedEventArgs> reduced = (EventHandler<TrackingStateChangedEventArgs>)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler<TrackingStateChangedEventArgs>>(ref this.trackingStateChanged, reduced, previous);
                }
                while (current != previous);
            }
        }

        /// <summary>
        /// The method helping the triggering of the TrackingStateChanged event.
        /// </summary>
        /// <param name="sender">The object triggering it</param>
        /// <param name="args">An args object holding the TrackingState that the 
        /// object changed to.</param>
        private void TrackingStateChn(object sender, TrackingStateChangedEventArgs args)
        {
            // Copy to a local so that an unsubscribe between the null check and the call cannot
            // leave a null delegate to invoke.
            EventHandler<TrackingStateChangedEventArgs> trackingStateChangedEvent = this.trackingStateChanged;
            if (trackingStateChangedEvent != null)
            {
                // Handlers run synchronously on the thread that set TrackingState. An exception
                // from a handler propagates into the setter's caller.
                trackingStateChangedEvent(sender, args);
            }
        }

        /// <summary>
        /// Public read, protected write, so only the driver reports state changes.
        /// </summary>
        public virtual TrackingState TrackingState
        {
            get
            {
                return state;
            }
            protected set
            {
                // The field is assigned before the event is raised, so handlers that read
                // TrackingState see the new value.
                this.state = value;
                // No comparison with the old value is made. Setting the same state again still
                // raises the event.
                TrackingStateChn(this, new TrackingStateChangedEventArgs(value));
            }
        }

        /// <summary>
        /// NewTrackingObservations event is fired whenever there is a new observation.
        /// </summary>
        public virtual event EventHandler<TrackingObservationsEventArgs> NewTrackingObservations
        {
            add
            {
                EventHandler<TrackingObservationsEventArgs> current = this.newTrackingObservations;
                EventHandler<TrackingObservationsEventArgs> previous;
                do
                {
                    previous = current;
                    EventHandler<TrackingObservationsEventArgs> combined = (EventHandler<TrackingObservationsEventArgs>)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler<TrackingObservationsEventArgs>>(ref this.newTrackingObservations, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                EventHandler<TrackingObservationsEventArgs> current = this.newTrackingObservations;
                EventHandler<TrackingObservationsEventArgs> previous;
                do
                {
                    previous = current;
                    EventHandler<TrackingObservationsEventArgs> reduced = (EventHandler<TrackingObservationsEventArgs>)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler<TrackingObservationsEventArgs>>(ref this.newTrackingObservations, reduced, previous);
                }
                while (current != previous);
            }
        }

        /// <summary>
        /// Get whether a tracking mode is supported 
        /// on the current instrument.
        /// </summary>
        public virtual bool IsSupported(TrackingMode mode)
        {
            // Calls the abstract list on every check, so the cost depends on the derived
            // implementation. Contains uses default equality on TrackingMode.
            return ListSupportedTrackingModes().Contains(mode);
        }

        ///<summary>
        /// Start continuous tracking in normal speed.
        /// Call blocks until tracking have been started.
        /// If user is using EndStartTracking(), then 
        /// StartTracking() cannot be called before 
        /// corresponding EndStartTracking() have completed.
        /// </summary>
        /// <remarks>
        /// Use NewTrackingObservations event to get new 
        /// measurements after calling StartTracking.
        ///
        /// If it is wished to receive additional 
        /// information as DX, DY and DHz, then 
        /// this event can be expected to be fired about 
        /// every 125 ms while moving the target on a 
        /// robotic target. When tracking in this speed, 
        /// mainly DX, DY and DHz will be returned in 
        /// observation.
        /// </remarks>
        public virtual IAsyncResult BeginStartTracking(AsyncCallback callback, object state)
        {
            // Runs the parameterless StartTracking through AsyncHelper. The returned IAsyncResult
            // is meant to be passed to EndStartTracking.
            return AsyncHelper.BeginMethod(this.StartTracking, callback, state);
        }
        ///<summary>
        /// Start continuous tracking in normal speed.
        /// Call blocks until tracking have been started.
        /// If user is using EndStartTracking(), then 
        /// StartTracking() cannot be called before 
        /// corresponding EndStartTracking() have completed.
        /// </summary>
        /// <remarks>
        /// Use NewTrackingObservations event to get new 
        /// measurements after calling StartTracking.
        ///
        /// If it is wished to receive additional 
        /// information as DX, DY and DHz, then 
        /// this event can be expected to be fired about 
        /// every 125 ms while moving the target on a 
        /// robotic target. When tracking in this speed, 
        /// mainly DX, DY and DHz will be returned in 
        /// observation.
        /// </remarks>
        public virtual IAsyncResult BeginStartTracking(AsyncCallback callback)
        {
            // Convenience overload passing null as the user state object.
            return BeginStartTracking(callback, null);
        }

        ///<summary> 
        /// Start continuous tracking in the requested speed. The 
        /// discriminator is used to check what speeds the instrument 
        /// support.
        /// Call blocks until tracking have been started.
        /// If user is using EndStartTracking(), then 
        /// StartTracking() cannot be called before 
        /// corresponding EndStartTracking() have completed.
        /// </summary>
        /// <param name="speed"> The requested mode to be used during tracking.
        /// </param>
        /// <remarks>
        /// Normal mode: Observations will be returned about 
        /// every 130 ms. with what was specified in ext_mask passed 
        /// to TC.BeginApplyTrackingExtendedInfo(). It is recommended 
        /// that user enable no specifications, 
        /// i.e. StartTracking(TrackingMode.NormalSpeedMode) is used 
        /// and observations are revieved through event 
        /// NewObservation(). Clients can then handle 
        /// specification them selves.
        /// </remarks>
        /// <remarks>
        /// Use NewTrackingObservations event to get new 
        /// measurements after calling StartTracking.
        ///
        /// If it is wished to receive additional 
        /// information as DX, DY and DHz, then 
        /// this event can be expected to be fired about 
        /// every 125 ms while moving the target on a 
        /// robotic target. When tracking in this speed, 
        /// mainly DX, DY and DHz will be returned in 
        /// observation.
        /// </remarks>
        public virtual IAsyncResult BeginStartTracking(TrackingMode speed, AsyncCallback callback, object state)
        {
            // Same as the parameterless version, with the requested mode forwarded to
            // StartTracking(TrackingMode).
            return AsyncHelper.BeginMethod<TrackingMode>(this.StartTracking, speed, callback, state);
        }
        ///<summary> 
        /// Start continuous tracking in the requested speed. The 
        /// discriminator is used to check what speeds the instrument 
        /// support.
        /// Call blocks until tracking have been started.
        /// If user is using EndStartTracking(), then 
        /// StartTracking() cannot be called before 
        /// corresponding EndStartTracking() have completed.
        /// </summary>
        /// <param name="speed"> The requested mode to be used during tracking.
        /// </param>
        /// <remarks>
        /// Normal mode: Observations will be returned about 
        /// every 130 ms. with what was specified in ext_mask passed 
        /// to TC.BeginApplyTrackingExtendedInfo(). It is recommended 
        /// that user enable no specifications, 
        /// i.e. StartTracking(TrackingMode.NormalSpeedMode) is used 
        /// and observations are revieved through event 
        /// NewObservation(). Clients can then handle 
        /// specification them selves.
        /// </remarks>
        /// <remarks>
        /// Use NewTrackingObservations event to get new 
        /// measurements after calling StartTracking.
        ///
        /// If it is wished to receive additional 
        /// information as DX, DY and DHz, then 
        /// this event can be expected to be fired about 
        /// every 125 ms while moving the target on a 
        /// robotic target. When tracking in this speed, 
        /// mainly DX, DY and DHz will be returned in 
        /// observation.
        /// </remarks>
        public virtual IAsyncResult BeginStartTracking(TrackingMode speed, AsyncCallback callback)
        {
            // Convenience overload passing null as the user state object.
            return BeginStartTracking(speed, callback, null);
        }
        
        ///<summary> 
        /// Wait for completion of asynchronous 
        /// StartTracking method. 
        /// BrasatecException usually incapuslates info about the error.
        /// </summary>
        /// <param name="asyncResult">
        /// The async result returned from StartTracking() asynccall.
        /// </param>
        public virtual void EndStartTracking(IAsyncResult asyncResult)
        {
            // Completes both the default and the mode-specific start, because both go through
            // AsyncHelper.BeginMethod.
            AsyncHelper.EndMethod(asyncResult);
        }

        ///<summary>
        /// Stop tracking.
        /// Call blocks until tracking have been stopped.
        /// If user is using EndStart/StopTracking(), then 
        /// StopTracking() cannot be called before 
        /// corresponding EndStart/StopTracking() have completed.
        /// Just like Start
        /// </summary>
        /// <remarks>
        /// Tracking must be stopped before doing any other 
        /// operation. 
        /// </remarks>
        public virtual IAsyncResult BeginStopTracking(AsyncCallback callback, object state)
        {
            // Runs StopTracking through AsyncHelper. Pair it with EndStopTracking.
            return AsyncHelper.BeginMethod(this.StopTracking, callback, state);
        }
        ///<summary>
        /// Stop tracking.
        /// Call blocks until tracking have been stopped.
        /// If user is using EndStart/StopTracking(), then 
        /// StopTracking() cannot be called before 
        /// corresponding EndStart/StopTracking() have completed.
        /// Just like Start
        /// </summary>
        /// <remarks>
        /// Tracking must be stopped before doing any other 
        /// operation. 
        /// </remarks>
        public virtual IAsyncResult BeginStopTracking(AsyncCallback callback)
        {
            // Convenience overload passing null as the user state object.
            return BeginStopTracking(callback, null);
        }
        ///<summary> 
        /// Wait for completion of asynchronous 
        /// method StopTracking. 
        /// BrasatecException usually incapuslates info about the error.
        /// </summary>
        /// <param name="asyncResult">
        /// The async result returned from StopTracking() asynccall.
        /// </param>
        public virtual void EndStopTracking(IAsyncResult asyncResult)
        {
            // Same completion path as EndStartTracking.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Notify clients of a new observation.
        /// </summary>
        /// <param name="e">Events arguments for observations events.</param>
        protected virtual void OnNewTrackingObservations(TrackingObservationsEventArgs e)
        {
             // Local copy for the same reason as in TrackingStateChn: a concurrent unsubscribe
             // cannot null the delegate between check and call.
             EventHandler<TrackingObservationsEventArgs> newObs = this.newTrackingObservations;
             if (newObs != null)
             {
                 // Sender is always this instance. Handlers run synchronously on the caller's
                 // thread.
                 newObs(this, e);
             }
        }

        /// <summary>
        /// Which InterfaceType is this
        /// </summary>
        public Brasatec.InterfaceType InterfaceType
        {
            // Fixed for every derived driver. Derived classes cannot override it, because the
            // property is not virtual.
            get { return InterfaceTypeTotalStation.Tracking; }
        }

        /// <summary>
        /// Method to be implemented by derived class, actual User interface it requested to start tracking.
        /// </summary>
        /// <remarks>
        /// Call blocks until tracking have been started.
        /// </remarks>
        public abstract void StartTracking();
        
        /// <summary>
        /// Method to be implemented by derived class, actual User interface it requested to start tracking. 
        /// </summary>
        /// <param name="speed"> The requested mode to be used during tracking. Use the ListSupportedTrackingModes() method to check what modes the instrument supports</param>
        /// <remarks>
        /// Call blocks until tracking have been started.
        /// </remarks>
        public abstract void StartTracking(TrackingMode speed);

        /// <summary>
        /// Method to be implemented by derived class, actual User interface it requested to stop tracking. 
        /// </summary>
        /// <remarks>
        /// Call blocks until tracking have been stopped.
        /// </remarks>
        public abstract void StopTracking();

    }
}
