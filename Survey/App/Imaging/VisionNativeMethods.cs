/*
 * Binds the managed camera wrapper to the native Vision library, one extern per native entry
 * point. Most externs take a HandleRef to a native object and return plain ints, uints, doubles,
 * bools or raw IntPtr pointers for wrapper objects to wrap. Native failures never cross the
 * boundary as exceptions. The common library passes them to PendingExceptionStore.SetException,
 * where they wait on the calling thread until the managed side takes them after the call returns.
 * The static constructor sets up this link before any extern here can run.
 */
namespace App.Imaging {

/// <summary>
/// The native camera driver library: its exported functions, and the slot where an error it
/// raised waits until the wrapper that made the call checks for it.
/// </summary>
internal class VisionNativeMethods {

  /// <summary>
  /// Holds at most one native error per thread, from the native call that raised it until the
  /// managed check after that call.
  /// </summary>
  public class PendingExceptionStore {
    /// <summary>
    /// ThreadStatic gives every thread its own slot, so errors from calls on different threads
    /// never mix; the slot starts as null on each thread.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException;

    /// <summary>
    /// True while an error waits on the current thread; it can be tested without taking the error.
    /// </summary>
    public static bool Pending {
      get { return pendingException != null; }
    }

    /// <summary>
    /// Registered in the static constructor as the common helper's setter for this module's errors.
    /// </summary>
    public static void SetException(global::System.Exception e) {
      // A second error that arrives before the first is taken is not stored. The
      // ApplicationException carries the new message, with the waiting error as its inner
      // exception, and the slot still holds the first error.
      if (pendingException != null)
        throw new global::System.ApplicationException(e.Message, pendingException);
      // This is reached only when the slot was empty.
      pendingException = e;
    }

    /// <summary>
    /// Returns the waiting error and empties the slot; it returns null when nothing is waiting.
    /// </summary>
    public static global::System.Exception TakePendingException() {
      global::System.Exception e = pendingException;
      // Clearing the slot lets the next native call on this thread store a fresh error, instead of
      // hitting the second-error branch of SetException and seeing the same error thrown twice.
      pendingException = null;
      return e;
    }
  }

  /// <summary>
  /// Tells the native Vision side the identifier under which its errors are raised; the static
  /// constructor passes the same value it registered with the common helper.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="SetModuleTypeIdentifier_BrimetoBrasatecVision")]
  public static extern void SetModuleTypeIdentifier(int modTypeIdentifier);

  /// <summary>
  /// The native common library raises this module's errors through the setter added under the
  /// module's identifier, which the module then tells its native side.
  /// </summary>
  static VisionNativeMethods() {
    // The hash code of a fresh object serves as the module identifier. It is held in one local
    // because the helper and the native side must both get exactly this value.
    int moduleTypeIdentifier = new object().GetHashCode();
    // The setter is registered first, so any error the native side raises once it knows the
    // identifier already finds a setter.
    global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrimetoBrasatecCommonPINVOKE.BrasatecExceptionHelper.AddExceptionSetter(moduleTypeIdentifier, PendingExceptionStore.SetException);
    // An explicit static constructor runs once, before the first access to any static member,
    // extern methods included. The native side therefore has its identifier before any other call
    // here.
    SetModuleTypeIdentifier(moduleTypeIdentifier);
  }

  /// <summary>
  /// Reads the camera information entry at a zero-based index, as an int code; valid indexes stay
  /// below the count from CSharp_CameraInformationVector_size.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_CameraInformationVector_getitem")]
  public static extern int CSharp_CameraInformationVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// The number of entries in a native camera information vector, as an unsigned value; cast it
  /// before comparing it with getitem's int index.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_CameraInformationVector_size")]
  public static extern uint CSharp_CameraInformationVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Reads the capture parameter type at a zero-based index of a native list, as an int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_CaptureParameterTypeVector_getitem")]
  public static extern int CSharp_CaptureParameterTypeVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// The number of entries in that list; together with getitem it lets a wrapper copy the list into
  /// managed form.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_CaptureParameterTypeVector_size")]
  public static extern uint CSharp_CaptureParameterTypeVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees a native camera information vector. HandleRef keeps the managed wrapper from being
  /// collected until the call returns, and the handle must not reach the native side again
  /// afterwards.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_CameraInformationVector")]
  public static extern void CSharp_delete_CameraInformationVector(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees a native capture parameter type vector; after this the pointer inside the handle no
  /// longer refers to a live object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_CaptureParameterTypeVector")]
  public static extern void CSharp_delete_CaptureParameterTypeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees a native focus-state event object that was made by
  /// CSharp_new_FocusStateChangedEventProxy.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_FocusStateChangedEventProxy")]
  public static extern void CSharp_delete_FocusStateChangedEventProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees a native frame rate vector; its entries read through getitem were copied out as ints, so
  /// those values stay usable.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_FrameRateVector")]
  public static extern void CSharp_delete_FrameRateVector(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees a native frame type vector; int codes already read from it stay valid.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_FrameTypeVector")]
  public static extern void CSharp_delete_FrameTypeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native vision object behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IBrasatecVisionProxy")]
  public static extern void CSharp_delete_IBrasatecVisionProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native focus feature object behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_ICameraFeatureFocusProxy")]
  public static extern void CSharp_delete_ICameraFeatureFocusProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native image feature object behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_ICameraFeatureImageProxy")]
  public static extern void CSharp_delete_ICameraFeatureImageProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native panorama feature object behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_ICameraFeaturePanoramaProxy")]
  public static extern void CSharp_delete_ICameraFeaturePanoramaProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native camera feature object behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_ICameraFeatureProxy")]
  public static extern void CSharp_delete_ICameraFeatureProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native video feature object behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_ICameraFeatureVideoProxy")]
  public static extern void CSharp_delete_ICameraFeatureVideoProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native camera object behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_ICameraProxy")]
  public static extern void CSharp_delete_ICameraProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native camera spec property object behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_ICameraSpecPropertyProxy")]
  public static extern void CSharp_delete_ICameraSpecPropertyProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native frame capture parameter behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_ICaptureParameterFrameProxy")]
  public static extern void CSharp_delete_ICaptureParameterFrameProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native maximum-frame-rate capture parameter behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_ICaptureParameterFrameRateMaximumProxy")]
  public static extern void CSharp_delete_ICaptureParameterFrameRateMaximumProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native optical zoom capture parameter behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_ICaptureParameterOpticalZoomProxy")]
  public static extern void CSharp_delete_ICaptureParameterOpticalZoomProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native base capture parameter object behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_ICaptureParameterProxy")]
  public static extern void CSharp_delete_ICaptureParameterProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees a native capture parameter vector, including one made by GetRange or Repeat.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_ICaptureParameterVector")]
  public static extern void CSharp_delete_ICaptureParameterVector(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native video digital zoom capture parameter behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_ICaptureParameterVideoDigitalZoomProxy")]
  public static extern void CSharp_delete_ICaptureParameterVideoDigitalZoomProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native video resolution capture parameter behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_ICaptureParameterVideoResolutionProxy")]
  public static extern void CSharp_delete_ICaptureParameterVideoResolutionProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native video stream mode capture parameter behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_ICaptureParameterVideoStreamModeProxy")]
  public static extern void CSharp_delete_ICaptureParameterVideoStreamModeProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native capture object behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_ICaptureProxy")]
  public static extern void CSharp_delete_ICaptureProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native automatic exposure object behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IExposureAutomaticProxy")]
  public static extern void CSharp_delete_IExposureAutomaticProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native manual exposure object behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IExposureManualProxy")]
  public static extern void CSharp_delete_IExposureManualProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native base exposure object behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IExposureProxy")]
  public static extern void CSharp_delete_IExposureProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees a native focus-state listener; remove it from the focus feature first, so no native code
  /// keeps a pointer to it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IFocusStateChangedListenerProxy")]
  public static extern void CSharp_delete_IFocusStateChangedListenerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees a native frame decoder; its name pairs it with CloseDecoder, which acts on the decoder
  /// and not on the memory.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IFrameDecoderProxy")]
  public static extern void CSharp_delete_IFrameDecoderProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native frame object behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IFrameProxy")]
  public static extern void CSharp_delete_IFrameProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native image capture parameter behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IImageCaptureParameterProxy")]
  public static extern void CSharp_delete_IImageCaptureParameterProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees a native image capture parameter vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IImageCaptureParameterVector")]
  public static extern void CSharp_delete_IImageCaptureParameterVector(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native image capture object behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IImageCaptureProxy")]
  public static extern void CSharp_delete_IImageCaptureProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native JPEG image format object behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IImageFormatJpegProxy")]
  public static extern void CSharp_delete_IImageFormatJpegProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native base image format object behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IImageFormatProxy")]
  public static extern void CSharp_delete_IImageFormatProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native aperture property behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IImagePropertyApertureProxy")]
  public static extern void CSharp_delete_IImagePropertyApertureProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native camera specs property behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IImagePropertyCameraSpecsProxy")]
  public static extern void CSharp_delete_IImagePropertyCameraSpecsProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native exposure compensation property behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IImagePropertyExposureCompensationProxy")]
  public static extern void CSharp_delete_IImagePropertyExposureCompensationProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native exposure property behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IImagePropertyExposureProxy")]
  public static extern void CSharp_delete_IImagePropertyExposureProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native property that relates the camera to the telescope.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy")]
  public static extern void CSharp_delete_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native property that relates the telescope to the instrument.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy")]
  public static extern void CSharp_delete_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native intrinsic distortion property behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IImagePropertyIntrinsicDistortionProxy")]
  public static extern void CSharp_delete_IImagePropertyIntrinsicDistortionProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native intrinsic image property behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IImagePropertyIntrinsicImageProxy")]
  public static extern void CSharp_delete_IImagePropertyIntrinsicImageProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native intrinsic property behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IImagePropertyIntrinsicProxy")]
  public static extern void CSharp_delete_IImagePropertyIntrinsicProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native JPEG settings property behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IImagePropertyJpegSettingsProxy")]
  public static extern void CSharp_delete_IImagePropertyJpegSettingsProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native base image property behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IImagePropertyProxy")]
  public static extern void CSharp_delete_IImagePropertyProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native white balance property behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IImagePropertyWhiteBalanceProxy")]
  public static extern void CSharp_delete_IImagePropertyWhiteBalanceProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees a native image property container made by CSharp_new_ImagePropertyContainerProxy.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_ImagePropertyContainerProxy")]
  public static extern void CSharp_delete_ImagePropertyContainerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees a native image property type vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_ImagePropertyTypeVector")]
  public static extern void CSharp_delete_ImagePropertyTypeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees a native image update event made by CSharp_new_ImageUpdateEventProxy.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_ImageUpdateEventProxy")]
  public static extern void CSharp_delete_ImageUpdateEventProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native panorama estimate behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IPanoramaEstimateProxy")]
  public static extern void CSharp_delete_IPanoramaEstimateProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native panoramic capture parameter behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IPanoramicCaptureParameterProxy")]
  public static extern void CSharp_delete_IPanoramicCaptureParameterProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees a native panoramic capture parameter vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IPanoramicCaptureParameterVector")]
  public static extern void CSharp_delete_IPanoramicCaptureParameterVector(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native video capture parameter behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IVideoCaptureParameterProxy")]
  public static extern void CSharp_delete_IVideoCaptureParameterProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees a native video capture parameter vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IVideoCaptureParameterVector")]
  public static extern void CSharp_delete_IVideoCaptureParameterVector(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees a native video streaming listener; unregister it from the video feature first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_IVideoStreamingUpdateListenerProxy")]
  public static extern void CSharp_delete_IVideoStreamingUpdateListenerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees a native resolution vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_ResolutionVector")]
  public static extern void CSharp_delete_ResolutionVector(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees a native string vector; strings already read through getitem are managed copies and stay
  /// usable.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_StringVectorVision")]
  public static extern void CSharp_delete_StringVectorVision(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees a native video streaming update event.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_VideoStreamingUpdateEventProxy")]
  public static extern void CSharp_delete_VideoStreamingUpdateEventProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees a native video stream mode vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_delete_VideoStreamModeVector")]
  public static extern void CSharp_delete_VideoStreamModeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The focus state carried by a focus-change event, as an int code; getCurrentFocusState reports
  /// the state on demand instead.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_FocusStateChangedEventProxy_getState")]
  public static extern int CSharp_FocusStateChangedEventProxy_getState(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Reads the frame rate at a zero-based index of a native vector, as an int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_FrameRateVector_getitem")]
  public static extern int CSharp_FrameRateVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// The number of frame rates in that vector, as an unsigned count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_FrameRateVector_size")]
  public static extern uint CSharp_FrameRateVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Reads the frame type at a zero-based index of a native vector, as an int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_FrameTypeVector_getitem")]
  public static extern int CSharp_FrameTypeVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// The number of frame types in that vector, as an unsigned count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_FrameTypeVector_size")]
  public static extern uint CSharp_FrameTypeVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Asks the vision object for a frame decoder of the kind given by the int code, and returns the
  /// decoder's raw pointer for a wrapper to hold.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IBrasatecVisionProxy_CreateFrameDecoder")]
  public static extern global::System.IntPtr CSharp_IBrasatecVisionProxy_CreateFrameDecoder(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a raw pointer to the native vision object behind this proxy.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IBrasatecVisionProxy_getBrasatecVision")]
  public static extern global::System.IntPtr CSharp_IBrasatecVisionProxy_getBrasatecVision(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer to the camera picked by the int selector; hasCamera with the same
  /// selector tells beforehand whether that camera is present.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IBrasatecVisionProxy_getCamera")]
  public static extern global::System.IntPtr CSharp_IBrasatecVisionProxy_getCamera(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Whether a camera for the int selector is present. The bool result uses the default 4-byte BOOL
  /// marshaling, so the native side must return a value of that size.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IBrasatecVisionProxy_hasCamera")]
  public static extern bool CSharp_IBrasatecVisionProxy_hasCamera(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a raw pointer to a native list of the available cameras.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IBrasatecVisionProxy_listAvailableCameras")]
  public static extern global::System.IntPtr CSharp_IBrasatecVisionProxy_listAvailableCameras(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Turns a raw pointer to this proxy type into a pointer to its base type, since under multiple
  /// inheritance the two addresses can differ; a derived wrapper hands the result to its base
  /// wrapper.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IBrasatecVisionProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IBrasatecVisionProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Registers a native focus-state listener with the focus feature. HandleRef only protects the
  /// listener during this call, so its wrapper must stay referenced for as long as it is
  /// registered.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureFocusProxy_addFocusStateChangedListener")]
  public static extern void CSharp_ICameraFeatureFocusProxy_addFocusStateChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Whether this focus feature supports focusing on a pixel; test it before calling focusToPixel.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureFocusProxy_canFocusToPixel")]
  public static extern bool CSharp_ICameraFeatureFocusProxy_canFocusToPixel(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Focuses the camera to the distance given as a double.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureFocusProxy_focusToDistance")]
  public static extern void CSharp_ICameraFeatureFocusProxy_focusToDistance(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  /// <summary>
  /// Passes three doubles, in the order the native function expects them, for focusing on a pixel.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureFocusProxy_focusToPixel")]
  public static extern void CSharp_ICameraFeatureFocusProxy_focusToPixel(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  /// <summary>
  /// The focus state at the time of the call, as an int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureFocusProxy_getCurrentFocusState")]
  public static extern int CSharp_ICameraFeatureFocusProxy_getCurrentFocusState(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Unregisters a listener that addFocusStateChangedListener added. Do this before the listener is
  /// freed, so the feature keeps no pointer to freed memory.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureFocusProxy_removeFocusStateChangedListener")]
  public static extern void CSharp_ICameraFeatureFocusProxy_removeFocusStateChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Converts a focus feature pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureFocusProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_ICameraFeatureFocusProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Captures an image without a parameter argument and returns a raw pointer to the capture; the
  /// __SWIG_0 and __SWIG_1 suffixes mark two overloads of one native method.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureImageProxy_captureImage__SWIG_0")]
  public static extern global::System.IntPtr CSharp_ICameraFeatureImageProxy_captureImage__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The overload of captureImage that also takes a second native object as its argument.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureImageProxy_captureImage__SWIG_1")]
  public static extern global::System.IntPtr CSharp_ICameraFeatureImageProxy_captureImage__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Converts an image feature pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureImageProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_ICameraFeatureImageProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Continues a panorama that suspendPanorama paused.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_resumePanorama")]
  public static extern void CSharp_ICameraFeaturePanoramaProxy_resumePanorama(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Starts a panorama with the native parameter object given as the second handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_startPanorama")]
  public static extern void CSharp_ICameraFeaturePanoramaProxy_startPanorama(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Ends the panorama in progress.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_stopPanorama")]
  public static extern void CSharp_ICameraFeaturePanoramaProxy_stopPanorama(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Pauses the panorama in progress; resumePanorama continues it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_suspendPanorama")]
  public static extern void CSharp_ICameraFeaturePanoramaProxy_suspendPanorama(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Converts a panorama feature pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_ICameraFeaturePanoramaProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Returns this camera feature's focus interface as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureProxy_GetCameraFeatureFocus")]
  public static extern global::System.IntPtr CSharp_ICameraFeatureProxy_GetCameraFeatureFocus(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns this camera feature's image interface as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureProxy_GetCameraFeatureImage")]
  public static extern global::System.IntPtr CSharp_ICameraFeatureProxy_GetCameraFeatureImage(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns this camera feature's panorama interface as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureProxy_GetCameraFeaturePanorama")]
  public static extern global::System.IntPtr CSharp_ICameraFeatureProxy_GetCameraFeaturePanorama(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns this camera feature's video interface as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureProxy_GetCameraFeatureVideo")]
  public static extern global::System.IntPtr CSharp_ICameraFeatureProxy_GetCameraFeatureVideo(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer to the capture parameter of the type given by the int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureProxy_getCaptureParameter")]
  public static extern global::System.IntPtr CSharp_ICameraFeatureProxy_getCaptureParameter(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// The kind of this camera feature, as an int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureProxy_getFeatureType")]
  public static extern int CSharp_ICameraFeatureProxy_getFeatureType(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Whether the capture parameter type given by the int code is supported.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureProxy_isSupported")]
  public static extern bool CSharp_ICameraFeatureProxy_isSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a raw pointer to a native list of the capture parameter types this feature supports.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureProxy_listSupportedCaptureParameterTypes")]
  public static extern global::System.IntPtr CSharp_ICameraFeatureProxy_listSupportedCaptureParameterTypes(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Registers a listener for changes of the streaming state; its wrapper must stay referenced
  /// while it is registered.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureVideoProxy_addStreamingStateChangedListener")]
  public static extern void CSharp_ICameraFeatureVideoProxy_addStreamingStateChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Registers a listener for video streaming updates; keep its wrapper referenced until
  /// removeVideoStreamingUpdateListener has run.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureVideoProxy_addVideoStreamingUpdateListener")]
  public static extern void CSharp_ICameraFeatureVideoProxy_addVideoStreamingUpdateListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Changes the running video to the settings in the native object given as the second handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureVideoProxy_changeVideo")]
  public static extern void CSharp_ICameraFeatureVideoProxy_changeVideo(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Returns a raw pointer to the communicator that the video feature uses.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureVideoProxy_getCommunicator")]
  public static extern global::System.IntPtr CSharp_ICameraFeatureVideoProxy_getCommunicator(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer to image calibration data for the two double arguments.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureVideoProxy_getImageCalibration")]
  public static extern global::System.IntPtr CSharp_ICameraFeatureVideoProxy_getImageCalibration(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3);

  /// <summary>
  /// The video streaming state, as an int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureVideoProxy_getVideoStreamingState")]
  public static extern int CSharp_ICameraFeatureVideoProxy_getVideoStreamingState(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Unregisters a streaming-state listener before it is freed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureVideoProxy_removeStreamingStateChangedListener")]
  public static extern void CSharp_ICameraFeatureVideoProxy_removeStreamingStateChangedListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Unregisters a streaming update listener before it is freed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureVideoProxy_removeVideoStreamingUpdateListener")]
  public static extern void CSharp_ICameraFeatureVideoProxy_removeVideoStreamingUpdateListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Gives the video feature the communicator object passed as the second handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureVideoProxy_setCommunicator")]
  public static extern void CSharp_ICameraFeatureVideoProxy_setCommunicator(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Starts video with the native object passed as the second handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureVideoProxy_startVideo")]
  public static extern void CSharp_ICameraFeatureVideoProxy_startVideo(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Stops the video that startVideo began.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureVideoProxy_stopVideo")]
  public static extern void CSharp_ICameraFeatureVideoProxy_stopVideo(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Converts a video feature pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraFeatureVideoProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_ICameraFeatureVideoProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// The camera's information, as an int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraProxy_getCameraInfo")]
  public static extern int CSharp_ICameraProxy_getCameraInfo(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer to the camera feature picked by the int code; hasFeature tells first
  /// whether the camera has it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraProxy_getFeature")]
  public static extern global::System.IntPtr CSharp_ICameraProxy_getFeature(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a raw pointer to the camera property picked by the int code; hasProperty tells first
  /// whether the camera has it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraProxy_getProperty")]
  public static extern global::System.IntPtr CSharp_ICameraProxy_getProperty(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Whether the camera offers the feature given by the int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraProxy_hasFeature")]
  public static extern bool CSharp_ICameraProxy_hasFeature(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Whether the camera offers the property given by the int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraProxy_hasProperty")]
  public static extern bool CSharp_ICameraProxy_hasProperty(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// The type of this camera spec property, as an int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICameraSpecPropertyProxy_getCameraPropertyType")]
  public static extern int CSharp_ICameraSpecPropertyProxy_getCameraPropertyType(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Creates a frame of the type given by the int code and returns its raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterFrameProxy_createFrame")]
  public static extern global::System.IntPtr CSharp_ICaptureParameterFrameProxy_createFrame(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a raw pointer to a panorama estimate built from this frame parameter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterFrameProxy_estimatePanorama")]
  public static extern global::System.IntPtr CSharp_ICaptureParameterFrameProxy_estimatePanorama(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer to the frame that is currently set.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterFrameProxy_getFrame")]
  public static extern global::System.IntPtr CSharp_ICaptureParameterFrameProxy_getFrame(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer to a native list of every frame type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterFrameProxy_listAllFrameTypes")]
  public static extern global::System.IntPtr CSharp_ICaptureParameterFrameProxy_listAllFrameTypes(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Sets the frame from the native frame object passed as the second handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterFrameProxy_setFrame")]
  public static extern void CSharp_ICaptureParameterFrameProxy_setFrame(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Converts a frame capture parameter pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterFrameProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_ICaptureParameterFrameProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// The maximum frame rate currently set, as an int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterFrameRateMaximumProxy_getFrameRateMaximum")]
  public static extern int CSharp_ICaptureParameterFrameRateMaximumProxy_getFrameRateMaximum(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Whether the frame rate given as an int is supported; test it before setFrameRateMaximum.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterFrameRateMaximumProxy_isSupported")]
  public static extern bool CSharp_ICaptureParameterFrameRateMaximumProxy_isSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a raw pointer to a native list of the supported frame rates.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterFrameRateMaximumProxy_listSupportedFrameRates")]
  public static extern global::System.IntPtr CSharp_ICaptureParameterFrameRateMaximumProxy_listSupportedFrameRates(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Sets the maximum frame rate to the int given.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterFrameRateMaximumProxy_setFrameRateMaximum")]
  public static extern void CSharp_ICaptureParameterFrameRateMaximumProxy_setFrameRateMaximum(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Converts a maximum-frame-rate parameter pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterFrameRateMaximumProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_ICaptureParameterFrameRateMaximumProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// The magnification at the optical zoom step given as an int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterOpticalZoomProxy_getMagnification")]
  public static extern double CSharp_ICaptureParameterOpticalZoomProxy_getMagnification(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// How many optical zoom steps there are, which bounds the steps passed to getMagnification and
  /// setZoomStep.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterOpticalZoomProxy_getNumberOfSteps")]
  public static extern int CSharp_ICaptureParameterOpticalZoomProxy_getNumberOfSteps(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The optical zoom step currently set.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterOpticalZoomProxy_getZoomStep")]
  public static extern int CSharp_ICaptureParameterOpticalZoomProxy_getZoomStep(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Sets the optical zoom step; keep it within the count from getNumberOfSteps.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterOpticalZoomProxy_setZoomStep")]
  public static extern void CSharp_ICaptureParameterOpticalZoomProxy_setZoomStep(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Converts an optical zoom parameter pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterOpticalZoomProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_ICaptureParameterOpticalZoomProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Returns this capture parameter's frame interface as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterProxy_GetCaptureParameterFrame")]
  public static extern global::System.IntPtr CSharp_ICaptureParameterProxy_GetCaptureParameterFrame(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns this capture parameter's maximum-frame-rate interface as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterProxy_GetCaptureParameterFrameRateMaximum")]
  public static extern global::System.IntPtr CSharp_ICaptureParameterProxy_GetCaptureParameterFrameRateMaximum(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns this capture parameter's optical zoom interface as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterProxy_GetCaptureParameterOpticalZoom")]
  public static extern global::System.IntPtr CSharp_ICaptureParameterProxy_GetCaptureParameterOpticalZoom(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns this capture parameter's video digital zoom interface as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterProxy_GetCaptureParameterVideoDigitalZoom")]
  public static extern global::System.IntPtr CSharp_ICaptureParameterProxy_GetCaptureParameterVideoDigitalZoom(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns this capture parameter's video resolution interface as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterProxy_GetCaptureParameterVideoResolution")]
  public static extern global::System.IntPtr CSharp_ICaptureParameterProxy_GetCaptureParameterVideoResolution(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns this capture parameter's video stream mode interface as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterProxy_GetCaptureParameterVideoStreamMode")]
  public static extern global::System.IntPtr CSharp_ICaptureParameterProxy_GetCaptureParameterVideoStreamMode(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The type of this capture parameter, as an int code; it tells which of the Get entry points
  /// above applies.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterProxy_getType")]
  public static extern int CSharp_ICaptureParameterProxy_getType(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Appends the capture parameter behind the second handle to the native vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVector_Add")]
  public static extern void CSharp_ICaptureParameterVector_Add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Appends every entry of the vector behind the second handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVector_AddRange")]
  public static extern void CSharp_ICaptureParameterVector_AddRange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// The number of entries the vector can hold before it reallocates, as an unsigned value; compare
  /// reserve.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVector_capacity")]
  public static extern uint CSharp_ICaptureParameterVector_capacity(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Removes every entry from the vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVector_Clear")]
  public static extern void CSharp_ICaptureParameterVector_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Whether the vector holds the capture parameter behind the second handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVector_Contains")]
  public static extern bool CSharp_ICaptureParameterVector_Contains(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Returns a raw pointer to the entry at a zero-based index below size.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVector_getitem")]
  public static extern global::System.IntPtr CSharp_ICaptureParameterVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a raw pointer for the entry at a zero-based index, through the native function named
  /// for a copy.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVector_getitemcopy")]
  public static extern global::System.IntPtr CSharp_ICaptureParameterVector_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a raw pointer to a new native vector of count entries, starting at index; the third
  /// argument is the count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVector_GetRange")]
  public static extern global::System.IntPtr CSharp_ICaptureParameterVector_GetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// The index of the first entry matching the capture parameter behind the second handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVector_IndexOf")]
  public static extern int CSharp_ICaptureParameterVector_IndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Inserts the capture parameter behind the third handle at the zero-based index.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVector_Insert")]
  public static extern void CSharp_ICaptureParameterVector_Insert(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// Inserts every entry of the vector behind the third handle at the zero-based index.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVector_InsertRange")]
  public static extern void CSharp_ICaptureParameterVector_InsertRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// The index of the last entry matching the capture parameter behind the second handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVector_LastIndexOf")]
  public static extern int CSharp_ICaptureParameterVector_LastIndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Removes the capture parameter behind the second handle and reports whether one was found.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVector_Remove")]
  public static extern bool CSharp_ICaptureParameterVector_Remove(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Removes the entry at the zero-based index.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVector_RemoveAt")]
  public static extern void CSharp_ICaptureParameterVector_RemoveAt(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Removes count entries starting at index; the third argument is the count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVector_RemoveRange")]
  public static extern void CSharp_ICaptureParameterVector_RemoveRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Returns a raw pointer to a new vector that holds the given capture parameter the given number
  /// of times.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVector_Repeat")]
  public static extern global::System.IntPtr CSharp_ICaptureParameterVector_Repeat(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Makes room for at least the given number of entries, so appends up to that count need no
  /// reallocation.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVector_reserve")]
  public static extern void CSharp_ICaptureParameterVector_reserve(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Reverses the order of the whole vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVector_Reverse__SWIG_0")]
  public static extern void CSharp_ICaptureParameterVector_Reverse__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Reverses count entries starting at index; the third argument is the count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVector_Reverse__SWIG_1")]
  public static extern void CSharp_ICaptureParameterVector_Reverse__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Replaces the entry at the zero-based index with the capture parameter behind the third handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVector_setitem")]
  public static extern void CSharp_ICaptureParameterVector_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// Overwrites entries from the index onward with the entries of the vector behind the third
  /// handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVector_SetRange")]
  public static extern void CSharp_ICaptureParameterVector_SetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// The number of entries in the vector, as an unsigned count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVector_size")]
  public static extern uint CSharp_ICaptureParameterVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The magnification at the digital zoom step given as an int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVideoDigitalZoomProxy_getMagnification")]
  public static extern double CSharp_ICaptureParameterVideoDigitalZoomProxy_getMagnification(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// How many digital zoom steps there are.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVideoDigitalZoomProxy_getNumberOfSteps")]
  public static extern int CSharp_ICaptureParameterVideoDigitalZoomProxy_getNumberOfSteps(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The digital zoom step currently set.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVideoDigitalZoomProxy_getZoomStep")]
  public static extern int CSharp_ICaptureParameterVideoDigitalZoomProxy_getZoomStep(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Sets the digital zoom step; keep it within getNumberOfSteps.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVideoDigitalZoomProxy_setZoomStep")]
  public static extern void CSharp_ICaptureParameterVideoDigitalZoomProxy_setZoomStep(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Converts a digital zoom parameter pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVideoDigitalZoomProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_ICaptureParameterVideoDigitalZoomProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// The video resolution currently set, as an int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVideoResolutionProxy_getResolution")]
  public static extern int CSharp_ICaptureParameterVideoResolutionProxy_getResolution(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Whether the resolution code given is supported; test it before setResolution.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVideoResolutionProxy_isSupported")]
  public static extern bool CSharp_ICaptureParameterVideoResolutionProxy_isSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a raw pointer to a native list of the supported resolutions.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVideoResolutionProxy_listSupportedResolutions")]
  public static extern global::System.IntPtr CSharp_ICaptureParameterVideoResolutionProxy_listSupportedResolutions(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Sets the video resolution to the int code given.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVideoResolutionProxy_setResolution")]
  public static extern void CSharp_ICaptureParameterVideoResolutionProxy_setResolution(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Converts a video resolution parameter pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVideoResolutionProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_ICaptureParameterVideoResolutionProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// The video stream mode currently set, as an int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVideoStreamModeProxy_getVideoStreamMode")]
  public static extern int CSharp_ICaptureParameterVideoStreamModeProxy_getVideoStreamMode(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Whether the stream mode code given is supported; test it before setVideoStreamMode.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVideoStreamModeProxy_isSupported")]
  public static extern bool CSharp_ICaptureParameterVideoStreamModeProxy_isSupported(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a raw pointer to a native list of the supported stream modes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVideoStreamModeProxy_listSupportedVideoStreamModes")]
  public static extern global::System.IntPtr CSharp_ICaptureParameterVideoStreamModeProxy_listSupportedVideoStreamModes(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Sets the video stream mode to the int code given.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVideoStreamModeProxy_setVideoStreamMode")]
  public static extern void CSharp_ICaptureParameterVideoStreamModeProxy_setVideoStreamMode(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Converts a stream mode parameter pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureParameterVideoStreamModeProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_ICaptureParameterVideoStreamModeProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// The type of this capture, as an int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ICaptureProxy_getCaptureType")]
  public static extern int CSharp_ICaptureProxy_getCaptureType(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Converts an automatic exposure pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IExposureAutomaticProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IExposureAutomaticProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// The longest manual exposure allowed, in milliseconds.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IExposureManualProxy_getMaxExposureMilliseconds")]
  public static extern double CSharp_IExposureManualProxy_getMaxExposureMilliseconds(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The manual exposure currently set, in milliseconds.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IExposureManualProxy_getMilliseconds")]
  public static extern double CSharp_IExposureManualProxy_getMilliseconds(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The shortest manual exposure allowed, in milliseconds.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IExposureManualProxy_getMinExposureMilliseconds")]
  public static extern double CSharp_IExposureManualProxy_getMinExposureMilliseconds(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Sets the manual exposure in milliseconds; keep it between the minimum and the maximum above.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IExposureManualProxy_setMilliseconds")]
  public static extern void CSharp_IExposureManualProxy_setMilliseconds(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  /// <summary>
  /// Converts a manual exposure pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IExposureManualProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IExposureManualProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Whether the exposure is automatic or manual, as an int code, which tells which upcast applies.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IExposureProxy_getExposureType")]
  public static extern int CSharp_IExposureProxy_getExposureType(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Hands the native listener the managed delegate it calls back, so native focus events reach the
  /// managed override. The delegate must stay referenced while the native side may call it, or the
  /// garbage collector can collect it and a later callback fails.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IFocusStateChangedListenerProxy_director_connect")]
  public static extern void CSharp_IFocusStateChangedListenerProxy_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Vision.Wrapper.IFocusStateChangedListenerProxy.SwigDelegateIFocusStateChangedListenerProxy_0 jarg2);

  /// <summary>
  /// Calls the listener's focus-state handler with the event behind the second handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IFocusStateChangedListenerProxy_focusStateChanged")]
  public static extern void CSharp_IFocusStateChangedListenerProxy_focusStateChanged(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Closes the decoder once decoding is done; freeing its memory is a separate step through the
  /// delete entry point.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IFrameDecoderProxy_CloseDecoder")]
  public static extern void CSharp_IFrameDecoderProxy_CloseDecoder(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Decodes the input bytes, whose length is the third argument, into the output array, whose size
  /// is the fifth. The output array is filled in place, and the int result comes from the native
  /// side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IFrameDecoderProxy_DecodeFrame")]
  public static extern int CSharp_IFrameDecoderProxy_DecodeFrame(global::System.Runtime.InteropServices.HandleRef jarg1, byte[] jarg2, int jarg3, [global::System.Runtime.InteropServices.Out] byte[] jarg4, int jarg5);

  /// <summary>
  /// Prepares the decoder with two int settings; by its name it comes before DecodeFrame.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IFrameDecoderProxy_InitDecoder")]
  public static extern void CSharp_IFrameDecoderProxy_InitDecoder(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// The decoder's type, as an int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IFrameDecoderProxy_Type")]
  public static extern int CSharp_IFrameDecoderProxy_Type(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The type of this frame, as an int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IFrameProxy_getFrameType")]
  public static extern int CSharp_IFrameProxy_getFrameType(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Converts an image capture parameter pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImageCaptureParameterProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IImageCaptureParameterProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Returns a raw pointer to the image capture parameter at a zero-based index.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImageCaptureParameterVector_getitem")]
  public static extern global::System.IntPtr CSharp_IImageCaptureParameterVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// The number of image capture parameters in the vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImageCaptureParameterVector_size")]
  public static extern uint CSharp_IImageCaptureParameterVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The format of the captured image, as an int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImageCaptureProxy_getFormat")]
  public static extern int CSharp_IImageCaptureProxy_getFormat(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The captured image's height, as an unsigned value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImageCaptureProxy_getHeight")]
  public static extern uint CSharp_IImageCaptureProxy_getHeight(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer to the image capture object behind this proxy.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImageCaptureProxy_getIImageCapture")]
  public static extern global::System.IntPtr CSharp_IImageCaptureProxy_getIImageCapture(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer to the property picked by the int code; hasProperty tells first whether
  /// it is present.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImageCaptureProxy_getProperty")]
  public static extern global::System.IntPtr CSharp_IImageCaptureProxy_getProperty(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Copies the image data into the given array, whose size is the int argument; getStreamLength
  /// gives the length the data needs.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImageCaptureProxy_getStream")]
  public static extern int CSharp_IImageCaptureProxy_getStream(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.Out] byte[] jarg2, int jarg3);

  /// <summary>
  /// The length of the image data, for sizing the array passed to getStream.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImageCaptureProxy_getStreamLength")]
  public static extern int CSharp_IImageCaptureProxy_getStreamLength(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The capture's timestamp, as a 64-bit value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImageCaptureProxy_getTimeStamp")]
  public static extern long CSharp_IImageCaptureProxy_getTimeStamp(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The captured image's width, as an unsigned value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImageCaptureProxy_getWidth")]
  public static extern uint CSharp_IImageCaptureProxy_getWidth(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Whether the capture carries the property given by the int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImageCaptureProxy_hasProperty")]
  public static extern bool CSharp_IImageCaptureProxy_hasProperty(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Converts an image capture pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImageCaptureProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IImageCaptureProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// The JPEG quality of this format, as a double.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImageFormatJpegProxy_getQuality")]
  public static extern double CSharp_IImageFormatJpegProxy_getQuality(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Sets the JPEG quality of this format.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImageFormatJpegProxy_setQuality")]
  public static extern void CSharp_IImageFormatJpegProxy_setQuality(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  /// <summary>
  /// Converts a JPEG format pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImageFormatJpegProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IImageFormatJpegProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// The image format's type, as an int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImageFormatProxy_getFormatType")]
  public static extern int CSharp_IImageFormatProxy_getFormatType(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The aperture's focal number, as a double.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyApertureProxy_getFocalNumber")]
  public static extern double CSharp_IImagePropertyApertureProxy_getFocalNumber(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Converts an aperture property pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyApertureProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IImagePropertyApertureProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Returns a raw pointer to the contract property of the camera specs.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyCameraSpecsProxy_getContractProperty")]
  public static extern global::System.IntPtr CSharp_IImagePropertyCameraSpecsProxy_getContractProperty(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Converts a camera specs property pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyCameraSpecsProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IImagePropertyCameraSpecsProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Converts an image capture property pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyCaptureProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IImagePropertyCaptureProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// The exposure compensation value, as a double.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyExposureCompensationProxy_getExposureValue")]
  public static extern double CSharp_IImagePropertyExposureCompensationProxy_getExposureValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Converts an exposure compensation pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyExposureCompensationProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IImagePropertyExposureCompensationProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Returns a raw pointer to the exposure held by this property; getExposureType on it picks the
  /// upcast.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyExposureProxy_getExposure")]
  public static extern global::System.IntPtr CSharp_IImagePropertyExposureProxy_getExposure(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Converts an exposure property pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyExposureProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IImagePropertyExposureProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Returns a raw pointer to the contract property that relates the camera to the telescope.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_getContractProperty")]
  public static extern global::System.IntPtr CSharp_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_getContractProperty(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The property type of the camera-to-telescope property, as an int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_getImagePropertyType")]
  public static extern int CSharp_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_getImagePropertyType(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Converts a camera-to-telescope property pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Returns a raw pointer to the contract property that relates the telescope to the instrument.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getContractProperty")]
  public static extern global::System.IntPtr CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getContractProperty(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The property type of the telescope-to-instrument property, as an int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getImagePropertyType")]
  public static extern int CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getImagePropertyType(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Converts a telescope-to-instrument property pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Returns a raw pointer to the intrinsic distortion contract property.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyIntrinsicDistortionProxy_getContractProperty")]
  public static extern global::System.IntPtr CSharp_IImagePropertyIntrinsicDistortionProxy_getContractProperty(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Converts an intrinsic distortion pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyIntrinsicDistortionProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IImagePropertyIntrinsicDistortionProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Returns a raw pointer to the intrinsic image contract property.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyIntrinsicImageProxy_getContractProperty")]
  public static extern global::System.IntPtr CSharp_IImagePropertyIntrinsicImageProxy_getContractProperty(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Converts an intrinsic image pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyIntrinsicImageProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IImagePropertyIntrinsicImageProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Returns a raw pointer to the intrinsic contract property.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyIntrinsicProxy_getContractProperty")]
  public static extern global::System.IntPtr CSharp_IImagePropertyIntrinsicProxy_getContractProperty(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Converts an intrinsic property pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyIntrinsicProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IImagePropertyIntrinsicProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// The JPEG quality recorded in this property, as a double; unlike the format's quality, this one
  /// has no setter here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyJpegSettingsProxy_getQuality")]
  public static extern double CSharp_IImagePropertyJpegSettingsProxy_getQuality(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Converts a JPEG settings property pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyJpegSettingsProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IImagePropertyJpegSettingsProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Returns this image property's camera specs interface as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyProxy_getImagePropertyCameraSpecs")]
  public static extern global::System.IntPtr CSharp_IImagePropertyProxy_getImagePropertyCameraSpecs(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns this image property's camera-to-telescope interface as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyProxy_getImagePropertyExtrinsicCameraRelativeToTelescope")]
  public static extern global::System.IntPtr CSharp_IImagePropertyProxy_getImagePropertyExtrinsicCameraRelativeToTelescope(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns this image property's telescope-to-instrument interface as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyProxy_getImagePropertyExtrinsicTelescopeRelativeToInstrument")]
  public static extern global::System.IntPtr CSharp_IImagePropertyProxy_getImagePropertyExtrinsicTelescopeRelativeToInstrument(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns this image property's intrinsic interface as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyProxy_getImagePropertyIntrinsic")]
  public static extern global::System.IntPtr CSharp_IImagePropertyProxy_getImagePropertyIntrinsic(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns this image property's intrinsic distortion interface as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyProxy_getImagePropertyIntrinsicDistortion")]
  public static extern global::System.IntPtr CSharp_IImagePropertyProxy_getImagePropertyIntrinsicDistortion(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns this image property's intrinsic image interface as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyProxy_getImagePropertyIntrinsicImage")]
  public static extern global::System.IntPtr CSharp_IImagePropertyProxy_getImagePropertyIntrinsicImage(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The type of this image property, as an int code, which tells which getter above applies.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyProxy_getImagePropertyType")]
  public static extern int CSharp_IImagePropertyProxy_getImagePropertyType(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns this image property's white balance interface as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyProxy_getImagePropertyWhiteBalance")]
  public static extern global::System.IntPtr CSharp_IImagePropertyProxy_getImagePropertyWhiteBalance(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The white balance type, as an int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyWhiteBalanceProxy_getWhiteBalanceType")]
  public static extern int CSharp_IImagePropertyWhiteBalanceProxy_getWhiteBalanceType(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Converts a white balance pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IImagePropertyWhiteBalanceProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IImagePropertyWhiteBalanceProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Adds the property behind the second handle to the container.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ImagePropertyContainerProxy_addProperty")]
  public static extern void CSharp_ImagePropertyContainerProxy_addProperty(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Returns a raw pointer to the container's property of the type given by the int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ImagePropertyContainerProxy_getProperty")]
  public static extern global::System.IntPtr CSharp_ImagePropertyContainerProxy_getProperty(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Whether the container holds a property of the type given by the int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ImagePropertyContainerProxy_hasProperty")]
  public static extern bool CSharp_ImagePropertyContainerProxy_hasProperty(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a raw pointer to a native list of the property types the container supports.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ImagePropertyContainerProxy_listSupportedPropertyTypes")]
  public static extern global::System.IntPtr CSharp_ImagePropertyContainerProxy_listSupportedPropertyTypes(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Reads the image property type at a zero-based index, as an int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ImagePropertyTypeVector_getitem")]
  public static extern int CSharp_ImagePropertyTypeVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// The number of image property types in the vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ImagePropertyTypeVector_size")]
  public static extern uint CSharp_ImagePropertyTypeVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer to the image carried by the update event.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ImageUpdateEventProxy_getImage")]
  public static extern global::System.IntPtr CSharp_ImageUpdateEventProxy_getImage(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// How many images the panorama estimate says remain, under the entry point name as it stands.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IPanoramaEstimateProxy_etImagesRemaining")]
  public static extern int CSharp_IPanoramaEstimateProxy_etImagesRemaining(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// How many images of the panorama are already done.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IPanoramaEstimateProxy_getImagesCompleted")]
  public static extern int CSharp_IPanoramaEstimateProxy_getImagesCompleted(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Converts a panoramic capture parameter pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IPanoramicCaptureParameterProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IPanoramicCaptureParameterProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Returns a raw pointer to the panoramic capture parameter at a zero-based index.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IPanoramicCaptureParameterVector_getitem")]
  public static extern global::System.IntPtr CSharp_IPanoramicCaptureParameterVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// The number of panoramic capture parameters in the vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IPanoramicCaptureParameterVector_size")]
  public static extern uint CSharp_IPanoramicCaptureParameterVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Converts a video capture parameter pointer to a pointer to its base type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IVideoCaptureParameterProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IVideoCaptureParameterProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Returns a raw pointer to the video capture parameter at a zero-based index.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IVideoCaptureParameterVector_getitem")]
  public static extern global::System.IntPtr CSharp_IVideoCaptureParameterVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// The number of video capture parameters in the vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IVideoCaptureParameterVector_size")]
  public static extern uint CSharp_IVideoCaptureParameterVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Hands the native video listener the managed delegate it calls back; keep the delegate
  /// referenced as long as the native side may call it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IVideoStreamingUpdateListenerProxy_director_connect")]
  public static extern void CSharp_IVideoStreamingUpdateListenerProxy_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Vision.Wrapper.IVideoStreamingUpdateListenerProxy.SwigDelegateIVideoStreamingUpdateListenerProxy_0 jarg2);

  /// <summary>
  /// Calls the listener's streaming update handler with the event behind the second handle, under
  /// the entry point name as it stands.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_IVideoStreamingUpdateListenerProxy_videoStreamigUpdate")]
  public static extern void CSharp_IVideoStreamingUpdateListenerProxy_videoStreamigUpdate(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Makes an empty native camera information vector; free it with the matching delete entry point.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_new_CameraInformationVector")]
  public static extern global::System.IntPtr CSharp_new_CameraInformationVector();

  /// <summary>
  /// Makes an empty native capture parameter type vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_new_CaptureParameterTypeVector")]
  public static extern global::System.IntPtr CSharp_new_CaptureParameterTypeVector();

  /// <summary>
  /// Makes a native focus-state event that carries the state code given; getState reads it back.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_new_FocusStateChangedEventProxy")]
  public static extern global::System.IntPtr CSharp_new_FocusStateChangedEventProxy(int jarg1);

  /// <summary>
  /// Makes an empty native frame rate vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_new_FrameRateVector")]
  public static extern global::System.IntPtr CSharp_new_FrameRateVector();

  /// <summary>
  /// Makes an empty native frame type vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_new_FrameTypeVector")]
  public static extern global::System.IntPtr CSharp_new_FrameTypeVector();

  /// <summary>
  /// Makes an empty native capture parameter vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_new_ICaptureParameterVector__SWIG_0")]
  public static extern global::System.IntPtr CSharp_new_ICaptureParameterVector__SWIG_0();

  /// <summary>
  /// Makes a native capture parameter vector from the vector behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_new_ICaptureParameterVector__SWIG_1")]
  public static extern global::System.IntPtr CSharp_new_ICaptureParameterVector__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Makes a native capture parameter vector, passing an int argument to the native constructor.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_new_ICaptureParameterVector__SWIG_2")]
  public static extern global::System.IntPtr CSharp_new_ICaptureParameterVector__SWIG_2(int jarg1);

  /// <summary>
  /// Makes a native focus-state listener; it needs director_connect before its callbacks reach
  /// managed code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_new_IFocusStateChangedListenerProxy")]
  public static extern global::System.IntPtr CSharp_new_IFocusStateChangedListenerProxy();

  /// <summary>
  /// Makes an empty native image capture parameter vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_new_IImageCaptureParameterVector")]
  public static extern global::System.IntPtr CSharp_new_IImageCaptureParameterVector();

  /// <summary>
  /// Makes an empty native image property container, which addProperty fills.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_new_ImagePropertyContainerProxy")]
  public static extern global::System.IntPtr CSharp_new_ImagePropertyContainerProxy();

  /// <summary>
  /// Makes an empty native image property type vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_new_ImagePropertyTypeVector")]
  public static extern global::System.IntPtr CSharp_new_ImagePropertyTypeVector();

  /// <summary>
  /// Makes a native image update event around the object behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_new_ImageUpdateEventProxy")]
  public static extern global::System.IntPtr CSharp_new_ImageUpdateEventProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Makes an empty native panoramic capture parameter vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_new_IPanoramicCaptureParameterVector")]
  public static extern global::System.IntPtr CSharp_new_IPanoramicCaptureParameterVector();

  /// <summary>
  /// Makes an empty native video capture parameter vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_new_IVideoCaptureParameterVector")]
  public static extern global::System.IntPtr CSharp_new_IVideoCaptureParameterVector();

  /// <summary>
  /// Makes a native video streaming listener; connect its director before registering it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_new_IVideoStreamingUpdateListenerProxy")]
  public static extern global::System.IntPtr CSharp_new_IVideoStreamingUpdateListenerProxy();

  /// <summary>
  /// Makes an empty native resolution vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_new_ResolutionVector")]
  public static extern global::System.IntPtr CSharp_new_ResolutionVector();

  /// <summary>
  /// Makes an empty native string vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_new_StringVectorVision")]
  public static extern global::System.IntPtr CSharp_new_StringVectorVision();

  /// <summary>
  /// Makes a native video streaming update event around the object behind the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_new_VideoStreamingUpdateEventProxy")]
  public static extern global::System.IntPtr CSharp_new_VideoStreamingUpdateEventProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Makes an empty native video stream mode vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_new_VideoStreamModeVector")]
  public static extern global::System.IntPtr CSharp_new_VideoStreamModeVector();

  /// <summary>
  /// Reads the resolution at a zero-based index, as an int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ResolutionVector_getitem")]
  public static extern int CSharp_ResolutionVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// The number of resolutions in the vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_ResolutionVector_size")]
  public static extern uint CSharp_ResolutionVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Reads the string at a zero-based index; the marshaler returns it as a managed string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_StringVectorVision_getitem")]
  public static extern string CSharp_StringVectorVision_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// The number of strings in the vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_StringVectorVision_size")]
  public static extern uint CSharp_StringVectorVision_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer to the image capture carried by the streaming update event.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_VideoStreamingUpdateEventProxy_getImageCapture")]
  public static extern global::System.IntPtr CSharp_VideoStreamingUpdateEventProxy_getImageCapture(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Reads the video stream mode at a zero-based index, as an int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_VideoStreamModeVector_getitem")]
  public static extern int CSharp_VideoStreamModeVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// The number of stream modes in the vector, as an unsigned count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("Brimeto.Brasatec.CSWrapped.Vision", EntryPoint="CSharp_VideoStreamModeVector_size")]
  public static extern uint CSharp_VideoStreamModeVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);
}

}
