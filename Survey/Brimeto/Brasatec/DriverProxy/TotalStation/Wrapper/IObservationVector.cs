/*
 * Wraps a native vector of observations as a read-only .NET collection that can be enumerated. The
 * wrapper holds the native pointer and an ownership flag. Count and the indexer call native size
 * and getitem on every access, and each native call is followed by a check that rethrows any
 * exception the native side left pending. The nested enumerator walks indices 0 to Count-1 through
 * the indexer. Dispose, which the finalizer also calls, deletes the native vector only when this
 * wrapper owns it.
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

public class IObservationVector : IEnumerable, IEnumerable<ITSObservationProxy>
 {
  /// <summary>
  /// Native pointer held in a HandleRef tied to this wrapper, so the wrapper stays alive until each
  /// platform call that uses it has returned.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector. The public constructor sets it; the
  /// internal one takes it from the caller.
  /// </summary>
  protected bool swigCMemOwn;

    internal IObservationVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

    internal static HandleRef HandleOf(IObservationVector obj) {
    // A null wrapper yields a zero handle, so native calls receive a null pointer instead of a
    // NullReferenceException being raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IObservationVector() {
    Dispose();
  }

  /// <summary>
  /// Clearing the flag before the delete call, then zeroing the handle, turns any later Dispose or
  /// finalizer run into a no-op, so the native vector is deleted at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IObservationVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

        public ITSObservationProxy this[int index]   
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
                // The native size is unsigned. A size above int.MaxValue would wrap to a negative
                // count in the default unchecked context.
                return (int)size();  
            }   
        }

        IEnumerator<ITSObservationProxy> IEnumerable<ITSObservationProxy>.GetEnumerator() {
            return new IObservationVectorEnumerator(this);
        }
        IEnumerator IEnumerable.GetEnumerator() {
            return new IObservationVectorEnumerator(this);
        }
        public IObservationVectorEnumerator GetEnumerator() {
            return new IObservationVectorEnumerator(this);
        }

        // Type-safe enumerator
        public sealed class IObservationVectorEnumerator : IEnumerator, IDisposable, IEnumerator<ITSObservationProxy>
        {
            private IObservationVector collectionRef;
            private int currentIndex;
            private object currentObject;
            public IObservationVectorEnumerator(IObservationVector collection) {
                collectionRef = collection;
                currentIndex = -1;
                currentObject = null;
            }

            // Type-safe iterator Current
            public ITSObservationProxy Current  
            {  
                // After MoveNext returns false the index stays on the last item, so Current keeps
                // returning it. The "finished" branch fires only if Count has since dropped to
                // currentIndex or below.
                get  
                {  
                    if (currentIndex == -1)  
                        throw new InvalidOperationException("Enumeration not started."); 
                    if (currentIndex > collectionRef.Count - 1)  
                        throw new InvalidOperationException("Enumeration finished."); 
                    return (ITSObservationProxy)currentObject; 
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
            /// Count is read fresh on each call. For a size of 3, calls move the index from -1 to
            /// 0, 1 and 2 and return true; the fourth call returns false and leaves the index at 2.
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


            public void Dispose() {
                currentIndex = -1;
                currentObject = null;
            }

        }

  public uint size() {
    uint ret = NativeCallbacks.IObservationVector_size(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public ITSObservationProxy getitem(int index) {
    // A zero pointer from native code becomes null. Otherwise the proxy is built with false as its
    // ownership flag.
    IntPtr cPtr = NativeCallbacks.IObservationVector_getitem(swigCPtr, index);
    ITSObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new ITSObservationProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The wrapper already holds the new native pointer with ownership when the pending-exception
  /// check runs, so if it throws, the finalizer's Dispose still deletes that pointer.
  /// </summary>
  public IObservationVector() : this(NativeCallbacks.new_IObservationVector(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

}
}
