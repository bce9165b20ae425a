/*
 * Serves integer, long, float and double constants from four arrays. The nested Tables singleton
 * reads these arrays once, when first touched, from a manifest resource unpacked through
 * AesDecryption.Decrypt. Deserialize takes the same unpacking path for a byte array supplied by
 * the caller and rebuilds a typed array through Tables.ReadArray and FillArray. DecodeText
 * produces the resource name that Tables uses.
 */
namespace App.Driver
{
    using System;
    using System.IO;
    using System.Reflection;

    /// <summary> 
    ///     Loads packed binary resources
    /// </summary>
    internal class ConstantTables
    {
        /// <summary>
        /// Each getter indexes straight into the singleton's arrays, so an index out of range
        /// throws. An array whose stored count was zero or negative stays null, and any getter for
        /// it throws NullReferenceException.
        /// </summary>
        public static int GetInt(int index)
        {
            return Tables.Instance.ints[index];
        }

        public static long GetLong(int index)
        {
            return Tables.Instance.longs[index];
        }

        public static float GetFloat(int index)
        {
            return Tables.Instance.floats[index];
        }

        public static double GetDouble(int index)
        {
            return Tables.Instance.doubles[index];
        }

        public static Array Deserialize(byte[] data)
        {
            // The unpacked stream is disposed whether ReadArray returns or throws.
            MemoryStream stream = AesDecryption.Decrypt(new MemoryStream(data));
            try
            {
                return Tables.ReadArray(stream);
            }
            finally
            {
                if (stream != null)
                {
                    ((IDisposable) stream).Dispose();
                }
            }
        }

        /// <summary>
        /// Each character of the literal is XORed with 156 to form the name of the constants
        /// resource.
        /// </summary>
        public static string DecodeText()
        {
            char[] chars = "õåÑë".ToCharArray();
            foreach (char[] charArray in new char[][]
            {
                chars
            })
            {
                for (int i = charArray.Length - 1; i >= 0; i--)
                {
                    charArray[i] = (char) (charArray[i] ^ 156);
                }
            }
            return new string(chars);
        }

        /// <summary>
        ///     Holds the constant tables read from the resource
        /// </summary>
        private sealed class Tables
        {
            /// <summary>
            ///     Provides the name of the constants resource
            /// </summary>
            private static readonly StringProvider provider;

            /// <summary>
            ///     Singleton instance
            /// </summary>
            public static readonly Tables Instance;

            /// <summary>
            ///     Integer array
            /// </summary>
            internal int[] ints;

            /// <summary>
            ///     Long array
            /// </summary>
            internal long[] longs;

            /// <summary>
            ///     Float array
            /// </summary>
            internal float[] floats;

            /// <summary>
            ///     Double array
            /// </summary>
            internal double[] doubles;

            /// <summary>
            /// provider must be set before Instance, because the private constructor calls provider
            /// to find the resource.
            /// </summary>
            static Tables()
            {
                provider = new StringProvider(ConstantTables.DecodeText);
                Instance = new Tables();
            }

            private Tables()
            {
                MemoryStream stream = AesDecryption.Decrypt(Assembly.GetExecutingAssembly().GetManifestResourceStream(provider()));
                this.Load(stream);
            }

            /// <summary>
            /// Four sections follow in a fixed order: int, long, float, then double. Each is a
            /// masked count followed by its values, and a section with a count of zero or less
            /// reads no values.
            /// </summary>
            private void Load(Stream input)
            {
                int num;
                BinaryReader reader = new BinaryReader(input);
                num = reader.ReadInt32() ^ 916946909;
                if (num > 0)
                {
                    this.ints = new int[num];
                    // The predecrement fills from the end, so a count of 3 stores indices 2, 1 and
                    // 0 in that order.
                    while ((num = num - 1) >= 0)
                    {
                        this.ints[num] = reader.ReadInt32() ^ 1284770766;
                    }
                }
                num = reader.ReadInt32() ^ 1146040329;
                if (num > 0)
                {
                    this.longs = new long[num];
                    while ((num = num - 1) >= 0)
                    {
                        // The int mask is positive, so widened to long it changes only the low 32
                        // bits.
                        this.longs[num] = reader.ReadInt64() ^ 1072350542;
                    }
                }
                num = reader.ReadInt32() ^ 345813099;
                if (num > 0)
                {
                    this.floats = new float[num];
                    while ((num = num - 1) >= 0)
                    {
                        // Floats and doubles are stored without a mask.
                        this.floats[num] = reader.ReadSingle();
                    }
                }
                num = reader.ReadInt32() ^ 1732948841;
                if (num > 0)
                {
                    this.doubles = new double[num];
                    while ((num = num - 1) >= 0)
                    {
                        this.doubles[num] = reader.ReadDouble();
                    }
                }
            }


            /// <summary>
            ///     Deserializes a complex object
            /// </summary>
            internal static Array ReadArray(MemoryStream input)
            {
                string typeName;
                int count;
                byte kind;
                Type elementType;
                byte[] buffer;
                BinaryReader reader = new BinaryReader(input);
                // The layout is the type name, then a masked element count, then a kind byte that
                // chooses how elements are read.
                typeName = reader.ReadString();
                count = reader.ReadInt32() ^ 1661996862;
                kind = reader.ReadByte();
                // Type.GetType throws if the name cannot be resolved, even for kinds 1 and 2,
                // which never use the type.
                elementType = Type.GetType(typeName, true);
                if (kind == 1)
                {
                    buffer = new byte[count];
                    reader.Read(buffer, 0, count);
                    return buffer;
                }
                if (kind == 2)
                {
                    // ReadChars reads count characters in the reader's encoding, which can take
                    // more than count bytes.
                    return reader.ReadChars(count);
                }
                Array instance = Array.CreateInstance(elementType, count);
                FillArray(kind, instance, count, reader);
                return instance;
            }

            /// <summary>
            /// Reads count values of the primitive chosen by kinds 3 to 13 and stores them in
            /// order. Each boxed value must fit the array's element type, or SetValue throws. An
            /// unknown kind throws InvalidOperationException, but only when count is positive.
            /// </summary>
            private static void FillArray(byte kind, Array target, int count, BinaryReader reader)
            {
                object value;
                int index = 0;
                while (index < count)
                {
                    switch (kind)
                    {
                        case 3:
                            value = reader.ReadBoolean();
                            break;

                        case 4:
                            value = reader.ReadDouble();
                            break;

                        case 5:
                            value = reader.ReadInt16();
                            break;

                        case 6:
                            value = reader.ReadInt32();
                            break;

                        case 7:
                            value = reader.ReadInt64();
                            break;

                        case 8:
                            value = reader.ReadSByte();
                            break;

                        case 9:
                            value = reader.ReadSingle();
                            break;

                        case 10:
                            value = reader.ReadUInt16();
                            break;

                        case 11:
                            value = reader.ReadUInt32();
                            break;

                        case 12:
                            value = reader.ReadUInt64();
                            break;

                        case 13:
                            value = reader.ReadDecimal();
                            break;

                        default:
                            throw new InvalidOperationException();
                    }
                    target.SetValue(value, index);
                    index++;
                }
            }
        }

        private delegate string StringProvider();
    }
}
