using System;
using System.IO;
using System.Reflection;
using System.Threading;

namespace a
{
    internal class ResourceResolver
    {
        private static Assembly assembly;
        private static object syncRoot = new object();
        private static int registered;
        private static string[] resourceNames;
        private static Decoder decoder = new Decoder(Decode);

        public static void Register()
        {
            if (registered == 0)
            {
                try
                {
                    Monitor.Enter(syncRoot);

                    if (registered == 0)
                    {
                        AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(OnResourceResolve);
                        registered = 1;
                    }
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
        }

        public static string Decode(int key)
        {
            char[] chars = "".ToCharArray();
            int index = chars.Length;
            while (--index >= 0)
            {
                chars[index] = (char)(chars[index] ^ 128 ^ key);
            }
            return new string(chars);
        }

        public static Assembly OnResourceResolve(object sender, ResolveEventArgs args)
        {
            return Resolve(args.Name);
        }

        private static Assembly Resolve(string name)
        {
            if (resourceNames == null)
            {
                Monitor.Enter(syncRoot);
                try
                {
                    if (resourceNames == null)
                    {
                        Stream stream = typeof(ResourceResolver).Assembly.GetManifestResourceStream(decoder(92));
                        if (stream != null)
                        {
                            assembly = LoadAssembly(stream);
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }

            if (resourceNames == null)
            {
                return null;
            }

            string[] names = resourceNames;
            for (int index = 0; index < names.Length; index++)
            {
                if (name == names[index])
                {
                    return assembly;
                }
            }
            return null;
        }

        private static Assembly LoadAssembly(Stream stream)
        {
            BinaryReader reader = new BinaryReader(StreamDecoder.Open(stream));
            int count = reader.ReadInt32() ^ 203131926;
            string[] names = new string[count];

            for (int index = 0; index < count; index++)
            {
                string encoded = reader.ReadString();
                char[] chars = new char[encoded.Length];
                for (int position = 0; position < chars.Length; position++)
                {
                    chars[position] = (char)(encoded[position] ^ 3879);
                }
                names[index] = new string(chars);
            }
            resourceNames = names;

            int length = reader.ReadInt32() ^ 426332405;
            byte[] data = new byte[length];
            reader.Read(data, 0, length);
            return Assembly.Load(data);
        }

        private delegate string Decoder(int key);
    }
}
