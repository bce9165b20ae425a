using System;
using System.Threading;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search;
using Xunit;

namespace Tests.Instruments
{
    public class InstrumentContractTests
    {
        /// <summary>
        /// Only the blocking calls are overridden, and the Begin/End pairs come from the base
        /// class. Levels above 5 throw, so the test can check how End rethrows.
        /// </summary>
        private class Reticle : BrasatecReticleBase
        {
            public override void SetReticleBrightness(int level)
            {
                if (level > 5)
                    throw new ArgumentOutOfRangeException(nameof(level));
            }

            public override int GetReticleBrightness()
            {
                return 3;
            }
        }

        [Fact]
        public void BeginEndWrappersCarryStateResultAndException()
        {
            var reticle = new Reticle();
            var called = new ManualResetEventSlim();
            object seenState = null;
            // The callback may run after End has returned, so seenState is read only once the
            // event is set.
            IAsyncResult result = reticle.BeginGetReticleBrightness(r => { seenState = r.AsyncState; called.Set(); }, "job");
            Assert.Equal(3, reticle.EndGetReticleBrightness(result));
            Assert.True(called.Wait(5000));
            Assert.Equal("job", seenState);
            // The blocking call's own exception comes back out of End, not a wrapper of it.
            IAsyncResult failed = reticle.BeginSetReticleBrightness(6, null);
            Assert.Throws<ArgumentOutOfRangeException>(() => reticle.EndSetReticleBrightness(failed));
        }

        /// <summary>
        /// The constructor takes the vertical minimum and maximum, then the horizontal ones.
        /// </summary>
        [Fact]
        public void RelativeSearchAnglesStartAtTheirMinimumsAndRejectValuesPastTheLimits()
        {
            var angles = new SearchParameterRelativeAngles(1.0, 2.0, -0.5, 0.5);
            Assert.Equal(-0.5, angles.HorizontalAngle);
            Assert.Equal(1.0, angles.VerticalAngle);
            angles.HorizontalAngle = 0.5;
            Assert.Equal(0.5, angles.HorizontalAngle);
            // A refused value names the property in ParamName and leaves the angle as it was.
            var refused = Assert.Throws<ArgumentOutOfRangeException>(() => angles.VerticalAngle = 2.1);
            Assert.Equal("VerticalAngle", refused.ParamName);
            Assert.Equal(1.0, angles.VerticalAngle);
        }
    }
}
