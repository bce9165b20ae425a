using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace a
{
    internal sealed class StringTable
    {
        public static string Get(int id)
        {
            return Cache.Instance.Get(id);
        }

        public static string Decode(int key)
        {
            char[] chars = "".ToCharArray();
            int index = chars.Length;
            while (--index >= 0)
            {
                chars[index] = (char)(chars[index] ^ 114 ^ key);
            }
            return new string(chars);
        }

        private sealed class Cache
        {
            private static readonly Decoder decoder = new Decoder(Decode);
            public static readonly Cache Instance = new Cache();
            private Dictionary<int, string> entries;

            private Cache()
            {
                MemoryStream stream = StreamDecoder.Open(Assembly.GetExecutingAssembly().GetManifestResourceStream(decoder(0)));
                long length = stream.Length;
                BinaryReader reader = new BinaryReader(stream);
                this.entries = new Dictionary<int, string>();

                while (stream.Position < length)
                {
                    this.entries.Add(((int)stream.Position + 82) ^ 18253, reader.ReadString());
                }
            }

            public string Get(int id)
            {
                return this.entries[id];
            }
        }

        private delegate string Decoder(int key);
    }
}
