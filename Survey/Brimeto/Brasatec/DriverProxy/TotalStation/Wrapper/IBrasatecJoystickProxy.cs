/*
 * Wraps a native joystick object: callers list or test supported turn types, fetch an
 * IJoystickTurnProxy for a type, pass it to startJoystick and later call stopJoystick, and can
 * follow turning-state changes through listeners. getBrasatecJoystick obtains a non-owning
 * instance from an existing IBrasatecInterfaceProxy. Every member forwards cjc to NativeCallbacks
 * and rethrows any exception the native side left pending.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class IBrasatecJoystickProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy {
  private HandleRef cjc;

  /// <summary>
  /// The base class keeps the upcast pointer; cjc keeps the original one used by every call below.
  /// </summary>
  internal IBrasatecJoystickProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IBrasatecJoystickProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    cjc = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IBrasatecJoystickProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.cjc;
  }

  ~IBrasatecJoystickProxy() {
    Dispose();
  }

  public override void Dispose() {
    // The native delete happens only for an owned wrapper, and only once; cjc is then zeroed,
    // which also makes Equals treat this proxy like any other disposed one.
    lock(this) {
      if(cjc.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrasatecJoystickProxy(cjc);
        }
        cjc = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBrasatecJoystickProxy) {
      var interfaceImplementationProxy = (IBrasatecJoystickProxy)obj;
      equal = (cjc.Handle == interfaceImplementationProxy.cjc.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)cjc.Handle.ToInt64();
  }

  public virtual void addTurningStateChangedListener(ITurningStateChangedListenerProxy listener) {
    // Listener pointers are taken with ITurningStateChangedListenerProxy.GetCPtr for both adding
    // and removing.
    NativeCallbacks.IBrasatecJoystickProxy_addTurningStateChangedListener(cjc, ITurningStateChangedListenerProxy.GetCPtr(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void removeTurningStateChangedListener(ITurningStateChangedListenerProxy listener) {
    NativeCallbacks.IBrasatecJoystickProxy_removeTurningStateChangedListener(cjc, ITurningStateChangedListenerProxy.GetCPtr(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual TurningStateProxy getTurningState() {
    int ret = NativeCallbacks.IBrasatecJoystickProxy_getTurningState(cjc);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    // The native int is cast to TurningStateProxy without a range check, so an unknown value
    // passes through as an unnamed enum number.
    return (TurningStateProxy)ret;
  }

  public virtual JoystickTurnTypeVector listSupportedTurnTypes() {
    // The vector is wrapped with ownership true, while getTurn below wraps its result with
    // ownership false.
    JoystickTurnTypeVector ret = new JoystickTurnTypeVector(NativeCallbacks.IBrasatecJoystickProxy_listSupportedTurnTypes(cjc), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isTurnTypeSupported(JoystickTurnTypeProxy joystickTurnType) {
    // The enum goes to native code as its int value.
    bool ret = NativeCallbacks.IBrasatecJoystickProxy_isTurnTypeSupported(cjc, (int)joystickTurnType);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual IJoystickTurnProxy getTurn(JoystickTurnTypeProxy turnType) {
    // No zero check here, unlike getBrasatecJoystick: a wrapper is returned for whatever pointer
    // comes back, and it is created with ownership false.
    IJoystickTurnProxy ret = new IJoystickTurnProxy(NativeCallbacks.IBrasatecJoystickProxy_getTurn(cjc, (int)turnType), false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual void startJoystick(IJoystickTurnProxy turn) {
    // The turn is passed by its raw handle from IJoystickTurnProxy.GetHandle.
    NativeCallbacks.IBrasatecJoystickProxy_startJoystick(cjc, IJoystickTurnProxy.GetHandle(turn));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void stopJoystick() {
    NativeCallbacks.IBrasatecJoystickProxy_stopJoystick(cjc);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public static IBrasatecJoystickProxy getBrasatecJoystick(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IBrasatecJoystickProxy_getBrasatecJoystick(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    // Null when the native lookup yields a zero pointer; otherwise a non-owning wrapper whose
    // Dispose leaves the native object in place.
    IBrasatecJoystickProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecJoystickProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
