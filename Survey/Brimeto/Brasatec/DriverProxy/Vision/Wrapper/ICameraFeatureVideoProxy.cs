/*
 * Controls a camera's video stream through a native object: each method passes the address held in
 * swigCPtr, plus the addresses of any wrapper arguments, to a VisionNativeMethods entry point.
 * After each call it checks PendingExceptionStore and throws any error the native side left there.
 * The constructor gives the base class an upcast address and keeps the derived one for its own
 * calls. Dispose therefore releases this level first and then calls base.Dispose.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

  public class ICameraFeatureVideoProxy : ICameraFeatureProxy {
    /// <summary>
    /// HandleRef keeps this wrapper reachable for the length of each native call that receives the
    /// handle.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base receives the address returned by the native upcast, which need not equal cPtr, so
    /// each level keeps its own handle. cMemoryOwn decides whether Dispose deletes the native
    /// object.
    /// </summary>
    public ICameraFeatureVideoProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(ICameraFeatureVideoProxy obj) {
      // A null wrapper maps to a zero handle, so passing null to a native call sends a null
      // pointer instead of throwing here.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ICameraFeatureVideoProxy() {
      Dispose();
    }

    /// <summary>
    /// Ownership is cleared before the delete and the handle is zeroed afterwards, so a repeat call
    /// deletes nothing. A wrapper built with cMemoryOwn false only forgets its handle.
    /// </summary>
    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            VisionNativeMethods.CSharp_delete_ICameraFeatureVideoProxy(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        System.GC.SuppressFinalize(this);
        base.Dispose();
      }
    }
    /// <summary>
    /// Equality means the same native object: two wrappers built around one address are equal.
    /// After Dispose the handle is zero, so any two disposed wrappers compare equal.
    /// </summary>
    public override bool Equals(Object obj){   
        ICameraFeatureVideoProxy ite = obj as ICameraFeatureVideoProxy;      
        if (ite == null) return false;
        return swigCPtr.Handle== ite.swigCPtr.Handle; 
    }

    public override int GetHashCode() {
	    // Truncates the address to int; equal handles still give equal hashes, so this stays
	    // consistent with Equals.
	    return (int) swigCPtr.Handle.ToInt64();
    }

    public virtual void addVideoStreamingUpdateListener(IVideoStreamingUpdateListenerProxy listener) {
      VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_addVideoStreamingUpdateListener(swigCPtr, IVideoStreamingUpdateListenerProxy.getCPtr(listener));
      if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    }

    public virtual void removeVideoStreamingUpdateListener(IVideoStreamingUpdateListenerProxy listener) {
      VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_removeVideoStreamingUpdateListener(swigCPtr, IVideoStreamingUpdateListenerProxy.getCPtr(listener));
      if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    }

    public virtual void addStreamingStateChangedListener(IStreamingStateChangedListenerProxy listener) {
      VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_addStreamingStateChangedListener(swigCPtr, IStreamingStateChangedListenerProxy.getCPtr(listener));
      if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    }

    public virtual void removeStreamingStateChangedListener(IStreamingStateChangedListenerProxy listener) {
      VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_removeStreamingStateChangedListener(swigCPtr, IStreamingStateChangedListenerProxy.getCPtr(listener));
      if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    }

    public virtual StreamingStateProxy getVideoStreamingState() {
      // The native int is cast to the enum without a range check, so an unknown value comes back
      // as an unnamed StreamingStateProxy.
      StreamingStateProxy ret = (StreamingStateProxy)VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_getVideoStreamingState(swigCPtr);
      if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
      return ret;
    }

    public virtual void startVideo(ICaptureParameterVector captureParameters) {
      VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_startVideo(swigCPtr, ICaptureParameterVector.GetCPtr(captureParameters));
      if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    }

    public virtual void stopVideo() {
      VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_stopVideo(swigCPtr);
      if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    }

    public virtual void changeVideo(ICaptureParameterVector captureParameters) {
      VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_changeVideo(swigCPtr, ICaptureParameterVector.GetCPtr(captureParameters));
      if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    }

    public virtual ICommunicatorProxy getCommunicator() {
      IntPtr cPtr = VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_getCommunicator(swigCPtr);
      // The wrapper is built without ownership, so disposing it never deletes the native
      // communicator; a zero address yields null.
      ICommunicatorProxy ret = (cPtr == IntPtr.Zero) ? null : new ICommunicatorProxy(cPtr, false);
      if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
      return ret;
    }

    public virtual void setCommunicator(ICommunicatorProxy communicator) {
      VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_setCommunicator(swigCPtr, ICommunicatorProxy.getCPtr(communicator));
      if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
    }

    public virtual ImagePropertyContainerProxy getImageCalibration(double ha, double va) {
      IntPtr cPtr = VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_getImageCalibration(swigCPtr, ha, va);
      // Unlike getCommunicator, this passes ownership true, so the returned wrapper is responsible
      // for the container's native memory.
      ImagePropertyContainerProxy ret = (cPtr == IntPtr.Zero) ? null : new ImagePropertyContainerProxy(cPtr, true);
      if (VisionNativeMethods.PendingExceptionStore.Pending) throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
      return ret;
    }
}
}
