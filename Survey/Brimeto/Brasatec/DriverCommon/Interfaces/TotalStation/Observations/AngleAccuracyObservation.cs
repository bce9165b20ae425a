using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Angle accuracy observation.
    /// </summary>
    public class AngleAccuracyObservation : IAngleAccuracyObservation
    {
        #region Properties

        /// <summary>
        /// <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Observations.IAngleAccuracyObservation.HorizontalAngleAccuracy" />
        /// </summary>
        public double HorizontalAngleAccuracy { get; private set; }

        /// <summary>
        /// <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Observations.IAngleAccuracyObservation.VerticalAngleAccuracy" />
        /// </summary>
        public double VerticalAngleAccuracy { get; private set; }

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor for AngleAccuracyObservation class.
        /// </summary>
        /// <param name="haAccuracy">HA accuracy [radians].</param>
        /// <param name="vaAccuracy">VA accuracy [radians].</param>
        public AngleAccuracyObservation(Double haAccuracy, Double vaAccuracy)
        {
            // The value is stored as given, with no range or sign check. The constructor documents
            // it as radians, and callers must convert before passing it in.
            HorizontalAngleAccuracy = haAccuracy;
            // The vertical accuracy is stored independently of the horizontal one. The two
            // properties are only set here, so the object does not change after construction.
            VerticalAngleAccuracy = vaAccuracy;
        }
        #endregion Constructors
    }
}
