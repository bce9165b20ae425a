using System;
using System.Collections.Generic;
using System.Threading;
using Brimeto.Ems.Cross.Types;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;
using Brimeto.Ems.Units;
using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Services.Pcl.Roads;
using Services.Pcl.Services;
using Services.Pcl.Utils;
using Xunit;

namespace Tests.Services
{
    /// <summary>
    /// Expected stations and offsets are worked out by hand from the geometry (offsets positive to
    /// the right of the direction of travel).
    /// </summary>
    public class StakeoutTests
    {
        private class Positions : IPositionManager
        {
            public object Tag { get; set; }
            public string Uid { get { return "positions"; } }
            public event EventHandler<EventArgs<IGnssPositionReading>> PositionChanged;

            public void Send(double e, double n, double h)
            {
                PositionChanged(this, new EventArgs<IGnssPositionReading>(new GnssPositionReading(DateTimeOffset.UtcNow, true) { East = e, North = n, Elevation = h }));
            }
        }

        private class Reports : IProgress<IStakeoutProgressInfo>
        {
            public readonly List<double[]> Items = new List<double[]>();

            public void Report(IStakeoutProgressInfo value)
            {
                Items.Add(new[] { value.Reached ? 1 : 0, value.GridXOffset, value.GridYOffset, value.VertOffset });
            }
        }

        private static PointPoco At(double n, double e)
        {
            return new PointPoco { North = n, East = e };
        }

        [Fact]
        public void StakeoutOfAPointReachesWithinHorizontalTolerance()
        {
            var positions = new Positions();
            var service = new StakeoutService(positions, null);
            var reports = new Reports();
            var cts = new CancellationTokenSource();
            // Target E 500, N 1000, H 10, moved 0.5 m north by the job's offset; 2 cm tolerance.
            var task = service.StakeoutAsync(new[] { 500.0, 999.5, 10 }, new SinglePointOffset { northOffset = 0.5 }, 0.02, cts.Token, reports);
            positions.Send(499.97, 1000.01, 9.5);
            // 1.2 cm and 1.6 cm give 2 cm exactly; the height does not count.
            positions.Send(499.988, 1000.016, 12);
            cts.Cancel();
            Assert.Equal(new[] { 499.988, 1000.016, 12 }, task.Result);
            positions.Send(500, 1000, 10);

            Assert.Equal(2, reports.Items.Count);
            // 3 cm east and 1 cm south to go: sqrt(0.03^2 + 0.01^2) = 3.2 cm.
            Assert.Equal(new[] { 0, 0.03, -0.01, 0.5 }, reports.Items[0], new Close());
            Assert.Equal(new[] { 1, 0.012, -0.016, -2 }, reports.Items[1], new Close());
        }

        private class Close : IEqualityComparer<double>
        {
            public bool Equals(double a, double b) { return Math.Abs(a - b) < 1e-9; }
            public int GetHashCode(double a) { return 0; }
        }

        [Fact]
        public void StationAndOffsetOnLine()
        {
            var service = new StakeoutService(new Positions(), null);
            // Due east from (N 1000, E 1000) at station 50.
            var line = new LinePoco { StartPosition = At(1000, 1000), EndPosition = At(1000, 1100), Azimuth = new Degree(90), StartStation = 50 };
            Assert.Equal(80, service.GetLineRealtimeStation(line, At(997, 1030)), 9);
            Assert.Equal(3, service.GetShortestDistanceToLine(line, At(997, 1030)), 9);
            // Behind the start.
            Assert.Equal(40, service.GetLineRealtimeStation(line, At(1003, 990)), 9);
            Assert.Equal(-3, service.GetShortestDistanceToLine(line, At(1003, 990)), 9);
            // Due north, its azimuth given as 360 as a right turn from due west leaves it.
            var north = new LinePoco { StartPosition = At(1000, 1000), EndPosition = At(1100, 1000), Azimuth = new Degree(360), StartStation = 0 };
            Assert.Equal(50, service.GetLineRealtimeStation(north, At(1050, 1002)), 9);
        }

        [Fact]
        public void StationAndOffsetAgainstAlignment()
        {
            var service = new StakeoutService(new Positions(), null);
            double station, offset;
            var alignment = new AlignmentHorizontal { alignmentHorizontalElements = RoadMathTests.Alignment() };
            // Line, clothoid and arc of RoadMathTests: 2 m right of station 50, 3 m right of 130,
            // 4 m left of 230.
            service.GetAlignmentRealtimeStationAndOffset(alignment, At(998, 1050), null, out station, out offset);
            Assert.Equal(50, station, 3);
            Assert.Equal(2, offset, 3);
            service.GetAlignmentRealtimeStationAndOffset(alignment, At(996.627147, 1129.883308), null, out station, out offset);
            Assert.Equal(130, station, 0.002);
            Assert.Equal(3, offset, 0.002);
            service.GetAlignmentRealtimeStationAndOffset(alignment, At(978.277445, 1227.780324), null, out station, out offset);
            Assert.Equal(230, station, 3);
            Assert.Equal(-4, offset, 3);

            // A loop: from (N 1000, E 1000) due east, left on R 100 for 270 degrees, centre
            // (N 1100, E 1000). 200 degrees on, 2 m inside: N 1100 + 98 cos 340, E 1000 + 98 sin 340,
            // station 100 * 200 * pi / 180.
            var loop = new AlignmentHorizontal
            {
                alignmentHorizontalElements = new List<AlignmentHorizontalElement>
                {
                    new AlignmentHorizontalElement
                    {
                        type = AlignmentHorizontalElementType.Arc, startStation = 0, endStation = 150 * Math.PI, length = 150 * Math.PI,
                        azimuth = 90, startRadius = 100, endRadius = 100, direction = LineDirection.Left, startPoint = At(1000, 1000),
                    },
                },
            };
            service.GetAlignmentRealtimeStationAndOffset(loop, At(1192.089877, 966.482026), null, out station, out offset);
            Assert.Equal(349.065850, station, 3);
            Assert.Equal(-2, offset, 3);
        }
    }
}
