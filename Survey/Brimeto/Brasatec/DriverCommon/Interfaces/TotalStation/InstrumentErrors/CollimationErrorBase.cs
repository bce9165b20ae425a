using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors
{
    /// <summary>
    /// Base class for collimation errors types
    /// </summary>
    public abstract class CollimationErrorBase : ICollimationError
    {
        /// <summary>
        /// Horizontal collimation error in radians 
        /// </summary>
        public double HorizontalAngle { get; private set; }
        
        /// <summary>
        /// Vertical collimation error in radians 
        /// </summary>
        public double VerticalAngle { get; private set; }
      
        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="horizontalAngle">Horizontal collimation error in radians</param>
        /// <param name="verticalAngle">Vertical collimation error in radians</param>
        protected CollimationErrorBase(double horizontalAngle, double verticalAngle)
        {
            // Stored as given in radians. Subclasses add only their marker interface and share
            // this storage, so all collimation error kinds behave alike.
            VerticalAngle = verticalAngle;
            HorizontalAngle = horizontalAngle;
        }


    }
}
