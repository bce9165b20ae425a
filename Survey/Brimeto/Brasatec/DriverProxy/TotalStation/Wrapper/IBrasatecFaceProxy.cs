/*
 * Wraps a native object that controls which face of the instrument is used for measuring. Managed
 * code can list and test supported faces, read the current face and ask the instrument to change
 * it. getBrasatecFace converts a general interface proxy into a non-owning wrapper, or null for a
 * zero pointer, and the other methods forward the wrapper's handle to NativeCallbacks. After each
 * native call the code checks for a pending native exception and throws it before returning any
 * result.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

/// <summary>
/// The Face interface handles the face selection of an instrument.
/// </summary>
public class IBrasatecFaceProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal IBrasatecFaceProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IBrasatecFaceProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetFaceHandle(IBrasatecFaceProxy obj) {
    // A null wrapper maps to a zero handle, so a null proxy reaches native code as a zero pointer
    // instead of causing a NullReferenceException here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecFaceProxy() {
    Dispose();
  }

  public override void Dispose() {
    // Locking on the instance keeps two threads that dispose the same wrapper from running the
    // release steps at once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrasatecFaceProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  public override bool Equals(object obj) {
    bool equal = false;
    if((object)obj != (object)null) {
        IBrasatecFaceProxy buddy = obj as IBrasatecFaceProxy;
        if((object)buddy != (object)null) {
            equal = (this.swigCPtr.Handle == buddy.swigCPtr.Handle);
        } 
    } 
    return equal;
  }

  public override int GetHashCode() {      
    return (int)(this.swigCPtr.Handle.ToInt64());
  }

/// <summary>
/// Returns a list with all instrument faces supported by the instrument.
/// </summary>
  public virtual InstrumentFaceVector listSupportedInstrumentFaces() {
    // Passing true makes the returned vector own its native list, so disposing the vector frees
    // it.
    InstrumentFaceVector ret = new InstrumentFaceVector(NativeCallbacks.IBrasatecFaceProxy_listSupportedInstrumentFaces(swigCPtr), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

/// <summary>
/// Returns true if the specified InstrumentFace is supported by the instrument.
/// </summary>
  public virtual bool isInstrumentFaceSupported(InstrumentFaceProxy instrumentFace) {
    bool ret = NativeCallbacks.IBrasatecFaceProxy_isInstrumentFaceSupported(swigCPtr, (int)instrumentFace);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

/// <summary>
/// Returns the InstrumentFace, where the instrument is prepared for measurement.
/// </summary>
  public virtual InstrumentFaceProxy getFace() {
    // The native int is cast straight to the enum, and C# does not check the value, so an int
    // outside the enum's members still becomes an InstrumentFaceProxy.
    InstrumentFaceProxy ret = (InstrumentFaceProxy)NativeCallbacks.IBrasatecFaceProxy_getFace(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

/// <summary>
/// Changes the InstrumentFace of the instrument.
/// </summary>
  public virtual void changeFace() {
    // changeFace takes no target face, so the face after the call is whatever the native side
    // switches to; getFace reads it back.
    NativeCallbacks.IBrasatecFaceProxy_changeFace(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public static IBrasatecFaceProxy getBrasatecFace(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IBrasatecFaceProxy_getBrasatecFace(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecFaceProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecFaceProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
