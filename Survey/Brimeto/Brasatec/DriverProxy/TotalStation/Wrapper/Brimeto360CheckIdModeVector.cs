/*
 * Wraps a native vector of Brimeto360CheckIdModeProxy values as a read-only .NET collection
 * reached through an opaque handle. Each read goes through NativeCallbacks, and after every native
 * call the code checks NativeCallbacks.PendingException and rethrows whatever error the native
 * side queued. The indexer and Count feed the nested enumerator, which asks for the size on each
 * step and fetches one element per MoveNext. The native memory is freed by Dispose or the
 * finalizer, and only when this wrapper owns it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{

    public class Brimeto360CheckIdModeVector : IEnumerable, IEnumerable<Brimeto360CheckIdModeProxy>
    {
        /// <summary>
        /// Handle to the native vector; HandleRef keeps this wrapper reachable while a native call
        /// uses it. It becomes zero after Dispose.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True only when this wrapper must delete the native vector: the public constructor sets
        /// it, and the internal one takes it from the caller.
        /// </summary>
        protected bool swigCMemOwn;

        internal Brimeto360CheckIdModeVector(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef GetHandle(Brimeto360CheckIdModeVector obj)
        {
            // A null wrapper maps to a zero handle, so callers can pass null into native calls
            // without checking first.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~Brimeto360CheckIdModeVector()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            lock (this)
            {
                // Ownership is cleared and the handle zeroed, so a second call, explicit or from
                // the finalizer, skips the delete.
                if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn)
                {
                    swigCMemOwn = false;
                    NativeCallbacks.delete_Brimeto360CheckIdModeVector(swigCPtr);
                }
                // The handle is zeroed even when this wrapper never owned it, so any later native
                // call gets a zero handle.
                swigCPtr = new HandleRef(null, IntPtr.Zero);
                System.GC.SuppressFinalize(this);
            }
        }

        public Brimeto360CheckIdModeProxy this[int index]
        {
            get { return getitem(index); }
        }

        public int Count
        {
            // The native size is unsigned, so a size above int.MaxValue would wrap to a negative
            // count.
            get { return (int)size(); }
        }

        IEnumerator<Brimeto360CheckIdModeProxy> IEnumerable<Brimeto360CheckIdModeProxy>.GetEnumerator()
        {
            return new Brimeto360CheckIdModeVectorEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new Brimeto360CheckIdModeVectorEnumerator(this);
        }

        /// <summary>
        /// foreach binds to this public method, so it gets the concrete enumerator type rather than
        /// the interface.
        /// </summary>
        public Brimeto360CheckIdModeVectorEnumerator GetEnumerator()
        {
            return new Brimeto360CheckIdModeVectorEnumerator(this);
        }

        public sealed class Brimeto360CheckIdModeVectorEnumerator : IEnumerator, IDisposable, IEnumerator<Brimeto360CheckIdModeProxy>
        {
            private Brimeto360CheckIdModeVector collectionRef;
            private int currentIndex;
            private object currentObject;

            public Brimeto360CheckIdModeVectorEnumerator(Brimeto360CheckIdModeVector collection)
            {
                collectionRef = collection;
                // -1 marks the position before the first element; MoveNext must run before Current
                // is valid.
                currentIndex = -1;
                currentObject = null;
            }

            public Brimeto360CheckIdModeProxy Current
            {
                get
                {
                    if (currentIndex == -1)
                        throw new System.InvalidOperationException("Enumeration not started.");
                    // Count is fetched from native again on every Current read.
                    if (currentIndex > collectionRef.Count - 1)
                        throw new System.InvalidOperationException("Enumeration finished.");
                    return (Brimeto360CheckIdModeProxy)currentObject;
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
                // Each step costs two native calls, one for the size and one for the element.
                int size = collectionRef.Count;
                // With 3 elements the index goes 0, 1, 2. At 2, 3 < 3 is false, so it returns
                // false and leaves the index at 2, and Current still returns the last element.
                bool moveOkay = (currentIndex + 1 < size);
                if (moveOkay)
                {
                    currentIndex++;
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
            /// Only resets position; the vector is left alone.
            /// </summary>
            public void Dispose()
            {
                currentIndex = -1;
                currentObject = null;
            }

        }

        public uint size()
        {
            uint ret = NativeCallbacks.Brimeto360CheckIdModeVector_size(swigCPtr);
            if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
            return ret;
        }

        public Brimeto360CheckIdModeProxy getitem(int index)
        {
            int ret = NativeCallbacks.Brimeto360CheckIdModeVector_getitem(swigCPtr, index);
            if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
            // The native side returns the element as an int, and the cast accepts values that
            // match no named member.
            return (Brimeto360CheckIdModeProxy)ret;
        }

        public Brimeto360CheckIdModeVector() : this(NativeCallbacks.new_Brimeto360CheckIdModeVector(), true)
        {
            // A native error during creation is thrown here, after the handle has already been
            // stored.
            if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
        }

    }

}
