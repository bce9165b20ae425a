using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision
{
    /// <summary>
    /// Implementation of ICaptureParameterDynamicRange
    /// </summary>
    public class CaptureParameterDynamicRange : IImageCaptureParameter, ICaptureParameter, ICaptureParameterDynamicRange
    {
        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="range">The dynamic range to use for this camera</param>
        public CaptureParameterDynamicRange(DynamicRange range)
        {
            // No range check is made here; any DynamicRange value, including one not defined in
            // the enum, is stored as is.
            DynamicRange = range;
        }

        /// <summary>
        /// Returns the type of this capture parameter
        /// </summary>
        public CaptureParameterType Type
        {
            // The type is fixed for this class. It implements only the image capture parameter
            // interfaces, not the video or panoramic ones.
            get { return CaptureParameterType.DynamicRange; }
        }

        private DynamicRange dynamicRange;
        /// <summary>
        /// Gets or sets the dynamic range to use.
        /// </summary>
        public DynamicRange DynamicRange
        {
            get { return dynamicRange; }
            set { dynamicRange = value; }
        }
    }
}
