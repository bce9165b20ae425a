using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;

using Services.Pcl.Poco;

namespace Services.Pcl.Roads
{
    /// <summary>
    /// The road screens' model (Road.cs) in the terms of the road maths (the Alignment* classes):
    /// fields of one name are copied, the others mapped by hand.
    /// </summary>
    public static class RoadAlignment
    {
        /// <summary>
        /// Copies the public fields and properties of one object to those of the same name of another.
        /// </summary>
        public static T Copy<T>(object from, T to)
        {
            JsonConvert.PopulateObject(JsonConvert.SerializeObject(from), to);
            return to;
        }

        /// <summary>
        /// Only the first item holds the start point and azimuth; each element after it starts
        /// where the one before ends, on its end tangent.
        /// </summary>
        public static List<AlignmentHorizontalElement> ToElements(List<RoadHorizontalDefineItem> items)
        {
            var elements = new List<AlignmentHorizontalElement>();
            foreach (var item in items)
            {
                var element = Copy(item, new AlignmentHorizontalElement());
                element.startPoint.North = item.startNorth;
                element.startPoint.East = item.startEast;
                if (elements.Count > 0)
                {
                    var end = RoadXYF.Calc_NE(elements[elements.Count - 1].endStation, elements[elements.Count - 1]);
                    element.startPoint.North = end.n;
                    element.startPoint.East = end.e;
                    element.azimuth = end.azimuth;
                }
                elements.Add(element);
            }
            return elements;
        }

        public static RoadHorizontalDefineItem ToItem(AlignmentHorizontalElement element)
        {
            var item = Copy(element, new RoadHorizontalDefineItem());
            item.startNorth = element.startPoint.North;
            item.startEast = element.startPoint.East;
            return item;
        }

        /// <summary>
        /// The grade-change points with their grades and vertical curves worked out.
        /// </summary>
        public static List<AlignmentVertical> ToVerticals(List<RoadVerticalDefineItem> items)
        {
            return RoadCalcElevation.Calc_RoadVerticalParameter(items.Select(x => new AlignmentVertical
            {
                station = x.slopeChangeStation,
                elevation = x.slopeChangeElevation,
                curveRadius = x.curveRadius
            }).ToList());
        }

        public static List<AlignmentCrossSection> ToCrossSections(List<RoadTranverseDefineItem> items)
        {
            return items.Select(x => Copy(x, new AlignmentCrossSection())).ToList();
        }

        public static AlignmentIntersectionPoint ToAlignment(IntersectionPoint point)
        {
            var alignmentPoint = Copy(point, new AlignmentIntersectionPoint());
            alignmentPoint.point = new PointPoco { Name = point.pointName, North = point.pointNorth, East = point.pointEast };
            alignmentPoint.station = point.pointStation;
            alignmentPoint.curveRadius = point.pointCurveRadius;
            alignmentPoint.LS1 = point.pointTransitionCurveLS1;
            alignmentPoint.LS2 = point.pointTransitionCurveLS2;
            return alignmentPoint;
        }
    }
}
