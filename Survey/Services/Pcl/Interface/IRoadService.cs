using System.Collections.Generic;

using Brimeto.Ems.Definition;

using Services.Pcl.Poco;

namespace Services.Pcl.Interface
{
    /// <summary>
    /// The roads, kept in the settings store, and their stakes: centre and offset points at a
    /// station, and the station and offset of a point.
    /// </summary>
    public interface IRoadService : IService
    {
        List<NamePoco> List();

        RoadPoco Open(NamePoco road);

        List<RoadPoco> ListRoadInfo();

        ReturnCode Save(RoadPoco road);

        /// <summary>
        /// North, east, design elevation (NaN without a vertical design) and azimuth (degrees) of
        /// the centre line at the station.
        /// </summary>
        double[] CalcRoadStationCentralPillar(RoadPoco road, double station);

        /// <summary>
        /// The full width of the cross-section on one side.
        /// </summary>
        double GetRoadWidth(RoadPoco road, bool isLeft);

        /// <summary>
        /// North, east and elevation of the point at the offset (left negative) from the centre
        /// point; the elevation from the cross-section when hasElevation.
        /// </summary>
        double[] CalcOffsetPillar(RoadPoco road, PointPoco centralPillar, double offset, bool hasElevation);

        /// <summary>
        /// Station and offset of the point (north, east); false when it lies off the road's stations.
        /// </summary>
        bool GetStationAndOffsetByPoint(RoadPoco road, double[] northEast, out double[] stationAndOffset);
    }
}
