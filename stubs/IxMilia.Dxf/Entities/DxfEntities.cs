// Stand-in for the DXF library that 004's DxfExporter uses: the entities it writes, each writing itself as R12 DXF
// group codes (see DxfFile.cs).
using System.Collections.Generic;

namespace IxMilia.Dxf.Entities
{
    /// <summary>
    /// Only the layer is kept and written here, while IxMilia's entities carry more common
    /// properties, such as color and line type, that this stub neither has nor writes.
    /// </summary>
    public abstract class DxfEntity
    {
        public string Layer { get; set; } = "0";

        public void Write(DxfWriter dxf)
        {
            dxf.Pair(0, EntityType);
            dxf.Pair(8, Layer);
            WriteBody(dxf);
        }

        protected abstract string EntityType { get; }

        protected abstract void WriteBody(DxfWriter dxf);

        protected void WriteSequenceEnd(DxfWriter dxf)
        {
            dxf.Pair(0, "SEQEND");
            dxf.Pair(8, Layer);
        }
    }

    public class DxfModelPoint : DxfEntity
    {
        public DxfPoint Location { get; set; }

        public DxfModelPoint(DxfPoint location)
        {
            Location = location;
        }

        protected override string EntityType => "POINT";

        protected override void WriteBody(DxfWriter dxf)
        {
            dxf.Point(10, Location);
        }
    }

    public class DxfLine : DxfEntity
    {
        public DxfPoint P1 { get; set; } = new DxfPoint();

        public DxfPoint P2 { get; set; } = new DxfPoint();

        protected override string EntityType => "LINE";

        protected override void WriteBody(DxfWriter dxf)
        {
            dxf.Point(10, P1);
            dxf.Point(11, P2);
        }
    }

    public class DxfVertex
    {
        public DxfPoint Location { get; set; }

        public DxfVertex(DxfPoint location)
        {
            Location = location;
        }
    }

    /// <summary>A polyline: its Location carries the elevation, its vertices follow it, closed by SEQEND.</summary>
    public class DxfPolyline : DxfEntity
    {
        public DxfPoint Location { get; } = new DxfPoint();

        public int Flags { get; set; }

        public List<DxfVertex> Vertices { get; }

        public DxfPolyline(IEnumerable<DxfVertex> vertices)
        {
            Vertices = new List<DxfVertex>(vertices);
        }

        protected override string EntityType => "POLYLINE";

        protected override void WriteBody(DxfWriter dxf)
        {
            dxf.Pair(66, 1);
            dxf.Point(10, Location);
            dxf.Pair(70, Flags);
            foreach (var vertex in Vertices)
            {
                dxf.Pair(0, "VERTEX");
                dxf.Pair(8, Layer);
                dxf.Point(10, vertex.Location);
                dxf.Pair(70, 0);
            }
            WriteSequenceEnd(dxf);
        }
    }

    public class DxfCircle : DxfEntity
    {
        public DxfPoint Center { get; } = new DxfPoint();

        public double Radius { get; set; }

        protected override string EntityType => "CIRCLE";

        protected override void WriteBody(DxfWriter dxf)
        {
            dxf.Point(10, Center);
            dxf.Pair(40, Radius);
        }
    }

    public class DxfArc : DxfCircle
    {
        public double StartAngle { get; set; }

        public double EndAngle { get; set; }

        protected override string EntityType => "ARC";

        protected override void WriteBody(DxfWriter dxf)
        {
            base.WriteBody(dxf);
            dxf.Pair(50, StartAngle);
            dxf.Pair(51, EndAngle);
        }
    }

    public class DxfAttribute
    {
        public string AttributeTag { get; set; }

        public string Value { get; set; }
    }

    /// <summary>A block reference; when HasAttributes, its attributes follow it at its location, closed by SEQEND.</summary>
    public class DxfInsert : DxfEntity
    {
        public string Name { get; set; }

        public DxfPoint Location { get; } = new DxfPoint();

        public double XScaleFactor { get; set; }

        public double YScaleFactor { get; set; }

        public double ZScaleFactor { get; set; }

        public double Rotation { get; set; }

        public bool HasAttributes { get; set; }

        public List<DxfAttribute> Attributes { get; } = new List<DxfAttribute>();

        protected override string EntityType => "INSERT";

        protected override void WriteBody(DxfWriter dxf)
        {
            if (HasAttributes)
            {
                dxf.Pair(66, 1);
            }
            dxf.Pair(2, Name);
            dxf.Point(10, Location);
            dxf.Pair(41, XScaleFactor);
            dxf.Pair(42, YScaleFactor);
            dxf.Pair(43, ZScaleFactor);
            dxf.Pair(50, Rotation);
            if (HasAttributes)
            {
                foreach (var attribute in Attributes)
                {
                    dxf.Pair(0, "ATTRIB");
                    dxf.Pair(8, Layer);
                    dxf.Point(10, Location);
                    dxf.Pair(40, DxfWriter.TextHeight);
                    dxf.Pair(1, attribute.Value);
                    dxf.Pair(2, attribute.AttributeTag);
                    dxf.Pair(70, 0);
                }
                WriteSequenceEnd(dxf);
            }
        }
    }
}
