using Brimeto.Brasatec.Interfaces.TotalStation.Search;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Defines the base implementation for search parameter views.
    /// </summary>
    public class SearchParameterView : ISearchParameter, ISearchParameterView
    {
        /// <summary>
        /// The view is kept as given, with no range check, and can be replaced at any time through
        /// the View property.
        /// </summary>
        private SearchView m_View;


        /// <summary>
        /// Defines the base implementation for search parameter views.
        /// </summary>
        /// <param name="defaultView">The initial search view.</param>
        public SearchParameterView(SearchView defaultView)
        {
            // The default view is stored as passed; this class does not check it against any
            // limits.
            m_View = defaultView;
        }

        #region ISearchParameter Members

        /// <summary>
        /// Returns the type of the parameter.
        /// </summary>
        public SearchParameterType Type
        {
            get { return SearchParameterType.View; }
        }

        #endregion

        #region ISearchParameterView Members

        /// <summary>
        /// Defines the search area in degrees, where to look for prisms.
        /// </summary>
        public virtual SearchView View
        {
            get { return m_View; }
            set { m_View = value; }
        }

        #endregion
    }
}
