using System;
using System.Threading;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets;
using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;
using Xunit;

namespace Tests.Instruments
{
    public class InstrumentContractTests
    {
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
            IAsyncResult result = reticle.BeginGetReticleBrightness(r => { seenState = r.AsyncState; called.Set(); }, "job");
            Assert.Equal(3, reticle.EndGetReticleBrightness(result));
            Assert.True(called.Wait(5000));
            Assert.Equal("job", seenState);
            // The blocking call's own exception comes back out of End, not a wrapper of it.
            IAsyncResult failed = reticle.BeginSetReticleBrightness(6, null);
            Assert.Throws<ArgumentOutOfRangeException>(() => reticle.EndSetReticleBrightness(failed));
        }

        [Fact]
        public void DirectionalPrecisionKeepsItsMinimumInclusive()
        {
            var precision = new MeasurementParameterDirectionalPrecision(0.002, 0.001, 0.01);
            precision.StandardDeviation = 0.001;
            Assert.Equal(0.001, precision.StandardDeviation);
            Assert.Throws<ArgumentOutOfRangeException>(() => precision.StandardDeviation = 0.0005);
            Assert.Equal(0.001, precision.StandardDeviation);
            // Unlike the distance precision, the constructor checks the first value too.
            Assert.Throws<ArgumentOutOfRangeException>(() => new MeasurementParameterDirectionalPrecision(0.0005, 0.001, 0.01));
        }

        [Fact]
        public void RelativeSearchAnglesStartAtTheirMinimumsAndRejectValuesPastTheLimits()
        {
            var angles = new SearchParameterRelativeAngles(1.0, 2.0, -0.5, 0.5);
            Assert.Equal(-0.5, angles.HorizontalAngle);
            Assert.Equal(1.0, angles.VerticalAngle);
            angles.HorizontalAngle = 0.5;
            Assert.Equal(0.5, angles.HorizontalAngle);
            var refused = Assert.Throws<ArgumentOutOfRangeException>(() => angles.VerticalAngle = 2.1);
            Assert.Equal("VerticalAngle", refused.ParamName);
            Assert.Equal(1.0, angles.VerticalAngle);
        }

        [Fact]
        public void DirectReflexSearchRangeKeepsMinimumBelowMaximum()
        {
            var target = new DefaultDirectReflexAdvancedTarget(0, 100, 10, 20);
            target.DRSearchRangeMin = 30;
            Assert.Equal(30, target.DRSearchRangeMax);
            target.DRSearchRangeMax = 5;
            Assert.Equal(5, target.DRSearchRangeMin);
            Assert.Throws<ArgumentOutOfRangeException>(() => target.DRSearchRangeMax = 150);
            Assert.Equal(TargetType.DirectReflexAdvanced, target.TargetType);
        }

        [Fact]
        public void PrismTargetsAcceptOnlySupportedValues()
        {
            var modes = new[] { (WorkingMode)0, (WorkingMode)1 };
            var target = new DefaultPrismIdTarget(modes, (WorkingMode)1, new[] { 1, 2, 3 }, 2);
            Assert.Equal(TargetType.PrismId, target.TargetType);
            Assert.Equal(TargetState.OK, target.State);
            Assert.False(target.IsSupported((WorkingMode)2));
            Assert.Throws<ArgumentException>(() => target.TargetId = 4);
            Assert.Equal(2, target.TargetId);
            Assert.Throws<ArgumentException>(() => new DefaultPrismWithSizeTarget(modes, (WorkingMode)0, -1));
        }

        [Fact]
        public void CalibrationRegistriesHandOutOneKeyEach()
        {
            var requirement = new CalibrationRequirementVerticalAngle(1.2, 1.9);
            Assert.Same(CalibrationRequirementTypeTotalstation.VerticalAngle, requirement.Type);
            Assert.Equal("totalstation.vertical_angle", requirement.Type.ToString());
            var result = new CalibrationResultTrunnionAxisError(0.0001);
            Assert.Same(CalibrationResultTypeTotalStation.TrunnionAxisError, result.CalibrationResultType);
            Assert.Equal("CalibrationWizard_Autolock", CalibrationTypeTotalStation.Autolock.ToString());
            Assert.NotSame(CalibrationTypeTotalStation.Autolock, CalibrationTypeTotalStation.AutolockAutomatic);
        }
    }
}
