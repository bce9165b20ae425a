using System;
using System.Collections.Generic;

using Brimeto.Ems.Definition;

namespace Services.Pcl.Poco
{
    /// <summary>
    /// A named, stored item: its id, name and last update time. Status carries the outcome when
    /// the poco is the answer of an operation.
    /// </summary>
    public class NamePoco
    {
        #region Constructor

        public NamePoco()
        { }

        public NamePoco(ReturnCode status)
        {
            Status = status;
        }
        #endregion
        #region Properties

        public int Id { get; set; }

        public string Name { get; set; }

        public DateTime UpdateTime { get; set; }

        public ReturnCode Status { get; set; }

        public List<ValidationError> ValidationErrors { get; } = new List<ValidationError>();
        #endregion
        #region Validation

        /// <summary>
        /// Starts a new validation; derived pocos add their own errors after calling it.
        /// </summary>
        public virtual void Validate()
        {
            ValidationErrors.Clear();
        }
        #endregion
    }
}
