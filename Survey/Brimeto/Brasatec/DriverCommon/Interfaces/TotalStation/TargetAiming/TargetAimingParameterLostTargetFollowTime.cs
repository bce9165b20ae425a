/*
 * Holds a lost-target follow time together with the range it must stay in. Both constructors and
 * every later write go through the LostTargetFollowTime setter. That setter throws
 * ArgumentOutOfRangeException for a value above the maximum or below the minimum. The bounds have
 * private setters and are fixed once the object is constructed.
 */
using System;
using Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.TargetAiming
{
    public class TargetAimingParameterLostTargetFollowTime : ITargetAimingParameter, ITargetAimingParameterLostTargetFollowTime
    {
        private double m_lostTargetFollowTime;
        private double m_lostTargetFollowTimeMinimum;
        private double m_lostTargetFollowTimeMaximum;


        /// <summary>
        /// The bounds are assigned before the time so that the setter checks against them, and the
        /// time then starts at the minimum. With minimum 5 and maximum 2, writing 5 fails the
        /// maximum check, so an inverted range throws here.
        /// </summary>
        public TargetAimingParameterLostTargetFollowTime(double lostTargetFollowTimeMinimum, double lostTargetFollowTimeMaximum)
        {
            LostTargetFollowTimeMinimum = lostTargetFollowTimeMinimum;
            LostTargetFollowTimeMaximum = lostTargetFollowTimeMaximum;
            LostTargetFollowTime = lostTargetFollowTimeMinimum;
        }
        /// <summary>
        /// The minimum stays at 0 and the maximum is left open, so any time from 0 up passes the
        /// range check.
        /// </summary>
        public TargetAimingParameterLostTargetFollowTime(double lostTargetFollowTime)
        {
            // The maximum must be set before the time. Otherwise it would still be 0, and any
            // positive time would throw.
            LostTargetFollowTimeMaximum = double.MaxValue;
            LostTargetFollowTime = lostTargetFollowTime;
        }

        public Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.TargetAimingParameterType Type
        {
            get
            {
                return Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.TargetAimingParameterType.LostTargetFollowTime;
            }
        }
        public double LostTargetFollowTime
        {
            get
            {
                return m_lostTargetFollowTime;
            }
            set
            {
                // Both bounds are inclusive: with minimum 0.5 and maximum 10, setting 12 throws
                // here, 0.2 throws below and 3 is stored.
                if (value > LostTargetFollowTimeMaximum)
                {
                    throw new ArgumentOutOfRangeException("value", string.Format(Resources.ExceptionForAngle1IsOutofValidRangeWithAngle2, value, LostTargetFollowTimeMaximum));
                }
                if (value < LostTargetFollowTimeMinimum)
                {
                    throw new ArgumentOutOfRangeException("value", string.Format(Resources.ExceptionForTimeWithMinimumIsOutOfValidAngleWith1_2, value, LostTargetFollowTimeMinimum));
                }
                m_lostTargetFollowTime = value;
            }
        }
        public double LostTargetFollowTimeMinimum
        {
            get
            {
                return m_lostTargetFollowTimeMinimum;
            }
            private set
            {
                m_lostTargetFollowTimeMinimum = value;
            }
        }
        public double LostTargetFollowTimeMaximum
        {
            get
            {
                return m_lostTargetFollowTimeMaximum;
            }
            private set
            {
                m_lostTargetFollowTimeMaximum = value;
            }
        }
    }
}
