/*
 * Represents an import or export file as a directory, a name and an extension, and ties the
 * extension to an ImportExportData kind. Constructing from a path parses the path and maps its
 * extension to a kind, throwing for an unknown extension. Constructing from a kind and a name
 * derives the extension instead. GetExtension and GetDataType are the two directions of that
 * mapping, and validation requires a non-blank extension.
 */
using System;
using System.IO;
using System.Globalization;

using Brimeto.Ems.Definition;

using Services.Pcl.Utils;

namespace Services.Pcl.Poco
{
    public class DataFilePoco : NamePoco
    {
        #region Constructor

        /// <summary>
        /// Example: "data/pts.csv" gives DirectoryName "data", Name "pts" and Extension ".csv",
        /// which maps to Point_Csv. A path with no extension or an unlisted one makes GetDataType
        /// throw NotSupportedException.
        /// </summary>
        public DataFilePoco(string path)
        {
            FullName = path;
            Datas = DataFilePoco.GetDataType(Extension);
        }

        public DataFilePoco(ImportExportData datas, string name)
        {
            Name = name;
            Datas = datas;
            // DirectoryName stays null in this constructor. Reading FullName before a path is set
            // gives the name and extension alone.
            Extension = GetExtension(datas);
        }
        #endregion
        #region Properties

        public ImportExportData Datas { get; private set; }

        public string Extension { get; private set; }

        public string DirectoryName { get; private set; }

        /// <summary>
        /// The getter rebuilds the path from the three parts, and the setter splits a path back
        /// into them. The extension keeps its leading dot, e.g. Name "pts" plus Extension ".csv" in
        /// directory "data" gives "data/pts.csv" with the platform separator.
        /// </summary>
        public string FullName
        {
            get
            {
                return Path.Combine(DirectoryName ?? string.Empty, Name + Extension);
            }
            set
            {
                DirectoryName = Path.GetDirectoryName(value);
                Name = Path.GetFileNameWithoutExtension(value);
                Extension = Path.GetExtension(value);
            }
        }
        #endregion
        #region Methods

        public override string ToString()
        {
            return String.Format(CultureInfo.InvariantCulture, "{0}", FullName);
        }
        #endregion
        #region Validation

        public override void Validate()
        {
            base.Validate();
            Val_Extension();
        }
        /// <summary>
        /// Adds an error when the extension is blank, for example after the kind constructor was
        /// given a kind that GetExtension does not list.
        /// </summary>
        public void Val_Extension()
        {
            if ( string.IsNullOrWhiteSpace(Extension) )
            {
                this.ValidationErrors.Add(new ValidationError("DataFilePoco", "Field Extension is required"));
                return;
            }
        }
        #endregion
        #region Macro

        /// <summary>
        /// Kinds not listed in the switch yield an empty string rather than an error.
        /// </summary>
        public static string GetExtension (ImportExportData data)
        {
            string extension = string.Empty;
            switch (data)
            {
                case ImportExportData.Point_Txt:
                    extension = ".txt";
                    break;
                case ImportExportData.Point_Csv:
                    extension = ".csv";
                    break;
                case ImportExportData.Map:
                    extension = ".map";
                    break;
                case ImportExportData.Shp:
                    extension = ".shp";
                    break;
                case ImportExportData.Setting:
                    extension = ".set";
                    break;
                case ImportExportData.Dxf:
                    extension = ".dxf";
                    break;
            }
            return extension;
        }
        /// <summary>
        /// Each extension is accepted with or without the leading dot. Matching is case-sensitive,
        /// so ".CSV" throws like any unlisted value.
        /// </summary>
        public static ImportExportData GetDataType(string extension)
        {
            switch (extension)
            {
                case ".txt":
                case "txt":
                    return ImportExportData.Point_Txt;

                case ".csv":
                case "csv":
                    return ImportExportData.Point_Csv;

                case ".map":
                case "map":
                    return ImportExportData.Map;

                case ".shp":
                case "shp":
                    return ImportExportData.Shp;

                case ".set":
                case "set":
                    return ImportExportData.Setting;

                case ".dxf":
                case "dxf":
                    return ImportExportData.Dxf;

                default:
                    throw new NotSupportedException("Extension \"" + extension + "\" is not supported");
            }
        }
        #endregion

    }
}
