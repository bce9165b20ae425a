using System;

namespace Brimeto.Ems.Cross
{
    /// <summary>
    /// A readable description of an enum member, such as each ReturnCode.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class DescriptionAttribute : Attribute
    {
        public DescriptionAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; private set; }
    }
}
