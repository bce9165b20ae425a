/*
 * Converts between a JobFile model and JXL XML files. Writing starts from the XML text the CRS
 * manager builds for the job's coordinate system, fills in the JOBFile root attributes, the
 * Environment time zone, the field book records and one Point per reduction (plus a matching
 * PointRecord when there are no field books), then saves the result as indented UTF-8. Reading
 * loads a file, takes the root attributes and time zone, flattens the chosen children of each
 * FieldBook PointRecord into dotted-path keys, then builds a JxlPoint for each Reductions Point
 * from its Grid or WGS84 coordinates and merges in the record values that share its ID. Flattening
 * (RecursiveGetElement with GetNameListFromBegin) and rebuilding (ExtractElementsFromAttributes
 * with FindOrBuildElement) use the same dotted-key format, so the values read from a PointRecord
 * can be written back as elements.
 */
namespace Brimeto.Ems.Io.JobXml
{
    using MathNet.Numerics.LinearAlgebra.Double;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Resources;
    using System.Text;
    using System.Xml;
    using System.Xml.Linq;
    using Brimeto.Ems;
    using Brimeto.Ems.Cross;
    using Brimeto.Ems.Definition;
    using Brimeto.Ems.Geometries;
    using Brimeto.Ems.Io;
    using Brimeto.Ems.Lsi;
    using CoordinateSysType = Brimeto.Ems.Definition.CoordinateSystemType;

    /// <summary>
    /// Holds the JXL tag names, a CRS manager and one geometry factory with a single key that every
    /// imported point reuses.
    /// </summary>
    [Code(Developers.Joshua)]
    public class JobXMLHoster
    {
        // JXL name's definitions
        private readonly string kJXLTagJOBFile = "JOBFile";
        private readonly string kJXLTagFieldBook = "FieldBook";
        private readonly string kJXLTagReductions = "Reductions";
        private readonly string kJXLTagEnvironment = "Environment";
        private readonly string kJXLTagTimeZone = "TimeZone";

        private readonly string kJXLTagPointRecord = "PointRecord";
        private readonly string kJXLTagPoint = "Point";
        private readonly string kJXLTagName = "Name"; // avaiable for both Point & PointRecord
        private readonly string kJXLTagCode = "Code"; // avaiable for both Point & PointRecord
        private readonly string kJXLTagMethod = "Method";
        private readonly string kJXLTagSurveyMethod = "SurveyMethod";
        private readonly string kJXLTagClassification = "Classification";
        private readonly string kJXLTagECEFDeltas = "ECEFDeltas";
        private readonly string kJXLTagQualityControl1 = "QualityControl1";

        private readonly string kJXLTagWGS84 = "WGS84";
        private readonly string kJXLTagGrid = "Grid";

        private readonly string kJXLTagPrecision = "Precision";

        private readonly string kJXLTagLatitude = "Latitude"; // = LAT
        private readonly string kJXLTagLongitude = "Longitude"; // = LON
        private readonly string kJXLTagHeight = "Height"; // = HGT

        private readonly string kJXLTagNorth = "North";
        private readonly string kJXLTagEast = "East";
        private readonly string kJXLTagElevation = "Elevation";

        private readonly string kJXLTagID = "ID";
        private readonly string kJXLTagTimeStamp = "TimeStamp";

        private readonly string kJXLTagDeleted = "Deleted";

        /// <summary>
        /// Resolved once at construction. On write it produces the JXL skeleton for the job's CRS,
        /// and GetCrsFromJxl uses it to read a CRS back from a file.
        /// </summary>
        private readonly ICrsManager _crs_manager;

        /// <summary>
        /// Every imported point is stored under the same _topo_key, so GetGeometry has to follow
        /// each SetGeometry before the next point overwrites the slot.
        /// </summary>
        private readonly GeometryFactory _geo_factory;
        private string _topo_key;

        /// <summary>
        /// Names of the PointRecord children that are flattened on read and rebuilt on write when
        /// the caller gives no list of its own.
        /// </summary>
        private List<string> _default_point_record_elements_list;

        public JobXMLHoster()
        {
            // The constructor cannot continue without a CRS manager, so the Requires.NotNull check
            // comes right after the lookup.
            _crs_manager = PlatBase.GetDenpendency<ICrsManager>(null);
            Requires.NotNull<ICrsManager>(_crs_manager, "CrsManager");

            _geo_factory = new GeometryFactory();
            // A fresh key per instance, so two hosters do not share a slot in their factories.
            _topo_key = Uuid.NewUuid();

            _default_point_record_elements_list = new List<string>();
            // Name and Code also appear directly on each Point, so with these defaults they are
            // written both to the Point and to its PointRecord.
            _default_point_record_elements_list.Add(kJXLTagName);
            _default_point_record_elements_list.Add(kJXLTagCode);
            _default_point_record_elements_list.Add(kJXLTagMethod);
            _default_point_record_elements_list.Add(kJXLTagSurveyMethod);
            _default_point_record_elements_list.Add(kJXLTagClassification);
            _default_point_record_elements_list.Add(kJXLTagDeleted);
            _default_point_record_elements_list.Add(kJXLTagPrecision);
            _default_point_record_elements_list.Add(kJXLTagECEFDeltas);
            _default_point_record_elements_list.Add(kJXLTagQualityControl1);
            
        }

        /// <summary>
        /// Returns the live backing list typed as read-only, not a copy.
        /// </summary>
        public IReadOnlyList<string> DefalutPointRecordElements
        {
            get
            {
                return _default_point_record_elements_list;
            }
        }

        /// <summary>
        /// Writes using the default PointRecord element names.
        /// </summary>
        public bool WriteJxl(JobFile jobfile, string path)
        {
            return WriteJxl(jobfile, path, DefalutPointRecordElements);
        }

        /// <summary>
        /// Write JXL from joblfile object
        /// </summary>
        /// <param name="jobfile">data source</param>
        /// <param name="path">output path</param>
        /// <returns>success or not</returns>
        public bool WriteJxl(JobFile jobfile, string path, IReadOnlyList<string> record_elemnts)
        {
            // A null job or a blank path returns false before anything is built or written.
            if (jobfile == null || String.IsNullOrWhiteSpace(path))
            {
                return false;
            }

            // The CRS manager's JXL text becomes the whole document skeleton. It is empty when the
            // job has no Environment, and then nothing is written.
            string crs_jxl_results = SetCoordinateSystem(jobfile);           
            if (String.IsNullOrWhiteSpace(crs_jxl_results))
            {
                return false;
            }
            
            try
            {
                // Creation
                XDocument xml_document = XDocument.Parse(crs_jxl_results); 

                // Set Elements & Attributes
                SetJobFileAttributes(jobfile, xml_document);
                // Order matters. Environment assumes a non-null jobfile.Environment, which the
                // empty-skeleton check above already ensures. Field book records are added before
                // SetReductionsAndPoints appends its own PointRecords to the same FieldBook
                // element.
                SetEnvironment(jobfile, xml_document);
                SetFieldBooks(jobfile, xml_document);
                SetReductionsAndPoints(jobfile, xml_document, record_elemnts);

                // Set Settings
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = Encoding.UTF8;
                settings.Indent = true;

                // The file is opened only after the document is fully built, so a failure while
                // building leaves any existing file untouched. FileMode.Create truncates a file
                // that already exists.
                using (FileStream fs = new FileStream(path, FileMode.Create))
                {
                    using (XmlWriter xw = XmlWriter.Create(fs, settings))
                    {
                        xml_document.Save(xw);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from parsing, filling or saving is logged and reported as false
                // rather than thrown.
                Log.Logger(this).Error("WriteJxl error: {0}", e.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the whole file as text and lets the CRS manager parse it. Any exception, including
        /// a missing file or a null path, is logged and turned into null.
        /// </summary>
        public ICrs GetCrsFromJxl(string path)
        {
            try
            {
                string crs_jxl_results = File.ReadAllText(path);
                return _crs_manager.GetCrsFromJxl(crs_jxl_results);
            }
            catch (Exception e)
            {
                Log.Logger(this).Error("GetCrsFromJxl fail: {0}", e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Reads using the default PointRecord element names.
        /// </summary>
        public JobFile GetDataFromJxl(string path, ICrs crs, ICrs crsDefault)
        {
            return GetDataFromJxl(path, crs, crsDefault, DefalutPointRecordElements);
        }

        public JobFile GetDataFromJxl(string path, ICrs crs, ICrs crsDefault, IReadOnlyList<string> record_elemnts)
        {
            // The file is opened outside the try block, so a missing or locked file throws to the
            // caller, unlike errors while parsing.
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                JobFile jobfile = new JobFile();
                // Any failure after the file is open returns null instead of a partly filled
                // JobFile.
                try
                {
                    // Creation
                    XDocument doc = XDocument.Load(fs);

                    // Get Elements & Attributes
                    GetJobFileAttributes(doc, jobfile);
                    // Environment must be set before reductions because grid points are
                    // transformed with its CRS. Point records must be read before reductions
                    // because each Point merges in the record with the same ID.
                    GetEnvironment(doc, crs, crsDefault, jobfile);
                    var point_records = GetPointRecords(doc, record_elemnts, jobfile);
                    GetReductions(doc, point_records, jobfile);
                }
                catch (Exception e)
                {
                    Log.Logger(this).Error("ReadJxl Error: {0}", e.ToString());
                    return null;
                }

                return jobfile;
            }
        }

        /// <summary>
        /// Copies the root attributes onto the JobFile. An attribute that is absent or fails to
        /// parse leaves the JobFile property at whatever value it already had.
        /// </summary>
        private void GetJobFileAttributes(XDocument doc, JobFile jobfile)
        {
            XElement joblfile_ele = doc.Element(kJXLTagJOBFile);
            if (joblfile_ele != null)
            {
                XAttribute attr = joblfile_ele.Attribute(XName.Get("jobName"));
                if (attr != null)
                {
                    jobfile.JobName = attr.Value;
                }

                attr = joblfile_ele.Attribute(XName.Get("version"));
                if (attr != null)
                {
                    double version = 0;
                    // Parsed with the invariant culture, so "5.6" gives 5.6 regardless of the
                    // machine's locale.
                    if (Double.TryParse(
                        attr.Value,
                        NumberStyles.Number,
                        CultureInfo.InvariantCulture, out version))
                    {
                        jobfile.VersionField = version;
                    }
                }

                attr = joblfile_ele.Attribute(XName.Get("product"));
                if (attr != null)
                {
                    jobfile.ProductField = attr.Value;
                }
                
                attr = joblfile_ele.Attribute(XName.Get("productVersion"));
                if (attr != null)
                {
                    jobfile.ProductVersionField = attr.Value;
                }

                attr = joblfile_ele.Attribute(XName.Get("productDBVersion"));
                if (attr != null)
                {
                    jobfile.ProductDBVersionField = attr.Value;
                }

                attr = joblfile_ele.Attribute(XName.Get("TimeStamp"));
                {
                    // The UtcNow start value is replaced by TryParse. TimeStampField is assigned
                    // only when the attribute exists and parses.
                    DateTime stamp = DateTime.UtcNow;
                    if (attr != null && DateTime.TryParse(attr.Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out stamp))
                    {
                        jobfile.TimeStampField = stamp;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces any earlier Environment. The CRS comes from the caller, not from the file. This
        /// method expects the file to contain both JOBFile and Environment.
        /// </summary>
        private void GetEnvironment(XDocument doc, ICrs crs, ICrs crsDefault, JobFile jobfile)
        {
            jobfile.Environment = new Environment();

            // CRS
            jobfile.Environment.CoordinateSystem = crs;
            jobfile.Environment.CoordinateSystemDefault = crsDefault;

            // Timezone
            XElement tz_ele = doc.Element(kJXLTagJOBFile).Element(kJXLTagEnvironment).Element(kJXLTagTimeZone);
            if (tz_ele != null)
            {
                jobfile.Environment.TimeZone = new TimeZone();
                XElement element = tz_ele.Element("ZoneName");
                if (element != null)
                {
                    jobfile.Environment.TimeZone.ZoneName = element.Value;
                }

                element = tz_ele.Element("HoursToUTC");
                if (element != null)
                {
                    int hours = 0;
                    // Surrounding whitespace and a sign are allowed, so " -5 " gives -5. A
                    // fractional value such as "5.5" fails to parse and leaves HoursToUTC at its
                    // default.
                    if (int.TryParse(element.Value, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
              NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out hours))
                    {
                        jobfile.Environment.TimeZone.HoursToUTC = hours;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the FieldBook PointRecords keyed by their ID attribute. Records without an ID
        /// are skipped, and a later record with a duplicate ID replaces the earlier one.
        /// </summary>
        private Dictionary<string, PointRecord> GetPointRecords(XDocument doc, IReadOnlyList<string> record_elements, JobFile jobfile)
        {
            Dictionary<string, PointRecord> point_records = new Dictionary<string, PointRecord>();
            XElement fieldbook_ele = doc.Element(kJXLTagJOBFile).Element(kJXLTagFieldBook);
            if (fieldbook_ele != null)
            {
                foreach (XElement point_record in fieldbook_ele.Elements(kJXLTagPointRecord))
                {
                    if (point_record != null)
                    {
                        XAttribute attr = point_record.Attribute(kJXLTagID);
                        if (attr != null)
                        {
                            PointRecord jxlpoint_record = new PointRecord(attr.Value);
                            // Only the requested child names are flattened. Other children of the
                            // record are ignored.
                            foreach (string element in record_elements)
                            {
                                XElement ele = point_record.Element(element);
                                if (ele != null)
                                {
                                    // Entries are added to the dictionary object that Information
                                    // returns, so they land on the record itself.
                                    var dict = jxlpoint_record.Information;
                                    RecursiveGetElement(ele, ele, ref dict);
                                }
                            }

                            point_records[jxlpoint_record.ID] = jxlpoint_record;
                        }
                    }
                }
            }
            return point_records;
        }

        /// <summary>
        /// Walks depth-first and adds one entry per leaf element, keyed by its dotted path from
        /// begin. &lt;Precision&gt;&lt;A&gt;1&lt;/A&gt;&lt;/Precision&gt; gives "Precision.A" =
        /// "1". A begin element with no children is a leaf keyed by its own name, so
        /// &lt;Code&gt;X&lt;/Code&gt; gives "Code" = "X".
        /// </summary>
        private void RecursiveGetElement(XElement begin, XElement element, ref Dictionary<string, string> information)
        {
            if (element.HasElements)
            {
                foreach (var e in element.Elements())
                {
                    RecursiveGetElement(begin, e, ref information);
                }
            }
            else
            {
                if (element.Value != null)
                {
                    string tree = GetNameListFromBegin(begin, element); // get tree branchs
                    // Sibling leaves with the same name produce the same key, so only the first
                    // one's value is kept.
                    if (!information.ContainsKey(tree))
                    {
                        information.Add(tree, element.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the dotted path from begin down to element by walking up the parents and
        /// prepending each name, then prepending begin's name. For begin Precision and element
        /// Precision/A/B the list grows B, then A,B, then Precision,A,B, giving "Precision.A.B".
        /// </summary>
        private string GetNameListFromBegin(XElement begin, XElement element)
        {
            if (element != null && begin == element)
            {
                return element.Name.LocalName;
            }

            LinkedList<string> list = new LinkedList<string>();
            for (XElement parent = element; parent != null && parent != begin; parent = parent.Parent)
            {
                list.AddFirst(parent.Name.LocalName);
            }

            list.AddFirst(begin.Name.LocalName);

            return String.Join(".", list);
        }

        /// <summary>
        /// Builds one JxlPoint per Reductions Point. The Items list is created even when the file
        /// has no Reductions element, so jobfile.Reductions is always set after a successful read.
        /// </summary>
        private void GetReductions(XDocument doc, Dictionary<string, PointRecord> point_records, JobFile jobfile)
        {
            Reductions reductions = new Reductions();
            reductions.Items = new List<JxlPoint>();

            XElement reductions_ele = doc.Element(kJXLTagJOBFile).Element(kJXLTagReductions);
            if (reductions_ele != null)
            {
                var elist = reductions_ele.Elements(kJXLTagPoint);
                // Counts every Point element and is used only to identify the point in log
                // messages.
                int index = 0;
                foreach (XElement point in elist)
                {
                    if (point != null)
                    {
                        JxlPoint reductionpoint = new JxlPoint();
                        // Grid coordinates take precedence. WGS84 is read only when the Point has
                        // no Grid element.
                        XElement element = point.Element(kJXLTagGrid);

                        // Geometry
                        if (element != null)
                        {
                            // Set for each point that has coordinates, so in a file with mixed
                            // points the flag reflects the last such point.
                            jobfile.CoordinateFromGrid = true;
                            XElement north_ele = element.Element(kJXLTagNorth);
                            XElement east_ele = element.Element(kJXLTagEast);
                            XElement elevation_ele = element.Element(kJXLTagElevation);

                            // All three grid children are required. If one is missing, the point
                            // gets no geometry and only the later "Geometry is null" message is
                            // logged.
                            if (north_ele != null && east_ele != null && elevation_ele != null)
                            {
                                double north = 0.0, east = 0.0, elevation = 0.0;
                                if (Double.TryParse(north_ele.Value,
                                    NumberStyles.Number,
                                    CultureInfo.InvariantCulture, out north) &&
                                    Double.TryParse(east_ele.Value,
                                    NumberStyles.Number,
                                    CultureInfo.InvariantCulture, out east))
                                {

                                    // An elevation that is absent or fails to parse becomes NaN,
                                    // while North and East must both parse.
                                    if (!Double.TryParse(elevation_ele.Value,
                                        NumberStyles.Number,
                                        CultureInfo.InvariantCulture, out elevation))
                                    {
                                        elevation = Double.NaN;
                                    }

                                    // The job CRS is used when it can transform. Otherwise the
                                    // caller's default CRS is used, and that must then be non-null
                                    // or the read fails.
                                    ICrs source;
                                    if(jobfile.Environment.CoordinateSystem != null && jobfile.Environment.CoordinateSystem.CanTransform)
                                    {
                                        source = jobfile.Environment.CoordinateSystem;
                                    }
                                    else
                                    {
                                        source = jobfile.Environment.CoordinateSystemDefault;
                                    }

                                    double latitude, longtitude, height;
                                    // When IsDefaultValue holds for the elevation, the transform
                                    // gets 0 in its place, but the stored geometry below gets NaN
                                    // for both heights.
                                    if (source.Transform(CoordinateTypes.OrientatedNEE, north, east, elevation.IsDefaultValue() ? 0 : elevation,
                                        CoordinateTypes.ReferenceGlobalLLH, out latitude, out longtitude, out height))
                                    {
                                        if (elevation.IsDefaultValue())
                                        {
                                            // Stores the grid values together with the transformed
                                            // latitude and longitude under the shared key.
                                            _geo_factory.SetGeometry(_topo_key, north, east, Double.NaN, CoordinateType.NEE,
                                                latitude, longtitude, Double.NaN, true);
                                        }
                                        else
                                        {
                                            _geo_factory.SetGeometry(_topo_key, north, east, elevation, CoordinateType.NEE,
                                                latitude, longtitude, height, true);
                                        }

                                        // Fetched right away because the next point reuses the
                                        // same factory key.
                                        reductionpoint.Geometry = _geo_factory.GetGeometry<Geometries.Point>(_topo_key);
                                    }
                                    else
                                    {
                                        Log.Logger(this).Error("Jxl import data ({0}) North/East/Elevation coordinate system transform fail", index);
                                    }
                                }
                                else
                                {
                                    Log.Logger(this).Error("Jxl import data ({0}) North/East parse fail", index);
                                }
                            }
                        }
                        else
                        {
                            element = point.Element(kJXLTagWGS84);
                            if (element != null)
                            {
                                // This branch keeps the WGS84 values as they are, with no CRS
                                // transform.
                                jobfile.CoordinateFromGrid = false;
                                XElement longitude_ele = element.Element(kJXLTagLongitude);
                                XElement latitude_ele = element.Element(kJXLTagLatitude);
                                XElement height_ele = element.Element(kJXLTagHeight);

                                if (longitude_ele != null && latitude_ele != null && height_ele != null)
                                {
                                    double longitude = Double.NaN;
                                    double latitude = Double.NaN;
                                    double height = Double.NaN;
                                    if (Double.TryParse(longitude_ele.Value,
                                        NumberStyles.Number,
                                        CultureInfo.InvariantCulture, out longitude) &&
                                        Double.TryParse(latitude_ele.Value,
                                        NumberStyles.Number,
                                        CultureInfo.InvariantCulture, out latitude))
                                    {
                                        // A height that fails to parse is stored as NaN, while
                                        // latitude and longitude must both parse.
                                        if (!Double.TryParse(height_ele.Value,
                                            NumberStyles.Number,
                                            CultureInfo.InvariantCulture, out height))
                                        {
                                            height = Double.NaN;
                                        }

                                        if (longitude != Double.NaN && latitude != Double.NaN)
                                        {
                                            // Stored as LLH with latitude first, and NaN for the
                                            // secondary coordinates.
                                            _geo_factory.SetGeometry(_topo_key, latitude, longitude, height, CoordinateType.LLH, Double.NaN, Double.NaN, Double.NaN, true);
                                            reductionpoint.Geometry = _geo_factory.GetGeometry<Geometries.Point>(_topo_key);
                                        }
                                        else
                                        {
                                            Log.Logger(this).Error("Jxl import data ({0}) Latitude/Longitude are NaN", index);
                                        }
                                    }
                                    else
                                    {
                                        Log.Logger(this).Error("Jxl import data ({0}) Latitude/Longitude parse fail", index);
                                    }
                                }
                            }
                        }

                        // The Name, Code, SurveyMethod and Classification of the Point itself are
                        // stored under their tag names.
                        reductionpoint.Attributes = new Dictionary<string,string>();

                        // Attributes - Standard
                        element = point.Element(kJXLTagName);
                        if (element != null)
                        {
                            reductionpoint.Attributes[kJXLTagName] = element.Value;
                        }

                        element = point.Element(kJXLTagCode);
                        if (element != null)
                        {
                            reductionpoint.Attributes[kJXLTagCode] = element.Value;
                        }

                        element = point.Element(kJXLTagSurveyMethod);
                        if (element != null)
                        {
                            reductionpoint.Attributes[kJXLTagSurveyMethod] = element.Value;
                        }

                        element = point.Element(kJXLTagClassification);
                        if (element != null)
                        {
                            reductionpoint.Attributes[kJXLTagClassification] = element.Value;
                        }

                        // Attributes - Record
                        element = point.Element(kJXLTagID);
                        if (element != null)
                        {
                            PointRecord point_record;
                            if (point_records.TryGetValue(element.Value, out point_record))
                            {
                                foreach (var pair in point_record.Information)
                                {
                                    reductionpoint.Attributes[pair.Key] = pair.Value;
                                }
                            }
                        }

                        // Points without geometry are still added to Items, only logged, so Items
                        // keeps one entry per non-null Point element.
                        if (reductionpoint.Geometry == null)
                        {
                            Log.Logger(this).Error("Jxl import data ({0}) Geometry is null", index);
                        }
                        reductions.Items.Add(reductionpoint);
                    }
                    index++;
                }

            }
            jobfile.Reductions = reductions;
        }

        /// <summary>
        /// Asks the CRS manager for JXL text built from the CRS type, the CRS and the south-azimuth
        /// flag. Returns an empty string when the job has no Environment.
        /// </summary>
        private string SetCoordinateSystem(JobFile jxl)
        {
            if (jxl.Environment == null)
            {
                return "";
            }
            return _crs_manager.GetJxlFromCrs(jxl.Environment.CoordinateSystemType,
                jxl.Environment.CoordinateSystem, jxl.Environment.IsSouthAzimuthGridOnly);
        }

        /// <summary>
        /// Clears every attribute of the skeleton's root and writes the job's own values in their
        /// place.
        /// </summary>
        private void SetJobFileAttributes(JobFile jobfile, XDocument doc)
        {
            XElement joblfile_ele = doc.Element(kJXLTagJOBFile);
            if (joblfile_ele != null)
            {
                // Remove Old Attributes
                joblfile_ele.RemoveAttributes();

                // SetAttributeValue with a null value removes the attribute, so a null JobName
                // leaves the root without jobName.
                joblfile_ele.SetAttributeValue(XName.Get("jobName"), jobfile.JobName);

                if (jobfile.VersionField != Double.NaN)
                {
                    joblfile_ele.SetAttributeValue(XName.Get("version"), jobfile.VersionField.ToString(NumberFormatInfo.InvariantInfo));
                }
                if (jobfile.ProductField != null)
                {
                    joblfile_ele.SetAttributeValue(XName.Get("product"), jobfile.ProductField);
                }
                if (jobfile.ProductVersionField != null)
                {
                    joblfile_ele.SetAttributeValue(XName.Get("productVersion"), jobfile.ProductVersionField);
                }
                if (jobfile.ProductDBVersionField != null)
                {
                    joblfile_ele.SetAttributeValue(XName.Get("productDBVersion"), jobfile.ProductDBVersionField);
                }
                // The "s" format writes the sortable yyyy-MM-ddTHH:mm:ss pattern without a zone
                // offset, and DateTime.TryParse on read accepts that form.
                joblfile_ele.SetAttributeValue(XName.Get("TimeStamp"), jobfile.TimeStampField.ToString("s", CultureInfo.InvariantCulture));

                XNamespace ns = XNamespace.Get("http://www.w3.org/2001/XMLSchema-instance");
                // The xsi prefix is declared on every write, and schemaLocation is added only when
                // the job has one.
                joblfile_ele.SetAttributeValue(XNamespace.Xmlns + "xsi", ns.NamespaceName);
                if (jobfile.SchemaLocation != null)
                {
                    joblfile_ele.SetAttributeValue(ns + "schemaLocation", jobfile.SchemaLocation);
                }
            }
        }

        /// <summary>
        /// Appends a TimeZone element to the skeleton's Environment. jobfile.Environment is
        /// non-null here because WriteJxl stops earlier when it is null. ZoneName must be non-null,
        /// since assigning null to an element's Value throws and WriteJxl then returns false.
        /// </summary>
        private void SetEnvironment(JobFile jobfile, XDocument doc)
        {
            XElement env_ele = doc.Element(kJXLTagJOBFile).Element(kJXLTagEnvironment);
            if (env_ele != null)
            {
                XElement element = null;
                // TimeZone Data
                if (jobfile.Environment.TimeZone != null)
                {
                    XElement time_zone = new XElement(XName.Get(kJXLTagTimeZone));
                    element = new XElement(XName.Get("ZoneName"));
                    element.Value = jobfile.Environment.TimeZone.ZoneName;
                    time_zone.Add(element);
                    element = new XElement(XName.Get("HoursToUTC"));
                    // Written with the invariant culture, so -5 becomes "-5", which the reader's
                    // integer parse accepts.
                    element.Value = jobfile.Environment.TimeZone.HoursToUTC.ToString(CultureInfo.InvariantCulture);
                    time_zone.Add(element);

                    env_ele.Add(time_zone);
                }
            }
        }

        /// <summary>
        /// Appends each field book record to FieldBook with its ID and time stamp, its elements
        /// rebuilt from the flattened values in the order they were added.
        /// </summary>
        private void SetFieldBooks(JobFile jobfile, XDocument doc)
        {
            // The skeleton must contain JOBFile. Without a FieldBook element or any field books,
            // nothing is added here.
            XElement fieldbook_ele = doc.Element(kJXLTagJOBFile).Element(kJXLTagFieldBook);
            if (jobfile.FieldBooks == null || fieldbook_ele == null)
            {
                return;
            }
            // FieldBooks is a sequence of groups that are flattened in order. Each item pairs a
            // header (node name, index, time stamp) with a dictionary of flattened values.
            foreach (var record in jobfile.FieldBooks.SelectMany(x => x))
            {
                XElement record_element = new XElement(XName.Get(record.Item1.NodeName));
                record_element.SetAttributeValue(XName.Get(kJXLTagID), record.Item1.Index);
                record_element.SetAttributeValue(XName.Get(kJXLTagTimeStamp), record.Item1.TimeStamp);
                // Top-level element names are the key parts before the first dot, in first-seen
                // order. Keys "Name", "Precision.A" and "Precision.B" give "Name" and then
                // "Precision".
                foreach (string element in record.Item2.Keys.Select(x => x.Split('.')[0]).Distinct())
                {
                    // A null result (no matching keys) is ignored by Add, so the missing element
                    // simply does not appear.
                    record_element.Add(ExtractElementsFromAttributes(record.Item2, element));
                }
                fieldbook_ele.Add(record_element);
            }
        }

        /// <summary>
        /// Rebuilds one element from flattened keys. An exact key becomes a leaf with that value.
        /// Otherwise, keys starting with "name." become a tree:
        /// {"Precision.A":"1","Precision.B.C":"2"} gives
        /// &lt;Precision&gt;&lt;A&gt;1&lt;/A&gt;&lt;B&gt;&lt;C&gt;2&lt;/C&gt;&lt;/B&gt;&lt;/Precision&gt;.
        /// Returns null when nothing matched.
        /// </summary>
        private XElement ExtractElementsFromAttributes(Dictionary<string, string> attrs, string begin_element_name)
        {
            string result;
            if (attrs.TryGetValue(begin_element_name, out result))
            {
                XElement ele = new XElement(XName.Get(begin_element_name));
                ele.Value = result;
                return ele;
            }

            var query_result = from e in attrs
                               where e.Key.StartsWith(begin_element_name + ".")
                               select e;
            
            var query_enum = query_result.GetEnumerator();
            XElement begin_ele = new XElement(XName.Get(begin_element_name));
            while (query_enum.MoveNext())
            {
                string[] name_splits = query_enum.Current.Key.Split('.');
                LinkedList<string> name_list = new LinkedList<string>(name_splits);

                if (name_list.Count > 1) // doesn't conatin (must contain) itself name
                {

                    // Drops the top-level name, because begin_ele already stands for it, leaving
                    // the path below it.
                    name_list.RemoveFirst(); // skip the itself name
                    var tmp = FindOrBuildElement(name_list, ref begin_ele);
                    if (tmp != null)
                    {
                        // The leaf gets the value. Two keys that lead to the same leaf leave the
                        // later value.
                        tmp.Value = query_enum.Current.Value;
                    }
                }
            }

            if (!begin_ele.HasElements)
            {
                return null;
            }
            return begin_ele;
        }

        /// <summary>
        /// Follows name_list down from element and creates any child that is missing, returning the
        /// element for the last name. A missing child is added and the same list is tried again, so
        /// the next call finds it. It consumes name_list as it descends. An empty list returns
        /// null.
        /// </summary>
        private XElement FindOrBuildElement(LinkedList<string> name_list, ref XElement element)
        {
            if (name_list.Count > 0)
            {
                // When several children share a name, the first one is followed.
                XElement run = element.Elements().FirstOrDefault(e => e.Name.LocalName == name_list.First.Value);
                if (run == null)
                {
                    XElement new_element = new XElement(XName.Get(name_list.First.Value));
                    element.Add(new_element);
                    return FindOrBuildElement(name_list, ref element);
                }
                else if(name_list.Count == 1)
                {
                    return run;
                }
                else
                {
                    name_list.RemoveFirst();
                    return FindOrBuildElement(name_list, ref run);
                }
            }
            return null;
        }

        /// <summary>
        /// Writes one Point per reduction into Reductions, and also a PointRecord into FieldBook
        /// when the job has no field books of its own.
        /// </summary>
        private void SetReductionsAndPoints(JobFile jobfile, XDocument doc, IReadOnlyList<string> record_elemnts)
        {
            if (jobfile.Reductions == null || jobfile.Reductions.Items == null || doc == null)
            {
                return;
            }

            int point_size = jobfile.Reductions.Items.Count;
            if (point_size <= 0)
            {
                return;
            }
            // The skeleton must contain both FieldBook and Reductions, otherwise no points are
            // written.
            XElement fieldbook_ele = doc.Element(kJXLTagJOBFile).Element(kJXLTagFieldBook);
            XElement reductions_ele = doc.Element(kJXLTagJOBFile).Element(kJXLTagReductions);
            if (fieldbook_ele == null || reductions_ele == null)
            {
                return;
            }
            // Every PointRecord written here carries the job's time stamp, not a per-point one.
            string stamp = jobfile.TimeStampField.ToString("s", CultureInfo.InvariantCulture);

            for (int i = 0; i < point_size; i++)
            {
                JxlPoint tmp = jobfile.Reductions.Items[i];
                // Skipped items still advance i, so without field books the hex IDs keep gaps:
                // skipping item 3 makes IDs jump from 00000002 to 00000004.
                if (tmp.Geometry == null || tmp.Attributes == null || tmp.Attributes.Count == 0)
                {
                    continue;
                }
                // The geometry must be a Point. Any other type gives null here, and the coordinate
                // access below throws, so WriteJxl returns false.
                Geometries.Point geo_point = tmp.Geometry as Geometries.Point;

                XElement point_element = new XElement(XName.Get(kJXLTagPoint));
                XElement fieldbook_element = new XElement(XName.Get(kJXLTagPointRecord));

                // ID
                XElement point_element_id = new XElement(XName.Get(kJXLTagID));
                // The ID is the list index as 8-digit lowercase hex (index 26 gives "0000001a"), or
                // with field books the ID of the point's record there. It links the Point to its
                // PointRecord, which the field books then already hold.
                point_element_id.Value = String.Format(CultureInfo.InvariantCulture, "{0:x8}", jobfile.FieldBooks == null ? i : tmp.Index);
                point_element.Add(point_element_id);

                // Attributes
                fieldbook_element.SetAttributeValue(XName.Get(kJXLTagID), point_element_id.Value);
                fieldbook_element.SetAttributeValue(XName.Get(kJXLTagTimeStamp), stamp);

                XElement point_element_name = new XElement(XName.Get(kJXLTagName));
                string name_field = "";
                // TryGetValue sets the out value to null when the key is absent, hence the ?? "".
                // Name and Code elements are always written, even if empty.
                tmp.Attributes.TryGetValue(kJXLTagName, out name_field);
                point_element_name.Value = name_field ?? "";
                point_element.Add(point_element_name);

                XElement point_element_code = new XElement(XName.Get(kJXLTagCode));
                string code_field = "";
                tmp.Attributes.TryGetValue(kJXLTagCode, out code_field);
                point_element_code.Value = code_field ?? "";
                point_element.Add(point_element_code);

                // Each requested element that has flattened attributes is rebuilt as a child of
                // the PointRecord. Absent ones return null and are left out.
                foreach (string element in record_elemnts)
                {
                    XElement elementtmp = ExtractElementsFromAttributes(tmp.Attributes, element);
                    if (elementtmp != null)
                    {
                        fieldbook_element.Add(elementtmp);
                    }
                }

                // Geodetic branch: LLH values are written as they are, XYZ values are first
                // transformed to LLH.
                if (geo_point.Coordinate.CoordinateType == CoordinateType.LLH || 
                    geo_point.Coordinate.CoordinateType == CoordinateType.XYZ)
                {
                    // Geodetic
                    Base.CoordinateZ coor_z = geo_point.Coordinate as Base.CoordinateZ;
                    // A coordinate without Z is treated as height 0.
                    double z = coor_z != null ? coor_z.Z : 0;
                    double latitude = 0, longitude = 0, height = 0;
                    if (geo_point.Coordinate.CoordinateType == CoordinateType.XYZ)
                    {
                        // If the CRS exists but the transform fails, the point is still written
                        // with its ID, Name and Code and its record, but without coordinates.
                        if (jobfile.Environment.CoordinateSystem != null && !jobfile.Environment.CoordinateSystem.Transform(CoordinateTypes.ReferenceGlobalXYZ,
                            geo_point.Coordinate.X, geo_point.Coordinate.Y, z, CoordinateTypes.ReferenceGlobalLLH,
                            out latitude, out longitude, out height))
                        {
                            reductions_ele.Add(point_element);
                            if (jobfile.FieldBooks == null)
                            {
                                fieldbook_ele.Add(fieldbook_element);
                            }
                            continue;
                        }
                    }
                    else
                    {
                        // In LLH coordinates X holds latitude and Y holds longitude.
                        latitude = geo_point.Coordinate.X;
                        longitude = geo_point.Coordinate.Y;
                        height = coor_z != null ? coor_z.Z : 0;
                    }

                    // WGS84
                    XElement coor_element = new XElement(XName.Get(kJXLTagWGS84));
                    XElement latitude_element = new XElement(XName.Get(kJXLTagLatitude));
                    latitude_element.Value = latitude.ToString(NumberFormatInfo.InvariantInfo);
                    coor_element.Add(latitude_element);
                    XElement longitude_element = new XElement(XName.Get(kJXLTagLongitude));
                    longitude_element.Value = longitude.ToString(NumberFormatInfo.InvariantInfo);
                    coor_element.Add(longitude_element);
                    XElement height_element = new XElement(XName.Get(kJXLTagHeight));
                    height_element.Value = height.ToString(NumberFormatInfo.InvariantInfo);
                    coor_element.Add(height_element);

                    point_element.Add(coor_element);
                    // The same WGS84 element goes to both parents. LINQ to XML clones an element
                    // that already has a parent when it is added again, so each parent gets its
                    // own copy.
                    fieldbook_element.Add(coor_element);

                    // Grid
                    if (jobfile.Environment.CoordinateSystem != null && jobfile.Environment.CoordinateSystemType == CoordinateSysType.CS)
                    {
                        double north, east, elevation;
                        if (jobfile.Environment.CoordinateSystem.Transform(CoordinateTypes.ReferenceGlobalLLH,
                            latitude, longitude, height, CoordinateTypes.OrientatedNEE,
                            out north, out east, out elevation))
                        {
                            XElement grid_element = new XElement(XName.Get(kJXLTagGrid));
                            XElement north_element = new XElement(XName.Get(kJXLTagNorth));
                            north_element.Value = north.ToString(NumberFormatInfo.InvariantInfo);
                            grid_element.Add(north_element);
                            XElement east_element = new XElement(XName.Get(kJXLTagEast));
                            east_element.Value = east.ToString(NumberFormatInfo.InvariantInfo);
                            grid_element.Add(east_element);
                            XElement elevation_element = new XElement(XName.Get(kJXLTagElevation));
                            // Without a Z value the Elevation element is written empty instead of
                            // showing a made-up height.
                            if (coor_z != null)
                            {
                                elevation_element.Value = elevation.ToString(NumberFormatInfo.InvariantInfo);
                            }
                            grid_element.Add(elevation_element);

                            point_element.Add(grid_element);
                            fieldbook_element.Add(grid_element);
                        }
                    }
                }
                else if (geo_point.Coordinate.CoordinateType == CoordinateType.NEE)
                {
                    Base.CoordinateZ coor_z = geo_point.Coordinate as Base.CoordinateZ;
                    double z = coor_z != null ? coor_z.Z : 0;
                    double latitude, longitude, height;
                    // WGS84 is added only when a CRS exists and the grid-to-LLH transform
                    // succeeds. The Grid element below is written either way.
                    if (jobfile.Environment.CoordinateSystem != null && jobfile.Environment.CoordinateSystem.Transform(CoordinateTypes.OrientatedNEE,
                        geo_point.Coordinate.X, geo_point.Coordinate.Y, z, CoordinateTypes.ReferenceGlobalLLH,
                        out latitude, out longitude, out height))
                    {

                        // WGS84
                        XElement coor_element = new XElement(XName.Get(kJXLTagWGS84));
                        XElement latitude_element = new XElement(XName.Get(kJXLTagLatitude));
                        latitude_element.Value = latitude.ToString(NumberFormatInfo.InvariantInfo);
                        coor_element.Add(latitude_element);
                        XElement longitude_element = new XElement(XName.Get(kJXLTagLongitude));
                        longitude_element.Value = longitude.ToString(NumberFormatInfo.InvariantInfo);
                        coor_element.Add(longitude_element);
                        XElement height_element = new XElement(XName.Get(kJXLTagHeight));
                        // The Height element stays empty when the coordinate has no Z, matching
                        // the empty Elevation below.
                        if (coor_z != null)
                        {
                            height_element.Value = height.ToString(NumberFormatInfo.InvariantInfo);
                        }
                        coor_element.Add(height_element);

                        point_element.Add(coor_element);
                        fieldbook_element.Add(coor_element);
                    }

                    // Grid
                    XElement grid_element = new XElement(XName.Get(kJXLTagGrid));
                    XElement north_element = new XElement(XName.Get(kJXLTagNorth));
                    north_element.Value = geo_point.Coordinate.X.ToString(NumberFormatInfo.InvariantInfo);
                    grid_element.Add(north_element);
                    XElement east_element = new XElement(XName.Get(kJXLTagEast));
                    east_element.Value = geo_point.Coordinate.Y.ToString(NumberFormatInfo.InvariantInfo);
                    grid_element.Add(east_element);
                    XElement elevation_element = new XElement(XName.Get(kJXLTagElevation));
                    if (coor_z != null)
                    {
                        elevation_element.Value = coor_z.Z.ToString(NumberFormatInfo.InvariantInfo);
                    }
                    grid_element.Add(elevation_element);

                    point_element.Add(grid_element);
                    fieldbook_element.Add(grid_element);
                }

                // Every point that was not skipped reaches Reductions. With field books the
                // records were already written by SetFieldBooks, so this PointRecord is dropped.
                reductions_ele.Add(point_element);
                if (jobfile.FieldBooks == null)
                {
                    fieldbook_ele.Add(fieldbook_element);
                }
            }
        }


    }
}
