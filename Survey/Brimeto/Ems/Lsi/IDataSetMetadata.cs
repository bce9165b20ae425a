using System;

using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Lsi
{
    /// <summary>
    /// Id, name and type cannot be set after creation; only Srid has a setter.
    /// </summary>
    [Code(Developers.Peter)]
    public interface IDataSetMetadata
    {
        int Id { get; }
        string Name { get; }
        DataSetType Type { get; }

        /// <summary>
        /// Can be set, but only as a super user, e.g. responsible for Cube(System Manager)
        /// </summary>
        int Srid { get; set; }

        DateTime CreatedUtc { get; }
        DateTime UpdatedUtc { get; }
    }
}
