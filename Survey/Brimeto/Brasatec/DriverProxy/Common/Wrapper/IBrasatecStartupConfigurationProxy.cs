/*
 * Wraps the native startup-configuration interface: listing the startup modes the instrument
 * supports and reading or setting the current one. Modes travel as int and are cast to and from
 * StartupModeProxy, so a native value outside that enum still casts without error. The mode list
 * comes back as an owned vector. getBrasatecStartupConfiguration only down-casts a generic
 * interface without taking ownership.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native driver's startup configuration: the mode the instrument starts in.
/// </summary>
public class IBrasatecStartupConfigurationProxy : IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  internal IBrasatecStartupConfigurationProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecCommonPINVOKE.IBrasatecStartupConfigurationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IBrasatecStartupConfigurationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecStartupConfigurationProxy() {
    Dispose();
  }

  /// <summary>
  /// The derived delete runs first and clears the shared ownership flag; base.Dispose then only
  /// zeroes the base handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_IBrasatecStartupConfigurationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The returned vector is created as the owner of the native list.
  /// </summary>
  public virtual StartupModeVector listSupportedStartupModes() {
    return new StartupModeVector(BrimetoBrasatecCommonPINVOKE.IBrasatecStartupConfigurationProxy_listSupportedStartupModes(swigCPtr), true);
  }

  public virtual StartupModeProxy getStartupMode() {
    return (StartupModeProxy)BrimetoBrasatecCommonPINVOKE.IBrasatecStartupConfigurationProxy_getStartupMode(swigCPtr);
  }

  public virtual void setStartupMode(StartupModeProxy startupMode) {
    BrimetoBrasatecCommonPINVOKE.IBrasatecStartupConfigurationProxy_setStartupMode(swigCPtr, (int)startupMode);
  }

  /// <summary>
  /// A zero pointer from the native side gives null, and a non-null result does not own the object.
  /// </summary>
  public static IBrasatecStartupConfigurationProxy getBrasatecStartupConfiguration(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecCommonPINVOKE.IBrasatecStartupConfigurationProxy_getBrasatecStartupConfiguration(IBrasatecInterfaceProxy.getCPtr(iObj));
    return (cPtr == IntPtr.Zero) ? null : new IBrasatecStartupConfigurationProxy(cPtr, false);
  }

}

}
