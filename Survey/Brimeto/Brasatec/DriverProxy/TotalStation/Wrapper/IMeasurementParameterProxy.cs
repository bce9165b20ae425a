/*
 * Base wrapper for a native measurement parameter that holds the native handle and a flag saying
 * whether disposing it should delete the native object. It reports the parameter's type and offers
 * static getters that ask the native side for a distance-precision or mode view of a given
 * parameter. Every native call is followed by a check that rethrows any pending native exception.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
	public class IMeasurementParameterProxy : IDisposable
	{
		private HandleRef swigCPtr;
		/// <summary>
		/// This flag is protected so derived wrappers can clear it before calling this Dispose,
		/// which stops a second native delete.
		/// </summary>
		protected bool swigCMemOwn;

		internal IMeasurementParameterProxy(IntPtr cPtr, bool cMemoryOwn)
		{
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef GetHandle(IMeasurementParameterProxy obj)
		{
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		/// <summary>
		/// Dispose suppresses finalization, so an explicitly disposed object does not run this
		/// finalizer again.
		/// </summary>
		~IMeasurementParameterProxy()
		{
			Dispose();
		}

		public virtual void Dispose()
		{
			lock(this)
			{
				// After the first call the handle is zero, so repeated calls skip the delete and
				// the reset.
				if (swigCPtr.Handle != IntPtr.Zero)
				{
					if (swigCMemOwn)
					{
						swigCMemOwn = false;
						NativeCallbacks.delete_IMeasurementParameterProxy(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				GC.SuppressFinalize(this);
			}
		}

		public override bool Equals(object obj)
		{
			bool equal = false;
			if (obj is IMeasurementParameterProxy)
				equal = (swigCPtr.Handle == ((IMeasurementParameterProxy)obj).swigCPtr.Handle);
			return equal;
		}

		public override int GetHashCode()
		{
			// On 64-bit platforms the cast keeps only the low 32 bits, so wrappers around the same
			// pointer still get equal hashes.
			return (int)swigCPtr.Handle.ToInt64();
		}

		public virtual MeasurementParameterTypeProxy getMeasurementParameterType()
		{
			MeasurementParameterTypeProxy ret = (MeasurementParameterTypeProxy)NativeCallbacks.IMeasurementParameterProxy_getMeasurementParameterType(swigCPtr);
			if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
			return ret;
		}

		public static IMeasurementParameterDistancePrecisionProxy getMeasurementParameterDistancePrecision(IMeasurementParameterProxy iObj)
		{
			// GetHandle turns a null iObj into a zero handle instead of throwing.
			IntPtr cPtr = NativeCallbacks.IMeasurementParameterProxy_getMeasurementParameterDistancePrecision(IMeasurementParameterProxy.GetHandle(iObj));
			// A zero pointer from the native side yields null. Any other pointer is wrapped with
			// ownership false, so disposing the result only clears its handle.
			IMeasurementParameterDistancePrecisionProxy ret = (cPtr == IntPtr.Zero) ? null : new IMeasurementParameterDistancePrecisionProxy(cPtr, false);
			if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
			return ret;
		}

		public static IMeasurementParameterModeProxy getMeasurementParameterMode(IMeasurementParameterProxy iObj)
		{
			IntPtr cPtr = NativeCallbacks.IMeasurementParameterProxy_getMeasurementParameterMode(IMeasurementParameterProxy.GetHandle(iObj));
			// As with the distance-precision getter, the wrapper does not own the native object,
			// and the pending-exception check runs after it is built.
			IMeasurementParameterModeProxy ret = (cPtr == IntPtr.Zero) ? null : new IMeasurementParameterModeProxy(cPtr, false);
			if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
			return ret;
		}
	}
}
