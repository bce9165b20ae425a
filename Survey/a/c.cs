/*
 * Looks up strings by integer key in a table built once from an embedded resource. The table's
 * static constructor gets the resource name from b, reads the stream through
 * ResourceReader.ReadResource, and keys each length-prefixed string by a value derived from its
 * byte offset. Then a simply indexes that table.
 */
namespace a
{
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;

    internal sealed class c
    {
        public static string a(int g)
        {
            return StringTable.Instance.Get(g);
        }

        public static string b(int h)
        {
            char[] chars = "!8\u0005\u0010".ToCharArray();
            for (int i = chars.Length - 1; i >= 0; i--)
            {
                // Each character is XORed with -120 and with h, so the result depends on h and the
                // loop direction does not matter.
                chars[i] = (char)(chars[i] ^ -120 ^ h);
            }
            return new string(chars);
        }

        private delegate string StringDecoder(int i);

        private sealed class StringTable
        {
            private static readonly c.StringDecoder decoder;
            private Dictionary<int, string> strings;
            public static readonly c.StringTable Instance;

            static StringTable()
            {
                // The decoder must be assigned before Instance, because the instance constructor
                // calls it to get the resource name.
                decoder = new c.StringDecoder(c.b);
                Instance = new c.StringTable();
            }

            private StringTable()
            {
                MemoryStream input = Brimeto.Brasatec.Interfaces.Vision.Internal.ResourceReader.ReadResource(typeof(c.StringTable).GetTypeInfo().Assembly.GetManifestResourceStream(decoder(0)));
                long length = input.Length;
                BinaryReader reader = new BinaryReader(input);
                this.strings = new Dictionary<int, string>();
                while (input.Position < length)
                {
                    // The key is evaluated before ReadString moves the position, and + binds
                    // tighter than ^; the string at offset 0 gets key (0+3)^19252 = 19255.
                    // Distinct offsets keep Add from throwing on duplicates.
                    this.strings.Add(unchecked((int)input.Position + 3 ^ 19252), reader.ReadString());
                }
            }

            public string Get(int l)
            {
                // A key that no string offset produced throws KeyNotFoundException.
                return this.strings[l];
            }
        }
    }
}
