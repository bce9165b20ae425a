/*
 * Wraps a native object that supplies instrument correction values, letting managed code ask for
 * the error recorded for one correction value type. getBrasatecCorrectionValues converts a general
 * interface proxy into this wrapper. getError then passes the enum as an int to NativeCallbacks
 * and wraps the returned pointer. Both return null when the native side returns a zero pointer.
 * Both check for a pending native exception only after the call and throw it in place of the
 * result.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

/// <summary>
/// The CorrectionValues interface gets the instrument correction values.
///</summary>
public class IBrasatecCorrectionValuesProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal IBrasatecCorrectionValuesProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IBrasatecCorrectionValuesProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCorrectionValuesHandle(IBrasatecCorrectionValuesProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecCorrectionValuesProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrasatecCorrectionValuesProxy(swigCPtr);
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
        IBrasatecCorrectionValuesProxy buddy = obj as IBrasatecCorrectionValuesProxy;
        if((object)buddy != (object)null) {
            equal = (this.swigCPtr.Handle == buddy.swigCPtr.Handle);
        } 
    } 
    return equal;
  }

  public override int GetHashCode() {      
    // The cast keeps only the low 32 bits of the pointer, so a handle of 0x100000010 hashes to 16;
    // equal handles still give equal hashes, which is all Equals needs.
    return (int)(this.swigCPtr.Handle.ToInt64());
  }
 
/// <summary>
/// Returns the error value for a specified correction value type.
///</summary>
  public virtual IInstrumentErrorProxy getError(CorrectionValueTypeProxy correctionValueType) {
    IntPtr cPtr = NativeCallbacks.IBrasatecCorrectionValuesProxy_getError(swigCPtr, (int)correctionValueType);
    // The returned error object is wrapped without ownership, so disposing it leaves the native
    // object alive.
    IInstrumentErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new IInstrumentErrorProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IBrasatecCorrectionValuesProxy getBrasatecCorrectionValues(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IBrasatecCorrectionValuesProxy_getBrasatecCorrectionValues(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecCorrectionValuesProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecCorrectionValuesProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
