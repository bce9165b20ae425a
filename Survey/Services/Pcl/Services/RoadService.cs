/*
 * Saves and opens road definitions in the settings store as JSON, and computes stakes on them.
 * Each calculation converts the road's horizontal, vertical and cross-section item lists through
 * RoadAlignment on every call, then hands them to RoadXYF or RoadCalcElevation. Nothing is cached,
 * so a road edited and saved is used as it now stands.
 */
using System;
using System.Collections.Generic;
using System.Composition;
using System.Linq;

using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;

using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Services.Pcl.Roads;
using Services.Pcl.Utils;

namespace Services.Pcl.Services
{
    /// <summary>
    /// The roads in the settings store ("atom_road:" and the road's name), and their stakes by the
    /// road maths (RoadXYF, RoadCalcElevation) on the road's definition.
    /// </summary>
    [Export(typeof(IRoadService)), Shared]
    public class RoadService : ServiceBase, IRoadService
    {
        private readonly IConfigureManager configManager;

        [ImportingConstructor]
        public RoadService(IConfigureManager configManager)
        {
            this.configManager = configManager;
        }

        public List<NamePoco> List()
        {
            // Each stored road is deserialized in full just to take its name and update time.
            return ListRoadInfo().Select(x => new NamePoco { Name = x.Name, UpdateTime = x.UpdateTime }).ToList();
        }

        /// <summary>
        /// Null when no road has the name.
        /// </summary>
        public RoadPoco Open(NamePoco road)
        {
            string content;
            return configManager.TryGetValue(ConfigTags.RoadConfigHead + road.Name, out content).IsSuccess() ? ServiceMethod.DeserialContent<RoadPoco>(content) : null;
        }

        public List<RoadPoco> ListRoadInfo()
        {
            // Reads every setting whose name is the road prefix followed by
            // ConfigTags.ConfigPattern; Item2 is the stored JSON.
            return configManager.GetValuesNameLike(ConfigTags.RoadConfigHead + ConfigTags.ConfigPattern).Select(x => ServiceMethod.DeserialContent<RoadPoco>(x.Item2)).ToList();
        }

        public ReturnCode Save(RoadPoco road)
        {
            // The update time is set before saving, so it is part of the stored JSON.
            road.UpdateTime = DateTime.Now;
            return configManager.SaveSetting(ConfigTags.RoadConfigHead + road.Name, road);
        }

        public double[] CalcRoadStationCentralPillar(RoadPoco road, double station)
        {
            // The result order is north, east, elevation, then the centreline azimuth at the
            // station.
            var centre = RoadXYF.Calc_CoordByStation(RoadAlignment.ToElements(road.RoadInfo.listHorizontalItems), station);
            var elevation = RoadCalcElevation.Calc_ElevationByStation(station, RoadAlignment.ToVerticals(road.RoadInfo.listVerticalItems));
            return new[] { centre.n, centre.e, elevation, centre.azimuth };
        }

        public double GetRoadWidth(RoadPoco road, bool isLeft)
        {
            return RoadCalcElevation.GetSidePileOffsetByTranverse(CrossSections(road, isLeft));
        }

        /// <summary>
        /// At the edge of the cross-section the elevation is the side stake's.
        /// </summary>
        public double[] CalcOffsetPillar(RoadPoco road, PointPoco centralPillar, double offset, bool hasElevation)
        {
            var northEast = RoadXYF.Calc_OffsetNE(new[] { centralPillar.North, centralPillar.East, centralPillar.Azimuth }, offset);
            // A negative offset uses the left cross-sections, while zero or a positive offset uses
            // the right.
            var side = CrossSections(road, offset < 0);
            var elevation = double.NaN;
            if (hasElevation)
            {
                // Within 0.0001 m of the side stake's offset, the side stake's own elevation is
                // used. Elsewhere it is computed from the centre stake's elevation. Without
                // hasElevation the third value stays NaN.
                elevation = ServiceMethod.IsDistanceEqual(Math.Abs(offset), RoadCalcElevation.GetSidePileOffsetByTranverse(side))
                    ? RoadCalcElevation.GetSidePileElevation(centralPillar.Elevation, side)
                    : RoadCalcElevation.Calc_ElevationByCenterPile(centralPillar.Elevation, side, offset);
            }
            return new[] { northEast[0], northEast[1], elevation };
        }

        public bool GetStationAndOffsetByPoint(RoadPoco road, double[] northEast, out double[] stationAndOffset)
        {
            return RoadXYF.Calc_StationAndOffsetByPoint(northEast, RoadAlignment.ToElements(road.RoadInfo.listHorizontalItems), out stationAndOffset);
        }

        private static List<AlignmentCrossSection> CrossSections(RoadPoco road, bool isLeft)
        {
            return RoadAlignment.ToCrossSections(isLeft ? road.RoadInfo.listLeftTranverseItems : road.RoadInfo.listRightTranverseItems);
        }
    }
}
