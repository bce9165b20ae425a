/*
 * Wraps a native turn-to-feature object behind a handle and forwards calls to native code. After
 * each native call, a pending native exception is taken and rethrown in .NET. Dispose deletes the
 * native object only when this wrapper owns it. The static get methods ask native code for a
 * subclass view of a feature and wrap any non-zero pointer without ownership.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

/// <summary>
/// The base class for a TurnToFeature
/// </summary>
public class ITurnToFeatureProxy : IDisposable {
  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. HandleRef keeps this wrapper
  /// reachable while a native call that uses the handle is running.
  /// </summary>
  internal ITurnToFeatureProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the static get methods can pass null through to
  /// native code.
  /// </summary>
  internal static HandleRef GetHandleRef(ITurnToFeatureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  protected bool swigCMemOwn;
  private HandleRef swigCPtr;

  ~ITurnToFeatureProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete and the handle is zeroed after it, so a second
          // Dispose or the finalizer skips the delete.
          swigCMemOwn = false;
  NativeCallbacks.delete_ITurnToFeatureProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
public override bool Equals(object obj) {
  return (obj as ITurnToFeatureProxy != null) && ((ITurnToFeatureProxy)obj).swigCPtr.Handle == swigCPtr.Handle;
}
public override int GetHashCode() {
  // In the default unchecked context this keeps only the low 32 bits of the pointer. Distinct
  // handles can therefore share a hash code, while Equals still tells them apart.
  return (int)swigCPtr.Handle.ToInt64();
}

  /// <summary>
  /// Get type of feature
  /// </summary>
  /// <returns>
  /// One of the TurnToFeatureTypeProxy enums
  /// </returns>
  public virtual TurnToFeatureTypeProxy getType() {
    int ret = NativeCallbacks.ITurnToFeatureProxy_getType(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    // The cast does not check that the native integer is a defined TurnToFeatureTypeProxy member.
    return (TurnToFeatureTypeProxy)ret;
  }

  public static ITurnToFeatureSpeedProxy getTurnToFeatureSpeed(ITurnToFeatureProxy iObj) {
    IntPtr cPtr = NativeCallbacks.ITurnToFeatureProxy_getTurnToFeatureSpeed(ITurnToFeatureProxy.GetHandleRef(iObj));
    // A wrapper made here does not own the native object, so disposing it never deletes that
    // object. A zero pointer gives null.
    ITurnToFeatureSpeedProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToFeatureSpeedProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static ITurnToFeatureDualSpeedProxy getTurnToFeatureDualSpeed(ITurnToFeatureProxy iObj) {
    IntPtr cPtr = NativeCallbacks.ITurnToFeatureProxy_getTurnToFeatureDualSpeed(ITurnToFeatureProxy.GetHandleRef(iObj));
    ITurnToFeatureDualSpeedProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToFeatureDualSpeedProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static ITurnToFeatureServoFocusProxy getTurnToFeatureServoFocus(ITurnToFeatureProxy iObj) {
    IntPtr cPtr = NativeCallbacks.ITurnToFeatureProxy_getTurnToFeatureServoFocus(ITurnToFeatureProxy.GetHandleRef(iObj));
    ITurnToFeatureServoFocusProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToFeatureServoFocusProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
