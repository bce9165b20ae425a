using System;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision
{
    /// <summary>
    /// Implementation of ICaptureParameterBrightnessReferenceWindow
    /// </summary>
    public class CaptureParameterBrightnessReferenceWindow : IGeneralCaptureParameter, IImageCaptureParameter, ICaptureParameter, IPanoramicCaptureParameter, IVideoCaptureParameter, ICaptureParameterBrightnessReferenceWindow
    {
        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="normCol">Column</param>
        /// <param name="normRow">Row</param>
        /// <param name="normSize">Size</param>
        public CaptureParameterBrightnessReferenceWindow(double normCol, double normRow, double normSize)
        {
            // The constructor assigns through the setters, so any argument outside [0, 1] throws
            // ArgumentOutOfRangeException from the constructor.
            NormalizedCenterColumn = normCol;
            NormalizedCenterRow = normRow;
            NormalizedWindowSize = normSize;
        }

        /// <summary>
        /// Returns the type of this capture parameter
        /// </summary>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.BrightnessReferenceWindow; }
        }

        /// <summary>
        /// Horizontal centre of the window as a fraction of the image width.
        /// </summary>
        private double normalizedCenterColumn;
        /// <summary>
        /// Gets or sets NormalizedCenterColumn - throws ArgumentOutOfRangeException if value out of range 
        /// </summary>
        public double NormalizedCenterColumn
        {
            get
            {
                return normalizedCenterColumn;
            }

            set
            {
                // Both ends of the range are allowed: 0.0 and 1.0 are accepted, and anything
                // outside throws without changing the stored value.
                if (value < 0.0 || value > 1.0)
                    throw new ArgumentOutOfRangeException("value", "'value' out of range");
                normalizedCenterColumn = value;
            }
        }

        private double normalizedCenterRow;
        /// <summary>
        /// Gets or sets NormalizedCenteRow - throws ArgumentOutOfRangeException if value out of range 
        /// </summary>
        public double NormalizedCenterRow
        {
            get
            {
                return normalizedCenterRow;
            }

            set
            {
                // Uses the same inclusive [0, 1] rule as the column, so a value outside it throws
                // and the stored row is kept.
                if (value < 0.0 || value > 1.0)
                    throw new ArgumentOutOfRangeException("value", "'value' out of range");
                normalizedCenterRow = value;
            }
        }

        private double normalizedWindowSize;
        /// <summary>
        /// Gets or sets NormalizedWindowSize - throws ArgumentOutOfRangeException if value out of range 
        /// </summary>
        public double NormalizedWindowSize
        {
            get
            {
                return normalizedWindowSize;
            }

            set
            {
                // The size is limited to [0, 1] on its own; it is not checked against the centre,
                // so the window may extend past the image edge.
                if (value < 0.0 || value > 1.0)
                    throw new ArgumentOutOfRangeException("value", "'value' out of range");
                normalizedWindowSize = value;
            }
        }
    }
}
