/*
 * Holds one position as three plain mutable doubles: northing, easting and elevation.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.PEP
{
    public class GridPosition
    {
        /// <summary>
        /// Each backing field starts at 0.0, and each setter stores any value as given, including
        /// NaN or infinity, with no check.
        /// </summary>
        private double northingValue;
        public double Northing
        {
            get { return this.northingValue; }
            set { this.northingValue = value; }
        }

        private double eastingValue;
        public double Easting
        {
            get { return this.eastingValue; }
            set { this.eastingValue = value; }
        }

        private double elevationValue;
        public double Elevation
        {
            get { return this.elevationValue; }
            set { this.elevationValue = value; }
        }
    }
}
