/*
 * Wraps a native frame-rate-maximum capture parameter so managed code can list the rates it
 * supports, test a single rate, and read or set the maximum. The object holds two pointers to the
 * same native object. The base class receives the upcast pointer, and this class keeps the derived
 * pointer in swigCPtr, which every call here uses. Each call goes to VisionNativeMethods and then
 * rethrows any exception the native side left in PendingExceptionStore before a value is returned.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

	public class ICaptureParameterFrameRateMaximumProxy : IVideoCaptureParameterProxy {
		/// <summary>
		/// Derived-type pointer; Dispose resets it to zero, so later calls pass a zero handle to
		/// the native functions.
		/// </summary>
		private HandleRef swigCPtr;

		public ICaptureParameterFrameRateMaximumProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICaptureParameterFrameRateMaximumProxy_SWIGUpcast(cPtr), cMemoryOwn) {
			this.swigCPtr = new HandleRef(this, cPtr);
		}

		public static HandleRef getCPtr(ICaptureParameterFrameRateMaximumProxy obj) {
			// A null proxy maps to a zero handle, so native functions receive a null pointer
			// instead of this method throwing.
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~ICaptureParameterFrameRateMaximumProxy() {
			Dispose();
		}

		public override void Dispose() {
			lock (this) {
				if (this.swigCPtr.Handle != IntPtr.Zero) {
					// The ownership flag is cleared before the delete, so a repeated Dispose, such
					// as the finalizer after an explicit call, never frees the native object a
					// second time.
					if (this.swigCMemOwn) {
						this.swigCMemOwn = false;
						VisionNativeMethods.CSharp_delete_ICaptureParameterFrameRateMaximumProxy(this.swigCPtr);
					}
					this.swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				GC.SuppressFinalize(this);
				base.Dispose();
			}
		}

		public override bool Equals(object obj) {
			ICaptureParameterFrameRateMaximumProxy p = obj as ICaptureParameterFrameRateMaximumProxy;
			if (!(p != null))
				return false;
			// Identity is the native address, so two proxies over the same native object compare
			// equal.
			return this.swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64();
		}

		public override int GetHashCode() {
			return (int)this.swigCPtr.Handle.ToInt64();
		}

		public virtual FrameRateVector listSupportedFrameRates() {
			// The vector is wrapped with ownership true, so disposing or finalizing it frees the
			// native list.
			FrameRateVector result = new FrameRateVector(VisionNativeMethods.CSharp_ICaptureParameterFrameRateMaximumProxy_listSupportedFrameRates(this.swigCPtr), true);
			if (VisionNativeMethods.PendingExceptionStore.Pending)
				throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
			return result;
		}

		public virtual bool isSupported(FrameRateProxy frameRate) {
			// The enum is passed as its int value, and getFrameRateMaximum casts the returned int
			// back the same way.
			bool result = VisionNativeMethods.CSharp_ICaptureParameterFrameRateMaximumProxy_isSupported(this.swigCPtr, (int)frameRate);
			if (VisionNativeMethods.PendingExceptionStore.Pending)
				throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
			return result;
		}

		public virtual FrameRateProxy getFrameRateMaximum() {
			int result = VisionNativeMethods.CSharp_ICaptureParameterFrameRateMaximumProxy_getFrameRateMaximum(this.swigCPtr);
			if (VisionNativeMethods.PendingExceptionStore.Pending)
				throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
			return (FrameRateProxy)result;
		}

		public virtual void setFrameRateMaximum(FrameRateProxy frameRate) {
			VisionNativeMethods.CSharp_ICaptureParameterFrameRateMaximumProxy_setFrameRateMaximum(this.swigCPtr, (int)frameRate);
			if (VisionNativeMethods.PendingExceptionStore.Pending)
				throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
		}
	}
}
