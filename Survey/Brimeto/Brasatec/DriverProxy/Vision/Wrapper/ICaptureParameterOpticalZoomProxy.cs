/*
 * Wraps a native optical-zoom capture parameter and exposes its step count, its current step, a
 * way to change the step, and the magnification of a given step. The constructor hands the upcast
 * pointer to ICaptureParameterProxy and keeps the derived pointer here. Dispose releases this
 * level first and then calls the base Dispose. Each native call is followed by a check of
 * PendingExceptionStore, so errors raised natively surface as managed exceptions.
 */
using System;
using System.Runtime.InteropServices;
using App.Imaging;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

	public class ICaptureParameterOpticalZoomProxy : ICaptureParameterProxy {
		private HandleRef swigCPtr;

		public ICaptureParameterOpticalZoomProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICaptureParameterOpticalZoomProxy_SWIGUpcast(cPtr), cMemoryOwn) {
			this.swigCPtr = new HandleRef(this, cPtr);
		}

		public static HandleRef getCPtr(ICaptureParameterOpticalZoomProxy obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~ICaptureParameterOpticalZoomProxy() {
			Dispose();
		}

		public override void Dispose() {
			lock (this) {
				if (this.swigCPtr.Handle != IntPtr.Zero) {
					// Clearing the protected flag shared with ICaptureParameterProxy means the
					// base Dispose that follows sees no ownership and only zeroes its own handle.
					// The native object is therefore deleted once, through this type's delete
					// function.
					if (this.swigCMemOwn) {
						this.swigCMemOwn = false;
						VisionNativeMethods.CSharp_delete_ICaptureParameterOpticalZoomProxy(this.swigCPtr);
					}
					this.swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				GC.SuppressFinalize(this);
				base.Dispose();
			}
		}

		public override bool Equals(object obj) {
			ICaptureParameterOpticalZoomProxy p = obj as ICaptureParameterOpticalZoomProxy;
			if (!(p != null))
				return false;
			return this.swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64();
		}

		public override int GetHashCode() {
			// Truncating the 64-bit address to int can give different objects the same hash;
			// Equals still compares the full addresses.
			return (int)this.swigCPtr.Handle.ToInt64();
		}

		public virtual int getNumberOfSteps() {
			int result = VisionNativeMethods.CSharp_ICaptureParameterOpticalZoomProxy_getNumberOfSteps(this.swigCPtr);
			if (VisionNativeMethods.PendingExceptionStore.Pending)
				throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
			return result;
		}

		public virtual int getZoomStep() {
			int result = VisionNativeMethods.CSharp_ICaptureParameterOpticalZoomProxy_getZoomStep(this.swigCPtr);
			if (VisionNativeMethods.PendingExceptionStore.Pending)
				throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
			return result;
		}

		public virtual void setZoomStep(int step) {
			VisionNativeMethods.CSharp_ICaptureParameterOpticalZoomProxy_setZoomStep(this.swigCPtr, step);
			if (VisionNativeMethods.PendingExceptionStore.Pending)
				throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
		}

		/// <summary>
		/// Takes the step as an argument instead of reading the current one, so the magnification
		/// of any step can be queried without calling setZoomStep.
		/// </summary>
		public virtual double getMagnification(int zoomStep) {
			double result = VisionNativeMethods.CSharp_ICaptureParameterOpticalZoomProxy_getMagnification(this.swigCPtr, zoomStep);
			if (VisionNativeMethods.PendingExceptionStore.Pending)
				throw VisionNativeMethods.PendingExceptionStore.TakePendingException();
			return result;
		}
	}
}
