/*
 * Wraps a native vector of ints as a read-only .NET collection that can be enumerated. Count and
 * the indexer call native size and getitem on each access, and every native call is followed by a
 * check that rethrows any exception the native side left pending. The nested enumerator boxes each
 * value it reads into an object field and unboxes it in Current. Dispose, which the finalizer also
 * calls, deletes the native vector only when this wrapper owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

  using System;
  using System.Runtime.InteropServices;
  using System.Collections;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using TotalStationBridge;

public class IntVectorTS :  IEnumerable, IEnumerable<int> 
 {
  /// <summary>
  /// Native pointer in a HandleRef tied to this wrapper, so the wrapper stays alive during each
  /// platform call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native vector. The public constructor
  /// always sets it.
  /// </summary>
  protected bool swigCMemOwn;

    internal IntVectorTS(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

    internal static HandleRef HandleOf(IntVectorTS obj) {
    // A null wrapper maps to a zero handle for native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IntVectorTS() {
    Dispose();
  }

  /// <summary>
  /// Clearing the flag and then zeroing the handle makes repeated Dispose calls, including the
  /// finalizer's, do nothing more, so the native delete runs at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IntVectorTS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

        public int this[int index]   
        {  
            get   
            {  
                return getitem(index);  
            }   
        }

        public int Count   
        {  
            get   
            {  
                // Unsigned native size cast to int. A size above int.MaxValue would wrap negative
                // in the default unchecked context.
                return (int)size();  
            }   
        }

        IEnumerator<int> IEnumerable<int>.GetEnumerator() {
            return new IntVectorTSEnumerator(this);
        }
        IEnumerator IEnumerable.GetEnumerator() {
            return new IntVectorTSEnumerator(this);
        }
        public IntVectorTSEnumerator GetEnumerator() {
            return new IntVectorTSEnumerator(this);
        }

        // Type-safe enumerator
        public sealed class IntVectorTSEnumerator : IEnumerator, IDisposable, IEnumerator<int>
        {
            private IntVectorTS collectionRef;
            private int currentIndex;
            /// <summary>
            /// Holds the last value read, boxed. It is null before the first MoveNext and after
            /// Reset or Dispose.
            /// </summary>
            private object currentObject;
            public IntVectorTSEnumerator(IntVectorTS collection) {
                collectionRef = collection;
                currentIndex = -1;
                currentObject = null;
            }

            // Type-safe iterator Current
            public int Current  
            {  
                get  
                {  
                    // The index check comes before the unbox, so the null held before start is
                    // never unboxed.
                    if (currentIndex == -1)  
                        throw new InvalidOperationException("Enumeration not started."); 
                    if (currentIndex > collectionRef.Count - 1)  
                        throw new InvalidOperationException("Enumeration finished."); 
                    // Unboxes the int stored by MoveNext. For a vector holding 7, 8, the second
                    // MoveNext stores the boxed 8 and Current returns 8.
                    return (int)currentObject; 
                }  
            }  

            // Type-unsafe IEnumerator.Current
            object IEnumerator.Current  
            {  
                get  
                {  
                    return Current;  
                }  
            }  
             
            /// <summary>
            /// Re-reads Count each time. For an empty vector, the first call compares 0 &lt; 0 and
            /// returns false, leaving the index at -1.
            /// </summary>
            public bool MoveNext()   
            {  
                int size = collectionRef.Count;  
                bool moveOkay = (currentIndex + 1 < size) ? true : false;  

                if (moveOkay) {  
                    currentIndex++;  
                    currentObject = collectionRef[currentIndex];  
                }  

                return moveOkay;  
            }

            public void Reset() {
                currentIndex = -1;
                currentObject = null;
            }


            /// <summary>
            /// Disposing only rewinds the enumerator. It does not touch the native vector.
            /// </summary>
            public void Dispose() {
                currentIndex = -1;
                currentObject = null;
            }

        }

  public uint size() {
    uint ret = NativeCallbacks.IntVectorTS_size(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public int getitem(int index) {
    // The index goes to native code unchecked here. Any range error shows up only through the
    // pending-exception check.
    int ret = NativeCallbacks.IntVectorTS_getitem(swigCPtr, index);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public IntVectorTS() : this(NativeCallbacks.new_IntVectorTS(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

}
}
