/*
 * Holds one point with several coordinate sets side by side: longitude, latitude and height; X, Y
 * and Z; ECEF X, Y and Z; and north, east and elevation. It also stores start and end timestamps,
 * along with CoordinateType and PointCreationType. No code here converts between the sets or keeps
 * them consistent.
 */
using System;

using Brimeto.Ems.Definition;

using Services.Pcl.Utils;

namespace Services.Pcl.Poco
{
    public class GeometryPointPoco:GeometryPoco
    {
        #region Constructor

        public GeometryPointPoco()
		{}
        #endregion
        #region Properties

        public PointCreationType PointCreationType{ get; set; }

        public CoordinateType CoordinateType { get; set; }

        public double Longitude { get; set; }

        public double Latitude { get; set; }

        public double Height { get; set; }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public double ECEFX { get; set; }

        public double ECEFY { get; set; }

        public double ECEFZ { get; set; }

        public double North { get; set; }

        public double East { get; set; }

        public double Elevation { get; set; }

        public DateTime TimeStampStart { get; set; }

        public DateTime TimeStampEnd { get; set; }
        #endregion
    }
}
