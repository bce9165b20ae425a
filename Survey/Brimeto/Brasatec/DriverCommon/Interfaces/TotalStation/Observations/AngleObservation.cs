using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Angle observation.
    /// </summary>
    public class AngleObservation : IAngleObservation
    {
        #region Properties
        /// <summary>
        /// <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Observations.IAngleObservation.Angles" />
        /// </summary>
        public SphericalAngles Angles { get; private set; }

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor for AngleObservation class.
        /// </summary>
        /// <param name="horizontalAngle">HA measured [radians].</param>
        /// <param name="verticalAngle">VA measured [radians].</param>
        public AngleObservation(double horizontalAngle, double verticalAngle)
        {
            // Both angles are wrapped in a SphericalAngles value. The constructor documents them
            // as radians, and no normalisation or range check happens here.
            Angles = new SphericalAngles(horizontalAngle, verticalAngle);
        }

        /// <summary>
        /// Constructor for AngleObservation class.
        /// </summary>
        /// <param name="sphericalAngles">Spherical angles - HA and VA</param>
        public AngleObservation(SphericalAngles sphericalAngles)
        {
            // The caller's SphericalAngles is stored as given. Both constructors produce the same
            // shape of object, so users read Angles either way.
            Angles = sphericalAngles;
        }
        #endregion Constructors
    }
}
