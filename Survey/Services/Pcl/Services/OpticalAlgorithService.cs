using System.Composition;

using Brimeto.Ems.Cross.Mathematic;

using Services.Pcl.Interface;

namespace Services.Pcl.Services
{
    [Export(typeof(IOpticalAlgorithService)), Shared]
    public class OpticalAlgorithService : ServiceBase, IOpticalAlgorithService
    {
        /// <summary>
        /// The circle turns with the azimuth: the foresight reads the backsight's reading plus the
        /// angle from the backsight's azimuth to the foresight's.
        /// </summary>
        public double CalcForesightHAByBacksight(double foresightAzimuth, double backsightAzimuth, double backsightHA)
        {
            return MathTool.ModPositive(backsightHA + foresightAzimuth - backsightAzimuth, 360);
        }
    }
}
