/*
 * Wraps a native servo interface so managed code can read the turn-to state, query supported
 * parameters and features, fetch those objects, register state-change listeners, start or cancel a
 * turn-to, and release the native object. Each instance keeps its own servo pointer for every call
 * here and hands the base class a copy converted to the general interface type. Every method
 * forwards to a NativeCallbacks entry point, then checks for an exception the native side left
 * pending and rethrows it, so a failed native call reaches the caller as a managed exception.
 * Instances come from the static getBrasatecServo, which converts a general interface proxy and
 * never takes ownership of the result.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{

public class IBrasatecServoProxy : IBrasatecInterfaceProxy {
    /// <summary>
    /// Native servo pointer, paired with this object so the proxy stays alive for the length of
    /// each native call; reset to a zero handle once disposed.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base receives the pointer after NativeCallbacks converts it to the general interface
    /// type, while this class keeps the unconverted one; cMemoryOwn decides whether Dispose deletes
    /// the native object.
    /// </summary>
    internal IBrasatecServoProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IBrasatecServo_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null proxy becomes a zero handle instead of throwing, so null can be passed on to native
    /// calls as a null pointer.
    /// </summary>
    internal static HandleRef GetHandleRef(IBrasatecServoProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs only if Dispose was never called, because Dispose suppresses finalization.
    /// </summary>
    ~IBrasatecServoProxy() {
      Dispose();
    }

    public override void Dispose() {
      // The lock makes concurrent Dispose calls, including one from the finalizer thread, run one
      // at a time, so the native delete happens at most once.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // Cleared before the delete so a repeated Dispose finds nothing left to free.
            swigCMemOwn = false;
            NativeCallbacks.delete_IBrasatecServo(swigCPtr);
          }
          // Reset even for a proxy that does not own the object, so later calls pass a zero handle
          // to the native side.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        // Runs on every call, even when this handle was already zero, so base cleanup is never
        // skipped.
        base.Dispose();
      }
    }

    public override bool Equals(object obj)
    {
      IBrasatecServoProxy iBrasatecServo_other = obj as IBrasatecServoProxy;
      if (iBrasatecServo_other == null)
          return false;

      // Equality means the same native object: two proxies created separately for one pointer are
      // equal, and two disposed proxies, both holding zero, are equal too.
      return this.swigCPtr.Handle == iBrasatecServo_other.swigCPtr.Handle;
    }

    public override int GetHashCode()
    {
      // Keeps only the low 32 bits of the address, e.g. 0x1_0000_0040 hashes to 0x40; equal
      // handles still give equal hashes, which is all Equals needs.
      return (int)swigCPtr.Handle.ToInt64();
    }

  public virtual void addTurnToStateChangedListener(ITurnToStateChangedListenerProxy listener) {
    NativeCallbacks.IBrasatecServo_addTurnToStateChangedListener(swigCPtr, ITurnToStateChangedListenerProxy.GetCPtr(listener));
    // A failure during the native call is left pending rather than thrown; this check takes it and
    // rethrows it, so it must follow every native call before any result is used.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void removeTurnToStateChangedListener(ITurnToStateChangedListenerProxy listener) {
    NativeCallbacks.IBrasatecServo_removeTurnToStateChangedListener(swigCPtr, ITurnToStateChangedListenerProxy.GetCPtr(listener));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual TurnToStateProxy getTurnToState() {
    int ret = NativeCallbacks.IBrasatecServo_getTurnToState(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    // The int from the native side is cast straight to the enum with no range check, so an unknown
    // value yields an unnamed enum member.
    return (TurnToStateProxy)ret;
  }

  public virtual TurnToParameterVector listSupportedTurnToParameters() {
    // Created with ownership, so disposing the vector frees the native list.
    TurnToParameterVector ret = new TurnToParameterVector(NativeCallbacks.IBrasatecServo_listSupportedTurnToParameters(swigCPtr), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isTurnToParameterSupported(TurnToParameterTypeProxy turnToParameterType) {
    bool ret = NativeCallbacks.IBrasatecServo_isTurnToParameterSupported(swigCPtr, (int)turnToParameterType);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual TurnToFeatureTypeVector listSupportedTurnToFeatureTypes(TurnToParameterTypeProxy turnToParameterType) {
    TurnToFeatureTypeVector ret = new TurnToFeatureTypeVector(NativeCallbacks.IBrasatecServo_listSupportedTurnToFeatureTypes(swigCPtr, (int)turnToParameterType), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isTurnToFeatureSupported(TurnToParameterTypeProxy turnToParameterType, TurnToFeatureTypeProxy turnToFeatureType) {
    bool ret = NativeCallbacks.IBrasatecServo_isTurnToFeatureSupported(swigCPtr, (int)turnToParameterType, (int)turnToFeatureType);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual ITurnToParameterProxy getTurnToParameter(TurnToParameterTypeProxy turnToParameterType) {
    // Wrapped without ownership and without a zero check, so the result is never null and
    // disposing it leaves the native parameter in place.
    ITurnToParameterProxy ret = new ITurnToParameterProxy(NativeCallbacks.IBrasatecServo_getTurnToParameter(swigCPtr, (int)turnToParameterType), false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual ITurnToFeatureProxy getTurnToFeature(TurnToFeatureTypeProxy turnToFeatureType) {
    ITurnToFeatureProxy ret = new ITurnToFeatureProxy(NativeCallbacks.IBrasatecServo_getTurnToFeature(swigCPtr, (int)turnToFeatureType), false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public virtual void turnTo(ITurnToParameterProxy parameter) {
    // Starts a turn-to from a single parameter object; the overload below takes a settings object
    // instead.
    NativeCallbacks.IBrasatecServo_turnTo__SWIG_0(swigCPtr, ITurnToParameterProxy.GetCPtr(parameter));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void turnTo(TurnToSettingsProxy turnToSettings) {
    NativeCallbacks.IBrasatecServo_turnTo__SWIG_1(swigCPtr, TurnToSettingsProxy.GetCPtr(turnToSettings));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual void cancelTurnTo() {
    NativeCallbacks.IBrasatecServo_cancelTurnTo(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// Converts a general interface proxy; a zero pointer from the native side becomes null, so
  /// callers must check the result before use.
  /// </summary>
  public static IBrasatecServoProxy getBrasatecServo(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.getBrasatecServo(IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecServoProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecServoProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
