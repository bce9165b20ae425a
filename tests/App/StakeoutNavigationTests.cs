using System;
using App.Droid.CustomViews;
using Services.Pcl.Poco;
using Xunit;

namespace Tests.App
{
    public class StakeoutNavigationTests
    {
        [Fact]
        public void TheGuideSplitsTheWayToTheTargetAlongTheLineOrTheLastStep()
        {
            var guide = new StakeoutNavigation(null, null) { TargetPoint = new PointPoco { North = 10 }, CurrentPoint = new PointPoco(), RotateAngle = 90 };
            // No step yet: the grid north turned by the rotation (east), so the target in the north is 10 m to the left.
            Assert.Equal(new[] { 10.0, 0.0 }, new[] { Math.Round(guide.LeftRightDistance, 9), Math.Round(guide.ForwardBackwardDistance, 9) });
            guide.CurrentPoint = new PointPoco { North = 2, East = -2 };
            // A step north-west: the target lies ahead and to the right.
            Assert.Equal(new[] { -5.0, 3.0 }, new[] { Math.Round(guide.LeftRightDistance * Math.Sqrt(0.5), 9), Math.Round(guide.ForwardBackwardDistance * Math.Sqrt(0.5), 9) });
            guide.StartPoint = new PointPoco();
            guide.EndPoint = new PointPoco { North = -1 };
            // Along a line to the south, the target lies behind, and to the left (east).
            Assert.Equal(new[] { 2.0, -8.0 }, new[] { Math.Round(guide.LeftRightDistance, 9), Math.Round(guide.ForwardBackwardDistance, 9) });
        }
    }
}
