/*
 * Wraps a native joystick-turn object in a .NET handle and forwards each call through
 * NativeCallbacks, rethrowing any error the native side left pending. The proxy may or may not own
 * the native object, and only an owning proxy deletes it, once, on Dispose or finalization. The
 * static getters return variable- or preset-direction proxies for the same native object, and
 * those proxies never own it.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class IJoystickTurnProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this proxy must delete the native object. Subclasses clear it before calling
  /// base Dispose, so the base skips a second delete.
  /// </summary>
  protected bool swigCMemOwn;
  internal IJoystickTurnProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IJoystickTurnProxy obj) {
    // A null proxy maps to a zero handle, so the native call receives a null pointer instead of
    // this code dereferencing null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IJoystickTurnProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.DeleteJoystickTurn(swigCPtr);
        }
        // Zeroing the handle makes a repeated Dispose, or the finalizer after an explicit Dispose,
        // do nothing.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IJoystickTurnProxy) {
      IJoystickTurnProxy ptr = (IJoystickTurnProxy)obj;
      equal = (ptr.swigCPtr.Handle == swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    // Keeps only the low 32 bits of the address, so 0x100000010 hashes to 16. Equal handles still
    // give equal hashes.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual JoystickTurnTypeProxy getJoystickTurnType() {
    int ret = (int)NativeCallbacks.JoystickTurnGetJoystickTurnType(swigCPtr);
    // Native errors are stored rather than thrown, so they are checked right after the call and
    // raised before the result is used.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return (JoystickTurnTypeProxy)ret;
  }

  public static IJoystickTurnVariableDirectionProxy getJoystickTurnVariableDirection(IJoystickTurnProxy iObj) {
    IntPtr cPtr = NativeCallbacks.JoystickTurnGetJoystickTurnVariableDirection(IJoystickTurnProxy.GetHandle(iObj));
    // A zero pointer yields null. The wrapper is built non-owning, so disposing it never deletes
    // the object shared with iObj.
    IJoystickTurnVariableDirectionProxy ret = (cPtr == IntPtr.Zero) ? null : new IJoystickTurnVariableDirectionProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IJoystickTurnPresetDirectionProxy getJoystickTurnPresetDirection(IJoystickTurnProxy iObj) {
    IntPtr cPtr = NativeCallbacks.JoystickTurnGetJoystickTurnPresetDirection(IJoystickTurnProxy.GetHandle(iObj));
    IJoystickTurnPresetDirectionProxy ret = (cPtr == IntPtr.Zero) ? null : new IJoystickTurnPresetDirectionProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
