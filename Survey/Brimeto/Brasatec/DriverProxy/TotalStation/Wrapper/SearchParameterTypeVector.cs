/*
 * Exposes a native vector of search parameter types as a read-only collection that can be indexed
 * and enumerated. Count and the indexer go straight to the native size and item calls, so every
 * read reflects the native vector at that moment. The nested enumerator walks indices 0 to Count-1
 * through the indexer, reads Count again on each step, and caches the current item. The native
 * vector is deleted only when owned, and at most once.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using TotalStationBridge;

public class SearchParameterTypeVector : System.Collections.IEnumerable, IEnumerable<SearchParameterTypeProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SearchParameterTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(SearchParameterTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SearchParameterTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.DeleteSearchParameterTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public SearchParameterTypeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)GetSize();
    }
  }

  System.Collections.Generic.IEnumerator<SearchParameterTypeProxy> System.Collections.Generic.IEnumerable<SearchParameterTypeProxy>.GetEnumerator() {
    return new SearchParameterTypeVectorEnumerator(this);
  }

  IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new SearchParameterTypeVectorEnumerator(this);
  }

  public SearchParameterTypeVectorEnumerator GetEnumerator() {
    return new SearchParameterTypeVectorEnumerator(this);
  }

  public sealed class SearchParameterTypeVectorEnumerator : System.Collections.IEnumerator, IDisposable, System.Collections.Generic.IEnumerator<SearchParameterTypeProxy> {
      private SearchParameterTypeVector collectionRef;
      private int currentIndex;
      private object currentObject;
      
      public SearchParameterTypeVectorEnumerator(SearchParameterTypeVector collection) {
      collectionRef = collection;
// Starting at -1 makes Current throw until the first MoveNext.
currentIndex = -1;
currentObject = null;
      }
      
      public SearchParameterTypeProxy Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException(StringTable.GetString(33355));
          // Count is read again here, so if the vector shrank since the last MoveNext, the cached
          // item is rejected instead of returned.
          if (currentIndex > collectionRef.Count - 1)
            throw new InvalidOperationException(StringTable.GetString(33312));
          return (SearchParameterTypeProxy)currentObject;
        }
      }
      
      object IEnumerator.Current {
        get {
          return Current;
        }
      }
      
      public bool MoveNext() {
        int size = collectionRef.Count;
        // Example with Count 2: from -1, the first two calls move to 0 and then 1 and return true.
        // The third call finds that 2 < 2 is false, leaves the index at 1 and returns false.
        bool moveOkay = (this.currentIndex + 1 < size) ? true : false;
        if (moveOkay) {
          this.currentIndex++;
          // The item is fetched once per step and cached, so reading Current does not call native
          // code again.
          this.currentObject = collectionRef[currentIndex];
        }
        return moveOkay;
      }

      public void Reset() {
        currentIndex = -1;
        currentObject = null;
      }

      public void Dispose() {
        // Dispose only resets the position, as Reset does; the enumerator holds no native resource
        // of its own.
        currentIndex = -1;
        currentObject = null;
      }
  }

  public uint GetSize() {
    uint ret = NativeCallbacks.GetSearchParameterTypeVectorSize(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public SearchParameterTypeProxy getitem(int index) {
    int ret = NativeCallbacks.GetSearchParameterTypeVectorItem(swigCPtr, index);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    // The native call returns a plain int, which is cast to SearchParameterTypeProxy with no range
    // check.
    return (SearchParameterTypeProxy)ret;
  }

  public SearchParameterTypeVector() : this(NativeCallbacks.NewSearchParameterTypeVector(), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

}
}
