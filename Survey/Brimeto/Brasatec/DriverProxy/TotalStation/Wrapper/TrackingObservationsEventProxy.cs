/*
 * Wraps a native tracking-observations event object, made from an observation container and,
 * optionally, an invalid-observations exception. Each call goes through NativeCallbacks, and a
 * queued native error is rethrown after every call by checking NativeCallbacks.PendingException.
 * Equality and hashing use the native address, so two wrappers over the same native object compare
 * equal. The containers returned here own their native copies, while the returned exception
 * wrapper does not own its object.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{

    public class TrackingObservationsEventProxy : IDisposable
    {
        private HandleRef swigCPtr;
        /// <summary>
        /// True when Dispose must delete the native event; both public constructors set it.
        /// </summary>
        protected bool swigCMemOwn;

        internal TrackingObservationsEventProxy(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef GetHandle(TrackingObservationsEventProxy obj)
        {
            // A null event becomes a zero handle for native calls.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~TrackingObservationsEventProxy()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            lock (this)
            {
                // Ownership is dropped and the handle zeroed, so a later Dispose or the finalizer
                // cannot delete twice.
                if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn)
                {
                    swigCMemOwn = false;
                    NativeCallbacks.delete_TrackingObservationsEventProxy(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Compares native addresses, not contents. Two disposed wrappers both hold zero, so they
        /// compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool ret = false;
            TrackingObservationsEventProxy p = obj as TrackingObservationsEventProxy;
            if (p != null)
            {
                ret = swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64();
            }
            return ret;
        }

        public override int GetHashCode()
        {
            // On 64-bit platforms the address is truncated to its low 32 bits, so different
            // objects can share a hash.
            return (int)swigCPtr.Handle.ToInt64();
        }

        /// <summary>
        /// Passes both native handles through to the native constructor and takes ownership of the
        /// new event object.
        /// </summary>
        public TrackingObservationsEventProxy(TSObservationContainerProxy observationContainer, InvalidTrackingObservationsExceptionProxy exception) : this(NativeCallbacks.new_TrackingObservationsEventProxy__SWIG_0(TSObservationContainerProxy.GetHandle(observationContainer), InvalidTrackingObservationsExceptionProxy.HandleOf(exception)), true)
        {
            if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
        }

        /// <summary>
        /// Overload without an exception object.
        /// </summary>
        public TrackingObservationsEventProxy(TSObservationContainerProxy observationContainer) : this(NativeCallbacks.new_TrackingObservationsEventProxy__SWIG_1(TSObservationContainerProxy.GetHandle(observationContainer)), true)
        {
            if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
        }

        public TSObservationContainerProxy getObservationContainer()
        {
            // The returned container is created with ownership, so disposing or finalizing it
            // deletes the native object it was given.
            TSObservationContainerProxy ret = new TSObservationContainerProxy(NativeCallbacks.TrackingObservationsEventProxy_getObservationContainer(swigCPtr), true);
            if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
            return ret;
        }

        public TSObservationContainerProxy getObservationContainerNoThrow()
        {
            // Wraps its result the same way as getObservationContainer, and the pending-exception
            // check still runs afterward.
            TSObservationContainerProxy ret = new TSObservationContainerProxy(NativeCallbacks.TrackingObservationsEventProxy_getObservationContainerNoThrow(swigCPtr), true);
            if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
            return ret;
        }

        public InvalidTrackingObservationsExceptionProxy getException()
        {
            IntPtr cPtr = NativeCallbacks.TrackingObservationsEventProxy_getException(swigCPtr);
            // A zero pointer gives null. Otherwise the wrapper does not own the exception and
            // never deletes it, so it must not be used after this event is deleted.
            InvalidTrackingObservationsExceptionProxy ret = (cPtr == IntPtr.Zero) ? null : new InvalidTrackingObservationsExceptionProxy(cPtr, false);
            if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
            return ret;
        }

    }

}
