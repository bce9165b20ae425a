/*
 * An assembly-level attribute that carries a library name and may appear at most once per
 * assembly. A null name is rejected in the constructor, while an empty string is accepted.
 */
using System;
using Properties;

namespace TotalStationBridge
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    internal class LibraryNameAttribute : Attribute
    {
        public LibraryNameAttribute(string libraryName)
        {
            if (libraryName == null) throw new ArgumentNullException(Resources.AutoLockedAttributeHintMandatory);
            Value = libraryName;
        }
        // Property declarations
        public string Value { get; private set; }
    }
}
