/*
 * Wraps a native target object behind a managed handle and forwards each query and cast to
 * NativeCallbacks. After each of those calls it checks for an error the native side left pending
 * and rethrows it as a managed exception. A proxy either owns its native object, which Dispose or
 * the finalizer then deletes at most once, or only borrows it. The static get...Target methods ask
 * the native side for a specific kind of target from a general one. They return null for a zero
 * pointer and otherwise wrap the pointer in a non-owning proxy of that kind.
 */
using System;
using System.Runtime.InteropServices;
using TotalStationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class ITargetProxy : IDisposable {
  /// <summary>
  /// Native address held in a HandleRef whose wrapper is this proxy, so the proxy stays reachable
  /// until a native call that takes the handle returns. Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. It is cleared before the delete call, so a
  /// repeated Dispose or a later finalizer run never deletes twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The caller decides ownership. Proxies built from pointers the native side still manages must
  /// pass false.
  /// </summary>
  internal ITargetProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null proxy to a zero handle, so the static casts can be handed null without a
  /// NullReferenceException on the managed side.
  /// </summary>
  internal static HandleRef GetHandleRef(ITargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Only has an effect for proxies dropped without Dispose, because Dispose calls
  /// GC.SuppressFinalize.
  /// </summary>
  ~ITargetProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking the instance makes concurrent Dispose calls on one proxy run one after another, so
    // the ownership test and its reset cannot interleave.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeCallbacks.DeleteTargetProxy(swigCPtr);
      }
      // The handle is zeroed even for borrowed proxies. Any later call on this proxy passes a zero
      // handle to the native side.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(System.Object obj) {
    ITargetProxy otherProxy = obj as ITargetProxy;
    // Equality is identity of the native address, not of the managed wrapper. Two proxies built
    // separately over pointer 0x2000 compare equal, and a disposed proxy equals any other disposed
    // one because both hold zero.
    return (otherProxy != null)
      && (swigCPtr.Handle.ToInt64() == ((ITargetProxy)obj).swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    // Keeps only the low 32 bits in the default unchecked context. For example, address
    // 0x1_0000_0040 hashes to 0x40, the same as address 0x40. Equal handles still give equal
    // hashes, which is what Equals needs.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual TargetTypeProxy getTargetType() {
   // The native result comes back as an integer and is cast to the enum without range checking. An
   // unknown value becomes an unnamed TargetTypeProxy value.
   int ret = (int)NativeCallbacks.GetTargetType(swigCPtr);
   // Native errors are not thrown across the boundary. They are recorded and must be taken here,
   // right after the call, or they would surface later at an unrelated call.
   if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
   return (TargetTypeProxy)ret;
 }

  public virtual int productSpecificFeatures(int feature) {
    // The feature code and the result pass through unchanged. Their meaning is defined entirely on
    // the native side.
    int ret = NativeCallbacks.ITargetProxy_productSpecificFeatures(swigCPtr, feature);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Static so that a null source can be passed; GetHandleRef turns it into a zero handle. A zero
  /// result means the native side returned no object of this kind.
  /// </summary>
  public static IDirectReflexTargetProxy getDirectReflexTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeCallbacks.GetDirectReflexTarget(ITargetProxy.GetHandleRef(iObj));
    // The new proxy is built with ownership false, so disposing it never deletes the native
    // object. It must not be used after the source object's native lifetime ends.
    IDirectReflexTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IDirectReflexTargetProxy(cPtr, false);
    // The proxy is created before the pending check. If an exception is thrown, the proxy is
    // simply abandoned, and because it does not own the pointer nothing is deleted.
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IPrismTargetProxy getPrismTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeCallbacks.GetPrismTarget(ITargetProxy.GetHandleRef(iObj));
    IPrismTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IPrismTargetProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IPrismAdvancedTargetProxy getPrismAdvancedTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeCallbacks.GetPrismAdvancedTarget(ITargetProxy.GetHandleRef(iObj));
    IPrismAdvancedTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IPrismAdvancedTargetProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Like the other casts, this one returns a different wrapper instance on every call. Compare
  /// results with Equals rather than reference equality.
  /// </summary>
  public static IBrimeto360PassiveTargetProxy getBrimeto360PassiveTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeCallbacks.GetBrimeto360PassiveTarget(ITargetProxy.GetHandleRef(iObj));
    IBrimeto360PassiveTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrimeto360PassiveTargetProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IBrimetoMultiTrackPassiveTargetProxy getBrimetoMultiTrackPassiveTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeCallbacks.GetBrimetoMultiTrackPassiveTarget(ITargetProxy.GetHandleRef(iObj));
    IBrimetoMultiTrackPassiveTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrimetoMultiTrackPassiveTargetProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IDirectReflexAdvancedTargetProxy getDirectReflexAdvancedTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeCallbacks.GetDirectReflexAdvancedTarget(ITargetProxy.GetHandleRef(iObj));
    IDirectReflexAdvancedTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IDirectReflexAdvancedTargetProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Null here is an ordinary answer, so callers should test each cast result before use rather
  /// than expecting an exception.
  /// </summary>
  public static IDirectReflexHighPowerLaserTargetProxy getDirectReflexHighPowerLaserTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeCallbacks.GetDirectReflexHighPowerLaserTarget(ITargetProxy.GetHandleRef(iObj));
    IDirectReflexHighPowerLaserTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IDirectReflexHighPowerLaserTargetProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IPrismFinelockTargetProxy getPrismFinelockTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeCallbacks.GetPrismFinelockTarget(ITargetProxy.GetHandleRef(iObj));
    IPrismFinelockTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IPrismFinelockTargetProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IPrismFinelockLongRangeTargetProxy getPrismFinelockLongRangeTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeCallbacks.GetPrismFinelockLongRangeTarget(ITargetProxy.GetHandleRef(iObj));
    IPrismFinelockLongRangeTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IPrismFinelockLongRangeTargetProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IPrismLongRangeTargetProxy getPrismLongRangeTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeCallbacks.GetPrismLongRangeTarget(ITargetProxy.GetHandleRef(iObj));
    IPrismLongRangeTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IPrismLongRangeTargetProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Several casts may succeed for the same source. Each returns its own borrowed view, and which
  /// views exist is decided by the native side.
  /// </summary>
  public static IPrismIdTargetProxy getPrismIdTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeCallbacks.GetPrismIdTarget(ITargetProxy.GetHandleRef(iObj));
    IPrismIdTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IPrismIdTargetProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IBrimeto360MiniTargetProxy getBrimeto360MiniTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeCallbacks.GetBrimeto360MiniTarget(ITargetProxy.GetHandleRef(iObj));
    IBrimeto360MiniTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrimeto360MiniTargetProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IBrimeto360TargetProxy getBrimeto360Target(ITargetProxy iObj) {
    IntPtr cPtr = NativeCallbacks.GetBrimeto360Target(ITargetProxy.GetHandleRef(iObj));
    IBrimeto360TargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrimeto360TargetProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IBrimetoActiveTrack360TargetProxy getBrimetoActiveTrack360Target(ITargetProxy iObj) {
    IntPtr cPtr = NativeCallbacks.GetBrimetoActiveTrack360Target(ITargetProxy.GetHandleRef(iObj));
    IBrimetoActiveTrack360TargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrimetoActiveTrack360TargetProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// This is the only cast that also has an instance form. It passes this proxy to the static
  /// overload, so its result and error handling are identical.
  /// </summary>
  public IBrimetoMultiTrackTargetProxy getBrimetoMultiTrackTarget() {
    return getBrimetoMultiTrackTarget(this);
  }

  /// <summary>
  /// Called by the instance method above, so it runs the same handle conversion, null mapping and
  /// pending-exception check for both entry points.
  /// </summary>
  public static IBrimetoMultiTrackTargetProxy getBrimetoMultiTrackTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeCallbacks.GetBrimetoMultiTrackTarget(ITargetProxy.GetHandleRef(iObj));
    IBrimetoMultiTrackTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrimetoMultiTrackTargetProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IBrimetoMultiTrackMachineControlTargetProxy getBrimetoMultiTrackMachineControlTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeCallbacks.GetBrimetoMultiTrackMachineControlTarget(ITargetProxy.GetHandleRef(iObj));
    IBrimetoMultiTrackMachineControlTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrimetoMultiTrackMachineControlTargetProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Any exception from the pending check replaces the return value, so a caller never receives a
  /// proxy and an error from one call.
  /// </summary>
  public static IPrismWithSizeTargetProxy getPrismWithSizeTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeCallbacks.GetPrismWithSizeTarget(ITargetProxy.GetHandleRef(iObj));
    IPrismWithSizeTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IPrismWithSizeTargetProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static ICateye360DegreeTargetProxy getCateye360DegreeTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeCallbacks.GetCateye360DegreeTarget(ITargetProxy.GetHandleRef(iObj));
    ICateye360DegreeTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new ICateye360DegreeTargetProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Disposing the returned proxy only zeroes its own handle. The source proxy and its native
  /// object stay usable.
  /// </summary>
  public static ICateyeStickerTargetProxy getCateyeStickerTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeCallbacks.GetCateyeStickerTarget(ITargetProxy.GetHandleRef(iObj));
    ICateyeStickerTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new ICateyeStickerTargetProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IPrism360DegreeTargetProxy getPrism360DegreeTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeCallbacks.GetPrism360DegreeTarget(ITargetProxy.GetHandleRef(iObj));
    IPrism360DegreeTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IPrism360DegreeTargetProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  public static IReflectiveFoilStickerTargetProxy getReflectiveFoilStickerTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeCallbacks.GetReflectiveFoilStickerTarget(ITargetProxy.GetHandleRef(iObj));
    IReflectiveFoilStickerTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IReflectiveFoilStickerTargetProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Ends the set of casts, and it follows the same zero-to-null rule and borrowed ownership as
  /// every other cast in this class.
  /// </summary>
  public static IGreenHighPowerLaserTargetProxy getGreenHighPowerLaserTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeCallbacks.GetGreenHighPowerLaserTarget(ITargetProxy.GetHandleRef(iObj));
    IGreenHighPowerLaserTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IGreenHighPowerLaserTargetProxy(cPtr, false);
    if (NativeCallbacks.PendingException.IsExceptionPending) throw NativeCallbacks.PendingException.TakePendingException();
    return ret;
  }
}

}
