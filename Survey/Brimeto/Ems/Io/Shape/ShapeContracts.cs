/*
 * Contracts for reading and writing shapefiles together with their DBF attribute tables.
 * IShapeFileMgr is the entry point: it creates empty shape files and field lists, and it hands out
 * builders for shapes and attribute values. A writer passes one IDBFieldTypes schema to
 * IShapeFile.Create along with the shape type, and to each ShapeBuilder call. It then fills each
 * shape's geometry and MetaData values and hands the shape to WriteObject. A reader opens a file,
 * walks the indexes below Count with ReadObject, and reaches the attribute table through DB. The M
 * and Z shape interfaces extend the plain ones, and each Z kind also carries M.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Ems.Io.Shape
{
	public enum DBFFieldType : int
	{
		FTString = 0,
		FTInteger = 1,
		FTDouble = 2,
		FTLogical = 3,
		FTInvalid = 4,
	}

	/// <summary>
	/// The numbers equal the shapefile multipatch part-type codes, from 0 for a triangle strip
	/// through 5 for a plain ring.
	/// </summary>
	public enum PartType : int
	{
		TriangleStrip = 0,
		TriangleFan = 1,
		OuterRing = 2,
		InnerRing = 3,
		FirstRing = 4,
		Ring = 5,
	}

	public interface IDBData
	{
		DBFFieldType Type { get; }
		object Data { get; }
		/// <summary>
		/// Writes this value into record index, column fieldIndex, of the table behind the raw dbf
		/// handle, and reports success as a bool.
		/// </summary>
		bool WriteData(IntPtr dbf, int index, int fieldIndex);
	}

	public interface IDBDataBuilder
	{
		IDBData CreateData(DBFFieldType type, object o);
		IDBData CreateDataString(string o);
		IDBData CreateDataInteger(int o);
		IDBData CreateDataDouble(double o);
		IDBData CreateDataLogical(bool o);
		IDBData CreateDataInvalid();
	}

	public interface IDBFieldInfo
	{
		DBFFieldType Type { get; set; }
		string Name { get; set; }
		int Width { get; set; }
		int Decimals { get; set; }
	}

	public interface IDBFieldTypes
	{
		void Add(DBFFieldType type, string name, int width, int decimals);
		void AddString(string name, int width = 64);
		void AddInteger(string name, int width = 8);
		/// <summary>
		/// Widths count characters, as in DBF. The default double field of width 16 with 4 decimals
		/// leaves 11 characters for the sign and integer digits once the point is counted. The
		/// default integer width of 8 holds values up to 99999999.
		/// </summary>
		void AddDouble(string name, int width = 16, int decimals = 4);
		void AddLogic(string name);
		void AddInvalid(string name);
		IDBFieldInfo At(int index);
		int Count { get; }
		void Clear();
	}

	public interface IShape
	{
		IDBFieldTypes DBFTypes { get; }
		int Id { get; }
		bool IsMetaDataOk();
		List<IDBData> MetaData { get; set; }
		ShapeType Type { get; }
	}

	public interface IShapeBuilder
	{
		IShapeNull CreateShapeNull(IDBFieldTypes dbfieldTypes);
		IShapePoint CreateShapePoint(IDBFieldTypes dbfieldTypes);
		IShapePointM CreateShapePointM(IDBFieldTypes dbfieldTypes);
		IShapePointZ CreateShapePointZ(IDBFieldTypes dbfieldTypes);
		IShapeMultiPoint CreateShapeMultiPoint(IDBFieldTypes dbfieldTypes);
		IShapeMultiPointM CreateShapeMultiPointM(IDBFieldTypes dbfieldTypes);
		IShapeMultiPointZ CreateShapeMultiPointZ(IDBFieldTypes dbfieldTypes);
		IShapePolygon CreateShapePolygon(IDBFieldTypes dbfieldTypes);
		IShapePolygonM CreateShapePolygonM(IDBFieldTypes dbfieldTypes);
		IShapePolygonZ CreateShapePolygonZ(IDBFieldTypes dbfieldTypes);
		IShapePolyLine CreateShapePolyLine(IDBFieldTypes dbfieldTypes);
		IShapePolyLineM CreateShapePolyLineM(IDBFieldTypes dbfieldTypes);
		IShapePolyLineZ CreateShapePolyLineZ(IDBFieldTypes dbfieldTypes);
		IShapeMultiPatch CreateShapeMultiPatch(IDBFieldTypes dbfieldTypes);
	}

	public interface IShapeDB : IDisposable
	{
		void Close();
		bool Create(string path, IDBFieldTypes dbfTypeTypes);
		IDBFieldTypes DBFTypes { get; }
		int FieldCount { get; }
		string GetFieldName(int index);
		DBFFieldType GetFieldType(int index);
		bool IsOpen { get; }
		bool Open(string path);
		List<IDBData> ReadObjectData(int index);
		int RecordCount { get; }
		bool WriteObjectData(IShape s);
	}

	public interface IShapeFile : IDisposable
	{
		double BoundingBoxMMax { get; }
		double BoundingBoxMMin { get; }
		double BoundingBoxXMax { get; }
		double BoundingBoxXMin { get; }
		double BoundingBoxYMax { get; }
		double BoundingBoxYMin { get; }
		double BoundingBoxZMax { get; }
		double BoundingBoxZMin { get; }
		void Close();
		int Count { get; }
		bool Create(string path, ShapeType type, IDBFieldTypes dbFieldTypes);
		IShapeDB DB { get; }
		bool IsDBOpen { get; }
		bool IsOpen { get; }
		bool Open(string path);
		/// <summary>
		/// ReadObject returns the base IShape; its Type names the shape kind, which tells which
		/// derived interface applies.
		/// </summary>
		IShape ReadObject(int index);
		int WriteObject(IShape s);
		ShapeType ShapeType { get; }
		/// <summary>
		/// Every class already has a public ToString from object, which satisfies this member
		/// without an override.
		/// </summary>
		string ToString();
	}

	public interface IShapeFileMgr
	{
		IShapeFile CreateShapeFile();
		IDBFieldTypes CreateDBFieldTypes();
		IShapeBuilder ShapeBuilder { get; }
		IDBDataBuilder DBDataBuilder { get; }
	}

	public interface IShapeMultiPatch : IShape
	{
		double BoundingBoxMMax { get; set; }
		double BoundingBoxMMin { get; set; }
		double BoundingBoxXMax { get; set; }
		double BoundingBoxXMin { get; set; }
		double BoundingBoxYMax { get; set; }
		double BoundingBoxYMin { get; set; }
		double BoundingBoxZMax { get; set; }
		double BoundingBoxZMin { get; set; }
		/// <summary>
		/// As in the shapefile format, each part value is the index of that part's first point in
		/// the X, Y and Z arrays, and GetPartType gives the part's kind. For example, two rings of
		/// 5 and 4 points give parts 0 and 5 over 9 points.
		/// </summary>
		int GetPart(int index);
		PartType GetPartType(int index);
		int NumParts { get; }
		int NumPoints { get; }
		void SetNumParts(int num);
		void SetNumPoints(int num);
		void SetPart(int index, int value);
		void SetPartType(int index, PartType type);
		void SetPartTypeAndValue(int index, PartType type, int value);
		/// <summary>
		/// The coordinate arrays have no setters, so points are written into the arrays the shape
		/// returns; NumPoints and SetNumPoints carry their count.
		/// </summary>
		double[] X { get; }
		double[] Y { get; }
		double[] Z { get; }
	}

	/// <summary>
	/// A multipoint has points but no parts, unlike polylines and polygons.
	/// </summary>
	public interface IShapeMultiPoint : IShape
	{
		double BoundingBoxXMax { get; set; }
		double BoundingBoxXMin { get; set; }
		double BoundingBoxYMax { get; set; }
		double BoundingBoxYMin { get; set; }
		int NumPoints { get; }
		void SetNumPoints(int num);
		double[] X { get; }
		double[] Y { get; }
	}

	public interface IShapeMultiPointM : IShapeMultiPoint, IShape
	{
		double BoundingBoxMMax { get; set; }
		double BoundingBoxMMin { get; set; }
		double[] M { get; }
	}

	public interface IShapeMultiPointZ : IShapeMultiPointM, IShapeMultiPoint, IShape
	{
		double BoundingBoxZMax { get; set; }
		double BoundingBoxZMin { get; set; }
		double[] Z { get; }
	}

	public interface IShapePoint : IShape
	{
		double X { get; set; }
		double Y { get; set; }
	}

	public interface IShapePointM : IShapePoint, IShape
	{
		double M { get; set; }
	}

	public interface IShapePointZ : IShapePointM, IShapePoint, IShape
	{
		double Z { get; set; }
	}

	public interface IShapePolyLine : IShape
	{
		double BoundingBoxXMax { get; set; }
		double BoundingBoxXMin { get; set; }
		double BoundingBoxYMax { get; set; }
		double BoundingBoxYMin { get; set; }
		/// <summary>
		/// As for multipatches, each part value is the index of a line's first point: parts 0 and 3
		/// over 7 points make lines of 3 and 4 points.
		/// </summary>
		int GetPart(int index);
		int NumParts { get; }
		int NumPoints { get; }
		void SetNumParts(int num);
		void SetNumPoints(int num);
		void SetPart(int index, int value);
		double[] X { get; }
		double[] Y { get; }
	}

	public interface IShapePolyLineM : IShapePolyLine, IShape
	{
		double BoundingBoxMMax { get; set; }
		double BoundingBoxMMin { get; set; }
		double[] M { get; }
	}

	public interface IShapePolyLineZ : IShapePolyLineM, IShapePolyLine, IShape
	{
		double BoundingBoxZMax { get; set; }
		double BoundingBoxZMin { get; set; }
		double[] Z { get; }
	}

	public interface IShapePolygon : IShape
	{
		double BoundingBoxXMax { get; set; }
		double BoundingBoxXMin { get; set; }
		double BoundingBoxYMax { get; set; }
		double BoundingBoxYMin { get; set; }
		int GetPart(int index);
		int NumParts { get; }
		int NumPoints { get; }
		void SetNumParts(int num);
		void SetNumPoints(int num);
		void SetPart(int index, int value);
		double[] X { get; }
		double[] Y { get; }
	}

	public interface IShapePolygonM : IShapePolygon, IShape
	{
		double BoundingBoxMMax { get; set; }
		double BoundingBoxMMin { get; set; }
		double[] M { get; }
	}

	public interface IShapePolygonZ : IShapePolygonM, IShapePolygon, IShape
	{
		double BoundingBoxZMax { get; set; }
		double BoundingBoxZMin { get; set; }
		double[] Z { get; }
	}
}
