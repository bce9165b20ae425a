using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Holds the search mode of the instrument.
    /// </summary>
    public class SearchParameterMode : ISearchParameter, ISearchParameterMode
    {
        /// <summary>
        /// The mode is stored without checks, so any SearchMode value is accepted.
        /// </summary>
        private Brimeto.Brasatec.Interfaces.TotalStation.Search.SearchMode m_mode;
        /// <summary>
        /// Creates a object containing a SearchMode
        /// </summary>
        /// <param name="defaultSearchMode">The initial search mode.</param>
        public SearchParameterMode(SearchMode defaultSearchMode)
        {            
            m_mode = defaultSearchMode;
        }
        /// <summary>
        /// The type of the object.
        /// </summary>
        public SearchParameterType Type
        {
            get
            {
                return SearchParameterType.Mode;
            }
        } 
        /// <summary>
        /// Gets and sets the current SearchMode.
        /// </summary>
        public virtual SearchMode Mode
        {
            get
            {
                return m_mode;
            }
            // No check or notification happens here; an override may add one, since the property
            // is virtual.
            set
            {
                m_mode = value;
            }
        }
    }
}
