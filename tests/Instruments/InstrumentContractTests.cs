/*
 * Tests contracts of instrument base classes through small subclasses: a reticle whose blocking
 * get and set drive the Begin/End async wrappers, a panorama that fails as soon as it starts, and
 * the range checks on relative search angles. The tests share no state.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Panoramic;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;
using Xunit;

namespace Tests.Instruments
{
    public class InstrumentContractTests
    {
        /// <summary>
        /// Set refuses levels above 5 and Get always returns 3, giving the wrappers one known
        /// result and one known failure.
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

        /// <summary>A panorama whose run fails at once.</summary>
        private class FailingPanorama : CameraFeaturePanoramaBase
        {
            public override bool IsSupported(CaptureParameterType captureParameterType) => false;
            public override ICaptureParameter CreateCaptureParameter(CaptureParameterType type) => null;
            public override IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes() => new CaptureParameterType[0];
            public override void StopPanorama() { }
            public override IPanoramaEstimate EstimatePanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters) => null;

            public override void StartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters)
            {
                // Running is set before the error completion fires, so the test sees the state
                // both rise and fall.
                State = PanoramaState.Running;
                FirePanoramaCompleteEvent(new BrasatecException("No image", 1));
            }
        }

        [Fact]
        public void PanoramaEndingWithAnErrorTellsItsListenersThatItStopped()
        {
            var panorama = new FailingPanorama();
            var states = new List<PanoramaState>();
            panorama.PanoramaStateChanged += (sender, e) => states.Add(e.State);
            // This StartPanorama ignores its argument, so null is enough.
            panorama.StartPanorama(null);
            // The error completion alone is expected to bring the state back to NotRunning and to
            // raise a second change event.
            Assert.Equal(new[] { PanoramaState.Running, PanoramaState.NotRunning }, states);
            Assert.Equal(PanoramaState.NotRunning, panorama.State);
        }

        [Fact]
        public void BeginEndWrappersCarryStateResultAndException()
        {
            var reticle = new Reticle();
            var called = new ManualResetEventSlim();
            object seenState = null;
            // The second argument is the async state, handed back to the callback through
            // AsyncState.
            IAsyncResult result = reticle.BeginGetReticleBrightness(r => { seenState = r.AsyncState; called.Set(); }, "job");
            Assert.Equal(3, reticle.EndGetReticleBrightness(result));
            // The callback may run on another thread after End returns, so the test waits up to 5
            // s for it before reading seenState.
            Assert.True(called.Wait(5000));
            Assert.Equal("job", seenState);
            // The blocking call's own exception comes back out of End, not a wrapper of it.
            IAsyncResult failed = reticle.BeginSetReticleBrightness(6, null);
            Assert.Throws<ArgumentOutOfRangeException>(() => reticle.EndSetReticleBrightness(failed));
        }

        [Fact]
        public void RelativeSearchAnglesStartAtTheirMinimumsAndRejectValuesPastTheLimits()
        {
            // The assertions below show vertical bounds 1.0 to 2.0 and horizontal bounds -0.5 to
            // 0.5, and each angle starts at its minimum.
            var angles = new SearchParameterRelativeAngles(1.0, 2.0, -0.5, 0.5);
            Assert.Equal(-0.5, angles.HorizontalAngle);
            Assert.Equal(1.0, angles.VerticalAngle);
            angles.HorizontalAngle = 0.5;
            Assert.Equal(0.5, angles.HorizontalAngle);
            // 2.1 is past the vertical maximum of 2.0; ParamName names the property, and the
            // refused set leaves the earlier 1.0 in place.
            var refused = Assert.Throws<ArgumentOutOfRangeException>(() => angles.VerticalAngle = 2.1);
            Assert.Equal("VerticalAngle", refused.ParamName);
            Assert.Equal(1.0, angles.VerticalAngle);
        }
    }
}
