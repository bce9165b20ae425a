using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image
{
    /// <summary>
    /// Automatic exposure.
    /// </summary>
    public class ExposureAutomatic : IExposureAutomatic
    {
        /// <summary>
        /// Exposure type for automatic exposure.
        /// </summary>
        public ExposureType ExposureType
        {
            // There are no settings to hold, so instances carry only the fixed type tag.
            get { return ExposureType.Automatic; }
        }
    }
}
