/*
 * Pairs a native sticker-target pointer with the base prism-with-size proxy, which holds the
 * upcast view of the same object. The class adds no calls of its own and only manages the lifetime
 * and identity of that pointer.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
	using System;
	using System.Runtime.InteropServices;
	using TotalStationBridge;

	public class ICateyeStickerTargetProxy : IPrismWithSizeTargetProxy {
	  private HandleRef swigCPtr;

	  internal ICateyeStickerTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeCallbacks.ICateyeStickerTarget_SWIGUpcast(cPtr), cMemoryOwn) {
		swigCPtr = new HandleRef(this, cPtr);
	  }

	  internal static HandleRef GetHandleRef(ICateyeStickerTargetProxy obj) {
	return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	  }

	  ~ICateyeStickerTargetProxy() { Dispose(); }

	  public override void Dispose() {
	lock(this) {
	  if(swigCPtr.Handle != IntPtr.Zero) {
		if(swigCMemOwn) {
		  swigCMemOwn = false;
		  NativeCallbacks.delete_ICateyeStickerTarget(swigCPtr);
		}
		swigCPtr = new HandleRef(null, IntPtr.Zero);
	  }
	  GC.SuppressFinalize(this);
	  base.Dispose();
	}
	  }

	  public override bool Equals(object obj) {
	if (obj == null)
	{
		return false;
	}
	ICateyeStickerTargetProxy other = obj as ICateyeStickerTargetProxy;
	if (other == null)
	{
		return false;
	}
	return swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64();
	  }

	  public override int GetHashCode()
	  {
	// Equal handles give equal hashes; with 64-bit pointers the cast keeps only the low 32 bits,
	// so 0x100000010 hashes to 0x10.
	return (int) swigCPtr.Handle.ToInt64();
	  }
	}
}
