using Services.Pcl.Utils;
using Xunit;

namespace Tests.Services
{
    public class StakeoutTests
    {
        [Fact]
        public void TargetReachedWithinHorizontalTolerance()
        {
            // Target E 500, N 1000, H 10; 2 cm tolerance.
            var calculator = new StakeoutCalculator(500, 1000, 10, 0.02);
            Assert.True(calculator.Step(499.97, 1000.01, 9.5));
            // 3 cm east and 1 cm south of the position: sqrt(0.03^2 + 0.01^2) = 3.2 cm.
            Assert.False(calculator.Reached);
            Assert.Equal(0.03, calculator.GridXOffset, 9);
            Assert.Equal(-0.01, calculator.GridYOffset, 9);
            Assert.Equal(0.5, calculator.VertOffset, 9);
            // 1.2 cm and 1.6 cm give 2 cm exactly; the height does not count.
            calculator.Step(499.988, 1000.016, 12);
            Assert.True(calculator.Reached);
            Assert.Equal(new[] { 499.988, 1000.016, 12 }, calculator.CurrPosition);
        }
    }
}
