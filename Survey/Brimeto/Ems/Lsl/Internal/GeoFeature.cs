/*
 * Wraps a stored feature row as IGeoFeature, converting on each access instead of caching:
 * Geometry is parsed from WKT text every time it is read, and Attributes are deserialised from
 * JSON text. Writing Geometry fills the WKT column, the type byte and the four bounding-box
 * columns in one step, so they stay in step with each other.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ems.Base.Interfaces;
using Brimeto.Ems.Definition;
using Brimeto.Ems.DomainModel;
using Brimeto.Ems.Lsi;

namespace Brimeto.Ems.Lsl.Internal
{
    /// <summary>
    /// A feature over its row: the geometry is kept as text with its type and longitude/latitude
    /// box, the attributes as JSON.
    /// </summary>
    internal class GeoFeature : IGeoFeature
    {
        public GeoFeature(FeatureEntity entity)
        {
            Entity = entity;
        }

        public FeatureEntity Entity { get; private set; }

        public int Id
        {
            get { return Entity.Id; }
        }

        public int DataSetId
        {
            get { return Entity.DataSetId; }
        }

        public FeatureFlag Flags
        {
            get { return (FeatureFlag)Entity.Flags; }
            set { Entity.Flags = (short)value; }
        }

        public DateTime CreatedUtc
        {
            get { return Entity.CreatedUtc; }
        }

        public DateTime UpdatedUtc
        {
            get { return Entity.UpdatedUtc; }
        }

        public IGeometry Geometry
        {
            // A null column reads as null; each read parses the text afresh, so editing the
            // returned geometry leaves the row alone until it is assigned back.
            get { return Entity.Geometry == null ? null : Io.Wkt.Wkt.DeSerialize(Entity.Geometry); }
            set
            {
                // Left, Bottom, Right and Top go to MinX, MinY, MaxX and MaxY, so X is longitude
                // and Y is latitude.
                var box = value.GetBoundingBox();
                Entity.Geometry = value.ToWktString();
                Entity.Type = (byte)value.Type;
                Entity.MinX = box.Left;
                Entity.MinY = box.Bottom;
                Entity.MaxX = box.Right;
                Entity.MaxY = box.Top;
            }
        }

        public Dictionary<string, string> Attributes
        {
            // A null column reads as null; each read builds a new dictionary, so edits to it reach
            // the row only when it is assigned back.
            get { return Entity.Properties == null ? null : PlatBase.JsonNetSerializer.Deserialize<Dictionary<string, string>>(Entity.Properties); }
            // A null dictionary is stored as the JSON text null, not as a null column, and reads
            // back as null.
            set { Entity.Properties = PlatBase.JsonNetSerializer.Serialize(value); }
        }
    }
}
