/*
 * Returns strings by id from a table that the nested StringTable singleton builds once, on first
 * use. The table comes from a manifest resource unpacked through AesDecryption.Decrypt, and
 * Decrypt with key 0 yields that resource's name. Each id is derived from the byte offset where
 * its string starts in the unpacked data.
 */
namespace App.Driver
{
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;

    /// <summary>
    ///     Helper class to decrypt strings
    /// </summary>
    internal sealed class StringDecryptor
    {
        /// <summary>
        /// An id that is not in the table throws KeyNotFoundException.
        /// </summary>
        public static string Lookup(int id)
        {
            return StringTable.Instance.Get(id);
        }

        public static string Decrypt(int key)
        {
            char[] chars = "Ìðáí".ToCharArray();
            foreach (char[] charArray in new char[][]
            {
                chars
            })
            {
                for (int i = charArray.Length - 1; i >= 0; i--)
                {
                    // Each character is XORed with 131 and the key.
                    charArray[i] = (char) (charArray[i] ^ 131 ^ key);
                }
            }
            return new string(chars);
        }

        private sealed class StringTable
        {
            /// <summary>
            ///     Resolves the name of the string resource
            /// </summary>
            private static readonly StringResolver resolver;

            /// <summary>
            ///     Singleton instance
            /// </summary>
            public static readonly StringTable Instance;

            /// <summary>
            ///     Strings in binary resource file
            /// </summary>
            private Dictionary<int, string> strings;

            static StringTable()
            {
                // resolver is assigned before Instance because the constructor calls it.
                resolver = new StringResolver(Decrypt);
                Instance = new StringTable();
            }

            private StringTable()
            {
                MemoryStream stream = AesDecryption.Decrypt(Assembly.GetExecutingAssembly().GetManifestResourceStream(resolver(0)));
                BinaryReader reader = new BinaryReader(stream);
                long length = stream.Length;
                this.strings = new Dictionary<int, string>();
                // The strings are length-prefixed, as BinaryWriter writes them, and are read back
                // to back until the end of the stream.
                while (stream.Position < length)
                {
                    // The id is the string's start offset plus 20, XORed with 25864, so the first
                    // string at offset 0 gets 20 ^ 25864 = 25884. Offsets strictly increase, so
                    // ids never collide and Add does not throw.
                    this.strings.Add(((int) stream.Position + 20) ^ 25864, reader.ReadString());
                }
            }

            /// <summary>
            ///     Gets a string
            /// </summary>
            public string Get(int id)
            {
                return this.strings[id];
            }
        }

        private delegate string StringResolver(int key);
    }
}
