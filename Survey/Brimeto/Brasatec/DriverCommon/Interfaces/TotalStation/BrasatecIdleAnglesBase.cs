/*
 * Gives idle-angle drivers a shared base. Subclasses implement the synchronous read and the start
 * and stop of streaming, and this class wraps each in Begin/End pairs that go through AsyncHelper.
 * It also holds the streaming state, which starts as Stopped and can be changed only by subclasses
 * through the protected setter. Each set raises StreamingStateChanged, even when the value is
 * unchanged. Subclasses report new angles by calling OnIdleAnglesChanged, which forwards them to
 * IdleAnglesChanged subscribers.
 */
using System;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation
{
    /// <summary>
    /// Extends <see cref="IBrasatecIdleAngles"/> to track and report the streaming state.
    /// </summary>
    public abstract class BrasatecIdleAnglesBase : IBrasatecIdleAngles
    {
        private StreamingState _currentStreamingState = StreamingState.Stopped;

        public StreamingState CurrentStreamingState
        {
            get { return _currentStreamingState; }
            // Assigns before raising the event, so handlers that read CurrentStreamingState
            // already see the new value.
            protected set
            {
                _currentStreamingState = value;

                OnStreamingStateChanged(this, new StreamingStateChangedEventArgs(value));
            }
        }

        public abstract SphericalAngles GetIdleAngles();

        public abstract void StartStreamingIdleAngles();

        public abstract void StopStreamingIdleAngles();

        public InterfaceType InterfaceType => InterfaceTypeTotalStation.IdleAngles;

        public virtual IAsyncResult BeginGetIdleAngles(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(GetIdleAngles, callback, state);
        }

        public virtual IAsyncResult BeginGetIdleAngles(AsyncCallback callback)
        {
            return BeginGetIdleAngles(callback, null);
        }

        public virtual SphericalAngles EndGetIdleAngles(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<SphericalAngles>(asyncResult);
        }

        /// <summary>
        /// Starting or stopping streaming does not set CurrentStreamingState here; a subclass must
        /// set it for StreamingStateChanged to fire.
        /// </summary>
        public virtual IAsyncResult BeginStartStreamingIdleAngles(AsyncCallback asyncCallback, object state)
        {
            return AsyncHelper.BeginMethod(StartStreamingIdleAngles, asyncCallback, state);
        }

        public virtual IAsyncResult BeginStartStreamingIdleAngles(AsyncCallback asyncCallback)
        {
            return BeginStartStreamingIdleAngles(asyncCallback, null);
        }

        public virtual void EndStartStreamingIdleAngles(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public virtual IAsyncResult BeginStopStreamingIdleAngles(AsyncCallback asyncCallback, object state)
        {
            return AsyncHelper.BeginMethod(StopStreamingIdleAngles, asyncCallback, state);
        }

        public virtual IAsyncResult BeginStopStreamingIdleAngles(AsyncCallback asyncCallback)
        {
            return BeginStopStreamingIdleAngles(asyncCallback, null);
        }

        public virtual void EndStopStreamingIdleAngles(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc />
        public event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

        /// <summary>
        /// Private, so subclasses change the streaming state only through the CurrentStreamingState
        /// setter; with no subscribers nothing is invoked.
        /// </summary>
        private void OnStreamingStateChanged(object sender, StreamingStateChangedEventArgs e)
        {
            if (StreamingStateChanged != null)
            {
                StreamingStateChanged.Invoke(sender, e);
            }
        }

        /// <inheritdoc />
        public virtual event EventHandler<IdleAnglesEventArgs> IdleAnglesChanged;

        /// <summary>
        /// Virtual so a derived class can intercept the raise; sender is passed through unchanged,
        /// so the caller chooses what subscribers see as the source.
        /// </summary>
        protected virtual void OnIdleAnglesChanged(object sender, IdleAnglesEventArgs e)
        {
            if (IdleAnglesChanged != null)
            {
                IdleAnglesChanged.Invoke(sender, e);
            }
        }
    }
}
