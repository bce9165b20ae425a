/*
 * Wraps a native turn-to settings object built from one turn-to parameter, with or without a
 * vector of features. Instances made through the public constructors own their native object.
 * Dispose, called directly or from the finalizer, deletes it, and the ownership flag ensures this
 * happens at most once. Each native call is followed by a check that rethrows any exception the
 * native side left pending.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class TurnToSettingsProxy : IDisposable {
  private HandleRef com;
  protected bool swigCMemOwn;

  internal TurnToSettingsProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    com = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(TurnToSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.com;
  }

  ~TurnToSettingsProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(com.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_TurnToSettingsProxy(com);
        }
        com = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality depends only on the native handle, so two wrappers around the same native object
  /// compare equal; a disposed wrapper has a zero handle.
  /// </summary>
  public override bool Equals(object obj) {
    TurnToSettingsProxy other = obj as TurnToSettingsProxy;
    if (other == null) {
      return false;
    }
    return (this.com.Handle == other.com.Handle);
  }

  public override int GetHashCode() {
    // Derived from the same handle that Equals compares, so equal wrappers give equal hashes.
    return (int)com.Handle.ToInt64();
  }

  public TurnToSettingsProxy(ITurnToParameterProxy parameter) : this(NativeCallbacks.new_TurnToSettingsProxy__SWIG_0(ITurnToParameterProxy.GetCPtr(parameter)), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  /// <summary>
  /// The features vector is passed through TurnToFeatureVector.GetHandle; this wrapper takes
  /// ownership only of the new settings object.
  /// </summary>
  public TurnToSettingsProxy(ITurnToParameterProxy parameter, TurnToFeatureVector features) : this(NativeCallbacks.new_TurnToSettingsProxy__SWIG_1(ITurnToParameterProxy.GetCPtr(parameter), TurnToFeatureVector.GetHandle(features)), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual ITurnToParameterProxy getParameter() {
    // The returned parameter wrapper is created without ownership. By contrast, the vector from
    // getFeatures is created with ownership set to true.
    ITurnToParameterProxy ret = new ITurnToParameterProxy(NativeCallbacks.TurnToSettingsProxy_getParameter(com), false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public TurnToFeatureVector getFeatures() {
    TurnToFeatureVector ret = new TurnToFeatureVector(NativeCallbacks.TurnToSettingsProxy_getFeatures(com), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
