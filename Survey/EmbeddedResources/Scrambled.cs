/*
 * Supplies strings, numeric constants, arrays and an embedded assembly that are stored as
 * encrypted manifest resources and decoded at run time. Every resource passes through
 * AesDecryption.DecryptStream, which reads a masked header holding the AES key and IV, then
 * decrypts and optionally decompresses the rest into a MemoryStream. Strings and ArrayStore each
 * build a singleton table from their resource the first time one of their lookups runs, then
 * answer every later lookup from memory. AssemblyResolver hooks resource resolution once Register
 * is called, loads the embedded assembly on the first request and returns it for the resource
 * names it lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using Brimeto.Brasatec;

namespace EmbeddedResources
{
    /// <summary>
    /// Each property looks its value up in the string table on every access, so the first read of
    /// any of them triggers decryption of the whole string resource.
    /// </summary>
    internal class DriverInfo : IDriverInformation
    {
        /// <summary>
        /// A new Guid is parsed on each access; new Guid throws FormatException if the stored text
        /// is not a valid Guid.
        /// </summary>
        public Guid UniqueId => new Guid(Strings.GetString(5554));

        public string DisplayName => Strings.GetString(5583);

        public string Version => Strings.GetString(5619);

        public string Copyright => Strings.GetString(5611);

        public string LicenseName => Strings.GetString(5380);
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    internal class AssemblyDescriptionAttribute : Attribute
    {
        /// <summary>
        /// The parameter name passed to ArgumentNullException also comes from the string table, so
        /// a null argument forces the table to load before the exception is thrown.
        /// </summary>
        public AssemblyDescriptionAttribute(string description)
        {
            if (description == null)
            {
                throw new ArgumentNullException(Strings.GetString(6094));
            }

            this.Description = description;
        }

        public string Description { get; private set; }
    }

    #region Encrypted Resources

    internal sealed class Strings
    {
        /// <summary>
        /// Throws KeyNotFoundException if no string was stored under the given id.
        /// </summary>
        public static string GetString(int id)
        {
            return StringTable.Instance.Find(id);
        }

        /// <summary>
        /// Each character is XORed with both 87 and v; XOR is its own inverse, so applying the same
        /// value twice gives the original text back.
        /// </summary>
        public static string DecodeString(int v)
        {
            char[] s = "".ToCharArray();

            for (int i = s.Length - 1; i >= 0; --i)
            {
                s[i] = (char)(s[i] ^ 87 ^ v);
            }

            return new string(s);
        }

        private sealed class StringTable
        {
            private static readonly StringDecoderDelegate decoder = DecodeString;
            /// <summary>
            /// The empty static constructor stops the type from being marked beforefieldinit, so
            /// Instance is built on the first access to the class rather than at an earlier time
            /// the runtime chooses.
            /// </summary>
            public static readonly StringTable Instance = new StringTable();

            private Dictionary<int, string> strings;

            static StringTable()
            {
            }

            private StringTable()
            {
                // The resource name comes from the decoder delegate; the decrypted stream is read
                // to its end and not disposed.
                MemoryStream ms = AesDecryption.DecryptStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(decoder(0)));
                long length = ms.Length;
                BinaryReader br = new BinaryReader(ms);
                strings = new Dictionary<int, string>();

                while (ms.Position < length)
                {
                    // Each string is keyed by its byte offset in the decrypted stream plus 33,
                    // XORed with 5532; the first string at offset 0 gets key 33 ^ 5532 = 5565.
                    // Dictionary.Add would throw on a duplicate key, but distinct offsets give
                    // distinct keys.
                    strings.Add(((int)ms.Position + 33) ^ 5532, br.ReadString());
                }
            }

            public string Find(int id)
            {
                return strings[id];
            }
        }

        private delegate string StringDecoderDelegate(int id);
    }

    #endregion

    #region Encrypted Resources - Binary

    internal class ArrayStore
    {
        /// <summary>
        /// All four getters index arrays filled once by ArrayTable; a key out of range throws
        /// IndexOutOfRangeException, and a section stored with a count of zero or less leaves its
        /// array null.
        /// </summary>
        public static int GetInt(int key)
        {
            return ArrayTable.Instance.ints[key];
        }

        public static long GetLong(int key)
        {
            return ArrayTable.Instance.longs[key];
        }

        public static float GetSingle(int key)
        {
            return ArrayTable.Instance.floats[key];
        }

        public static double GetDouble(int key)
        {
            return ArrayTable.Instance.doubles[key];
        }

        /// <summary>
        /// Decrypts a caller-supplied buffer in the same format as the resources, then reads one
        /// typed array from it; the MemoryStream is disposed once the array has been read.
        /// </summary>
        public static Array Deserialize(byte[] h)
        {
            using (MemoryStream ms = AesDecryption.DecryptStream(new MemoryStream(h)))
            {
                return ArrayTable.ReadArray(ms);
            }
        }

        public static string DecodeText()
        {
            char[] s = "".ToCharArray();

            for (int i = s.Length - 1; i >= 0; --i)
            {
                s[i] = (char)(s[i] ^ 124);
            }

            return new string(s);
        }

        private sealed class ArrayTable
        {
            private static readonly NameDelegate nameDecoder = DecodeText;
            public static readonly ArrayTable Instance = new ArrayTable();

            internal int[] ints;
            internal long[] longs;
            internal float[] floats;
            internal double[] doubles;

            static ArrayTable()
            {
            }

            /// <summary>
            /// Like StringTable, the instance is built lazily on first use of ArrayTable, and the
            /// resource is decrypted fully before Load reads it.
            /// </summary>
            private ArrayTable()
            {
                MemoryStream ms = AesDecryption.DecryptStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(nameDecoder()));
                this.Load(ms);
            }

            private void Load(Stream s)
            {
                // The resource holds four sections in a fixed order (ints, longs, floats,
                // doubles), each a count XORed with its own constant followed by that many values,
                // so changing the order or a constant misreads every later section.
                BinaryReader br = new BinaryReader(s);

                int intsLength = br.ReadInt32() ^ 571487182;
                if (intsLength > 0)
                {
                    this.ints = new int[intsLength];
                    // Values are stored last index first: with a count of 3, the first value read
                    // goes to index 2 and the last to index 0.
                    while (--intsLength >= 0)
                        this.ints[intsLength] = br.ReadInt32() ^ 1913406651;
                }

                intsLength = br.ReadInt32() ^ 74768989;
                if (intsLength > 0)
                {
                    this.longs = new long[intsLength];
                    while (--intsLength >= 0)
                        this.longs[intsLength] = br.ReadInt64() ^ 45967085;
                }

                intsLength = br.ReadInt32() ^ 549239215;
                if (intsLength > 0)
                {
                    this.floats = new float[intsLength];
                    // Floats and doubles are stored without an XOR mask, unlike the integer
                    // sections.
                    while (--intsLength >= 0)
                        this.floats[intsLength] = br.ReadSingle();
                }

                intsLength = br.ReadInt32() ^ 1769436907;
                if (intsLength > 0)
                {
                    this.doubles = new double[intsLength];
                    while (--intsLength >= 0)
                        this.doubles[intsLength] = br.ReadDouble();
                }
            }

            /// <summary>
            /// Reads an assembly-qualified type name, a masked element count and a one-byte type
            /// code, then the elements themselves.
            /// </summary>
            internal static Array ReadArray(MemoryStream ms)
            {
                BinaryReader br = new BinaryReader(ms);
                string typeName = br.ReadString();
                int length = br.ReadInt32() ^ 890770905;
                byte typeCode = br.ReadByte();
                // Passing true makes GetType throw if the named type cannot be found, even when
                // the type code picks the byte or char path, which ignores dataType.
                Type dataType = Type.GetType(typeName, true);

                if (typeCode == 1)
                {
                    byte[] data = new byte[length];
                    // Byte arrays are read in one call instead of element by element.
                    br.Read(data, 0, length);
                    return data;
                }

                if (typeCode == 2)
                {
                    // ReadChars decodes length characters using the reader's default UTF-8
                    // encoding, so the number of bytes consumed can exceed length.
                    return br.ReadChars(length);
                }

                Array a = Array.CreateInstance(dataType, length);
                FillArray(typeCode, a, length, br);
                return a;
            }

            private static void FillArray(byte typeCode, Array a, int length, BinaryReader br)
            {
                // Each code chooses one BinaryReader read per element; SetValue throws if the
                // boxed value cannot be stored in the array's element type, and any code outside 3
                // to 13 throws InvalidOperationException.
                for (int i = 0; i < length; ++i)
                {
                    object value;
                    switch (typeCode)
                    {
                        case 3: value = br.ReadBoolean(); break;
                        case 4: value = br.ReadDouble(); break;
                        case 5: value = br.ReadInt16(); break;
                        case 6: value = br.ReadInt32(); break;
                        case 7: value = br.ReadInt64(); break;
                        case 8: value = br.ReadSByte(); break;
                        case 9: value = br.ReadSingle(); break;
                        case 10: value = br.ReadUInt16(); break;
                        case 11: value = br.ReadUInt32(); break;
                        case 12: value = br.ReadUInt64(); break;
                        case 13: value = br.ReadDecimal(); break;
                        default: throw new InvalidOperationException();
                    }

                    a.SetValue(value, i);
                }
            }
        }

        private delegate string NameDelegate();
    }

    #endregion

    internal class AssemblyResolver
    {
        private static Assembly assembly;
        private static object sync;
        /// <summary>
        /// Held as 0 or 1 and checked both outside and inside the lock, so repeated Register calls
        /// attach the handler only once.
        /// </summary>
        private static int registered;
        private static string[] names;
        private static ResourceDecoderDelegate decoder;

        static AssemblyResolver()
        {
            sync = new object();
            decoder = DecodeResourceName;
        }

        public static void Register()
        {
            if (registered == 0)
            {
                try
                {
                    Monitor.Enter(sync);
                    if (registered == 0)
                    {
                        // ResourceResolve fires when the runtime cannot find a requested manifest
                        // resource; the handler may return an assembly that contains it.
                        AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(OnResourceResolve);
                        registered = 1;
                    }
                }
                finally
                {
                    Monitor.Exit(sync);
                }
            }
        }

        public static string DecodeResourceName(int v)
        {
            char[] s = "".ToCharArray();

            for (int i = s.Length - 1; i >= 0; --i)
            {
                s[i] = (char)(s[i] ^ 153 ^ v);
            }

            return new string(s);
        }

        public static Assembly OnResourceResolve(object sender, ResolveEventArgs e)
        {
            return Resolve(e.Name);
        }

        /// <summary>
        /// The first call loads the embedded assembly under the lock; names is set inside
        /// LoadAssembly before Assembly.Load, and any exception is swallowed, so a failed load
        /// leaves whatever names already held.
        /// </summary>
        private static Assembly Resolve(string name)
        {
            if (names == null)
            {
                Monitor.Enter(sync);
                try
                {
                    if (names == null)
                    {
                        Stream stream = typeof(AssemblyResolver).Assembly.GetManifestResourceStream(decoder(91));
                        // When the resource is missing, names stays null and each later call
                        // attempts the load again.
                        if (stream != null)
                            assembly = LoadAssembly(stream);
                    }
                }
                catch
                {
                }
                finally
                {
                    Monitor.Exit(sync);
                }
            }

            if (names != null)
            {
                // Returns the loaded assembly only for an exact, case-sensitive match on a listed
                // resource name; returning null lets the runtime continue with its normal failure.
                for (int i = 0; i < names.Length; ++i)
                {
                    if (name == names[i])
                        return assembly;
                }
            }

            return null;
        }

        private static Assembly LoadAssembly(Stream stream)
        {
            BinaryReader br = new BinaryReader(AesDecryption.DecryptStream(stream));

            #region Initialize Resource Enumeration

            // The decrypted stream holds a masked count of names, each name with every character
            // XORed with 4054, followed by a masked byte length and the raw assembly image.
            int length = br.ReadInt32() ^ 185079041;

            string[] dataTypes = new string[length];

            for (int dataTypes_index = 0; dataTypes_index < length; ++dataTypes_index)
            {
                string t = br.ReadString();
                char[] c = new char[t.Length];
                for (int b = 0; b < c.Length; ++b)
                    c[b] = (char)(t[b] ^ 4054);
                dataTypes[dataTypes_index] = new string(c);
            }

            names = dataTypes;
            #endregion
            #region Load Assembly

            int dataLength = br.ReadInt32() ^ 1481834147;
            byte[] data = new byte[dataLength];
            // A single Read call is relied on to fill the whole buffer before Assembly.Load
            // receives it.
            br.Read(data, 0, dataLength);

            return Assembly.Load(data);
            #endregion
        }

        private delegate string ResourceDecoderDelegate(int id);
    }

    #region Encryption
    internal class AesDecryption
    {
        /// <summary>
        /// Returns a new MemoryStream positioned at 0; the input must sit at the start of the
        /// header, and after the header it is read from its current position to its end.
        /// </summary>
        public static MemoryStream DecryptStream(Stream input)
        {
            MemoryStream output;
            // Setup Stream
            BinaryReader br = new BinaryReader(input);

            // Read Header
            Aes aes = Aes.Create();
            bool encrypted = br.ReadBoolean();
            bool compressed = br.ReadBoolean();
            // The header length is a UInt16, so the masked header can be at most 65535 bytes long.
            int bodyLength = br.ReadUInt16();
            byte[] body = new byte[bodyLength];
            br.Read(body, 0, bodyLength);
            byte[] hash = new byte[4];
            br.Read(hash, 0, 4);

            for (int keyIndex = 0; keyIndex < bodyLength; ++keyIndex)
            {
                // The 4-byte mask repeats over the header: byte 5 uses hash[5 % 4], which is
                // hash[1].
                body[keyIndex] ^= hash[keyIndex % 4];
            }

            // Read Encoded Header
            BinaryReader br2 = new BinaryReader(new MemoryStream(body, false));
            // The leading string and flag are read only to move the reader past them to the IV and
            // key fields.
            br2.ReadString();
            br2.ReadBoolean();
            int stateLength = br2.ReadByte();
            byte[] state = new byte[stateLength];
            br2.Read(state, 0, stateLength);
            // Aes rejects an IV or key of the wrong length with a CryptographicException, so the
            // stored length bytes must match a valid AES block and key size.
            aes.IV = state;
            int keyLength = br2.ReadByte();
            byte[] key = new byte[keyLength];
            br2.Read(key, 0, keyLength);
            aes.Key = key;

            output = new MemoryStream();
            if (encrypted)
            {
                // Disposing the CryptoStream also closes the input stream, while the unencrypted
                // branch leaves it open.
                using (CryptoStream encr = new CryptoStream(input, aes.CreateDecryptor(),
                     CryptoStreamMode.Read))
                {
                    if (compressed)
                        TotalStationBridge.Inflater.Decompress(encr, output);
                    else CopyStream(encr, output);
                }
            }
            else
            {
                if (compressed)
                    TotalStationBridge.Inflater.Decompress(input, output);
                else CopyStream(input, output);
            }

            // Callers read from the stream directly, so the position must go back to 0 after
            // writing.
            output.Position = 0; // Reset Position to Beginning

            return output;
        }

        private static void CopyStream(Stream source, Stream destination)
        {
            byte[] buffer = new byte[4096];
            int read;
            // Copies in 4096-byte chunks until Read returns 0 at the end of the source.
            while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
                destination.Write(buffer, 0, read);
        }

        /// <summary>
        /// Maps seven inputs from 72 to 81 to fixed results, for example 75 gives 3 and 79 gives
        /// 19; any other input, including 74, 77 and 80, returns -1.
        /// </summary>
        internal static int ComputeValue(int value)
        {
            switch (value - 72)
            {
                case 0: return 0;
                case 1: return 6;
                case 3: return 3;
                case 4: return 1;
                case 6: return 2;
                case 7: return 19;
                case 9: return 5;
                default: return -1;
            }
        }
    }
    #endregion
}
