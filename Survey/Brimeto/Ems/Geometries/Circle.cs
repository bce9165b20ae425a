/*
 * A circle geometry fixed at construction by a centre and a radius in metres. Its emptiness and
 * its 3D and measured flags all follow the centre. Its box is estimated from the radius in
 * degrees, and spatial equality needs an exactly equal radius and centres equal under the given
 * options.
 */
using System;
using Brimeto.Ems.Base;
using Brimeto.Ems.Base.Interfaces;

namespace Brimeto.Ems.Geometries
{
    /// <summary>
    /// A circle of Radius metres around Center.
    /// </summary>
    public class Circle : Geometry, ISurface
    {
        public Circle(Coordinate center, double radius)
        {
            Center = center;
            Radius = radius;
        }

        public Coordinate Center { get; private set; }

        public double Radius { get; private set; }

        public override GeometryType Type
        {
            get { return GeometryType.Circle; }
        }

        /// <summary>
        /// The square around the circle, at 111120 m to a degree of latitude, as Arc boxes itself.
        /// </summary>
        public override EnvelopeLL GetBoundingBox()
        {
            // Radius in metres to degrees of latitude: 1111.2 m gives 0.01°.
            double lat = Radius / 111120;
            // A degree of longitude shrinks with the cosine of latitude, so the same distance
            // spans more longitude: at latitude 60°, 0.01° of latitude becomes 0.02° of longitude.
            double lon = lat / Math.Cos(Units.Degree.ToRadian(Center.Latitude));
            return new EnvelopeLL(Center.Longitude - lon, Center.Latitude - lat, Center.Longitude + lon, Center.Latitude + lat);
        }

        public override bool IsEmpty
        {
            get { return Center == null; }
        }

        public override bool Is3D
        {
            get { return Center != null && Center.Is3D; }
        }

        public override bool IsMeasured
        {
            get { return Center != null && Center.IsMeasured; }
        }

        public override bool Equals(object obj, SpatialEqualityOptions options)
        {
            var circle = obj as Circle;
            // The radii are compared exactly, and the centres under the same options.
            return circle != null && Radius.Equals(circle.Radius) && SpatialObject.Equals(Center, circle.Center, options);
        }

        public override int GetHashCode(SpatialEqualityOptions options)
        {
            // The radius hash is scaled by 397 before the XOR with the centre's hash, which uses
            // the same options as Equals; an empty circle adds 0 for its centre.
            return Radius.GetHashCode() * 397 ^ (Center != null ? Center.GetHashCode(options) : 0);
        }
    }
}
