using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Services.Pcl.Services;
using Xunit;

namespace Tests.AppServices
{
    public class OpticalTests
    {
        [Fact]
        public void ForesightReadingFromTheBacksight()
        {
            IOpticalAlgorithService optical = new OpticalAlgorithService();
            var cogo = new AtomCogoService();
            // Circle reads 10 on the backsight at azimuth 300: azimuth 30 is 90 further clockwise.
            Assert.Equal(100, optical.CalcForesightHAByBacksight(30, 300, 10), 9);
            // The target 10 m south and 10 m east of the station lies at azimuth 135; reading 350
            // on a backsight at azimuth 45 gives 80.
            var azimuth = cogo.CalcAzimuthByTwoPoints(new PointPoco { North = 100, East = 100 }, new PointPoco { North = 90, East = 110 });
            Assert.Equal(80, optical.CalcForesightHAByBacksight(azimuth, 45, 350), 9);
        }
    }
}
