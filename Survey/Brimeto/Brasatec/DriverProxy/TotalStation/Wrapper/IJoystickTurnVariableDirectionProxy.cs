/*
 * Wraps the variable-direction kind of native joystick turn. It exposes horizontal and vertical
 * speeds that can be read and set, plus a maximum speed that can only be read. The proxy keeps its
 * own pointer and passes an upcast pointer to the base proxy, and inherited calls use that upcast
 * pointer. Disposal deletes through the derived pointer first, then lets the base clear its
 * pointer without deleting again.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class IJoystickTurnVariableDirectionProxy : IJoystickTurnProxy {
  /// <summary>
  /// Holds the derived native pointer. It is separate from the base's private field of the same
  /// name, which holds the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;
  internal IJoystickTurnVariableDirectionProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.JoystickTurnVariableDirectionUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetVariableDirectionHandle(IJoystickTurnVariableDirectionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IJoystickTurnVariableDirectionProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the inherited flag before base.Dispose runs makes the base skip its own
          // delete call, so the object is freed once.
          swigCMemOwn = false;
          NativeCallbacks.DeleteJoystickTurnVariableDirection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IJoystickTurnVariableDirectionProxy) {
      IJoystickTurnVariableDirectionProxy ptr = (IJoystickTurnVariableDirectionProxy)obj;
      // Compares derived pointers only. A plain IJoystickTurnProxy argument is therefore never
      // equal here, even when it wraps the same object.
      equal = (ptr.swigCPtr.Handle == swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getHorizontalSpeed() {
    double ret = NativeCallbacks.JoystickTurnVariableDirectionGetHorizontalSpeed(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setHorizontalSpeed(double speed) {
    // The value goes to the native side unchecked here, and any error the native side reports is
    // raised by the pending-exception check below.
    NativeCallbacks.JoystickTurnVariableDirectionSetHorizontalSpeed(swigCPtr, speed);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual double getVerticalSpeed() {
    double ret = NativeCallbacks.JoystickTurnVariableDirectionGetVerticalSpeed(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setVerticalSpeed(double speed) {
    NativeCallbacks.JoystickTurnVariableDirectionSetVerticalSpeed(swigCPtr, speed);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual double getMaximumSpeed() {
    double ret = NativeCallbacks.JoystickTurnVariableDirectionGetMaximumSpeed(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
