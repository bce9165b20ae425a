/*
 * Wraps a native search parameter that holds horizontal and vertical angles, with getters and
 * setters for both and read-only minimum and maximum limits for each axis. The base class receives
 * the pointer returned by the upcast call, while this class keeps the original pointer and uses it
 * for every angle call. Each native call is followed by a check that rethrows any pending
 * exception, so a failed call surfaces as a managed exception instead of a returned value.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;


namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
	public class ISearchParameterRelativeAnglesProxy : ISearchParameterProxy {
		private HandleRef swigCPtr;

		internal static HandleRef GetHandle(ISearchParameterRelativeAnglesProxy obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
		
		/// <summary>
		/// Both handles come from one cPtr: the base gets the upcast result and this field gets the
		/// pointer as passed. The ownership flag lives only in the base.
		/// </summary>
		internal ISearchParameterRelativeAnglesProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.ISearchParameterRelativeAnglesSWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		~ISearchParameterRelativeAnglesProxy() {
			Dispose();
		}
		
		public override void Dispose() {
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
					// Clearing the shared flag here keeps base.Dispose from issuing a second
					// delete for the same native object.
					if(swigCMemOwn) {
						swigCMemOwn = false;
						NativeCallbacks.delete_ISearchParameterRelativeAnglesProxy(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				GC.SuppressFinalize(this);
				base.Dispose();
			}
		}
		
		public override bool Equals(object obj) {
			if(ReferenceEquals(this, obj)) {
				return true;
			}
			
			ISearchParameterRelativeAnglesProxy other = obj as ISearchParameterRelativeAnglesProxy;
			if (other == null) {
				return false;
			}

			return swigCPtr.Handle == other.swigCPtr.Handle;
		}

		public override int GetHashCode()
		{
			return (int)swigCPtr.Handle.ToInt64();
		}

		public virtual double getHorizontalAngle() {
			double ret = NativeCallbacks.ISearchParameterRelativeAnglesProxy_getHorizontalAngle(swigCPtr);
			if(NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
			return ret;
		}

		/// <summary>
		/// The value is passed through as given; nothing on the managed side compares it with the
		/// limits returned below.
		/// </summary>
		public virtual void setHorizontalAngle(double horizontalAngle) {
			NativeCallbacks.ISearchParameterRelativeAnglesProxy_setHorizontalAngle(swigCPtr, horizontalAngle);
			if(NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
		}

		public virtual double getVerticalAngle() {
			double ret = NativeCallbacks.ISearchParameterRelativeAnglesProxy_getVerticalAngle(swigCPtr);
			if(NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
			return ret;
		}

		public virtual void setVerticalAngle(double verticalAngle) {
			NativeCallbacks.ISearchParameterRelativeAnglesProxy_setVerticalAngle(swigCPtr, verticalAngle);
			if(NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
		}

		/// <summary>
		/// The limits have no setters here, so callers that need to stay in range must check values
		/// against them before calling the setters.
		/// </summary>
		public virtual double getVerticalAngleMinimum() {
			double ret = NativeCallbacks.ISearchParameterRelativeAnglesProxy_getVerticalAngleMinimum(swigCPtr);
			if(NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
			return ret;
		}

		public virtual double getVerticalAngleMaximum() {
			double ret = NativeCallbacks.ISearchParameterRelativeAnglesProxy_getVerticalAngleMaximum(swigCPtr);
			if(NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
			return ret;
		}

		public virtual double getHorizontalAngleMinimum() {
			double ret = NativeCallbacks.ISearchParameterRelativeAnglesProxy_getHorizontalAngleMinimum(swigCPtr);
			if(NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
			return ret;
		}

		public virtual double getHorizontalAngleMaximum() {
			double ret = NativeCallbacks.ISearchParameterRelativeAnglesProxy_getHorizontalAngleMaximum(swigCPtr);
			if(NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
			return ret;
		}

	}

}
