/*
 * Presents a native vector of TrackLightStateProxy values as a read-only enumerable, holding only
 * an opaque handle to it. Reads call into NativeCallbacks, and every call is followed by a check
 * of NativeCallbacks.PendingException that rethrows a queued native error in managed code. The
 * nested enumerator walks the elements by index through the indexer, re-reading Count as it goes.
 * Dispose, also run by the finalizer, deletes the native vector only when the swigCMemOwn flag
 * says this wrapper owns it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{

    public class TrackLightStateVector : IEnumerable, IEnumerable<TrackLightStateProxy>
    {
        /// <summary>
        /// Opaque handle to the native vector. HandleRef stops the garbage collector from
        /// finalizing this wrapper during a native call that uses it.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// Set to true by the public constructor. With the internal constructor the caller decides,
        /// and a non-owning wrapper never deletes the native vector.
        /// </summary>
        protected bool swigCMemOwn;

        internal TrackLightStateVector(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef GetHandle(TrackLightStateVector obj)
        {
            // Returns a zero handle for null, so native calls can accept a missing vector.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~TrackLightStateVector()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            lock (this)
            {
                // Clearing the flag and zeroing the handle make repeated Dispose calls harmless.
                if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn)
                {
                    swigCMemOwn = false;
                    NativeCallbacks.delete_TrackLightStateVector(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
                // After an explicit Dispose the finalizer has nothing left to do, so it is
                // suppressed.
                System.GC.SuppressFinalize(this);
            }
        }

        public TrackLightStateProxy this[int index]
        {
            get { return getitem(index); }
        }

        public int Count
        {
            // The uint from native is cast unchecked, so sizes above int.MaxValue become negative.
            get { return (int)size(); }
        }

        IEnumerator<TrackLightStateProxy> IEnumerable<TrackLightStateProxy>.GetEnumerator()
        {
            return new TrackLightStateVectorEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new TrackLightStateVectorEnumerator(this);
        }

        public TrackLightStateVectorEnumerator GetEnumerator()
        {
            // The public overload lets foreach use the concrete enumerator without going through
            // the interface.
            return new TrackLightStateVectorEnumerator(this);
        }

        public sealed class TrackLightStateVectorEnumerator : IEnumerator, IDisposable, IEnumerator<TrackLightStateProxy>
        {
            private TrackLightStateVector collectionRef;
            private int currentIndex;
            private object currentObject;

            public TrackLightStateVectorEnumerator(TrackLightStateVector collection)
            {
                collectionRef = collection;
                // Starts before the first element, so Current throws until MoveNext succeeds.
                currentIndex = -1;
                currentObject = null;
            }

            public TrackLightStateProxy Current
            {
                get
                {
                    if (currentIndex == -1)
                        throw new System.InvalidOperationException("Enumeration not started.");
                    // Compares against a freshly fetched Count rather than a cached size.
                    if (currentIndex > collectionRef.Count - 1)
                        throw new System.InvalidOperationException("Enumeration finished.");
                    return (TrackLightStateProxy)currentObject;
                }
            }

            object IEnumerator.Current
            {

                get
                {
                    return Current;
                }
            }

            public bool MoveNext()
            {
                int size = collectionRef.Count;
                // For 2 elements, MoveNext succeeds twice, at indexes 0 and 1, and the third call
                // returns false without moving.
                bool moveOkay = (currentIndex + 1 < size);
                if (moveOkay)
                {
                    currentIndex++;
                    // Caches the element so Current needs no native element fetch.
                    currentObject = collectionRef[currentIndex];
                }
                return moveOkay;
            }

            public void Reset()
            {
                currentIndex = -1;
                currentObject = null;
            }
            /// <summary>
            /// Resets the position as Reset does; the underlying vector is untouched.
            /// </summary>
            public void Dispose()
            {
                currentIndex = -1;
                currentObject = null;
            }

        }

        public uint size()
        {
            uint ret = NativeCallbacks.TrackLightStateVector_size(swigCPtr);
            if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
            return ret;
        }

        public TrackLightStateProxy getitem(int index)
        {
            int ret = NativeCallbacks.TrackLightStateVector_getitem(swigCPtr, index);
            if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
            // The element comes back as an int and is cast straight to the enum type without range
            // checking.
            return (TrackLightStateProxy)ret;
        }

        public TrackLightStateVector() : this(NativeCallbacks.new_TrackLightStateVector(), true)
        {
            // Creation errors queued by native code are raised here once the handle is already
            // stored.
            if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
        }

    }

}
