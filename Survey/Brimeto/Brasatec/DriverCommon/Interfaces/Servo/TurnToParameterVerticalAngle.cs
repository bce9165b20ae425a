/*
 * Holds a vertical turn-to angle together with the inclusive minimum and maximum it must lie
 * within, and reports its parameter type as VerticalAngle.
 */
using System;
using Brimeto.Brasatec.Interfaces.Servo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Turns to a vertical angle within its limits and keeps the horizontal one.
    /// </summary>
    public class TurnToParameterVerticalAngle : ITurnToParameter
    {
        private double verticalAngle;

        public TurnToParameterVerticalAngle(double verticalAngleMinimum, double verticalAngleMaximum, double horizontalAngleMinimum, double horizontalAngleMaximum)
        {
            VerticalAngleMinimum = verticalAngleMinimum;
            VerticalAngleMaximum = verticalAngleMaximum;
        }

        public TurnToParameterType Type
        {
            get { return TurnToParameterType.VerticalAngle; }
        }

        public double VerticalAngleMinimum { get; private set; }

        public double VerticalAngleMaximum { get; private set; }

        /// <summary>
        /// Virtual so subclasses can add side effects, but a subclass that assigns
        /// base.VerticalAngle still passes through the range check below.
        /// </summary>
        public virtual double VerticalAngle
        {
            get { return verticalAngle; }
            set
            {
                // Both limits are inclusive: with a minimum of 0 and a maximum of 3.5, the value
                // 3.5 is stored, while 3.6 throws and leaves the previous angle unchanged.
                if (value < VerticalAngleMinimum || value > VerticalAngleMaximum)
                    throw new ArgumentOutOfRangeException("value", value, "The vertical angle is outside its limits.");
                verticalAngle = value;
            }
        }
    }
}
