/*
 * Reads and writes the radio settings of a native driver through forwarded calls. Channel and
 * network id each come with a minimum and a maximum read from native code. The setters pass values
 * straight through without checking them against those limits, so a caller that wants to stay in
 * range reads the limits first.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A radio setting of the native driver: its mode, channel and network id within their limits.
/// </summary>
public class IRadioConfigurationProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IRadioConfigurationProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IRadioConfigurationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRadioConfigurationProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_IRadioConfigurationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual int GetChannel() {
    return BrimetoBrasatecCommonPINVOKE.IRadioConfigurationProxy_GetChannel(swigCPtr);
  }

  /// <summary>
  /// The limits come from native code on every call. With a range of 1 to 8, a channel of 9 is out
  /// of range, and nothing in this class rejects it.
  /// </summary>
  public virtual int GetChannelMin() {
    return BrimetoBrasatecCommonPINVOKE.IRadioConfigurationProxy_GetChannelMin(swigCPtr);
  }

  public virtual int GetChannelMax() {
    return BrimetoBrasatecCommonPINVOKE.IRadioConfigurationProxy_GetChannelMax(swigCPtr);
  }

  public virtual int GetNetworkId() {
    return BrimetoBrasatecCommonPINVOKE.IRadioConfigurationProxy_GetNetworkId(swigCPtr);
  }

  public virtual int GetNetworkIdMin() {
    return BrimetoBrasatecCommonPINVOKE.IRadioConfigurationProxy_GetNetworkIdMin(swigCPtr);
  }

  public virtual int GetNetworkIdMax() {
    return BrimetoBrasatecCommonPINVOKE.IRadioConfigurationProxy_GetNetworkIdMax(swigCPtr);
  }

  /// <summary>
  /// The value is forwarded unchecked.
  /// </summary>
  public virtual void SetChannel(int channel) {
    BrimetoBrasatecCommonPINVOKE.IRadioConfigurationProxy_SetChannel(swigCPtr, channel);
  }

  public virtual void SetNetworkId(int networkId) {
    BrimetoBrasatecCommonPINVOKE.IRadioConfigurationProxy_SetNetworkId(swigCPtr, networkId);
  }

  /// <summary>
  /// The native int is cast straight to the enum: 0 gives Spread, 1 gives Base, and any other value
  /// comes back as an unnamed RadioModeProxy.
  /// </summary>
  public virtual RadioModeProxy GetRadioMode() {
    return (RadioModeProxy)BrimetoBrasatecCommonPINVOKE.IRadioConfigurationProxy_GetRadioMode(swigCPtr);
  }

}

}
