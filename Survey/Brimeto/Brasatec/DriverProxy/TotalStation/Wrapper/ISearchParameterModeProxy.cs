/*
 * Wraps a native search-parameter object that carries a search mode and exposes its getter and
 * setter to managed code. The base class receives the pointer returned by the upcast call, while
 * this class keeps the original pointer and uses it for the mode calls. Dispose frees through this
 * class first and then lets the base clear its own handle. After every native call, any exception
 * left pending by that call is rethrown.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;


namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
	public class ISearchParameterModeProxy : ISearchParameterProxy {
		private HandleRef swigCPtr;

		internal static HandleRef GetHandle(ISearchParameterModeProxy obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
		
		internal ISearchParameterModeProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.ISearchParameterModeSWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		~ISearchParameterModeProxy() {
			Dispose();
		}
		
		public override void Dispose() {
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
					if(swigCMemOwn) {
						// Clearing the shared flag before base.Dispose runs stops the base from
						// deleting the same native object a second time.
						swigCMemOwn = false;
						NativeCallbacks.delete_ISearchParameterModeProxy(swigCPtr);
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
			
			ISearchParameterModeProxy other = obj as ISearchParameterModeProxy;
			if (other == null) {
				return false;
			}

			return swigCPtr.Handle == other.swigCPtr.Handle;
		}

		public override int GetHashCode()
		{
			return (int)swigCPtr.Handle.ToInt64();
		}

		public virtual SearchModeProxy getSearchMode() {
			int ret = NativeCallbacks.ISearchParameterModeProxy_getSearchMode(swigCPtr);
			if(NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
			// The int is cast without a range check, so a native value outside the enum's named
			// members comes back as an unnamed enum value.
			return (SearchModeProxy)ret;
		}

		public virtual void setSearchMode(SearchModeProxy searchMode) {
			NativeCallbacks.ISearchParameterModeProxy_setSearchMode(swigCPtr, (int)searchMode);
			if(NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
		}

	}

}
