/*
 * Supplies an embedded assembly when the AppDomain raises ResourceResolve. Hook attaches the
 * handler once. The first resolve request lazily reads a named manifest resource, unpacks it
 * through AesDecryption.Decrypt, and loads the assembly it holds along with the list of names it
 * answers to. Later requests only compare the requested name against that list. All of this lazy
 * state is static and guarded by syncRoot.
 */
namespace App.Driver
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Threading;

    /// <summary>
    ///     Handles missing assembly resolves
    /// </summary>
    internal class AssemblyResolver
    {
        /// <summary>
        /// The assembly returned for every matching name; it is set only after Load returns.
        /// </summary>
        private static Assembly loadedAssembly;

        private static object syncRoot;

        /// <summary>
        /// Nonzero once the handler is attached, which prevents a second subscription.
        /// </summary>
        private static int hooked;

        /// <summary>
        /// Names that the loaded assembly answers to. While it is null, Resolve treats loading as
        /// still to be done.
        /// </summary>
        private static string[] assemblyNames;

        private static StringDecoder resourceNameDecoder;

        static AssemblyResolver()
        {
            syncRoot = new object();
            resourceNameDecoder = new StringDecoder(Decode);
        }

        /// <summary>
        ///     Prepares the assembly resolver
        /// </summary>
        public static void Hook()
        {
            // Checked once without the lock and again inside it, so concurrent first calls attach
            // the handler only once.
            if ((hooked == 0 ? 0 : 1) == 0)
            {
                try
                {
                    Monitor.Enter(syncRoot);
                    if ((hooked == 0 ? 0 : 1) == 0)
                    {
                        AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(AssemblyResolver.OnResourceResolve);
                        hooked = 1;
                    }
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
        }

        /// <summary>
        /// Builds a string by XORing each character of a literal with 122 and the given key; the
        /// reverse loop order does not change the result.
        /// </summary>
        public static string Decode(int key)
        {
            char[] chars = "".ToCharArray();
            foreach (char[] charArray in new char[][]
            {
                chars
            })
            {
                for (int i = charArray.Length - 1; i >= 0; i--)
                {
                    charArray[i] = (char) (charArray[i] ^ 122 ^ key);
                }
            }
            return new string(chars);
        }

        public static Assembly OnResourceResolve(object sender, ResolveEventArgs args)
        {
            return Resolve(args.Name);
        }

        /// <summary>
        ///     Resolves an embedded assembly
        /// </summary>
        private static Assembly Resolve(string name)
        {
            // If the resource is missing or loading throws, assemblyNames stays null and the next
            // request tries again. Errors are swallowed, so the handler returns null instead of
            // failing the resolve.
            string[] names = assemblyNames;
            if (names == null)
            {
                object lockObject = syncRoot;
                Monitor.Enter(lockObject);
                try
                {
                    if ((assemblyNames == null ? 0 : 1) == 0)
                    {
                        // The resource name comes from resourceNameDecoder with key 156.
                        Stream manifestResourceStream = typeof(AssemblyResolver).Assembly.GetManifestResourceStream(resourceNameDecoder(156));
                        if (manifestResourceStream != null)
                        {
                            loadedAssembly = Load(manifestResourceStream);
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
            if (assemblyNames != null)
            {
                names = assemblyNames;
                // Matching is exact and case-sensitive against args.Name, and a name count of zero
                // matches nothing.
                for (int i = 0; i < names.Length; i++)
                {
                    if (name == names[i])
                    {
                        return loadedAssembly;
                    }
                }
            }
            return null;
        }

        /// <summary>
        ///     Extracts an assembly from a loader chunk
        /// </summary>
        private static Assembly Load(Stream input)
        {
            // The unpacked payload holds a masked name count, then the names with each character
            // XORed by a constant, then a masked byte length, then the raw assembly image.
            BinaryReader reader = new BinaryReader(AesDecryption.Decrypt(input));
            int nameCount = reader.ReadInt32() ^ 2055298694;
            string[] names = new string[nameCount];
            for (int index = 0; index < nameCount; index++)
            {
                string s = reader.ReadString();
                char[] chArray = new char[s.Length];
                for (int i = 0; i < chArray.Length; i++)
                {
                    chArray[i] = (char) (s[i] ^ 3840);
                }
                names[index] = new string(chArray);
            }
            assemblyNames = names;
            int length = reader.ReadInt32() ^ 1467074889;
            byte[] buffer = new byte[length];
            reader.Read(buffer, 0, length);
            return Assembly.Load(buffer);
        }

        private delegate string StringDecoder(int key);
    }
}
