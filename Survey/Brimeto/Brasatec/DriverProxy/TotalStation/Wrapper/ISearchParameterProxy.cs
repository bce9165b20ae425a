/*
 * Base managed wrapper for a native search-parameter object: it holds the native pointer and an
 * ownership flag, frees the native object on Dispose or finalization when it owns it, and reports
 * the parameter type. Static helpers turn a base wrapper into one of five subtype wrappers by
 * asking the native side for the matching pointer. Each helper returns a non-owning wrapper, so
 * disposing that wrapper never deletes the native object. Equality and hashing use the native
 * address, not managed identity.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;


namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
	public class ISearchParameterProxy : IDisposable {
		private HandleRef swigCPtr;
		/// <summary>
		/// Shared with subclasses: true means Dispose must delete the native object. Subclasses
		/// clear it before calling this Dispose, so only one delete happens.
		/// </summary>
		protected bool swigCMemOwn;
		
		/// <summary>
		/// A null wrapper yields a zero handle, which lets the static converters below accept null
		/// and pass it on to native code.
		/// </summary>
		internal static HandleRef GetHandle(ISearchParameterProxy obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
		
		internal ISearchParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		~ISearchParameterProxy() {
			Dispose();
		}
		
		public virtual void Dispose() {
			// The lock serializes a Dispose from user code with one from the finalizer or another
			// thread, and the zero-handle check makes repeated calls do nothing.
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
					if(swigCMemOwn) {
						swigCMemOwn = false;
						NativeCallbacks.delete_ISearchParameterProxy(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				GC.SuppressFinalize(this);
			}
		}
		
		public override bool Equals(object obj) {
			if(ReferenceEquals(this, obj)) {
				return true;
			}
			
			ISearchParameterProxy other = obj as ISearchParameterProxy;
			if (other == null) {
				return false;
			}

			// Two distinct wrappers around the same native address compare equal. After Dispose
			// the handle is zero, so any two disposed wrappers also compare equal.
			return swigCPtr.Handle == other.swigCPtr.Handle;
		}

		public override int GetHashCode()
		{
			// This stays consistent with Equals because equal handles hash alike. In an unchecked
			// context a 64-bit address such as 0x1_0000_0020 truncates to 0x20.
			return (int)swigCPtr.Handle.ToInt64();
		}

		public virtual SearchParameterTypeProxy getSearchParameterType() {
			int ret = NativeCallbacks.ISearchParameterProxy_getSearchParameterType(swigCPtr);
			if(NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
			return (SearchParameterTypeProxy)ret;
		}
		public static ISearchParameterRelativeAnglesProxy getSearchParameterRelativeAngles(ISearchParameterProxy iObj) {
			IntPtr cPtr = NativeCallbacks.ISearchParameterProxy_getSearchParameterRelativeAngles(ISearchParameterProxy.GetHandle(iObj));
			// A zero pointer from native code becomes null. The wrapper is created with ownership
			// false, so disposing it never frees the native memory.
			ISearchParameterRelativeAnglesProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterRelativeAnglesProxy(cPtr, false);
			// The wrapper is built before this check, so on a pending error it is discarded.
			// Because it owns nothing, its finalizer deletes nothing.
			if(NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
			return ret;
		}

		public static ISearchParameterAbsoluteAnglesProxy getSearchParameterAbsoluteAngles(ISearchParameterProxy iObj) {
			IntPtr cPtr = NativeCallbacks.ISearchParameterProxy_getSearchParameterAbsoluteAngles(ISearchParameterProxy.GetHandle(iObj));
			ISearchParameterAbsoluteAnglesProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterAbsoluteAnglesProxy(cPtr, false);
			if(NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
			return ret;
		}
		
		public static ISearchParameterHorizontalAngleProxy getSearchParameterHorizontalAngle(ISearchParameterProxy iObj) {
			IntPtr cPtr = NativeCallbacks.ISearchParameterProxy_getSearchParameterHorizontalAngle(ISearchParameterProxy.GetHandle(iObj));
			ISearchParameterHorizontalAngleProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterHorizontalAngleProxy(cPtr, false);
			if(NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
			return ret;
		}
		
		public static ISearchParameterTargetModeProxy getSearchParameterTargetMode(ISearchParameterProxy iObj) {
			IntPtr cPtr = NativeCallbacks.ISearchParameterProxy_getSearchParameterTargetMode(ISearchParameterProxy.GetHandle(iObj));
			ISearchParameterTargetModeProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterTargetModeProxy(cPtr, false);
			if(NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
			return ret;
		}

		public static ISearchParameterModeProxy getSearchParameterMode(ISearchParameterProxy iObj) {
			IntPtr cPtr = NativeCallbacks.ISearchParameterProxy_getSearchParameterMode(ISearchParameterProxy.GetHandle(iObj));
			ISearchParameterModeProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterModeProxy(cPtr, false);
			if(NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
			return ret;
		}

		public static ISearchParameterViewProxy getSearchParameterView(ISearchParameterProxy iObj) {
			IntPtr cPtr = NativeCallbacks.ISearchParameterProxy_getSearchParameterView(ISearchParameterProxy.GetHandle(iObj));
			ISearchParameterViewProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterViewProxy(cPtr, false);
			if(NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
			return ret;
		}

	}

}
