namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
    
    
    /// <summary>
    /// An enum for supported image format types
    ///  Ensure that these values remain compatible with the C++ driver proxy image format types
    /// </summary>
    public enum ImageFormatTypeProxy
    {
        
        /// <summary>
        /// Jpeg
        /// </summary>
        IFT_Jpeg = 0,
        
        /// <summary>
        /// Bitmap
        /// </summary>
        IFT_Bmp = 1,
        
        /// <summary>
        /// Raw RGBA pixels
        /// </summary>
        IFT_RgbaPixels32NoHeader = 2,
        
        /// <summary>
        /// Raw RGB tiff
        /// </summary>
        IFT_RGB_Tiff = 3,
        
        /// <summary>
        /// Raw YUV pixels
        /// </summary>
        IFT_Raw = 4,
        
        /// <summary>
        /// Raw H.264 pixels
        /// </summary>
        IFT_H264 = 5,
        ImageFormatTypeProxyJpeg = IFT_Jpeg,
        ImageFormatTypeProxyUnknown = 6,
        ImageFormatTypeProxyYUV422 = 7,
        ImageFormatTypeProxyRGB888 = 8,
        ImageFormatTypeProxyARGB8888 = 9,
        ImageFormatTypeProxyRaw10 = 10,
    }
    
    /// <summary>
    /// An enum for supported image properties.
    ///  Ensure that these values remain compatible with the C++ driver proxy image properties
    /// </summary>
    public enum ImagePropertyTypeProxy
    {
        
        /// <summary>
        /// Serial number
        /// </summary>
        IPT_SerialNumber = 0,
        
        /// <summary>
        /// Brand
        /// </summary>
        IPT_Brand = 1,
        
        /// <summary>
        /// Model
        /// </summary>
        IPT_Model = 2,
        
        /// <summary>
        /// Orientation
        /// </summary>
        IPT_Orientation = 3,
        
        /// <summary>
        /// Calibration date
        /// </summary>
        IPT_CalibrationDate = 4,
        
        /// <summary>
        /// Lens type of Camera
        /// </summary>
        IPT_Lens = 5,
        
        /// <summary>
        /// Jpeg settings format type is jitter flag, compress algo, comment, and quality
        /// </summary>
        IPT_JpegSettings = 6,
        
        /// <summary>
        /// ISO sensitivity
        /// </summary>
        IPT_IsoSensitivity = 7,
        
        /// <summary>
        /// F of lens
        /// </summary>
        IPT_Aperture = 8,
        
        /// <summary>
        /// Shutter speed of camra
        /// </summary>
        IPT_Exposure = 9,
        
        /// <summary>
        /// White balance type enum
        /// </summary>
        IPT_WhiteBalance = 10,
        
        /// <summary>
        /// Exposure compensation of camera
        /// </summary>
        IPT_ExposureCompensation = 11,
        
        /// <summary>
        /// Intrinsic Matrix
        /// </summary>
        IPT_Intrinsic = 12,
        
        /// <summary>
        /// Distortion matrix
        /// </summary>
        IPT_Distortion = 13,
        
        /// <summary>
        /// To get intrinsicMatrix and distortionMatrix for all resolutions
        /// </summary>
        IPT_IntrinsicImage = 14,
        
        /// <summary>
        /// To get intrinsicMatrix and distortionMatrix for all resolutions.++
        ///  multiple Image Formats
        /// </summary>
        IPT_CameraSpecs = 15,
        
        /// <summary>
        /// Camera relative to telescope position
        /// </summary>
        IPT_CameraRelativeToTelescope = 16,
        
        /// <summary>
        /// Telescope relative to instrument
        /// </summary>
        IPT_TelescopeRelativeToInstrument = 17,
        SerialNumber = IPT_SerialNumber,
        Orientation = IPT_Orientation,
        CalibrationDate = IPT_CalibrationDate,
        Lens = IPT_Lens,
        JpegSettings = IPT_JpegSettings,
        Aperture = IPT_Aperture,
        Exposure = IPT_Exposure,
        WhiteBalance = IPT_WhiteBalance,
        ExposureCompensation = IPT_ExposureCompensation,
        Intrinsic = IPT_Intrinsic,
        Distortion = IPT_Distortion,
        IntrinsicImage = IPT_IntrinsicImage,
        CameraSpecs = IPT_CameraSpecs,
        CameraRelativeToTelescope = IPT_CameraRelativeToTelescope,
        TelescopeRelativeToInstrument = IPT_TelescopeRelativeToInstrument,
    }
    
    /// <summary>
    /// An enum for supported image resolutions.
    ///  Ensure that these values remain compatible with the C++ proxy's image resolutions
    /// </summary>
    public enum ResolutionProxy
    {
        
        /// <summary>
        /// Five Megapixel
        /// </summary>
        R_FiveMP = 0,
        
        /// <summary>
        /// 2048 x 1536
        /// </summary>
        R_QXGA = 1,
        
        /// <summary>
        /// 1024 x 768
        /// </summary>
        R_XGA = 2,
        
        /// <summary>
        /// 512 x 384
        /// </summary>
        R_XGA4TH = 3,
        
        /// <summary>
        /// 256 x 192
        /// </summary>
        R_XGA16TH = 4,
        
        /// <summary>
        /// 752
        /// </summary>
        R_WVGA752x480 = 5,
        
        /// <summary>
        /// 376
        /// </summary>
        R_WVGA4TH376x240 = 6,
        
        /// <summary>
        /// 184
        /// </summary>
        R_WVGA16TH184x120 = 7,
        
        /// <summary>
        /// 640
        /// </summary>
        R_VGA = 8,
    }
    
    /// <summary>
    /// An enum for supported video stream modes.
    ///  Ensure that these values remain compatible with the C++ driver proxy video modes
    /// </summary>
    public enum VideoStreamModeProxy
    {
        
        /// <summary>
        /// UDP
        /// </summary>
        VSM_UDP = 0,
        
        /// <summary>
        /// RTP
        /// </summary>
        VSM_RTP = 1,
    }
    
    /// <summary>
    /// An enum for supported white balance types.
    ///  Ensure that these values remain compatible with the C++ driver proxy white balance types
    /// </summary>
    public enum WhiteBalanceTypeProxy
    {
        
        /// <summary>
        ///  automatic
        /// </summary>
        WBT_Automatic = 0,
        
        /// <summary>
        ///  daylight
        /// </summary>
        WBT_Daylight = 1,
        
        /// <summary>
        ///  cloudy
        /// </summary>
        WBT_Cloudy = 2,
        
        /// <summary>
        /// light bulb
        /// </summary>
        WBT_LightBulb = 3,
        
        /// <summary>
        ///  neon
        /// </summary>
        WBT_Neon = 4,
        Preset = 5,
        AutoFollow = 6,
        AutoAfterTrigger = 7,
        AutoHold = 8,
    }
    
    /// <summary>
    /// An enum for supported zoom types.
    ///  Ensure that these values remain compatible with the C++ driver proxy zoom types
    /// </summary>
    public enum ZoomTypeProxy
    {
        
        /// <summary>
        /// Incremental
        /// </summary>
        ZT_Incremental = 0,
        
        /// <summary>
        /// Variable
        /// </summary>
        ZT_Variable = 1,
    }
}
