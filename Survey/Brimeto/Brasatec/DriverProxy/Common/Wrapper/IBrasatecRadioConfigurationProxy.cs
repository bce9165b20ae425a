/*
 * Wraps the native radio-configuration interface: listing the supported radio modes, creating a
 * configuration for a mode, and reading or writing the current configuration. Mode lists and
 * configurations come back as new wrappers that own their native objects.
 * getBrasatecRadioConfiguration only down-casts an interface it does not own. Modes cross the
 * native boundary as int.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native driver's radio configuration.
/// </summary>
public class IBrasatecRadioConfigurationProxy : IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  internal IBrasatecRadioConfigurationProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecCommonPINVOKE.IBrasatecRadioConfigurationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IBrasatecRadioConfigurationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecRadioConfigurationProxy() {
    Dispose();
  }

  /// <summary>
  /// Follows the base pattern: the derived delete runs first and clears swigCMemOwn, so
  /// base.Dispose frees nothing a second time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_IBrasatecRadioConfigurationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual RadioModeVector listSupportedRadioModes() {
    return new RadioModeVector(BrimetoBrasatecCommonPINVOKE.IBrasatecRadioConfigurationProxy_listSupportedRadioModes(swigCPtr), true);
  }

  public virtual IRadioConfigurationProxy createRadioConfiguration(RadioModeProxy radioMode) {
    return new IRadioConfigurationProxy(BrimetoBrasatecCommonPINVOKE.IBrasatecRadioConfigurationProxy_createRadioConfiguration(swigCPtr, (int)radioMode), true);
  }

  /// <summary>
  /// The returned wrapper owns the native configuration, so disposing or finalizing it deletes that
  /// object. Each call yields a separate wrapper.
  /// </summary>
  public virtual IRadioConfigurationProxy getRadioConfiguration() {
    return new IRadioConfigurationProxy(BrimetoBrasatecCommonPINVOKE.IBrasatecRadioConfigurationProxy_getRadioConfiguration(swigCPtr), true);
  }

  /// <summary>
  /// Only the handle is passed. The argument's wrapper keeps its ownership, and a null argument
  /// arrives as a zero handle.
  /// </summary>
  public virtual void setRadioConfiguration(IRadioConfigurationProxy radioConfiguration) {
    BrimetoBrasatecCommonPINVOKE.IBrasatecRadioConfigurationProxy_setRadioConfiguration(swigCPtr, IRadioConfigurationProxy.getCPtr(radioConfiguration));
  }

  /// <summary>
  /// A zero pointer gives null. Otherwise the result is a non-owning view of the same native object
  /// that iObj refers to.
  /// </summary>
  public static IBrasatecRadioConfigurationProxy getBrasatecRadioConfiguration(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecCommonPINVOKE.IBrasatecRadioConfigurationProxy_getBrasatecRadioConfiguration(IBrasatecInterfaceProxy.getCPtr(iObj));
    return (cPtr == IntPtr.Zero) ? null : new IBrasatecRadioConfigurationProxy(cPtr, false);
  }

}

}
