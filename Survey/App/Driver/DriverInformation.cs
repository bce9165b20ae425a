/*
 * Implements Brimeto.Brasatec.IDriverInformation by looking up every property in the
 * StringDecryptor table on each read. UniqueId parses its string as a Guid, which throws
 * FormatException if the text is not in a Guid format.
 */
namespace App.Driver
{
    internal class DriverInformation : Brimeto.Brasatec.IDriverInformation
    {
        public System.Guid UniqueId
        {
            get
            {
                return new System.Guid(StringDecryptor.Lookup(0x6529));
            }
        }

        public string DisplayName
        {
            get
            {
                return StringDecryptor.Lookup(0x654E);
            }
        }

        public string Version
        {
            get
            {
                return StringDecryptor.Lookup(0x656C);
            }
        }

        public string Copyright
        {
            get
            {
                return StringDecryptor.Lookup(0x6564);
            }
        }

        public string LicenseName
        {
            get
            {
                return StringDecryptor.Lookup(0x6585);
            }
        }
    }
}
