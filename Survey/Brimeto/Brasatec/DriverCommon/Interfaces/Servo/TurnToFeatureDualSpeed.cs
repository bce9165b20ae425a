/*
 * Holds a horizontal and a vertical turning speed for a turn request of the dual-speed kind. Both
 * speeds are checked against the one maximum given at construction.
 */
using System;
using Brimeto.Brasatec.Interfaces.Servo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Turns at one speed horizontally and another vertically, each up to the instrument's maximum.
    /// </summary>
    public class TurnToFeatureDualSpeed : ITurnToFeature
    {
        /// <summary>
        /// Both speeds start at 0, which lies in range whenever the maximum is not negative.
        /// </summary>
        private double horizontalAngleSpeed;
        private double verticalAngleSpeed;

        /// <summary>
        /// The maximum is stored unchecked; if it is negative, every value given to either setter
        /// throws.
        /// </summary>
        public TurnToFeatureDualSpeed(double maximumSpeed)
        {
            MaximumSpeed = maximumSpeed;
        }

        public TurnToFeatureType Type
        {
            get { return TurnToFeatureType.DualSpeed; }
        }

        public double MaximumSpeed { get; private set; }

        public virtual double HorizontalAngleSpeed
        {
            get { return horizontalAngleSpeed; }
            set { horizontalAngleSpeed = CheckSpeed(value); }
        }

        public virtual double VerticalAngleSpeed
        {
            get { return verticalAngleSpeed; }
            set { verticalAngleSpeed = CheckSpeed(value); }
        }

        /// <summary>
        /// Both bounds are inclusive. With a maximum of 2.0, the value 2.0 is stored, while 2.01 or
        /// -0.5 throws ArgumentOutOfRangeException and the earlier speed stays.
        /// </summary>
        private double CheckSpeed(double value)
        {
            if (value < 0 || value > MaximumSpeed)
                throw new ArgumentOutOfRangeException("value", value, "The speed is outside 0 to the maximum speed.");
            return value;
        }
    }
}
