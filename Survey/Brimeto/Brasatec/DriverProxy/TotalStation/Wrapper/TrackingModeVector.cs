/*
 * Exposes a native vector of TrackingModeProxy values through IEnumerable, holding only an opaque
 * handle. Element and size reads call NativeCallbacks, and each call is followed by a
 * NativeCallbacks.PendingException check that turns a queued native error into a managed throw.
 * The nested enumerator steps through indexes with the indexer, asking the native side for the
 * size at each step. Native memory is released by Dispose, which the finalizer also calls, only if
 * this wrapper owns it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{

    public class TrackingModeVector : IEnumerable, IEnumerable<TrackingModeProxy>
    {
        /// <summary>
        /// Handle to the native vector, zeroed by Dispose. HandleRef keeps this wrapper alive
        /// through native calls that use it.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// Marks whether Dispose must delete the native vector. The public constructor always sets
        /// it, and the internal constructor copies the caller's choice.
        /// </summary>
        protected bool swigCMemOwn;

        internal TrackingModeVector(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef GetHandle(TrackingModeVector obj)
        {
            // Maps a null wrapper to a zero handle for use in native calls.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~TrackingModeVector()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            lock (this)
            {
                // Clearing the flag before the delete and zeroing the handle afterward keep a
                // second Dispose from deleting again.
                if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn)
                {
                    swigCMemOwn = false;
                    NativeCallbacks.delete_TrackingModeVector(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
                // Called inside the lock, so after an explicit Dispose the finalizer never runs.
                System.GC.SuppressFinalize(this);
            }
        }

        public TrackingModeProxy this[int index]
        {
            get { return getitem(index); }
        }

        public int Count
        {
            // Casts the unsigned native size, so a value above int.MaxValue would show up as
            // negative.
            get { return (int)size(); }
        }

        IEnumerator<TrackingModeProxy> IEnumerable<TrackingModeProxy>.GetEnumerator()
        {
            return new TrackingModeVectorEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new TrackingModeVectorEnumerator(this);
        }

        public TrackingModeVectorEnumerator GetEnumerator()
        {
            // The strongly typed overload that foreach picks up directly.
            return new TrackingModeVectorEnumerator(this);
        }

        public sealed class TrackingModeVectorEnumerator : IEnumerator, IDisposable, IEnumerator<TrackingModeProxy>
        {
            private TrackingModeVector collectionRef;
            private int currentIndex;
            private object currentObject;

            public TrackingModeVectorEnumerator(TrackingModeVector collection)
            {
                collectionRef = collection;
                // -1 means MoveNext has not run yet.
                currentIndex = -1;
                currentObject = null;
            }

            public TrackingModeProxy Current
            {
                get
                {
                    if (currentIndex == -1)
                        throw new System.InvalidOperationException("Enumeration not started.");
                    // Uses a newly fetched Count, so every Current read also makes a native call.
                    if (currentIndex > collectionRef.Count - 1)
                        throw new System.InvalidOperationException("Enumeration finished.");
                    return (TrackingModeProxy)currentObject;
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
                // An empty vector makes the first call return false, with the index left at -1.
                bool moveOkay = (currentIndex + 1 < size);
                if (moveOkay)
                {
                    currentIndex++;
                    // Only this line fetches an element; Current returns the cached value.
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
            /// Only resets the enumerator's own state.
            /// </summary>
            public void Dispose()
            {
                currentIndex = -1;
                currentObject = null;
            }

        }

        public uint size()
        {
            uint ret = NativeCallbacks.TrackingModeVector_size(swigCPtr);
            if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
            return ret;
        }

        public TrackingModeProxy getitem(int index)
        {
            int ret = NativeCallbacks.TrackingModeVector_getitem(swigCPtr, index);
            if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
            // The int from native is cast to the enum, and numbers outside its members pass
            // through unchecked.
            return (TrackingModeProxy)ret;
        }

        public TrackingModeVector() : this(NativeCallbacks.new_TrackingModeVector(), true)
        {
            // Raises any error the native constructor queued, after the wrapper already holds the
            // handle.
            if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
        }

    }

}
