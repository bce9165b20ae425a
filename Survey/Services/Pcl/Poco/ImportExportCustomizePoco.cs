/*
 * Holds a custom import or export layout: a delimiter and a list of column names. The constructor
 * sets neither, so both start null.
 */
using System.Collections.Generic;

namespace Services.Pcl.Poco
{
    public class ImportExportCustomizePoco : NamePoco
    {
        #region Constructor

        public ImportExportCustomizePoco()
        {

        }
        #endregion
        #region Properties

        public string Delimiter { get; set; }

        public List<string> ImportExportColNameList { get; set; }
        #endregion
    }
}
