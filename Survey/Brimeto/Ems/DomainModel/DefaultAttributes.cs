using System;

namespace Brimeto.Ems.DomainModel
{
    // Marks of the value a column holds when a row leaves it unset: 0 for an id, NaN for a double,
    // false, "", and None for the datum enums (Brimeto.Ems.Cross.Defaults, TglDefaults). sqlite-net
    // writes every column of a row, so no column default is declared from them.

    [AttributeUsage(AttributeTargets.Property)]
    internal class DefaultIDAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    internal class DefaultDoubleAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    internal class DefaultBoolAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    internal class DefaultStringAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    internal class DefaultDatumTypeAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    internal class DefaultDatumDirectionTypeAttribute : Attribute { }
}
