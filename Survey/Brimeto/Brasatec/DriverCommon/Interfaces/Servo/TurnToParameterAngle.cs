/*
 * Holds the target angles for a turn request of the angles kind. Limits are fixed at construction,
 * and only angles inside them on both axes are kept.
 */
using System;
using Brimeto.Brasatec.Interfaces.Servo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Turns to a horizontal and a vertical angle, each within its limits.
    /// </summary>
    public class TurnToParameterAngle : ITurnToParameter
    {
        /// <summary>
        /// Holds the default SphericalAngles until Angles is first set, and that default is never
        /// checked against the limits.
        /// </summary>
        private SphericalAngles angles;

        /// <summary>
        /// The arguments take the vertical limits before the horizontal ones. They are stored
        /// without checking that each minimum is at most its maximum.
        /// </summary>
        public TurnToParameterAngle(double verticalAngleMinimum, double verticalAngleMaximum, double horizontalAngleMinimum, double horizontalAngleMaximum)
        {
            VerticalAngleMinimum = verticalAngleMinimum;
            VerticalAngleMaximum = verticalAngleMaximum;
            HorizontalAngleMinimum = horizontalAngleMinimum;
            HorizontalAngleMaximum = horizontalAngleMaximum;
        }

        public TurnToParameterType Type
        {
            get { return TurnToParameterType.Angles; }
        }

        public double VerticalAngleMinimum { get; private set; }

        public double VerticalAngleMaximum { get; private set; }

        public double HorizontalAngleMinimum { get; private set; }

        public double HorizontalAngleMaximum { get; private set; }

        public virtual SphericalAngles Angles
        {
            get { return angles; }
            set
            {
                // The horizontal angle is checked first, so an angle out of range on both axes
                // reports the horizontal one. Limits are inclusive, and after any failure the
                // earlier angles stay.
                if (value.HorizontalAngle < HorizontalAngleMinimum || value.HorizontalAngle > HorizontalAngleMaximum)
                    throw new ArgumentOutOfRangeException("value", value.HorizontalAngle, "The horizontal angle is outside its limits.");
                if (value.VerticalAngle < VerticalAngleMinimum || value.VerticalAngle > VerticalAngleMaximum)
                    throw new ArgumentOutOfRangeException("value", value.VerticalAngle, "The vertical angle is outside its limits.");
                angles = value;
            }
        }
    }
}
