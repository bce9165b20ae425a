/*
 * Attribute holding one non-null name string, used at most once per class; passing a null name
 * throws ArgumentNullException.
 */
using System;

namespace App.Imaging
{
    [global::System.AttributeUsage(global::System.AttributeTargets.Class, AllowMultiple = false)]
    class NameAttribute : global::System.Attribute
    {
        public NameAttribute(string name)
        {
            if (name == null)
                throw new global::System.ArgumentNullException("name");
            Value = name;
        }

        public string Value { get; private set; }
    }
}
