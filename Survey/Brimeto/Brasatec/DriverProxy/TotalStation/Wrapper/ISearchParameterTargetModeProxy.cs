/*
 * Wraps a native search parameter that carries a target mode and exposes its getter and setter as
 * enum values, converted to and from int at the native boundary. This class keeps the original
 * native pointer, while the base holds the upcast pointer and the ownership flag. Dispose frees
 * through this class before the base clears its own handle.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;


namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
	public class ISearchParameterTargetModeProxy : ISearchParameterProxy {
		private HandleRef swigCPtr;

		internal static HandleRef GetHandle(ISearchParameterTargetModeProxy obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
		
		internal ISearchParameterTargetModeProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.ISearchParameterTargetModeSWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		~ISearchParameterTargetModeProxy() {
			Dispose();
		}
		
		public override void Dispose() {
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
					// The flag is cleared before base.Dispose so the native object is deleted
					// once, not twice.
					if(swigCMemOwn) {
						swigCMemOwn = false;
						NativeCallbacks.delete_ISearchParameterTargetModeProxy(swigCPtr);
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
			
			ISearchParameterTargetModeProxy other = obj as ISearchParameterTargetModeProxy;
			if (other == null) {
				return false;
			}

			return swigCPtr.Handle == other.swigCPtr.Handle;
		}

		public override int GetHashCode()
		{
			return (int)swigCPtr.Handle.ToInt64();
		}

		public virtual TargetModeProxy getTargetMode() {
			int ret = NativeCallbacks.ISearchParameterTargetModeProxy_getTargetMode(swigCPtr);
			if(NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
			return (TargetModeProxy)ret;
		}

		public virtual void setTargetMode(TargetModeProxy targetMode) {
			// The enum is sent as its int value, so any int cast to the enum type reaches native
			// code unchanged.
			NativeCallbacks.ISearchParameterTargetModeProxy_setTargetMode(swigCPtr, (int)targetMode);
			if(NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
		}

	}

}
