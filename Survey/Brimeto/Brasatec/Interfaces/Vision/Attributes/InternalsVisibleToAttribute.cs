/*
 * Declares an assembly-level attribute that stores one assembly name, rejecting null in the
 * constructor so AssemblyName is never null once built.
 */
using System;

namespace Brimeto.Brasatec.Interfaces.Vision.Attributes
{
    /// <summary>
    /// With AllowMultiple false, an assembly can carry this attribute only once.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    internal class InternalsVisibleToAttribute : Attribute
    {
        private string assemblyName;

        public InternalsVisibleToAttribute(string assemblyName)
        {
            if (assemblyName == null)
            {
                throw new ArgumentNullException("assemblyName");
            }
            this.AssemblyName = assemblyName;
        }

        public string AssemblyName
        {
            get
            {
                return assemblyName;
            }

            // Being private, the setter leaves the name fixed after construction.
            private set
            {
                assemblyName = value;
            }
        }
    }
}
