/*
 * Two position filters that change GNSS readings in place. PositionHeightFilter adds a
 * configurable height offset and records it as the height correction. PositionTranformationFilter
 * computes north, east and elevation, either with a default UTM conversion or through a coordinate
 * reference system loaded by Srid and cached. Both accept a reading in Predicate before Process
 * changes it, and each sets its own Priority value: -100 for the height filter and 100 for the
 * transformation filter.
 */
using System;
using System.Composition;
using Brimeto.Ems.Calculation;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;
using Brimeto.Ems.Misc;

namespace Brimeto.Ems.Lsl
{
    /// <summary>
    /// 2015-04-14, initialized, these kinds of filters are supposed to be used in application level, it'll be much more flexible.
    /// </summary>
    [Code(Developers.Peter, "2015-04-14, initialized, these kinds of filters are supposed to be used in application level, it'll be much more flexible.")]
    [Export(typeof(PositionFilter)), Export, Shared]
    public class PositionHeightFilter : PositionFilter
    {
        /// <summary>
        /// Offset in the reading's height units. Setting it to NaN makes Predicate reject every
        /// reading.
        /// </summary>
        private double deltaH;
     
        public double DeltaH
        {
            get
            {
                lock (_syncDH)
                {
                    return deltaH;
                }
            }
            set
            {
                lock (_syncDH)
                {
                    deltaH = value;
                }
            }
        }

        /// <summary>
        /// Guards deltaH, so the property and Process always see a whole value.
        /// </summary>
        private readonly object _syncDH = new object();

        public PositionHeightFilter()
        {
            // Starts with a zero offset, so Process leaves Height unchanged but still sets
            // HeightCorrection to 0.
            this.Priority = -100;
            deltaH = 0;
        }

        public override bool Predicate(IGnssPositionReading obj)
        {
            return obj != null && !double.IsNaN(deltaH);
        }

        public override IGnssPositionReading Process(IGnssPositionReading obj)
        {
            // Both assignments happen under one lock, so they use the same offset. Example: Height
            // 100.0 with deltaH 0.25 becomes 100.25, and HeightCorrection becomes 0.25. Process
            // does not test for null itself.
            lock (_syncDH)
            {
                obj.Height += deltaH;
                obj.HeightCorrection = deltaH;
            }

            return obj;
        }
    }

    /// <summary>
    /// 2015-04-14, initialized, these kinds of filters are supposed to be used in application level, it'll be much more flexible.
    /// </summary>
    [Code(Developers.Peter, "2015-04-14, initialized, these kinds of filters are supposed to be used in application level, it'll be much more flexible.")]
    [Export(typeof(PositionFilter)), Export, Shared]
    public class PositionTranformationFilter : PositionFilter
    {
        /// <summary>
        /// Cached CRS, reused while its Id matches Srid and disposed when it is replaced.
        /// </summary>
        private ICrs crs;
        public PositionTranformationFilter() : this(0) { }
        public PositionTranformationFilter( int srid =0)
        {
            this.Srid = srid;
            this.Priority = 100;
        }

        public int Srid { get; set; }

        /// <summary>
        /// Readings whose north/east values are already calculated are skipped.
        /// </summary>
        public override bool Predicate(IGnssPositionReading obj)
        {
            // conical or UTM has been done
            return obj != null && !obj.IsNEECalculated;
        }
      
        public override IGnssPositionReading Process(IGnssPositionReading obj)
        {
            double north = double.NaN;
            double east = double.NaN;
            double elevation = double.NaN;
            
            // LatLonToUTM is called with longitude first; the result's index 1 is north and index
            // 0 is east, and the height is copied to elevation unchanged.
            if (Defaults.IsDefaultId(Srid))
            {
                // Default UTM
                var r = LlToUtm.LatLonToUTM(obj.Longitude, obj.Latitude);
                north = r[1];
                east = r[0];
                elevation = obj.Height;
            }
            else
            {
                // The CRS is loaded again only when Srid has changed since the last reading.
                if (crs == null || crs.Id != Srid)
                {
                    if (crs != null)
                    {
                        crs.Dispose();
                    }

                    crs = PlatBase.GetDenpendency<ICrsManager>().GetCrsById(Srid);
                }

                // If no CRS is found, north, east and elevation stay NaN.
                if (crs != null)
                {
                    // A raw RTX frame is transformed only when the CRS supports it; otherwise the
                    // outputs stay NaN.
                    if (obj.ReferenceSystemReferenceFrame.IsRawRtx())
                    {
                        if (crs.CanTransformRtx)
                        {
                            double epoch = obj.ReferenceSystemEpoch;
                            double sd = 0;
                            if (!crs.Transform(
                                obj.ReferenceSystemReferenceFrame
                                    .GetCoordinateTypeByReferenceFrame(),
                                ref epoch, obj.Latitude, obj.Longitude,
                                obj.Height,
                                CoordinateTypes.OrientatedNEE, ref sd, out north, out east,
                                out elevation))
                            {
                                north = double.NaN;
                                east = double.NaN;
                                elevation = double.NaN;
                            }
                        }
                    }
                    else
                    {
                        if (!crs.Transform(CoordinateTypes.ReferenceGlobalLLH, obj.Latitude, obj.Longitude, obj.Height,
                            CoordinateTypes.OrientatedNEE, out north, out east, out elevation))
                        {
                            north = double.NaN;
                            east = double.NaN;
                            elevation = double.NaN;
                        }
                    }
                }
            }

            // The outputs are always assigned, so any failed or skipped transformation leaves NaN
            // in North, East and Elevation.
            obj.North = north;
            obj.East = east;
            obj.Elevation = elevation;
            return obj;
        }
    }
}
