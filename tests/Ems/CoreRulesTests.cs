/*
 * Checks core numeric rules of the EMS library with plain assertions: averaging GNSS fixes field
 * by field, great-circle distance and bearing between fixes, angle and length unit conversions,
 * and which return codes count as success. Each test builds its own inputs, most of them through
 * the Fix helper, and shares no state with the others.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ems.Cross.Mathematic;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Units;
using Xunit;

namespace Tests.Ems
{
    public class CoreRulesTests
    {
        /// <summary>
        /// Builds a fix at the Unix epoch with PDOP 2 and North 1000 held fixed, so only latitude,
        /// longitude, height and east vary between fixes; Elevation repeats the height.
        /// </summary>
        private static GnssPositionReading Fix(double lat, double lon, double height, double east)
        {
            return new GnssPositionReading(DateTimeOffset.UnixEpoch, true)
            {
                Latitude = lat, Longitude = lon, Height = height, PDOP = 2,
                East = east, North = 1000, Elevation = height, SolutionType = "RTKFixed",
            };
        }

        [Fact]
        public void AverageOfFixes()
        {
            // Heights 10, 11 and 15 are uneven on purpose: their median is 11 and the first value
            // is 10, so only a true mean gives the 12 checked below.
            var fixes = new List<IGnssPositionReading> { Fix(30.1, 120.1, 10, 500), Fix(30.2, 120.2, 11, 501), Fix(30.3, 120.3, 15, 505) };
            IGnssPositionReading mean = fixes.Average();
            // (30.1 + 30.2 + 30.3) / 3 = 30.2, (10 + 11 + 15) / 3 = 12, (500 + 501 + 505) / 3 = 502.
            Assert.Equal(30.2, mean.Latitude, 9);
            Assert.Equal(120.2, mean.Longitude, 9);
            Assert.Equal(12, mean.Height, 9);
            Assert.Equal(502, mean.East, 9);
            // PDOP is 2 in every fix, so its mean stays 2, and NumOfEpochs counts the three fixes
            // that were averaged.
            Assert.Equal(2, mean.PDOP, 9);
            Assert.Equal(3, mean.NumOfEpochs);
            // One fix without grid coordinates leaves the averaged ones unknown.
            fixes.Add(Fix(30.4, 120.4, 12, double.NaN));
            // NaN in any floating-point sum makes the sum NaN, so one such east value is enough;
            // only East is checked, on a list that now holds four fixes.
            Assert.True(double.IsNaN(fixes.Average().East));
        }

        [Fact]
        public void DistanceAndBearingBetweenFixesGivenInDegrees()
        {
            // One degree of longitude on the equator: 6378137 m x pi / 180 = 111319.49 m.
            double d = Fix(0, 0, 0, 0).DistanceFrom(Fix(0, 1, 0, 0));
            // The precision of 2 compares to the hundredth of a metre.
            Assert.Equal(111319.49, d, 2);
            // Bearings from north, clockwise: due north 0, due east 90 degrees; one degree east on the 45th
            // parallel sets out at 89.6464 degrees, the great circle bending north of the parallel.
            Assert.Equal(0, GnssPositionReadingExtension.BearingTo(Fix(0, 0, 0, 0), Fix(1, 0, 0, 0)), 12);
            // BearingTo returns radians, so due east is pi/2; the 45th-parallel case below
            // converts to degrees before it compares.
            Assert.Equal(Math.PI / 2, GnssPositionReadingExtension.BearingTo(Fix(0, 0, 0, 0), Fix(0, 1, 0, 0)), 12);
            Assert.Equal(89.6464, Radian.ToDegree(GnssPositionReadingExtension.BearingTo(Fix(45, 0, 0, 0), Fix(45, 1, 0, 0))), 4);
        }

        [Fact]
        public void UnitConversions()
        {
            Assert.Equal(Math.PI, Degree.ToRadian(180), 12);
            Assert.Equal(90, Radian.ToDegree(Math.PI / 2), 12);
            Assert.Equal(Math.PI / 4, 45.0.ToRadian(), 12);
            // ModPositive brings a negative value into [0, 360): -90 becomes 270, where the C# %
            // operator would give -90.
            Assert.Equal(270, MathTool.ModPositive(-90, 360), 12);
            // 1000 m is 1000 / 0.3048 = 3280.8399 ft and 1000 x 3937 / 1200 = 3280.8333 US survey ft.
            Assert.Equal(3280.8399, UnitMethods.ConvertToDoubleFromMeter(DistanceType.Feet, 1000, 4));
            Assert.Equal(3280.8333, UnitMethods.ConvertToDoubleFromMeter(DistanceType.FeetUS, 1000, 4));
            // The last argument rounds the result, so 12.34567 m becomes 12.3457 even though Meter
            // does no conversion.
            Assert.Equal(12.3457, UnitMethods.ConvertToDoubleFromMeter(DistanceType.Meter, 12.34567, 4));
        }

        [Fact]
        public void OnlyTwoHundredCodesAreSuccess()
        {
            Assert.True(ReturnCode.Ok.IsSuccess());
            Assert.True(ReturnCode.Ok_Accepted.IsSuccess());
            Assert.True(ReturnCode.SuccessSync.IsSuccess());
            // None is not a success, so a code that was never set cannot pass as one.
            Assert.False(ReturnCode.None.IsSuccess());
            Assert.False(ReturnCode.Error_BadRequest.IsSuccess());
            Assert.False(ReturnCode.ServiceNotStarted.IsSuccess());
        }
    }
}
