namespace Services.Pcl.ImportExport
{
    using IxMilia.Dxf;
    using IxMilia.Dxf.Blocks;
    using IxMilia.Dxf.Entities;
    using Brimeto.Ems;
    using Brimeto.Ems.Base;
    using Brimeto.Ems.Base.Interfaces;
    using Brimeto.Ems.Cross;
    using Brimeto.Ems.Definition;
    using Brimeto.Ems.Geometries;
    using Brimeto.Ems.Lsi;
    using Brimeto.Ems.Units;
    using global::Services.Pcl.Utils;
    using ImportExportDxfVersion = IxMilia.Dxf.DxfAcadVersion;
    using System;
    using System.Collections.Generic;
    using System.Composition;
    using System.Globalization;
    using System.IO;

/// <summary>
/// Class with constants to be used in DXF polyline flag
/// </summary>
[Code(Developers.UK)]
public class DXFPolylineFlag
{
    /// <summary>
    /// The polyline is closed.
    /// </summary>
    public const int kClosed = 1;
    /// <summary>
    /// Curve fit vertices?
    /// </summary>
    public const int kCurveFitVertices = 2;
    /// <summary>
    /// Spline fit vertices?
    /// </summary>
    public const int kSplineFitVertices = 4;
    /// <summary>
    /// 3D polyline.
    /// </summary>
    public const int k3DPolyline = 8;
    /// <summary>
    /// 3D polygon mesh.
    /// </summary>
    public const int k3DPolygonMesh = 16;
    /// <summary>
    /// Closed for 3D polygon mesh.
    /// </summary>
    public const int k3DPolygonMeshIsClosedInTheNDirection = 32;
    /// <summary>
    /// The polyline is a polyface mesh.
    /// </summary>
    public const int kPolylineIsAPolyFaceMesh = 64;
    /// <summary>
    /// All vertices are going around the polyline, not in any undetermined direction.
    /// </summary>
    public const int kContinuouslyAroundVerticesOfPolyline = 128;
}

/// <summary>
/// Class that implements IExporter using IxMilia Dxf to write Dxf data to the stream.
/// </summary>
[Code(Developers.UK)]
public class DxfExporter : IExporter, IDisposable
{
    /// <summary>
    /// The SRID of the export.
    /// </summary>
    protected int srid = int.MinValue;
    /// <summary>
    /// The WGS84 flag.
    /// </summary>
    protected bool isWgs84;
    /// <summary>
    /// The export CRS.
    /// </summary>
    protected ICrs crs;
    /// <summary>
    /// The default CRS.
    /// </summary>
    private ICrs crsDefault;
    /// <summary>
    /// Name property.
    /// </summary>
    protected string name = string.Empty;
    /// <summary>
    /// Stores the DxfFile.
    /// </summary>
    protected DxfFile dxfFile;
    /// <summary>
    /// The stream to write Dxf data to, eg. file.
    /// </summary>
    protected Stream writer;
    /// <summary>
    /// The block used for points exported as blocks.
    /// </summary>
    protected DxfBlock block;
    /// <summary>
    /// Store the current dxfVersion.
    /// </summary>
    protected ImportExportDxfVersion dxfVersion = ImportExportDxfVersion.R12;
    /// <summary>
    /// Gets or sets a value indicating whether [export points as blocks].
    /// </summary>
    /// <value><c>true</c> if [export points as blocks]; otherwise, <c>false</c>.</value>
    public bool ExportPointsAsBlocks { get; set; }
    /// <summary>
    /// Initializes a new instance of the <see cref="DxfExporter" /> class.
    /// </summary>
    /// <param name="dxfVersion">The dxf version.</param>
    public DxfExporter(ImportExportDxfVersion dxfVersion = ImportExportDxfVersion.R12)
    {
        this.dxfVersion = dxfVersion;
    }

    /// <summary>
    /// Initialization of the DXF exporter class.
    /// </summary>   
    /// <param name="name">The name of the export</param>
    /// <param name="streamCreator">The stream creator.</param>
    /// <param name="srid">The SRID to export to.</param>
    /// <param name="crsDefault">Default CRS for export, not currently used</param>
    /// <returns>True for success, false for failure.</returns>   
    public bool WriteBegin(string name, Func<string, Stream> streamCreator, int srid, ICrs crsDefault = null)
    {
        this.name = name;
        writer = streamCreator(name);
        // On a non-writable stream this returns before a DxfFile is created, so WriteNext and
        // WriteEnd must not be called after a false result.
        if (!writer.CanWrite)
        {
            return false;
        }
        dxfFile = new DxfFile();
        dxfFile.Header.Version = dxfVersion;
        this.srid = srid;
        this.crsDefault = crsDefault;
        // For the default id no CRS is looked up and crs stays null. Only the grid-geodetic
        // coordinate branch is then usable in the transform.
        isWgs84 = Defaults.IsDefaultId(srid);
        if (!isWgs84)
        {
            ICrsManager crsManager = PlatBase.GetManager<ICrsManager>();
            crs = crsManager.GetCrsById(srid);
        }
        return true;
    }

    /// <summary>   
    /// Write the next geometry to the DXF file.   
    /// </summary>
    /// <param name="geometry">Geometry to write.</param>
    /// <param name="attributes">Attributes to write, not currently used.</param>
    /// <param name="distanceType">The distance type to use.</param>
    /// <param name="isNoCoordinate">if set to <c>true</c> [is no coordinate], do not write the geometry.</param>   
    /// <returns>True for success, false for failure.</returns>   
    public bool WriteNext(IGeometry geometry, Dictionary<string, string> attributes, DistanceType distanceType, bool isNoCoordinate = false)
    {
        // Geometries flagged as having no coordinate are skipped and reported as not written.
        if (isNoCoordinate)
        {
            return false;
        }
        // Unsupported geometry types are skipped and return false, and nothing is added to the
        // file.
        switch (geometry.Type)
        {
            case GeometryType.Point:
                return this.WriteDxfFromPoint(geometry as Point, attributes, distanceType);

            case GeometryType.LineString:
                return this.WriteDxfFromLineString(geometry as LineString, attributes, distanceType);
            
            case GeometryType.Polygon:
                return this.WriteDxfFromPolygon(geometry as Polygon, attributes, distanceType);

            case GeometryType.Circle:
                return this.WriteDxfFromCircle(geometry as Circle, attributes, distanceType);

            case GeometryType.Arc:
                return this.WriteDxfFromArc(geometry as Arc, attributes, distanceType);

            default:
                return false;
        }
    }

    /// <summary>   
    /// Write the ending to the DXF file.   
    /// </summary>   
    /// <param name="success">True for a successful end, false for an unsuccessful end.</param>   
    /// <returns>True for success, false for failure.</returns>   
    public bool WriteEnd(bool success)
    {
        try
        {
            // The whole drawing is held in memory and is serialized only here. Any save failure is
            // reported as false instead of being thrown. The success argument does not affect what
            // is saved.
            dxfFile.Save(writer, true);
        }
        catch (Exception)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Dispose of the writer stream.
    /// </summary>
    public void Dispose()
    {
        // This disposes the stream from the stream creator, so the exporter owns it after
        // WriteBegin.
        writer.Dispose();
    }

    #region protected methods

    /// <summary>
    /// Gets the transformed XYZ from coordinate.
    /// </summary>
    /// <param name="distanceType">Type of the distance.</param>
    /// <param name="c">The coordinate.</param>
    /// <param name="x">The x.</param>
    /// <param name="y">The y.</param>
    /// <param name="z">The z.</param>
    /// <returns>
    ///   <c>true</c> if the coordinate was transformed, <c>false</c> otherwise.
    /// </returns>
    protected bool GetTransformedXYZFromCoordinate(DistanceType distanceType, Coordinate c, out double x, out double y, out double z)
    {
        CoordinateZ cz = c as CoordinateZ;
        x = double.NaN;
        y = double.NaN;
        z = double.NaN;

        // Grid-geodetic input is taken as already projected, so no CRS transform is done. X and Y
        // are exchanged: the input X becomes the DXF Y and the input Y becomes the DXF X. This
        // matches the swapped out-parameters of the transforms below.
        if (c.CoordinateType == CoordinateType.GeodeticGrid)
        {
            y = c.X;
            x = c.Y;
            z = cz == null ? double.NaN : cz.Z;
        }
        else if (!this.isWgs84)
        {
            if (c.CoordinateType == CoordinateType.Geodetic)
            {
                // The transform returns its first two outputs into y and then x, so the axis order
                // agrees with the grid-geodetic branch. A missing height is passed as 0.0 only to
                // satisfy the call, and is then reset to NaN.
                if (!crs.Transform(CoordinateTypes.Geodetic, c.X, c.Y, cz == null ? 0.0 : cz.Z, CoordinateTypes.GeodeticGrid, out y, out x, out z))
                {
                    return false;
                }
                if (cz == null)
                {
                    z = double.NaN;
                }
            }
            else if (c.CoordinateType == CoordinateType.Grid)
            {
                if (!this.crs.Transform(CoordinateTypes.Grid, c.X, c.Y, cz == null ? 0.0 : cz.Z, CoordinateTypes.GeodeticGrid, out y, out x, out z))
                {
                    return false;
                }
                if (cz == null)
                {
                    z = double.NaN;
                }
            }
        }
        // The transformed values are in meters here and are converted to the requested distance
        // unit. Radii in circles and arcs use the same conversion, so shapes keep consistent
        // sizes.
        x = UnitMethods.ConvertToDoubleFromMeter(distanceType, x, 4);
        y = UnitMethods.ConvertToDoubleFromMeter(distanceType, y, 4);
        // A NaN elevation stays NaN rather than going through unit conversion, so a point without
        // height keeps that state in the DXF output.
        z = double.IsNaN(z) ? double.NaN : UnitMethods.ConvertToDoubleFromMeter(distanceType, z, 4);
        return true;
    }

    /// <summary>
    /// Write Dxf point from Point Geometry with x, y and z
    /// </summary>
    /// <param name="pt">Point Geometry</param>
    /// <param name="attributes">Attributes to write</param>
    /// <param name="distanceType">Distance Type of incoming point coordinate, not currently used</param>
    /// <returns>Success-> True, Failure-> False</returns>
    protected virtual bool WriteDxfFromPoint(Point pt, Dictionary<string, string> attributes, DistanceType distanceType)
    {
        if (this.ExportPointsAsBlocks)
        {
            // The block definition is ensured before the insert is added, because the insert
            // refers to it by name.
            this.WriteBlock();

            return this.WriteInsert(pt, attributes, distanceType);
        }
        else
        {
            double x, y, z;
            if (!this.GetTransformedXYZFromCoordinate(distanceType, pt.Coordinate, out x, out y, out z))
            {
                return false;
            }

            DxfModelPoint point = new DxfModelPoint(new DxfPoint(x, y, z));

            dxfFile.Entities.Add(point);

            return true;
        }
    }

    /// <summary>
    /// Writes the block.
    /// </summary>
    private void WriteBlock()
    {
        // The block is created lazily and only once per exporter. Every later insert refers to it
        // by name, so the name here must stay identical to the one used in WriteInsert.
        if (this.block == null)
        {
            // Create a new block.

            this.block = new DxfBlock();
            this.block.Name = "POINTNAMEBLOCK";
            this.block.Description = string.Empty;
            this.block.BasePoint = new DxfPoint() { X = 0, Y = 0, Z = 0 };

            // The block is empty the moment it is inserted so add 
            // a point so that it is displayed on the map.

            this.block.Entities.Add(new DxfModelPoint(new DxfPoint(0, 0, 0)));

            // Add the block, then the insert.

            dxfFile.Blocks.Add(this.block);

        }
    }

    /// <summary>
    /// Writes the insert.
    /// </summary>
    /// <param name="pt">The pt.</param>
    /// <param name="attributes">Attributes to write.</param>
    /// <param name="distanceType">Input distance type, not currently used.</param>
    /// <returns>Success-> True, Failure-> False.</returns>
    private bool WriteInsert(Point pt, Dictionary<string, string> attributes, DistanceType distanceType)
    {
        DxfInsert insert = new DxfInsert();
        // This must match the block name given in WriteBlock.
        insert.Name = "POINTNAMEBLOCK";

        double x, y, z;
        if (!this.GetTransformedXYZFromCoordinate(distanceType, pt.Coordinate, out x, out y, out z))
        {
            return false;
        }

        insert.Location.X = x;
        insert.Location.Y = y;
        insert.Location.Z = z;
        // Unit scale and zero rotation place the block exactly at the transformed point location.
        insert.XScaleFactor = 1;
        insert.YScaleFactor = 1;
        insert.ZScaleFactor = 1;
        insert.Rotation = 0;
        // At most two of the Name and Code attributes are counted, so the loop stops after the
        // second one.
        int maxAttrib = 2;
        int count = 0;

        // Only the Name and Code keys produce attributes; other keys are ignored. Elevation is
        // added after the first matching key. The loop breaks on the second match before adding it
        // again, so ELEVATION appears at most once. With both keys present the result is three
        // attributes in dictionary enumeration order, for example POINT_NUMBER, ELEVATION,
        // DESCRIPTION.
        foreach (var item in attributes.Keys)
        {
            if (item == PointAttribute.Name)
            {
                DxfAttribute attrib = new DxfAttribute();
                attrib.AttributeTag = "POINT_NUMBER";
                attrib.Value = attributes[item];
                insert.Attributes.Add(attrib);
                insert.HasAttributes = true;
                count++;
                if (count >= maxAttrib)
                {
                    break;
                }
                AddElevationAttr(insert);
            }
            else if (item == PointAttribute.Code)
            {
                DxfAttribute attrib = new DxfAttribute();
                attrib.AttributeTag = "DESCRIPTION";
                attrib.Value = attributes[item];
                insert.Attributes.Add(attrib);
                count++;
                if (count >= maxAttrib)
                {
                    break;
                }
                AddElevationAttr(insert);
            }
        }
        this.dxfFile.Entities.Add(insert);
        return true;
    }

    /// <summary>
    /// Writes the elevation attribute.
    /// </summary>
    /// <param name="insert">The insert.</param>
    private void AddElevationAttr(DxfInsert insert)
    {
        DxfAttribute attrib = new DxfAttribute();
        attrib.AttributeTag = "ELEVATION";
        // Invariant culture keeps the decimal separator independent of the machine locale. A NaN
        // elevation is written as the text NaN.
        attrib.Value = insert.Location.Z.ToString(CultureInfo.InvariantCulture);
        insert.Attributes.Add(attrib);
    }

    /// <summary>
    /// Write Dxf from LineString Geometry with x, y and z
    /// </summary>
    /// <param name="linestring">LineString Geometry</param>
    /// <param name="attributes">Attributes to write</param>   
    /// <param name="distanceType">Input distance type, not currently used</param>
    /// <returns>Success-> True, Failure-> False</returns>
    protected virtual bool WriteDxfFromLineString(LineString linestring, Dictionary<string, string> attributes, DistanceType distanceType)
    {
        // Exactly two coordinates become a simple LINE entity. Any other count, including zero or
        // one, becomes a polyline.
        if (linestring.Coordinates.Count == 2)
        {
            DxfLine line = new DxfLine();

            double x, y, z;
            if (!this.GetTransformedXYZFromCoordinate(distanceType, linestring.Coordinates[0], out x, out y, out z))
            {
                return false;
            }
            line.P1 = new DxfPoint(x, y, z);

            if (!this.GetTransformedXYZFromCoordinate(distanceType, linestring.Coordinates[1], out x, out y, out z))
            {
                return false;
            }
            line.P2 = new DxfPoint(x, y, z);
            this.dxfFile.Entities.Add(line);
        }
        else
        {
            DxfPolyline polyline = new DxfPolyline(new List<DxfVertex>());

            // XOR toggles the bit rather than setting it, so applying it a second time would clear
            // it again.
            polyline.Flags ^= DXFPolylineFlag.kContinuouslyAroundVerticesOfPolyline;

            for (int i = 0; i < linestring.Coordinates.Count; ++i)
            {
                double x, y, z;
                if (!this.GetTransformedXYZFromCoordinate(distanceType, linestring.Coordinates[i], out x, out y, out z))
                {
                    return false;
                }
                polyline.Vertices.Add(new DxfVertex(new DxfPoint(x, y, z)));
                if (i == 0)
                {
                    // The polyline location carries only the elevation of the first vertex. X and
                    // Y are zero because the vertices hold absolute coordinates.
                    polyline.Location.X = 0;
                    polyline.Location.Y = 0;
                    polyline.Location.Z = z;
                }
            }
            this.dxfFile.Entities.Add(polyline);
        }
        return true;
    }

    /// <summary>   
    /// Write Dxf from Polygon Geometry with x, y and z   
    /// </summary>   
    /// <param name="polygon">Polygon Geometry</param>   
    /// <param name="attributes">Attributes to write</param>   
    /// <param name="distanceType">Input distance type, not currently used</param>
    /// <returns>True for success, false for failure.</returns>
    protected virtual bool WriteDxfFromPolygon(Polygon polygon, Dictionary<string, string> attributes, DistanceType distanceType)
    {
        DxfPolyline polyline = new DxfPolyline(new List<DxfVertex>());
        // The closed flag makes the shell connect its last vertex back to the first. The flag is
        // set with XOR here as well, so it is toggled.
        polyline.Flags ^= DXFPolylineFlag.kClosed;
        // Only the shell is exported; any inner rings of the polygon are not written.
        for (int i = 0; i < ((LineString)polygon.Shell).Coordinates.Count; ++i)
        {
            double x, y, z;
            if (!this.GetTransformedXYZFromCoordinate(distanceType, ((LineString)polygon.Shell).Coordinates[i], out x, out y, out z))
            {
                return false;
            }
            polyline.Vertices.Add(new DxfVertex(new DxfPoint(x, y, z)));
            if (i == 0)
            {
                // As for line strings, only the first vertex's elevation is stored on the polyline
                // itself.
                polyline.Location.X = 0;
                polyline.Location.Y = 0;
                polyline.Location.Z = z;
            }
        }
        this.dxfFile.Entities.Add(polyline);
        return true;
    }

    /// <summary>   
    /// Write Dxf from Circle Geometry with x, y and z   
    /// </summary>  
    /// <param name="circle">Circle Geometry</param>   
    /// <param name="attributes">Attributes to write</param>   
    /// <param name="distanceType">Input distance type, not currently used</param>
    /// <returns>True for success, false for failure.</returns>
    protected virtual bool WriteDxfFromCircle(Circle circle, Dictionary<string, string> attributes, DistanceType distanceType)
    {
        DxfCircle c = new DxfCircle();
        // The transformed values are written straight into the center through out arguments. If
        // the transform fails, the entity is not added.
        if (!this.GetTransformedXYZFromCoordinate(distanceType, circle.Center, out c.Center.X, out c.Center.Y, out c.Center.Z))
        {
            return false;
        }
        // Only the length unit of the radius is converted; it is not affected by the CRS transform
        // of the center.
        c.Radius = UnitMethods.ConvertToDoubleFromMeter(distanceType, circle.Radius, 4);
        this.dxfFile.Entities.Add(c);
        return true;
    }

    /// <summary>   
    /// Write Dxf from Arc Geometry with x, y and z   
    /// </summary>   
    /// <param name="arc">Arc Geometry</param>
    /// <param name="attributes">Attributes to write</param>   
    /// <param name="distanceType">Input distance type, not currently used</param>
    /// <returns>True for success, false for failure.</returns>
    protected virtual bool WriteDxfFromArc(Arc arc, Dictionary<string, string> attributes, DistanceType distanceType)
    {
        DxfArc a = new DxfArc();
        if (!this.GetTransformedXYZFromCoordinate(distanceType, arc.Center, out a.Center.X, out a.Center.Y, out a.Center.Z))
        {
            return false;
        }
        a.Radius = UnitMethods.ConvertToDoubleFromMeter(distanceType, arc.Radius, 4);
        // The angles are copied unchanged, without unit conversion or any adjustment for the CRS
        // transform.
        a.StartAngle = arc.StartAngle;
        a.EndAngle = arc.EndAngle;
        this.dxfFile.Entities.Add(a);
        return true;
    }

    #endregion

    }
}
