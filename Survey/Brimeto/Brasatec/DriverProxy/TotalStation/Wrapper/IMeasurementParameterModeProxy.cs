/*
 * Wraps a native measurement-mode parameter object so managed code can list the supported modes,
 * test a mode, and read or set the current mode. Each call passes the stored native handle to a
 * NativeCallbacks entry point, then rethrows any exception the native side left pending before
 * returning. This class keeps its own handle to the mode object while the base class holds the
 * upcast handle, and Dispose releases this object's handle before the base's.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
	public class IMeasurementParameterModeProxy : IMeasurementParameterProxy
	{
		private HandleRef swigCPtr;

		/// <summary>
		/// The base receives the pointer as converted by the native upcast, while this class keeps
		/// the original pointer for the mode-specific calls.
		/// </summary>
		internal IMeasurementParameterModeProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.IMeasurementParameterModeProxy_SWIGUpcast(cPtr), cMemoryOwn)
		{
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef GetHandle(IMeasurementParameterModeProxy obj)
		{
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~IMeasurementParameterModeProxy()
		{
			Dispose();
		}

		public override void Dispose()
		{
			lock(this)
			{
				if (swigCPtr.Handle != IntPtr.Zero)
				{
					// The flag is cleared before base.Dispose runs, so the base sees it as false
					// and only zeroes its own handle, and the native object is deleted once.
					if (swigCMemOwn)
					{
						swigCMemOwn = false;
						NativeCallbacks.delete_IMeasurementParameterModeProxy(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				GC.SuppressFinalize(this);
				base.Dispose();
			}
		}

		/// <summary>
		/// Two separately created wrappers are equal when they hold the same native pointer.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool equal = false;
			if (obj is IMeasurementParameterModeProxy)
				equal = (swigCPtr.Handle == ((IMeasurementParameterModeProxy)obj).swigCPtr.Handle);
			return equal;
		}

		public override int GetHashCode()
		{
			return (int)swigCPtr.Handle.ToInt64();
		}

		public virtual MeasurementModeVector listSupportedMeasurementModes()
		{
			// The vector wrapper is given true as its ownership flag, matching the cMemoryOwn
			// pattern used here.
			MeasurementModeVector ret = new MeasurementModeVector(NativeCallbacks.IMeasurementParameterModeProxy_listSupportedMeasurementModes(swigCPtr), true);
			if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
			return ret;
		}

		public virtual bool isMeasurementModeSupported(MeasurementModeProxy measurementMode)
		{
			bool ret = NativeCallbacks.IMeasurementParameterModeProxy_isMeasurementModeSupported(swigCPtr, (int)measurementMode);
			if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
			return ret;
		}

		public virtual MeasurementModeProxy getMode()
		{
			MeasurementModeProxy ret = (MeasurementModeProxy)NativeCallbacks.IMeasurementParameterModeProxy_getMode(swigCPtr);
			if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
			return ret;
		}

		public virtual void setMode(MeasurementModeProxy measurementMode)
		{
			NativeCallbacks.IMeasurementParameterModeProxy_setMode(swigCPtr, (int)measurementMode);
			if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
		}
	}
}
