/*
 * Wraps a native event that carries one TrackingStateProxy value, created from that value and read
 * back with getTrackingState. Like the other wrappers, it holds an opaque handle, rethrows errors
 * queued in NativeCallbacks.PendingException after each native call, and deletes the native object
 * on Dispose or finalization only when it owns it.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{

    public class TrackingStateChangedEventProxy : IDisposable
    {
        private HandleRef swigCPtr;
        /// <summary>
        /// Set by the public constructor, so events created here are deleted by Dispose.
        /// </summary>
        protected bool swigCMemOwn;

        internal TrackingStateChangedEventProxy(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef GetHandle(TrackingStateChangedEventProxy obj)
        {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~TrackingStateChangedEventProxy()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            lock (this)
            {
                // Dropping ownership and zeroing the handle keep a repeated Dispose from deleting
                // again.
                if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn)
                {
                    swigCMemOwn = false;
                    NativeCallbacks.delete_TrackingStateChangedEventProxy(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
                System.GC.SuppressFinalize(this);
            }
        }

        public override bool Equals(object obj)
        {
            bool ret = false;
            TrackingStateChangedEventProxy p = obj as TrackingStateChangedEventProxy;
            if (p != null)
            {
                // Equality means the same native address, and any two disposed instances are equal
                // because both hold zero.
                ret = swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64();
            }
            return ret;
        }

        public override int GetHashCode()
        {
            // Hashes the low 32 bits of the native address.
            return (int)swigCPtr.Handle.ToInt64();
        }

        /// <summary>
        /// The state enum is passed to native code as its underlying int.
        /// </summary>
        public TrackingStateChangedEventProxy(TrackingStateProxy trackingState) : this(NativeCallbacks.new_TrackingStateChangedEventProxy((int)trackingState), true)
        {
            if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
        }

        public TrackingStateProxy getTrackingState()
        {
            // The returned int is cast back to the enum without range checking.
            TrackingStateProxy ret = (TrackingStateProxy)NativeCallbacks.TrackingStateChangedEventProxy_getTrackingState(swigCPtr);
            if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
            return ret;
        }

    }

}
