/*
 * Assembly-level attribute holding one non-null name; a null argument throws
 * ArgumentNullException, and only one may be applied per assembly.
 */
using System;
using System.Reflection;

namespace App.Compression
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    internal class LabelAttribute : Attribute
    {
        public LabelAttribute(string name)
        {
            if (null == name)
                throw new ArgumentNullException("name");

            this.Name = name;
        }

        public string Name { get; private set; }
    }
}
