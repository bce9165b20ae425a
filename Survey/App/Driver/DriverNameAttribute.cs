/*
 * An assembly-level attribute, allowed once per assembly, that stores a driver name. A null name
 * throws ArgumentNullException, whose parameter name comes from the string table.
 */
namespace App.Driver
{
    using System;

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple=false)]
    internal class DriverNameAttribute : Attribute
    {
        public DriverNameAttribute(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException(StringDecryptor.Lookup(0x6710));
            }
            this.Name = name;
        }

        public string Name { get; private set; }
    }
}
