using Brimeto.Ems.Definition;

namespace Services.Pcl.Poco
{
    /// <summary>
    /// Base for stored geometry. It carries the data set id, a user code, library feature flags and
    /// a free tag.
    /// </summary>
    public class GeometryPoco : NamePoco
    {
        #region Constructor

        public GeometryPoco()
        { }
        #endregion
        #region Properties

        public int DataSetId { get; set; }

        /// <summary>
        /// Code string is defined by user.
        /// </summary>
        public string Code { get; set; } = string.Empty;

        /// <summary>
        /// This field is core lib dependent.
        /// </summary>
        public FeatureFlag Flags { get; set; }

        /// <summary>
        /// tag
        /// 
        /// for pipe line , cross section
        /// </summary>
        public object tag { get; set; }

        #endregion
    }
}
