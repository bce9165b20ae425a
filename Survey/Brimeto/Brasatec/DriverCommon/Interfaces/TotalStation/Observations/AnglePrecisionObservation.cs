using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Angle precision observation.
    /// </summary>
    public class AnglePrecisionObservation : IAnglePrecisionObservation
    {
        #region Properties
        /// <summary>
        /// <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Observations.IAnglePrecisionObservation.HorizontalAnglePrecision" />
        /// </summary>
        public double HorizontalAnglePrecision { get; private set; }

        /// <summary>
        /// <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Observations.IAnglePrecisionObservation.VerticalAnglePrecision" />
        /// </summary>
        public double VerticalAnglePrecision { get; private set; }

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor for AnglePrecisionObservation class.
        /// </summary>
        /// <param name="haPrecision">HA precision [radians].</param>
        /// <param name="vaPrecision">VA precision [radians].</param>
        public AnglePrecisionObservation(Double haPrecision, Double vaPrecision)
        {
            // The value is stored in radians as documented, with no conversion or range check.
            HorizontalAnglePrecision = haPrecision;
            // The horizontal and vertical precision values are kept separately. Both are fixed
            // once the constructor returns.
            VerticalAnglePrecision = vaPrecision;
        }

        #endregion Constructors
    }
}
