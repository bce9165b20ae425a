/*
 * Wraps a native collimation-error object for the green high-power laser and adds no members
 * beyond lifetime and identity handling on top of ICollimationErrorProxy. The constructor passes
 * aip(cPtr) to the base and keeps the raw pointer here. Dispose calls su only while this wrapper
 * owns the pointer, then zeroes the handle and disposes the base.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
	public class IGreenHighPowerLaserCollimationErrorProxy : ICollimationErrorProxy
	{
		private global::System.Runtime.InteropServices.HandleRef swigCPtr;
		internal IGreenHighPowerLaserCollimationErrorProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(global::TotalStationBridge.NativeCallbacks.aip(cPtr), cMemoryOwn)
		{
			swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
		}

		internal static global::System.Runtime.InteropServices.HandleRef GetHandle(IGreenHighPowerLaserCollimationErrorProxy obj)
		{
			if (obj != null)
			{
				return obj.swigCPtr;
			}
			else
			{
				return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
			}
		}

		~IGreenHighPowerLaserCollimationErrorProxy()
		{
			Dispose();
		}

		public override void Dispose()
		{
			lock(this)
			{
				// A zero handle means this layer is already disposed, so later calls skip straight
				// to suppressing finalization and disposing the base.
				if (swigCPtr.Handle != global::System.IntPtr.Zero)
				{
					if (swigCMemOwn)
					{
						swigCMemOwn = false;
						global::TotalStationBridge.NativeCallbacks.su(swigCPtr);
					}
					swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
				}
				global::System.GC.SuppressFinalize(this);
				base.Dispose();
			}
		}

		public override bool Equals(object obj) {
			IGreenHighPowerLaserCollimationErrorProxy other = obj as IGreenHighPowerLaserCollimationErrorProxy;
			if (other == null) {
				return false;
			}
			return other.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
		}

		public override int GetHashCode() {
			// The 64-bit address is narrowed to int; in the default unchecked context an address
			// of 0x100000010 hashes to 16, keeping only the low 32 bits.
			return (int)((((global::System.IntPtr)(swigCPtr.Handle)).ToInt64()));
		}
	}
}
