using System;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision
{
	/// <summary>
	/// Implementation of ICaptureParameterBrightness
	/// </summary>
	public class CaptureParameterBrightness : ICaptureParameterBrightness, IGeneralCaptureParameter, IImageCaptureParameter, ICaptureParameter, IPanoramicCaptureParameter, IVideoCaptureParameter
	{
		/// <summary>
		/// Ctor. 
        /// </summary>
		/// <param name="minBrightness">Minimum brightness</param>
		/// <param name="maxBrightness">Maximum brightness</param>
		/// <param name="defaultBrightness">Default brightness</param>
        public CaptureParameterBrightness(int minBrightness, int maxBrightness, int defaultBrightness)
        {
            // The limits are set before any value is stored, so the setter checks against these
            // bounds.
            MinBrightness = minBrightness;
            MaxBrightness = maxBrightness;
            // The default is written to the field directly, so it bypasses the range check applied
            // by the Brightness setter.
            this.brightness = defaultBrightness;
        }

        /// <summary>
        /// Returns the type of this capture parameter
        /// </summary>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.Brightness; }
        }

		/// <summary>
		/// Returns the minimum value for brightness - MinBrightness
		/// </summary>
        public int MinBrightness
        {
            get;
            private set;
        }

		/// <summary>
		/// Returns the maximum value for brightness - MaxBrightness
		/// </summary>
        public int MaxBrightness
        {
            get;
            private set;
        }

		private int brightness;
		/// <summary>
		/// Gets or sets Brightness
		/// </summary>
        public int Brightness
        {
            get
            {
                return brightness;
            }
            set
            {
                // Valid values run from MinBrightness to MaxBrightness inclusive. A value outside
                // that range throws and leaves the current brightness unchanged.
                if (value < MinBrightness)
                    throw new ArgumentOutOfRangeException("value", "'value' out of range");

                if( value > MaxBrightness)
                    throw new ArgumentOutOfRangeException("value", "'value' greater than maximum value");

                brightness = value;
            }
        }
    }
}
