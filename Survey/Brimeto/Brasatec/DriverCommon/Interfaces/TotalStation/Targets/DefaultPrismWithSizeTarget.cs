/*
 * Advanced prism target carrying a size. The cateye, reflective-foil and 360-degree prism classes
 * build on it through the internal constructor. The size is checked only in the constructor, where
 * a negative value throws ArgumentException and zero is accepted.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    public class DefaultPrismWithSizeTarget : DefaultPrismAdvancedTarget, IPrismWithSizeTarget
    {
        private double targetSize;

        public DefaultPrismWithSizeTarget(IEnumerable<WorkingMode> supportedWorkingModes, 
            WorkingMode initialWorkingMode, 
            double targetSize) : this(supportedWorkingModes, initialWorkingMode, targetSize, TargetType.PrismWithSize)
        {
        }

        internal DefaultPrismWithSizeTarget(IEnumerable<WorkingMode> supportedWorkingModes,
            WorkingMode initialWorkingMode, 
            double targetSize, 
            TargetType type) : base(supportedWorkingModes, initialWorkingMode, type)
        {
            // Runs after the base has validated the working mode, so an unsupported mode throws
            // before the size is examined. For example, a size of -1 with a supported mode throws
            // with the parameter name targetSize.
            if (targetSize < 0)
            {
                throw new ArgumentException("value must be greater then or equal to zero", "targetSize");
            }

            TargetSize = targetSize;
        }

        public double TargetSize
        {
            get { return targetSize; }
            set { targetSize = value; }
        }
    }
}
