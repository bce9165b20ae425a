using System;
using System.Threading;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation
{
    /// <summary>
    /// Extends <see cref="IBrasatecIdleAngles"/> to support proper synchronization of
    /// device methods. This prevents multiple calls of unsynchronized methods of the same
    /// device. All synchronized methods will block (each in turn) until the call in progress has completed
    /// and the instrument is free to receive new commands.
    /// </summary>
    /// <remarks>
    ///<para>
    /// Since <see cref="GetIdleAngles"/> will return instrument, unsynchronized angles, it
    /// must still be safe to call while streaming is in progress.
    /// </para>
    ///<para>
    ///Some methods of <see cref="IBrasatecIdleAngles"/> are not synchronized.
    ///</para>
    /// </remarks>
    public abstract class SynchronizedBrasatecIdleAnglesBase : BrasatecIdleAnglesBase
    {
        /// <summary>
        /// Set to signalled when streaming begins and closed and cleared on stop;
        /// StartStreamingIdleAngles waits on it before sending the start command.
        /// </summary>
        private ManualResetEvent _synchronizationEvent;

        private readonly object _startStopLock = new object();

        protected abstract SphericalAngles GetIdleAnglesSynchronized();

        protected abstract void StartStreamingIdleAnglesSynchronized();

        protected abstract void StopStreamingIdleAnglesSynchronized();

        /// <summary>
        /// Sealed so subclasses cannot bypass the synchronized entry points; they implement the
        /// Synchronized methods instead.
        /// </summary>
        sealed public override IAsyncResult BeginGetIdleAngles(AsyncCallback callback, object state)
        {
            return base.BeginGetIdleAngles(callback, state);
        }

        sealed public override IAsyncResult BeginStopStreamingIdleAngles(AsyncCallback asyncCallback, object state)
        {
            return base.BeginStopStreamingIdleAngles(asyncCallback, state);
        }

        sealed public override SphericalAngles EndGetIdleAngles(IAsyncResult asyncResult)
        {
            return base.EndGetIdleAngles(asyncResult);
        }

        sealed public override void EndStartStreamingIdleAngles(IAsyncResult asyncResult)
        {
            base.EndStartStreamingIdleAngles(asyncResult);
        }

        sealed public override void EndStopStreamingIdleAngles(IAsyncResult asyncResult)
        {
            base.EndStopStreamingIdleAngles(asyncResult);
        }

        sealed public override IAsyncResult BeginStartStreamingIdleAngles(AsyncCallback asyncCallback, object state)
        {
            // Each asynchronous start swaps in a fresh signalled event, under the lock, so no
            // start in progress is left with the old, closed handle.
            lock (_startStopLock)
            {
                if( _synchronizationEvent != null )
                {
                    _synchronizationEvent.Close();
                }
                _synchronizationEvent = new ManualResetEvent(true);
            }
                
            return base.BeginStartStreamingIdleAngles(asyncCallback, state);
        }

        /// <summary>
        /// Calls the subclass directly without waiting on the event, so reading angles stays
        /// possible while streaming runs.
        /// </summary>
        sealed public override SphericalAngles GetIdleAngles()
        {
            return GetIdleAnglesSynchronized();
        }

        sealed public override void StartStreamingIdleAngles()
        {
            lock (_startStopLock)
            {
                if( _synchronizationEvent == null )
                {
                    _synchronizationEvent = new ManualResetEvent(true);
                }

                // The event is never reset, so this wait passes at once and does not by itself keep
                // two starts apart; the lock does.
                _synchronizationEvent.WaitOne();

                try
                {
                    StartStreamingIdleAnglesSynchronized();
                }
                finally
                {
                    _synchronizationEvent.Set();
                }
            }
        }

        sealed public override void StopStreamingIdleAngles()
        {
            // The wait lets an in-progress start finish before the event is closed; if no start
            // has run, stop goes straight to the instrument.
            lock (_startStopLock)
            {
                if (_synchronizationEvent != null)
                {
                    _synchronizationEvent.WaitOne();
                    _synchronizationEvent.Close();
                    _synchronizationEvent = null;
                }
            }

            // Called even when streaming was never started, so implementations must cope with a
            // stop in the stopped state.
            StopStreamingIdleAnglesSynchronized();
        }

        sealed protected override void OnIdleAnglesChanged(object sender, IdleAnglesEventArgs e)
        {
            base.OnIdleAnglesChanged(sender, e);
        }
    }
}
