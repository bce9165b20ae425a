/*
 * Lets managed code receive stream-state changes from the native driver: a subclass overrides
 * streamingStateChanged. The public constructor creates a native listener and stores a weak handle
 * to this object under its native pointer. It then connects a single static delegate. On a
 * callback, that delegate looks the pointer up and calls the override with a non-owning
 * StreamingStateChangedEventProxy. Dispose deletes the native listener and removes the map entry.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Listens to the native driver for changes of a stream's state.
/// </summary>
public class IStreamingStateChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IStreamingStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  /// <summary>
  /// Shared by all instances and keyed by native pointer. Weak handles do not keep a listener
  /// alive, so the caller must hold a reference for as long as native code may call it.
  /// </summary>
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDirectorRefs = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  /// <summary>
  /// Static, so the delegate handed to native code is never collected while it is in use.
  /// </summary>
  private static SwigDelegateIStreamingStateChangedListenerProxy_0 swigDelegate0 = new SwigDelegateIStreamingStateChangedListenerProxy_0(SwigDirectorstreamingStateChanged);

  internal static HandleRef getCPtr(IStreamingStateChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IStreamingStateChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_IStreamingStateChangedListenerProxy(swigCPtr);
          // Removing the entry means a later callback for this pointer finds no key and throws.
          lock (swigDirectorRefs) swigDirectorRefs.Remove(swigCPtr.Handle);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public IStreamingStateChangedListenerProxy() : this(BrimetoBrasatecCommonPINVOKE.new_IStreamingStateChangedListenerProxy(), true) {
    // The map entry is added before director_connect, so a callback can already find this object.
    lock (swigDirectorRefs) swigDirectorRefs.Add(swigCPtr.Handle, GCHandle.Alloc(this, GCHandleType.Weak));
    BrimetoBrasatecCommonPINVOKE.IStreamingStateChangedListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// Does nothing unless overridden.
  /// </summary>
  public virtual void streamingStateChanged(StreamingStateChangedEventProxy arg0) {
  }

  private static void SwigDirectorstreamingStateChanged(IntPtr cPtr, IntPtr arg0) {
    IStreamingStateChangedListenerProxy obj;
    lock (swigDirectorRefs) obj = (IStreamingStateChangedListenerProxy)swigDirectorRefs[cPtr].Target;
    // The event does not own its native object; disposing it leaves the native event to native
    // code.
    obj.streamingStateChanged(new StreamingStateChangedEventProxy(arg0, false));
  }

  public delegate void SwigDelegateIStreamingStateChangedListenerProxy_0(IntPtr cPtr, IntPtr arg0);
}

}
