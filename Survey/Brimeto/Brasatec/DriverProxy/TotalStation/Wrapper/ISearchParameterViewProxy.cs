/*
 * Wraps a native search parameter that carries a search view, with a getter and setter that
 * convert the enum to and from int for the native calls. The base class holds the upcast pointer
 * and the ownership flag, and this class holds the original pointer. Dispose deletes through this
 * class when it owns the object, then lets the base clear its handle.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;


namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
	public class ISearchParameterViewProxy : ISearchParameterProxy {
		private HandleRef swigCPtr;

		internal static HandleRef GetHandle(ISearchParameterViewProxy obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
		
		internal ISearchParameterViewProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.ISearchParameterViewSWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		~ISearchParameterViewProxy() {
			Dispose();
		}
		
		public override void Dispose() {
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
					if(swigCMemOwn) {
						swigCMemOwn = false;
						NativeCallbacks.delete_ISearchParameterViewProxy(swigCPtr);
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
			
			ISearchParameterViewProxy other = obj as ISearchParameterViewProxy;
			if (other == null) {
				return false;
			}

			// Equality needs both objects to be this wrapper type and to share a native address. A
			// base-typed wrapper of the same object compares unequal from this side.
			return swigCPtr.Handle == other.swigCPtr.Handle;
		}

		public override int GetHashCode()
		{
			return (int)swigCPtr.Handle.ToInt64();
		}

		public virtual SearchViewProxy getSearchView() {
			int ret = NativeCallbacks.ISearchParameterViewProxy_getSearchView(swigCPtr);
			if(NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
			return (SearchViewProxy)ret;
		}

		public virtual void setSearchView(SearchViewProxy searchView) {
			NativeCallbacks.ISearchParameterViewProxy_setSearchView(swigCPtr, (int)searchView);
			if(NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
		}

	}

}
