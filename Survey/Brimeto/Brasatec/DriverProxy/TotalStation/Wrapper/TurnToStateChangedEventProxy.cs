/*
 * Wraps a native event object that carries one turn-to state. The TurnToStateProxy value crosses
 * the native boundary as an int and is cast back on read. Ownership, disposal, equality by native
 * handle and rethrowing of pending native exceptions follow the same pattern as the other wrappers
 * here.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class TurnToStateChangedEventProxy : IDisposable {
  private HandleRef con;
  protected bool swigCMemOwn;

  internal TurnToStateChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    con = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(TurnToStateChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.con;
  }

  ~TurnToStateChangedEventProxy() {
    Dispose();
  }

  /// <summary>
  /// Clearing the ownership flag before the delete keeps a repeated Dispose from deleting the
  /// native event twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(con.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_TurnToStateChangedEventProxy(con);
        }
        con = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    TurnToStateChangedEventProxy other = obj as TurnToStateChangedEventProxy;
    if (other == null) {
      return false;
    }
    return (this.con.Handle == other.con.Handle);
  }

  public override int GetHashCode() {
    return (int)con.Handle.ToInt64();
  }

  /// <summary>
  /// The enum is converted to its int value for the native constructor, and the new native object
  /// is owned by this wrapper.
  /// </summary>
  public TurnToStateChangedEventProxy(TurnToStateProxy turntostate) : this(NativeCallbacks.new_TurnToStateChangedEventProxy((int)turntostate), true) {
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public virtual TurnToStateProxy getTurnToState() {
    // The cast back to the enum performs no range check, so a native value outside its members is
    // returned as is.
    TurnToStateProxy ret = (TurnToStateProxy)NativeCallbacks.TurnToStateChangedEventProxy_getTurnToState(con);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
