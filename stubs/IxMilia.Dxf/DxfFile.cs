// Stand-in for the DXF library that 004's DxfExporter uses (not served by any registry here): only the members it
// calls. Save writes an R12 DXF text file: header, tables (line type, layers, text style), blocks, entities.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using IxMilia.Dxf.Blocks;
using IxMilia.Dxf.Entities;

namespace IxMilia.Dxf
{
    /// <summary>
    /// Only R12 exists here, while IxMilia's DxfAcadVersion names many more releases; Save looks
    /// the version up in AcadVersions, so R12 is the only one it can write.
    /// </summary>
    public enum DxfAcadVersion
    {
        R12,
    }

    /// <summary>
    /// Only the version is kept, while IxMilia's header carries many more header variables; Save
    /// here writes $ACADVER alone.
    /// </summary>
    public class DxfHeader
    {
        public DxfAcadVersion Version { get; set; }
    }

    /// <summary>A point or vector; its coordinates are fields, so they can be assigned and passed as out arguments.</summary>
    public class DxfPoint
    {
        public double X;
        public double Y;
        public double Z;

        public DxfPoint()
        {
        }

        public DxfPoint(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }

    /// <summary>
    /// Unlike IxMilia's DxfFile, this one has no layer, line type or style collections to fill;
    /// Save writes one CONTINUOUS line type and one STANDARD style, and a layer for "0" and for
    /// each distinct layer name that its entities use.
    /// </summary>
    public class DxfFile
    {
        private static readonly Dictionary<DxfAcadVersion, string> AcadVersions = new Dictionary<DxfAcadVersion, string> { { DxfAcadVersion.R12, "AC1009" } };

        public DxfHeader Header { get; } = new DxfHeader();

        public List<DxfBlock> Blocks { get; } = new List<DxfBlock>();

        public List<DxfEntity> Entities { get; } = new List<DxfEntity>();

        /// <summary>
        /// Writes the drawing as DXF text. Each block gets an attribute definition for each tag that its inserts carry.
        /// With leaveOpen the stream stays open for its owner.
        /// </summary>
        public void Save(Stream stream, bool leaveOpen)
        {
            using (var writer = new StreamWriter(stream, new UTF8Encoding(false), 4096, leaveOpen))
            {
                var dxf = new DxfWriter(writer);
                dxf.Section("HEADER");
                dxf.Pair(9, "$ACADVER");
                dxf.Pair(1, AcadVersions[Header.Version]);
                dxf.Pair(0, "ENDSEC");

                var layers = new[] { "0" }.Concat(Blocks.SelectMany(b => b.Entities).Concat(Entities).Select(e => e.Layer)).Distinct().ToList();
                dxf.Section("TABLES");
                dxf.Table("LTYPE", 1);
                dxf.Pair(0, "LTYPE");
                dxf.Pair(2, "CONTINUOUS");
                dxf.Pair(70, 0);
                dxf.Pair(3, "Solid line");
                dxf.Pair(72, 65);
                dxf.Pair(73, 0);
                dxf.Pair(40, 0.0);
                dxf.Pair(0, "ENDTAB");
                dxf.Table("LAYER", layers.Count);
                foreach (var layer in layers)
                {
                    dxf.Pair(0, "LAYER");
                    dxf.Pair(2, layer);
                    dxf.Pair(70, 0);
                    dxf.Pair(62, 7);
                    dxf.Pair(6, "CONTINUOUS");
                }
                dxf.Pair(0, "ENDTAB");
                dxf.Table("STYLE", 1);
                dxf.Pair(0, "STYLE");
                dxf.Pair(2, "STANDARD");
                dxf.Pair(70, 0);
                dxf.Pair(40, 0.0);
                dxf.Pair(41, 1.0);
                dxf.Pair(50, 0.0);
                dxf.Pair(71, 0);
                dxf.Pair(42, 1.0);
                dxf.Pair(3, "txt");
                dxf.Pair(0, "ENDTAB");
                dxf.Pair(0, "ENDSEC");

                dxf.Section("BLOCKS");
                foreach (var block in Blocks)
                {
                    var tags = Entities.OfType<DxfInsert>().Where(i => i.Name == block.Name && i.HasAttributes)
                        .SelectMany(i => i.Attributes).Select(a => a.AttributeTag).Distinct().ToList();
                    dxf.Pair(0, "BLOCK");
                    dxf.Pair(8, "0");
                    dxf.Pair(2, block.Name);
                    dxf.Pair(70, tags.Count > 0 ? 2 : 0);
                    dxf.Point(10, block.BasePoint);
                    dxf.Pair(3, block.Name);
                    dxf.Pair(1, "");
                    block.Entities.ForEach(e => e.Write(dxf));
                    foreach (var tag in tags)
                    {
                        dxf.Pair(0, "ATTDEF");
                        dxf.Pair(8, "0");
                        dxf.Point(10, block.BasePoint);
                        dxf.Pair(40, DxfWriter.TextHeight);
                        dxf.Pair(1, "");
                        dxf.Pair(3, tag);
                        dxf.Pair(2, tag);
                        dxf.Pair(70, 0);
                    }
                    dxf.Pair(0, "ENDBLK");
                    dxf.Pair(8, "0");
                }
                dxf.Pair(0, "ENDSEC");

                dxf.Section("ENTITIES");
                Entities.ForEach(e => e.Write(dxf));
                dxf.Pair(0, "ENDSEC");
                dxf.Pair(0, "EOF");
            }
        }
    }

    /// <summary>Writes group code / value pairs, one line each. A NaN coordinate is left out, so it takes DXF's default of 0.</summary>
    public class DxfWriter
    {
        public const double TextHeight = 1.0;

        private readonly TextWriter writer;

        public DxfWriter(TextWriter writer)
        {
            this.writer = writer;
        }

        public void Pair(int code, string value)
        {
            writer.Write(code.ToString(CultureInfo.InvariantCulture).PadLeft(3) + "\r\n" + value + "\r\n");
        }

        public void Pair(int code, int value)
        {
            Pair(code, value.ToString(CultureInfo.InvariantCulture).PadLeft(6));
        }

        public void Pair(int code, double value)
        {
            if (!double.IsNaN(value))
            {
                Pair(code, value.ToString("0.0###############", CultureInfo.InvariantCulture));
            }
        }

        public void Point(int code, DxfPoint point)
        {
            Pair(code, point.X);
            Pair(code + 10, point.Y);
            Pair(code + 20, point.Z);
        }

        public void Section(string name)
        {
            Pair(0, "SECTION");
            Pair(2, name);
        }

        public void Table(string name, int count)
        {
            Pair(0, "TABLE");
            Pair(2, name);
            Pair(70, count);
        }
    }
}
