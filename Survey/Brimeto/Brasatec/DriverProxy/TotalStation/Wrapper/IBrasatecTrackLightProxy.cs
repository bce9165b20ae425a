/*
 * Wraps a native track-light object so managed code can list, query and switch its track-light
 * states. Each instance method passes the stored native handle to a NativeCallbacks entry point
 * and then rethrows any exception the native side left pending before returning. Instances come
 * from getBrasatecTrackLight, which casts a general interface wrapper and returns a non-owning
 * view, or from internal construction with an explicit ownership flag.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
public class IBrasatecTrackLightProxy : IBrasatecInterfaceProxy {
  HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to the base interface type, while this class keeps the
  /// original pointer for its own calls, so each level holds a pointer of its own type.
  /// </summary>
  internal IBrasatecTrackLightProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.SWIGIBrasatecTrackLightProxyUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetTrackLightHandle(IBrasatecTrackLightProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecTrackLightProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A zero handle means the object was already released, so repeated calls, including the one
      // from the finalizer, skip the native delete; the base Dispose still runs each time.
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Native memory is deleted only when this wrapper owns it; the flag is cleared before the
        // delete so it cannot run twice.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrasatecTrackLightProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    // Equality is identity of the native object: two wrappers over the same pointer are equal, and
    // any two disposed wrappers are equal because both hold zero.
    return (obj as IBrasatecTrackLightProxy != null) ? swigCPtr.Handle == ((IBrasatecTrackLightProxy)obj).swigCPtr.Handle : false;
  }

  public override int GetHashCode() {
    // In the default unchecked context the cast keeps the low 32 bits of the pointer, e.g.
    // 0x100000010 hashes to 16, so equal handles give equal hashes.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual TrackLightStateVector listSupportedTrackLightStates() {
    // The vector is wrapped as owner of the returned native memory before the pending-exception
    // check runs.
    TrackLightStateVector retVal = new TrackLightStateVector(NativeCallbacks.IBrasatecTrackLightProxy_listSupportedTrackLightStates(swigCPtr), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return retVal;
  }

  public virtual bool isTrackLightStateSupported(TrackLightStateProxy state) {
    bool retVal = NativeCallbacks.IBrasatecTrackLightProxy_isTrackLightStateSupported(swigCPtr, (int)state);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return retVal;
  }

  public virtual TrackLightStateProxy getTrackLightState() {
    int retVal = NativeCallbacks.IBrasatecTrackLightProxy_getTrackLightState(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    // The int is cast without validation, so a value outside the enum's named members comes back
    // unchanged.
    return (TrackLightStateProxy)retVal;
  }

  public virtual void setTrackLightState(TrackLightStateProxy state) {
    NativeCallbacks.IBrasatecTrackLightProxy_setTrackLightState(swigCPtr, (int)state);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public static IBrasatecTrackLightProxy getBrasatecTrackLight(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IBrasatecTrackLightProxy_getBrasatecTrackLight(IBrasatecInterfaceProxy.getCPtr(iObj));
    // A zero pointer from the cast yields null; otherwise the wrapper is created with ownership
    // false, so disposing it never deletes the native object.
    IBrasatecTrackLightProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecTrackLightProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
