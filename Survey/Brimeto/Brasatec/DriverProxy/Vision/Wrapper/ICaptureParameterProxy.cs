/*
 * Base wrapper for a native capture parameter: it holds the base pointer, reports the parameter's
 * type, and provides static lookups that turn a generic parameter into one of the specific
 * parameter proxies. Derived proxies pass an upcast pointer into the constructor and share the
 * protected ownership flag. Whichever Dispose runs first with that flag set frees the native
 * object, and the others only clear their handles. Each lookup returns null when the native cast
 * yields a zero pointer, and otherwise returns a wrapper that does not own the native object.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

	public class ICaptureParameterProxy : IDisposable {
		private HandleRef swigCPtr;
		/// <summary>
		/// Set in the constructor; true means this wrapper must delete the native object. Derived
		/// Dispose methods clear it before calling the base Dispose.
		/// </summary>
		protected bool swigCMemOwn;

		/// <summary>
		/// cMemoryOwn decides whether Dispose deletes cPtr; the static lookups below always pass
		/// false.
		/// </summary>
		internal ICaptureParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef GetCPtr(ICaptureParameterProxy obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~ICaptureParameterProxy() {
			Dispose();
		}

		public virtual void Dispose() {
			// The lock serializes an explicit Dispose against the finalizer or another thread, so
			// the ownership check and the delete happen only once.
			lock (this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						VisionNativeMethods.CSharp_delete_ICaptureParameterProxy(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				// Runs even when the handle was already zero, so a disposed object is not
				// finalized later.
				GC.SuppressFinalize(this);
			}
		}

		public override bool Equals(object obj) {
			ICaptureParameterProxy p = obj as ICaptureParameterProxy;
			if (!(p != null))
				return false;
			// Compares the base-level pointers, which derived constructors set to the upcast
			// address.
			return swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64();
		}

		public override int GetHashCode() {
			return (int)swigCPtr.Handle.ToInt64();
		}

		public virtual CaptureParameterTypeProxy getType() {
			int result = VisionNativeMethods.CSharp_ICaptureParameterProxy_getType(swigCPtr);
			if (VisionNativeMethods.PendingExceptionStore.Pending)
				throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
			// The native int is cast straight to the enum, so a value with no named member passes
			// through unchecked.
			return (CaptureParameterTypeProxy)result;
		}

		public static ICaptureParameterFrameProxy GetCaptureParameterFrame(ICaptureParameterProxy iObj) {
			// GetCPtr turns a null iObj into a zero handle, so the native cast receives a null
			// pointer instead of this method throwing.
			IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterProxy_GetCaptureParameterFrame(ICaptureParameterProxy.GetCPtr(iObj));
			// The wrapper is built with ownership false, so disposing or finalizing it never
			// deletes the native object.
			ICaptureParameterFrameProxy result = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterFrameProxy(cPtr, false);
			// The wrapper is built before the pending-exception check, so on a native error it is
			// dropped; because it has no ownership, nothing is freed.
			if (VisionNativeMethods.PendingExceptionStore.Pending)
				throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
			return result;
		}

		public static ICaptureParameterFrameRateMaximumProxy GetCaptureParameterFrameRateMaximum(ICaptureParameterProxy iObj) {
			IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterProxy_GetCaptureParameterFrameRateMaximum(ICaptureParameterProxy.GetCPtr(iObj));
			// Follows the same pattern as GetCaptureParameterFrame: null for a zero pointer,
			// otherwise a non-owning wrapper.
			ICaptureParameterFrameRateMaximumProxy result = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterFrameRateMaximumProxy(cPtr, false);
			if (VisionNativeMethods.PendingExceptionStore.Pending)
				throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
			return result;
		}

		public static ICaptureParameterVideoStreamModeProxy GetCaptureParameterVideoStreamMode(ICaptureParameterProxy iObj) {
			IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterProxy_GetCaptureParameterVideoStreamMode(ICaptureParameterProxy.GetCPtr(iObj));
			ICaptureParameterVideoStreamModeProxy result = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterVideoStreamModeProxy(cPtr, false);
			if (VisionNativeMethods.PendingExceptionStore.Pending)
				throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
			return result;
		}

		public static ICaptureParameterOpticalZoomProxy GetCaptureParameterOpticalZoom(ICaptureParameterProxy iObj) {
			IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterProxy_GetCaptureParameterOpticalZoom(ICaptureParameterProxy.GetCPtr(iObj));
			ICaptureParameterOpticalZoomProxy result = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterOpticalZoomProxy(cPtr, false);
			if (VisionNativeMethods.PendingExceptionStore.Pending)
				throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
			return result;
		}

		public static ICaptureParameterVideoDigitalZoomProxy GetCaptureParameterVideoDigitalZoom(ICaptureParameterProxy iObj) {
			IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterProxy_GetCaptureParameterVideoDigitalZoom(ICaptureParameterProxy.GetCPtr(iObj));
			ICaptureParameterVideoDigitalZoomProxy result = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterVideoDigitalZoomProxy(cPtr, false);
			if (VisionNativeMethods.PendingExceptionStore.Pending)
				throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
			return result;
		}

		public static ICaptureParameterVideoResolutionProxy GetCaptureParameterVideoResolution(ICaptureParameterProxy iObj) {
			IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterProxy_GetCaptureParameterVideoResolution(ICaptureParameterProxy.GetCPtr(iObj));
			// As with the other lookups, a zero pointer from the native cast yields null instead
			// of a wrapper over address zero.
			ICaptureParameterVideoResolutionProxy result = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterVideoResolutionProxy(cPtr, false);
			if (VisionNativeMethods.PendingExceptionStore.Pending)
				throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
			return result;
		}
	}
}
