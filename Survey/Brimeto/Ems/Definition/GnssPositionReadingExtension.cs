/*
 * Extension helpers over IGnssPositionReading. Average merges a sequence of fixes into one reading
 * whose NumOfEpochs records how many were combined. DistanceFrom gives the great-circle distance
 * in meters on a sphere, and BearingTo gives the initial bearing in radians. For two or more
 * inputs Average builds a new GnssPositionReading, so fields it does not average keep that
 * constructor's NaN or text defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Units;

namespace Brimeto.Ems.Definition
{
    [Code(Developers.Peter)]
    public static class GnssPositionReadingExtension
    {
        /// <summary>
        /// Average the specified Positions.
        /// </summary>
        /// <returns>The average.</returns>
        /// <param name="positions">Positions.</param>
        public static IGnssPositionReading Average(this IEnumerable<IGnssPositionReading> positions)
        {
            // Count() and the later First/Last/ForEach calls each enumerate the sequence, so a
            // lazy source is walked several times.
            var size = positions.Count();
            IGnssPositionReading result = null;
            if (size == 0)
            {
                result = null;
            }
            else if(size == 1)
            {
                // A single fix is returned as the same instance, not a copy, and its NumOfEpochs
                // is overwritten in place.
                result = positions.First();
                result.NumOfEpochs = 1;
            }
            else
            {
                // The result takes the last fix's time stamp. Only the fields summed below are
                // zeroed; GDOP, TDOP, velocities, Heading and HeightCorrection stay NaN.
                var sum = new GnssPositionReading(positions.Last().TimeStamp, true) 
                {
                    Longitude = 0,
                    Latitude = 0,
                    Height = 0,
                    North = 0,
                    East = 0,
                    Elevation = 0,
                    HPrecision = 0,
                    VPrecision = 0,
                    PDOP = 0,
                    HDOP = 0,
                    VDOP = 0,
                    RMS = 0
                };
                // Becomes false for good once any fix lacks grid coordinates, and grid values from
                // that fix onward are no longer added.
                bool isNEHCalc = true;
                positions.ForEach((p) => 
                {
                    sum.Longitude += p.Longitude;
                    sum.Latitude += p.Latitude;
                    sum.Height += p.Height;

                    sum.PDOP += p.PDOP;
                    sum.VDOP += p.VDOP;
                    sum.HDOP += p.HDOP;

                    sum.HPrecision += p.HPrecision;
                    sum.VPrecision += p.VPrecision;
                    sum.RMS += p.RMS;

                    isNEHCalc = p.IsNEECalculated && isNEHCalc;
                    if(isNEHCalc)
                    {
                        sum.East += p.East;
                        sum.North += p.North;
                        sum.Elevation += p.Elevation;
                    }
                });
                // Plain arithmetic mean: latitudes 10, 11 and 12 sum to 33, and 33 / 3 gives 11.
                sum.Longitude /= size;
                sum.Latitude /= size;
                sum.Height /= size;

                sum.PDOP /= size;
                sum.VDOP /= size;
                sum.HDOP /= size;

                sum.HPrecision /= size;
                sum.VPrecision /= size;
                sum.RMS /= size;

                // Non-numeric descriptors cannot be averaged, so they are copied from the last
                // fix, matching the time stamp taken from it.
                sum.SolutionType = positions.Last().SolutionType;

                sum.ReferenceSystemEpoch = positions.Last().ReferenceSystemEpoch;
                sum.ReferenceSystemReferenceFrame = positions.Last().ReferenceSystemReferenceFrame;
                sum.RtxPositionType = positions.Last().RtxPositionType;
                sum.ReferenceSystemEpoch = positions.Last().ReferenceSystemEpoch;
                sum.ReferenceSystemReferenceFrame = positions.Last().ReferenceSystemReferenceFrame;
                sum.RtxPositionType = positions.Last().RtxPositionType;


                // Grid coordinates are averaged only if every fix had them. Otherwise the result
                // marks them NaN, which IsNEECalculated then reports as not calculated.
                if (isNEHCalc)
                {
                    sum.East /= size;
                    sum.North /= size;
                    sum.Elevation /= size;
                }
                else
                {
                    sum.East = Double.NaN;
                    sum.North = double.NaN;
                    sum.Elevation = Double.NaN;
                }
                    
                result = sum;
                // NumOfEpochs is the count of averaged fixes, for example 3 for three inputs.
                result.NumOfEpochs = size;
                
            }

            return result;
        }

        /// <summary>
        /// from current GPS Point to other
        /// </summary>
        /// <returns>distance in metets</returns>
        /// <param name="current">Current.</param>
        /// <param name="other">Other.</param>
        public static double DistanceFrom(this IGnssPositionReading current, IGnssPositionReading other)
        {
            // Great-circle angle from the spherical law of cosines. Math.Sin and Math.Cos take
            // radians, so the coordinates, in degrees, are converted first.
            double rad = Math.Acos(Math.Sin(current.Latitude.ToRadian()) * Math.Sin(other.Latitude.ToRadian()) + Math.Cos(current.Latitude.ToRadian()) * Math.Cos(other.Latitude.ToRadian()) * Math.Cos((other.Longitude - current.Longitude).ToRadian()));
            // Arc length is the angle in radians times the sphere radius, here the WGS 84
            // equatorial radius. For example, 0.001 rad gives about 6378.137 m, and identical
            // points give 0.
            return 6378137 * rad; //meters
        }

        /// <summary>
        /// Not an extension method, so it is called as
        /// GnssPositionReadingExtension.BearingTo(start, target).
        /// </summary>
        public static double BearingTo(IGnssPositionReading start, IGnssPositionReading target)
        {
            // y is the longitude difference in radians, and x is the cosine of the target
            // latitude, which both Atan2 arguments reuse.
            var y = (target.Longitude - start.Longitude).ToRadian();
            var x = Math.Cos(target.Latitude.ToRadian());
            // Atan2 returns a value in radians between -π and π, clockwise from north.
            var bearing = Math.Atan2(Math.Sin(y) * x, Math.Cos(start.Latitude.ToRadian()) * Math.Sin(target.Latitude.ToRadian()) - Math.Sin(start.Latitude.ToRadian()) * x * Math.Cos(y));
            // The value stays in radians. For example, start (0,0) to target (lat 0, lon 1) gives
            // Atan2(sin y, 0) = π/2, due east, and westward targets give negative values.
            return bearing;
        }

     }
}
