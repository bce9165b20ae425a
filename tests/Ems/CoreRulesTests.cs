using System;
using Brimeto.Ems.Cross.Mathematic;
using Brimeto.Ems.Units;
using Xunit;

namespace Tests.Ems
{
    public class CoreRulesTests
    {
        [Fact]
        public void UnitConversions()
        {
            Assert.Equal(Math.PI, Degree.ToRadian(180), 12);
            Assert.Equal(90, Radian.ToDegree(Math.PI / 2), 12);
            Assert.Equal(Math.PI / 4, 45.0.ToRadian(), 12);
            Assert.Equal(270, MathTool.ModPositive(-90, 360), 12);
            // 1000 m is 1000 / 0.3048 = 3280.8399 ft and 1000 x 3937 / 1200 = 3280.8333 US survey ft.
            Assert.Equal(3280.8399, UnitMethods.ConvertToDoubleFromMeter(DistanceType.Feet, 1000, 4));
            Assert.Equal(3280.8333, UnitMethods.ConvertToDoubleFromMeter(DistanceType.FeetUS, 1000, 4));
            Assert.Equal(12.3457, UnitMethods.ConvertToDoubleFromMeter(DistanceType.Meter, 12.34567, 4));
        }
    }
}
