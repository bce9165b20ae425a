/*
 * Holds the single turning speed for a turn request of the speed kind, checked against the maximum
 * given at construction.
 */
using System;
using Brimeto.Brasatec.Interfaces.Servo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Turns at a speed up to the instrument's maximum.
    /// </summary>
    public class TurnToFeatureSpeed : ITurnToFeature
    {
        private double speed;

        public TurnToFeatureSpeed(double maximumSpeed)
        {
            MaximumSpeed = maximumSpeed;
        }

        public TurnToFeatureType Type
        {
            get { return TurnToFeatureType.Speed; }
        }

        public double MaximumSpeed { get; private set; }

        public virtual double Speed
        {
            get { return speed; }
            set
            {
                // Both bounds are inclusive. With a maximum of 3.0, the values 0 and 3.0 are
                // stored, while -0.1 or 3.1 throws and speed keeps its earlier value.
                if (value < 0 || value > MaximumSpeed)
                    throw new ArgumentOutOfRangeException("value", value, "The speed is outside 0 to the maximum speed.");
                speed = value;
            }
        }
    }
}
