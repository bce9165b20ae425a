/*
 * Wraps a native IJoystickTurnProxy subtype, exposing a direction preset, a speed and a maximum
 * speed through NativeCallbacks calls that each rethrow any pending native exception. The
 * constructor gives the base an upcast pointer while keeping the original in its own swigCPtr, so
 * each layer holds its own handle to one native object. Dispose releases this layer first, then
 * calls base.Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;


public class IJoystickTurnPresetDirectionProxy : IJoystickTurnProxy {
  private HandleRef swigCPtr;

  internal IJoystickTurnPresetDirectionProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IJoystickTurnPresetDirectionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IJoystickTurnPresetDirectionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IJoystickTurnPresetDirectionProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is inherited from the base; clearing it here before the delete stops
        // base.Dispose from deleting the same object a second time.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IJoystickTurnPresetDirectionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

   	public override bool Equals(object obj)
	{
    // Wrappers are equal when they hold the same native pointer, so two proxies for one object
    // compare equal; GetHashCode derives from that pointer to stay consistent.
    return obj is IJoystickTurnPresetDirectionProxy && ((IJoystickTurnPresetDirectionProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle;
	}
	public override int GetHashCode()
	{
    return (int)this.swigCPtr.Handle.ToInt64();
	}
public virtual DirectionPresetProxy getDirectionPreset() {
    int ret = NativeCallbacks.IJoystickTurnPresetDirectionProxy_getDirectionPreset(swigCPtr);
		if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    // The preset arrives as an int and is cast directly to DirectionPresetProxy;
    // setDirectionPreset sends it back as an int.
    return (DirectionPresetProxy)ret;
  }

  public virtual void setDirectionPreset(DirectionPresetProxy directionPreset) {
    NativeCallbacks.IJoystickTurnPresetDirectionProxy_setDirectionPreset(swigCPtr, (int)directionPreset);
		if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual double getSpeed() {
    double ret = NativeCallbacks.IJoystickTurnPresetDirectionProxy_getSpeed(swigCPtr);
		if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setSpeed(double speed) {
    NativeCallbacks.IJoystickTurnPresetDirectionProxy_setSpeed(swigCPtr, speed);
		if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual double getMaximumSpeed() {
    double ret = NativeCallbacks.IJoystickTurnPresetDirectionProxy_getMaximumSpeed(swigCPtr);
		if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
