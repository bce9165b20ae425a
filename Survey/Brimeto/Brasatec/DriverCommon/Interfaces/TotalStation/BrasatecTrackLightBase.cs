using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation
{
    /// <summary>
    /// Base for drivers with a track light; subclasses list the supported states and perform the
    /// blocking get and set.
    /// </summary>
    public abstract class BrasatecTrackLightBase : IBrasatecTrackLight
    {
        public abstract IEnumerable<TrackLightState> ListSupportedTrackLightStates();

        public abstract TrackLightState GetTrackLightState();

        /// <summary>
        /// Callers can check IsSupported first, since this base does not reject unsupported states
        /// before calling the implementation.
        /// </summary>
        public abstract void SetTrackLightState(TrackLightState state);

        public InterfaceType InterfaceType => InterfaceTypeTotalStation.TrackLight;

        /// <inheritdoc />
        public virtual bool IsSupported(TrackLightState state)
        {
            // The supported list is enumerated afresh on each call; an empty list makes every
            // state unsupported.
            return ListSupportedTrackLightStates().Contains(state);
        }

        /// <summary>
        /// Starts the asynchronous GetTrackLightState operation. Must be paired with a call to <see cref="EndGetTrackLightState(IAsyncResult)"/>.
        /// </summary>
        /// <param name="callback">
        /// The callback that is called when the GetTrackLightState operation completes
        /// </param>
        /// <param name="state">
        /// A user-state object that can be passed to <see cref="EndGetTrackLightState(IAsyncResult)"/>
        /// </param>
        /// <returns>
        /// This operation will complete with <see cref="System.Threading.WaitHandle"/>, which will be 
        /// signaled when the GetTrackLightState operation completes and <see cref="EndGetTrackLightState(IAsyncResult)"/> can be called.
        /// </returns>
        public virtual IAsyncResult BeginGetTrackLightState(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(GetTrackLightState, callback, state);
        }

        public virtual IAsyncResult BeginGetTrackLightState(AsyncCallback callback)
        {
            return BeginGetTrackLightState(callback, null);
        }

        /// <summary>
        /// Ends a pending asynchronous GetTrackLightState operation
        /// </summary>
        /// <param name="asyncResult">
        /// When invoked, contains the value of the operation.
        /// </param>
        /// <seealso cref="BeginGetTrackLightState(AsyncCallback, object)"/>
        public virtual TrackLightState EndGetTrackLightState(IAsyncResult asyncResult)
        {
            // The result is read back as TrackLightState, so the asyncResult must come from
            // BeginGetTrackLightState.
            return AsyncHelper.EndMethod<TrackLightState>(asyncResult);
        }

        /// <summary>
        /// Starts an asynchronous <see cref="SetTrackLightState"/> operation. Must be paired with a call to <see cref="EndSetTrackLightState"/>.
        /// </summary>
        /// <param name="trackLightState">
        /// The desired track light state
        /// </param>
        /// <param name="callback">
        /// The callback that is called when <see cref="BeginSetTrackLightState"/> completes
        /// </param>
        /// <param name="state">
        /// A user-state object that can be passed to <see cref="BeginSetTrackLightState"/>
        /// </param>
        /// <returns>
        /// This operation will complete with <see cref="System.Threading.WaitHandle"/>, which will be
        /// signaled when <see cref="BeginSetTrackLightState"/> operation completes and <see cref="EndSetTrackLightState"/> can be called
        /// </returns>
        /// <seealso cref="EndSetTrackLightState"/>
        public virtual IAsyncResult BeginSetTrackLightState(TrackLightState trackLightState, AsyncCallback callback, object state)
        {
            // The requested state is captured here and applied when the worker runs
            // SetTrackLightState.
            return AsyncHelper.BeginMethod(SetTrackLightState, trackLightState, callback, state);
        }

        public virtual IAsyncResult BeginSetTrackLightState(TrackLightState trackLightState, AsyncCallback callback)
        {
            return BeginSetTrackLightState(trackLightState, callback, null);
        }

        /// <summary>
        /// Must be called with the result of BeginSetTrackLightState to complete the operation and
        /// observe its outcome.
        /// </summary>
        public virtual void EndSetTrackLightState(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
    }
}
