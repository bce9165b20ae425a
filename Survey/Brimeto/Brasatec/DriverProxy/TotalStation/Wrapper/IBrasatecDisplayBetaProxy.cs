/*
 * Wraps a native display object of the instrument. Through it, managed code can list and test
 * supported display element types, create elements, push a vector of elements to the display,
 * clear it, and read or switch its illumination. getBrasatecDisplayBeta turns a general interface
 * proxy into a non-owning wrapper, or null for a zero pointer. Each method passes the wrapper's
 * native handle to NativeCallbacks and afterwards throws any exception the native side left
 * pending, so a native failure surfaces as a managed exception once the call has returned.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

public class IBrasatecDisplayBetaProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// swigCPtr keeps the pointer typed as this interface, while the base class receives the upcast
  /// pointer for the calls it handles.
  /// </summary>
  internal IBrasatecDisplayBetaProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IBrasatecDisplayBetaProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetDisplayHandle(IBrasatecDisplayBetaProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecDisplayBetaProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A zero handle means Dispose already ran, so a repeated call skips the native delete and
      // only reaches SuppressFinalize and the base Dispose.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeCallbacks.delete_IBrasatecDisplayBetaProxy(swigCPtr);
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
        IBrasatecDisplayBetaProxy buddy = obj as IBrasatecDisplayBetaProxy;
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
/// Returns a list with all display element types supported by the instrument.
/// </summary>
  public virtual DisplayElementTypeVector ListSupportedElementTypes() {
    // The vector is created as owner of the native list, so disposing it frees that list. It is
    // built before the exception check, so on a pending exception it is dropped without being
    // returned.
    DisplayElementTypeVector ret = new DisplayElementTypeVector(NativeCallbacks.IBrasatecDisplayBetaProxy_ListSupportedElementTypes(swigCPtr), true);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }
  
/// <summary>
/// Returns true if a specified displayElementType is supported.
/// </summary>
  public virtual bool IsSupported(DisplayElementTypeProxy type) {
    // The enum travels as its int value, and the answer comes entirely from the native side.
    bool ret = NativeCallbacks.IBrasatecDisplayBetaProxy_IsSupported(swigCPtr, (int)type);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }
  
/// <summary>
/// Factory method to create an iDisplayElement of a specified type.
/// </summary>	
  public virtual IDisplayElementProxy CreateDisplayElement(DisplayElementTypeProxy type) {
    IntPtr cPtr = NativeCallbacks.IBrasatecDisplayBetaProxy_CreateDisplayElement(swigCPtr, (int)type);
    // Unlike the supported-types list, the element is wrapped without ownership, and a zero
    // pointer yields null instead of an element.
    IDisplayElementProxy ret = (cPtr == IntPtr.Zero) ? null : new IDisplayElementProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

/// <summary>
/// Modify the display with values and layout defined in any element inside the vector.
/// </summary>
  public virtual void UpdateDisplay(IDisplayElementVector displayElements) {
    NativeCallbacks.IBrasatecDisplayBetaProxy_UpdateDisplay(swigCPtr, IDisplayElementVector.GetHandle(displayElements));
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

/// <summary>
/// Clears the display of the instrument.
/// </summary>
  public virtual void ClearDisplay() {
    NativeCallbacks.IBrasatecDisplayBetaProxy_ClearDisplay(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

/// <summary>
/// Gets the actual state of the display illumination.
/// </summary>
  public virtual bool GetIllumination() {
    bool ret = NativeCallbacks.IBrasatecDisplayBetaProxy_GetIllumination(swigCPtr);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

/// <summary>
/// Sets the state of the display illumination.
/// </summary>	
  public virtual void SetIllumination(bool on) {
    NativeCallbacks.IBrasatecDisplayBetaProxy_SetIllumination(swigCPtr, on);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
  }

  public static IBrasatecDisplayBetaProxy getBrasatecDisplayBeta(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeCallbacks.IBrasatecDisplayBetaProxy_getBrasatecDisplayBeta(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecDisplayBetaProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecDisplayBetaProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

}

}
