/*
 * Holds the capture settings a vision driver exposes, one class per setting, and each class
 * reports a fixed CaptureParameterType so callers can tell the kinds apart. Most classes keep a
 * supported set given at construction plus a current value. They offer a listing of that set and
 * an IsSupported check that uses the element type's default equality. Some setters reject values
 * outside the supported set or outside a numeric range. The two zoom classes instead keep an array
 * of magnifications addressed by a 1-based step, and no class shares state with another.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Types;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision
{
	public class CaptureParameterFrame : ICaptureParameterFrame 
	{
		/// <summary>
		/// The caller's sequence is kept as given, not copied, so ListAllFrameTypes and CreateFrame
		/// enumerate it again on each call.
		/// </summary>
		readonly IEnumerable<IFrame> _supportedFrames;
		IFrame _defaultFrame;
		
		public CaptureParameterFrame(IEnumerable<IFrame> defaultFrames)
		{	
			_supportedFrames = defaultFrames;
			// The first supported frame becomes the current one. An empty sequence makes First
			// throw InvalidOperationException, so at least one frame is required.
			Frame = defaultFrames.First();
		}

		public IEnumerable<FrameType> ListAllFrameTypes()
		{
			return _supportedFrames.Select(e => e.FrameType);
		}
		
		public IFrame CreateFrame(FrameType frameType)
		{
			// Returns the stored frame instance whose FrameType matches, not a new object; if two
			// frames share a type, the first in the sequence wins.
			var existingframe = _supportedFrames.FirstOrDefault(f => f.FrameType == frameType);
			if (existingframe == null)
			{
				// Any type not present in the supported frames ends here, so the return below is
				// never null.
				throw new ArgumentException("Given FrameType is not supported");
			}
			return existingframe;
		}
		
		public IFrame Frame {
			get { return _defaultFrame; }
			set { _defaultFrame = value; }
		}
		
		public CaptureParameterType Type { get { return CaptureParameterType.Frame; } }
	}

	public class CaptureParameterFrameRateMaximum : ICaptureParameterFrameRateMaximum
	{
		/// <summary>
		/// Held as the caller's sequence, so IsSupported enumerates it afresh on every check.
		/// </summary>
		readonly IEnumerable<Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate> _supportedFrameRates;
		Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate _defaultOrUserFrameRate;

		
		public CaptureParameterFrameRateMaximum(IEnumerable<Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate> supportedFrameRates,
			Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate defaultFrameRate)
		{
			_supportedFrameRates = supportedFrameRates;
			// The default rate is stored straight into the field, so it does not pass through the
			// IsSupported check that later assignments to FrameRateMaximum go through.
			_defaultOrUserFrameRate = defaultFrameRate;

		}
		
		public IEnumerable<Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate> ListSupportedFrameRates ()
		{
			return _supportedFrameRates;
		}
		
		public bool IsSupported (Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate frameRate)
		{
			return ListSupportedFrameRates().Contains(frameRate);
		}

		public Brimeto.Brasatec.Interfaces.Vision.Video.FrameRate FrameRateMaximum { 
			get {
				return _defaultOrUserFrameRate;
			} 
			set {
				// A rejected rate throws before assignment, so the previous maximum stays in
				// place.
				if (!IsSupported(value))
				{
					throw new NotSupportedException("Given format is not supported");
				}
				_defaultOrUserFrameRate = value;
			}
		}
		
		public CaptureParameterType Type {get {return CaptureParameterType.FrameRateMaximum;}}
	}

	public class CaptureParameterImageFormat : ICaptureParameterImageFormat
	{
		IImageFormat _imageFormatType;
		/// <summary>
		/// Fixed at construction, this quality is passed to every JPEG format that
		/// CreateImageFormat builds.
		/// </summary>
		readonly double _defaultOrUserQuality;
		IEnumerable<ImageFormatType> _supportedImageFormats;

		public CaptureParameterImageFormat (IEnumerable<ImageFormatType> supportedFormats, double defaultQuality)
		{
			_supportedImageFormats = supportedFormats;
			_defaultOrUserQuality = defaultQuality;
			// The first supported type becomes the current format, built through
			// CreateImageFormat. An empty list therefore throws from First, and an enum value
			// outside the switch throws ArgumentException.
			ImageFormat = CreateImageFormat(supportedFormats.First());
		}
		
		public IEnumerable<ImageFormatType> ListSupportedImageFormatTypes ()
		{
			return _supportedImageFormats;
		}
		
		public IImageFormat CreateImageFormat (ImageFormatType type)
		{
			// Only Jpeg carries a quality; Png, Bitmap and Raw share ImageFormatBasic keyed by the
			// given type. The supported list is not consulted here, so any of these four types can
			// be created.
			switch(type)
			{
			case ImageFormatType.Jpeg:
				return new Image.ImageFormatJpeg(_defaultOrUserQuality);
			case ImageFormatType.Png:
			case ImageFormatType.Bitmap:
			case ImageFormatType.Raw:
				return new Image.ImageFormatBasic(type);
			default:
				throw new ArgumentException("ImageFormatType not defined", "type");
			}
		}
		public bool IsSupported (ImageFormatType imageFormatType)
		{
			// Checks only the type list, not an IImageFormat instance, so callers compare by
			// ImageFormatType.
			return ListSupportedImageFormatTypes().Contains(imageFormatType);
		}
		
		public IImageFormat ImageFormat { 
			get {
				return _imageFormatType;
			} 
			set {
				_imageFormatType = value;
			}
		}
		
		public CaptureParameterType Type {get {return CaptureParameterType.ImageFormat;}}
	}
	
	public class CaptureParameterImageResolution : ICaptureParameterImageResolution
	{
		IEnumerable<Resolution> _resolutions;
		Resolution _defaultOrUserResolution;

		public CaptureParameterImageResolution (IEnumerable<Resolution> supportedResolutions, Resolution defaultResolution)
		{
			_resolutions = supportedResolutions;
			Resolution = defaultResolution;
			
		}
		
		public IEnumerable<Resolution> ListSupportedResolutions ()
		{
			return _resolutions;
		}
		
		public bool IsSupported (Resolution imageResolution)
		{
			return ListSupportedResolutions().Contains(imageResolution);
		}
		
		public Resolution Resolution {
			get {
				return _defaultOrUserResolution;
			}
			set {
				_defaultOrUserResolution = value;
			}
		}
		public CaptureParameterType Type {get {return CaptureParameterType.ImageResolution;}}
	}

	public class CaptureParameterOpticalZoom : ICaptureParameterOpticalZoom
	{
		/// <summary>
		/// Index i holds the magnification of step i+1, and NumberOfSteps is the array length.
		/// </summary>
		readonly double[] _magnifications;
		int _zoomStep;

		public CaptureParameterOpticalZoom(double[] magnifications, int zoomStep)
		{
			_magnifications = magnifications;
			ZoomStep = zoomStep;
		}

		public CaptureParameterType Type {get{return CaptureParameterType.OpticalZoom;}}

		public int NumberOfSteps { get { return _magnifications.Length; } }

		public int ZoomStep {
			get { return _zoomStep; }
			set { 
				_zoomStep = value;
			}
		}

		public double	GetMagnification (int zoomStep)
		{
			// Steps are 1-based: with magnifications {1.0, 2.0, 4.0}, step 1 reads index 0 and
			// gives 1.0, and step 3 gives 4.0. Step 0 or 4 falls outside the array and throws
			// IndexOutOfRangeException.
			return _magnifications[zoomStep - 1];
		}
	}
	
	public class CaptureParameterPanoramaExposureMode : ICaptureParameterPanoramaExposureMode
	{
		private readonly Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaExposureMode[] _supportedExposureModes;
		private Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaExposureMode _exposureMode;
		
		public CaptureParameterPanoramaExposureMode(Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaExposureMode defaultExposureMode, 
			                                        IEnumerable<Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaExposureMode> supportedExposureModes)
		{
			// ToArray takes a snapshot, so later changes to the caller's sequence do not alter
			// IsSupported. The default is validated before any mode is stored.
			_supportedExposureModes = supportedExposureModes.ToArray();
			if (!_supportedExposureModes.Contains(defaultExposureMode))
			{
				throw new ArgumentException("Default Exposure mode not in supported list");
			}
			// Goes through the property setter, whose check the default has already passed above.
			ExposureMode = defaultExposureMode;
		}
		
		public CaptureParameterType Type { get { return CaptureParameterType.PanoramaExposureMode; } }
		
		public IEnumerable<Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaExposureMode> ListSupportedExposureModes()
		{
			return _supportedExposureModes;
		}
		
		public bool IsSupported(Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaExposureMode exposureMode)
		{
			return _supportedExposureModes.Contains(exposureMode);
		}

		public Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaExposureMode ExposureMode { 
			get {
				return _exposureMode;
			} 
			set {
				// A rejected mode throws before assignment, leaving the current mode unchanged.
				if (!IsSupported(value))
				{
					throw new ArgumentException("Given panorama exposure mode is not supported");
				}
				_exposureMode = value;
			}
		}
	}
	
	public class CaptureParameterPanoramaOverlap : ICaptureParameterPanoramaOverlap
	{
		private int _overlap;

		public CaptureParameterPanoramaOverlap(int overlap)
		{
			// The constructor stores the value directly, so the 0 to 100 check below applies only
			// to later assignments to Overlap.
			_overlap = overlap;
		}
		
		public CaptureParameterType Type { get { return CaptureParameterType.PanoramaOverlap; } }
		public int Overlap { 
			get { return _overlap; } 
			set 
			{
				// The range is inclusive: 0 and 100 are accepted, while -1 and 101 throw
				// ArgumentOutOfRangeException and keep the old value.
				if (value < 0)
				{
					throw new ArgumentOutOfRangeException("PanoramaOverlap", "Overlap percentage value must be between 0 and 100");
				}
				if (value > 100)
				{
					throw new ArgumentOutOfRangeException("PanoramaOverlap", "Overlap percentage value cannot be greater than 100");
				}
				_overlap = value;
			} 
		}
	}
	
	public class CaptureParameterPanoramaResolution : ICaptureParameterPanoramaResolution
	{
		private readonly Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaResolution[] _supportedResolutions;
		private Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaResolution _resolution;
		
		public CaptureParameterPanoramaResolution(Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaResolution defaultResolution,
			                                      IEnumerable<Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaResolution> supportedResolutions)
		{
			// Snapshot of the supported resolutions, checked against the default before anything
			// is stored, as in the exposure mode class.
			_supportedResolutions = supportedResolutions.ToArray();
			if (!_supportedResolutions.Contains(defaultResolution))
			{
				throw new ArgumentException("Default Resolution not in supported list");
			}
			Resolution = defaultResolution;
		}
		
		public CaptureParameterType Type { get { return CaptureParameterType.PanoramaResolution; } }
		
		public IEnumerable<Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaResolution> ListSupportedResolutions()
		{
			return _supportedResolutions;
		}
		
		public bool IsSupported(Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaResolution resolution)
		{
			return _supportedResolutions.Contains(resolution);
		}

		public Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaResolution Resolution { 
			get {
				return _resolution;
			} 
			set {
				// A rejected resolution throws before assignment, so the previous resolution is
				// kept.
				if (!IsSupported(value))
				{
					throw new ArgumentException("Given panorama resolution is not supported");
				}
				_resolution = value;
			}
		}
	}
	
	public class CaptureParameterSharpness : ICaptureParameterSharpness
	{
		int _sharpnessModifier;
		/// <summary>
		/// Set only by the constructor through the private setter, it forms the upper bound for
		/// SharpnessModifier.
		/// </summary>
		int _maxSharpnessValue;
		
		public int MaxSharpnessValue { 
			get { return _maxSharpnessValue; } 
			private set
			{
				_maxSharpnessValue = value;
			}
		}
		
		public CaptureParameterSharpness(int maxSharpness, int defaultSharpnessModifier)
		{
			MaxSharpnessValue = maxSharpness;
			// The default is written straight to the field, so it is not checked against 0 or
			// MaxSharpnessValue.
			_sharpnessModifier = defaultSharpnessModifier;
		}
		
		public int SharpnessModifier { 
			get
			{
				return _sharpnessModifier;
			}
			set 
			{
				// With MaxSharpnessValue 10, values 0 through 10 are accepted; -1 or 11 throws and
				// the stored modifier keeps its old value.
				if (value < 0)
				{
					throw new ArgumentOutOfRangeException("SharpnessModifier", "Sharpness value is outside of the defined range");
				}
				if (value > MaxSharpnessValue)
				{
					throw new ArgumentOutOfRangeException("SharpnessModifier", "Sharpness value cannot be greater than device MaxSharpnessValue");
				}
				_sharpnessModifier = value;
			}
		}
		
		public CaptureParameterType Type { get { return CaptureParameterType.Sharpness; } }
	}
	
	public class CaptureParameterVideoDigitalZoom : ICaptureParameterVideoDigitalZoom
	{
		/// <summary>
		/// As with optical zoom, index i holds the magnification of step i+1.
		/// </summary>
		readonly double[] _magnifications;
		int _zoomStep;
		
		public CaptureParameterVideoDigitalZoom(double[] magnifications, int zoomStep)
		{
			_magnifications = magnifications;
			ZoomStep = zoomStep;
		}

		public CaptureParameterType Type {get{return CaptureParameterType.VideoDigitalZoom;}}

		public int NumberOfSteps { get { return _magnifications.Length; } }

		public int ZoomStep {
			get { return _zoomStep; }
			set { 
				_zoomStep = value;
			}
		}

		public double GetMagnification (int zoomStep)
		{
			// Same 1-based mapping as optical zoom: step n reads index n-1, so valid steps run
			// from 1 to NumberOfSteps.
			return _magnifications[zoomStep - 1];
		}
	}
	
	public class CaptureParameterVideoQuality : ICaptureParameterVideoQuality
	{
		double _quality;
		public CaptureParameterVideoQuality(double quality)
		{
			// The quality is stored as given; no range is enforced on it.
			Quality = quality;
		}
		
		public CaptureParameterType Type { get { return CaptureParameterType.VideoQuality; } }
		
		
		public double Quality {get { return _quality; } set { _quality = value; } }
		
	}
	public class CaptureParameterVideoResolution : ICaptureParameterVideoResolution
	{
		/// <summary>
		/// Kept as the caller's sequence without copying, so IsSupported enumerates it on each
		/// call.
		/// </summary>
		private readonly IEnumerable<Resolution>  _supportedResolutions;
		private Resolution _videoResolution;

		public CaptureParameterVideoResolution(IEnumerable<Resolution> supportedResolutions, Resolution defaultResolution)
		{
			_supportedResolutions = supportedResolutions;
			Resolution = defaultResolution;
		}
		
		public CaptureParameterType Type { get { return CaptureParameterType.VideoResolution; }  }
		
		public IEnumerable<Resolution> ListSupportedResolutions()
		{
			return _supportedResolutions;
		}
		
		public bool IsSupported(Resolution videoResolution)
		{
			// Membership uses Resolution's default equality, so a match depends on how that type
			// compares values.
			return ListSupportedResolutions().Contains(videoResolution);
		}

		public Resolution Resolution { 
			get {
				return _videoResolution;
			} 
			set {
				_videoResolution = value;
			}
		}
	}
}
