/*
 * Declares the native entry points of the Brimeto.CSWrapped.Contracts library that the wrapper's
 * proxy classes call. Each getter takes the proxy's HandleRef, passes the native object pointer,
 * and returns a blittable double or int with no conversion; each delete function frees a native
 * object and is reached from a proxy's Dispose only when that proxy owns it. The runtime loads the
 * library on the first call to any entry, so a missing library or entry point surfaces then as
 * DllNotFoundException or EntryPointNotFoundException rather than at startup.
 */
namespace Brimeto.ContractsProxy.Wrapper {

/// <summary>
/// Has no access modifier, so it is internal to the wrapper assembly; code in other assemblies
/// cannot call these functions directly.
/// </summary>
class BrimetoContractsPINVOKE {
  /// <summary>
  /// Each getter's jarg1 is the HandleRef the proxy keeps in swigCPtr; HandleRef keeps the proxy
  /// reachable until the call returns, so its finalizer cannot free the native object while the
  /// call still uses it. Pixel size comes back as a double.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_ICameraPropertyProxy_getPixelSize")]
  public static extern double ICameraPropertyProxy_getPixelSize(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Destroys the native camera-property object; ICameraPropertyProxy.Dispose calls it only when it
  /// owns the memory, and clears its ownership flag first so no second call reaches here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_delete_ICameraPropertyProxy")]
  public static extern void delete_ICameraPropertyProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Three separate calls return X, Y and Z of the camera position, so a full position costs three
  /// native crossings and is not read as one snapshot.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionX")]
  public static extern double IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionX(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionY")]
  public static extern double IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionY(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionZ")]
  public static extern double IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionZ(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The camera rotation follows the same one-call-per-axis pattern as the position.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationX")]
  public static extern double IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationX(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationY")]
  public static extern double IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationY(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationZ")]
  public static extern double IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationZ(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native camera-to-telescope object; reached from its proxy's Dispose or finalizer
  /// when that proxy owns it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_delete_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy")]
  public static extern void delete_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// EntryPoint must match the exported name exactly, including the CSharp_ prefix, while the
  /// managed method name drops it; renaming either side without the other breaks the binding at the
  /// first call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionX")]
  public static extern double IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionX(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionY")]
  public static extern double IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionY(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionZ")]
  public static extern double IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionZ(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Rotation about X, Y and Z is likewise read one axis per call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationX")]
  public static extern double IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationX(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationY")]
  public static extern double IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationY(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationZ")]
  public static extern double IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationZ(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native telescope-to-instrument object; its proxy calls this at most once, guarded by
  /// the ownership flag.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_delete_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy")]
  public static extern void delete_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Image width and height come back as int, matching IntrinsicProperty's WidthInPixel and
  /// HeightInPixel; an int return needs no marshalling beyond the value itself.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IIntrinsicImagePropertyProxy_getWidthInPixel")]
  public static extern int IIntrinsicImagePropertyProxy_getWidthInPixel(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IIntrinsicImagePropertyProxy_getHeightInPixel")]
  public static extern int IIntrinsicImagePropertyProxy_getHeightInPixel(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Principal distance and principal point are doubles, so sub-pixel values cross unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IIntrinsicImagePropertyProxy_getPrincipalDistanceInPixel")]
  public static extern double IIntrinsicImagePropertyProxy_getPrincipalDistanceInPixel(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IIntrinsicImagePropertyProxy_getPrincipalPointColumnInPixel")]
  public static extern double IIntrinsicImagePropertyProxy_getPrincipalPointColumnInPixel(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IIntrinsicImagePropertyProxy_getPrincipalPointRowInPixel")]
  public static extern double IIntrinsicImagePropertyProxy_getPrincipalPointRowInPixel(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native intrinsic-image object when its owning proxy is disposed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_delete_IIntrinsicImagePropertyProxy")]
  public static extern void delete_IIntrinsicImagePropertyProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the lens model as an int, since an enum crosses the native boundary as its underlying
  /// integer value; IntrinsicDistortionProperty exposes the lens to callers as LensType.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getLens")]
  public static extern int IIntrinsicDistortionImagePropertyProxy_getLens(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Angular magnification and the distortion coefficients below are plain doubles, one native call
  /// each.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getAngularMagnification")]
  public static extern double IIntrinsicDistortionImagePropertyProxy_getAngularMagnification(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The four symmetric coefficients, 2 through 8, are separate entries, so a caller needing all
  /// four makes four calls.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric2")]
  public static extern double IIntrinsicDistortionImagePropertyProxy_getSymmetric2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric4")]
  public static extern double IIntrinsicDistortionImagePropertyProxy_getSymmetric4(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric6")]
  public static extern double IIntrinsicDistortionImagePropertyProxy_getSymmetric6(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric8")]
  public static extern double IIntrinsicDistortionImagePropertyProxy_getSymmetric8(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Row and column asymmetric coefficients follow the same single-value pattern.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getAsymmetricRow")]
  public static extern double IIntrinsicDistortionImagePropertyProxy_getAsymmetricRow(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getAsymmetricCol")]
  public static extern double IIntrinsicDistortionImagePropertyProxy_getAsymmetricCol(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native distortion-property object that jarg1 points to.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_delete_IIntrinsicDistortionImagePropertyProxy")]
  public static extern void delete_IIntrinsicDistortionImagePropertyProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Cropping getters match IImagePropertyIntrinsicImage's six members by name: the final image
  /// size, then the source window's column, row, width and height, all as int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getImageWidth")]
  public static extern int IIntrinsicCroppingPropertyProxy_getImageWidth(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getImageHeight")]
  public static extern int IIntrinsicCroppingPropertyProxy_getImageHeight(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Source column and row locate the cut-out window; width and height follow as separate calls.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getSourceColumnInPixel")]
  public static extern int IIntrinsicCroppingPropertyProxy_getSourceColumnInPixel(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getSourceRowInPixel")]
  public static extern int IIntrinsicCroppingPropertyProxy_getSourceRowInPixel(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Each source dimension is a separate int call, like the image size above.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getSourceWidthInPixel")]
  public static extern int IIntrinsicCroppingPropertyProxy_getSourceWidthInPixel(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getSourceHeightInPixel")]
  public static extern int IIntrinsicCroppingPropertyProxy_getSourceHeightInPixel(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native cropping object behind jarg1; the proxy classes here call their delete entry
  /// at most once by clearing the ownership flag and the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.CSWrapped.Contracts", EntryPoint="CSharp_delete_IIntrinsicCroppingPropertyProxy")]
  public static extern void delete_IIntrinsicCroppingPropertyProxy(global::System.Runtime.InteropServices.HandleRef jarg1);
}

}
