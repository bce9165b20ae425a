using System;
using Services.Pcl.Interface;

namespace Services.Pcl.Utils
{
    /// <summary>
    /// Guides to one target: each position gives the offsets to the target, and the target is
    /// reached when the horizontal distance to it is at most the tolerance.
    /// </summary>
    public class StakeoutCalculator : IStakeoutCalculator, IStakeoutProgressInfo
    {
        private readonly double targetE;
        private readonly double targetN;
        private readonly double targetH;
        private readonly double hTolerance;

        public StakeoutCalculator(double e, double n, double h, double hTolerance)
        {
            targetE = e;
            targetN = n;
            targetH = h;
            this.hTolerance = hTolerance;
            GridXOffset = double.NaN;
            GridYOffset = double.NaN;
            VertOffset = double.NaN;
        }

        public double[] CurrPosition { get; private set; }

        public bool Reached { get; private set; }

        public double GridXOffset { get; private set; }

        public double GridYOffset { get; private set; }

        public double VertOffset { get; private set; }

        public bool Step(double e, double n, double h)
        {
            if (double.IsNaN(e) || double.IsNaN(n))
            {
                return false;
            }
            CurrPosition = new[] { e, n, h };
            GridXOffset = targetE - e;
            GridYOffset = targetN - n;
            VertOffset = targetH - h;
            Reached = Math.Sqrt(GridXOffset * GridXOffset + GridYOffset * GridYOffset) <= hTolerance;
            return true;
        }
    }
}
