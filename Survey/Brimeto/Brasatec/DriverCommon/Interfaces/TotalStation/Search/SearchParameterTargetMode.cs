using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;


namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Used to define how the target should be handled after an search.
    /// </summary>
    public class SearchParameterTargetMode : ISearchParameter, ISearchParameterTargetMode
    {
        /// <summary>
        /// Holds the target mode for after a search; any TargetMode value is stored without checks.
        /// </summary>
        private TargetMode m_targetMode;
        /// <summary>
        /// Creates a parameter object.
        /// </summary>
        /// <param name="defaultTargetMode">The initial target mode.</param>
        public SearchParameterTargetMode(TargetMode defaultTargetMode)
		{
            m_targetMode = defaultTargetMode;	
		}
        /// <summary>
        /// The type of the object.
        /// </summary>
        public Brimeto.Brasatec.Interfaces.TotalStation.Search.SearchParameterType Type
        {
            get
            {
                return SearchParameterType.TargetMode;
            }
        }
        /// <summary>
        /// Gets and sets the current target mode behavior.
        /// </summary>
        public virtual TargetMode TargetMode
        {
            get
            {
                return m_targetMode;
            }
            // Virtual, so a subclass may restrict which target modes it accepts.
            set
            {
                m_targetMode = value;
            }
        }

    }
}
