/*
 * Carries the new state of a stream to a listener's streamingStateChanged. The listener builds it
 * without ownership, so Dispose there leaves the native event alone.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Tells a listener the new state of a stream.
/// </summary>
public class StreamingStateChangedEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StreamingStateChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StreamingStateChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StreamingStateChangedEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_StreamingStateChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The native int is cast unchecked: 0 to 4 map from Undefined to Stopped, and any other value
  /// gives an unnamed StreamingStateProxy.
  /// </summary>
  public virtual StreamingStateProxy getStreamingState() {
    return (StreamingStateProxy)BrimetoBrasatecCommonPINVOKE.StreamingStateChangedEventProxy_getStreamingState(swigCPtr);
  }

}

}
