/*
 * Direct-reflex target with a search range, a min and max kept inside fixed limits and ordered so
 * that min never exceeds max. Each setter rejects values outside the limits and moves the other
 * end of the range when needed. The weak-signal flag is unchecked, and laser support comes out
 * true from the base's type-only constructor.
 */
using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    public class DefaultDirectReflexAdvancedTarget : DefaultDirectReflexTarget, IDirectReflexAdvancedTarget
    {
        private double drSearchRangeMin;
        private double drSearchRangeMax;
        private bool useWeakSignal;
        private double drSearchRangeMinLimit;
        private double drSearchRangeMaxLimit;

        /// <summary>
        /// The limits are assigned first because both range setters test against them. Min is
        /// assigned before Max. For example, with limits 1..100, min 5 and max 50: setting Min to 5
        /// exceeds the default max of 0, so max is also set to 5. Max then becomes 50.
        /// </summary>
        public DefaultDirectReflexAdvancedTarget(double searchRangeMinLimit, double searchRangeMaxLimit, 
            double initialSearchRangeMin, double initialSearchRangeMax) : base(TargetType.DirectReflexAdvanced)
        {
            DRSearchRangeMinLimit = searchRangeMinLimit;
            DRSearchRangeMaxLimit = searchRangeMaxLimit;
            DRSearchRangeMin = initialSearchRangeMin;
            DRSearchRangeMax = initialSearchRangeMax;
        }

        public bool UseWeakSignal
        {
            get { return useWeakSignal; }
            set { useWeakSignal = value; }
        }

        public double DRSearchRangeMinLimit
        {
            get { return drSearchRangeMinLimit; }
            private set { drSearchRangeMinLimit = value; }
        }

        public double DRSearchRangeMaxLimit
        {
            get { return drSearchRangeMaxLimit; }
            private set { drSearchRangeMaxLimit = value; }
        }

        public double DRSearchRangeMin
        {
            get { return drSearchRangeMin; }
            set
            {
                if (value < DRSearchRangeMinLimit)
                {
                    throw new ArgumentOutOfRangeException("value", "Min search is less than tge allowed range");
                }
                if (value > DRSearchRangeMaxLimit)
                {
                    throw new ArgumentOutOfRangeException("value", "Min search is larger than the allowed range");
                }
                // Raising min above max drags max up to the same value. The Max setter then sees
                // that value is not below min, so it does not call back into this setter.
                if (value > DRSearchRangeMax)
                {
                    DRSearchRangeMax = value;
                }
                drSearchRangeMin = value;
            }
        }

        public double DRSearchRangeMax
        {
            get { return drSearchRangeMax; }
            set
            {
                if (value > DRSearchRangeMaxLimit)
                {
                    throw new ArgumentOutOfRangeException("value", "Min search is larger than the allowed range");
                }
                if (value < DRSearchRangeMinLimit)
                {
                    throw new ArgumentOutOfRangeException("value", "Min search is less than tge allowed range");
                }
                // Lowering max below min pulls min down to match. For example, with min 5 and max
                // 50, setting max to 3 makes both ends 3.
                if (value < DRSearchRangeMin)
                {
                    DRSearchRangeMin = value;
                }                
                drSearchRangeMax = value;
            }
        }
    }
}
