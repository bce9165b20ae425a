/*
 * Serves numeric constants and typed arrays decoded from binary data. ConstantTable is built once
 * in its static constructor, which takes the resource name from h, opens that embedded resource
 * through ResourceReader.ReadResource and lets Load fill four arrays. The methods c, ds, e and f
 * index those arrays. g instead takes caller-supplied bytes, runs them through the same
 * ReadResource step and decodes one array with ReadArray.
 */
namespace a
{
    using System;
    using System.IO;
    using System.Reflection;

    internal class d
    {
        public static int c(int m)
        {
            // If the stored int count was zero or negative, ints stays null and this throws
            // NullReferenceException. An index out of range throws IndexOutOfRangeException. The
            // same holds for ds, e and f.
            return ConstantTable.Instance.ints[m];
        }

        public static long ds(int n)
        {
            return ConstantTable.Instance.longs[n];
        }

        public static float e(int o)
        {
            return ConstantTable.Instance.floats[o];
        }

        public static double f(int p)
        {
            return ConstantTable.Instance.doubles[p];
        }

        public static Array g(byte[] q)
        {
            using (MemoryStream stream = Brimeto.Brasatec.Interfaces.Vision.Internal.ResourceReader.ReadResource(new MemoryStream(q)))
            {
                return ConstantTable.ReadArray(stream);
            }
        }

        public static string h()
        {
            char[] chars = "&\u0006/7\u000B".ToCharArray();
            for (int i = chars.Length - 1; i >= 0; i--)
            {
                // Every character is XORed with 99, so the loop direction does not affect the
                // result.
                chars[i] = (char)(chars[i] ^ 99);
            }
            return new string(chars);
        }

        private delegate string ResourceNameProvider();

        private sealed class ConstantTable
        {
            internal int[] ints;
            internal long[] longs;
            internal float[] floats;
            internal double[] doubles;
            private static readonly d.ResourceNameProvider resourceName;
            public static readonly d.ConstantTable Instance;

            static ConstantTable()
            {
                // This must run before Instance is created, or the constructor's call to
                // resourceName() would hit a null delegate.
                resourceName = new d.ResourceNameProvider(d.h);
                Instance = new d.ConstantTable();
            }

            private ConstantTable()
            {
                Stream s = Brimeto.Brasatec.Interfaces.Vision.Internal.ResourceReader.ReadResource(typeof(d.ConstantTable).GetTypeInfo().Assembly.GetManifestResourceStream(resourceName()));
                this.Load(s);
            }

            private void Load(Stream t)
            {
                BinaryReader reader = new BinaryReader(t);

                // The stream is read sequentially in four sections: ints, longs, floats, doubles.
                // Each section is a masked Int32 count followed by that many values, so the
                // sections must be read in this order.
                int count = reader.ReadInt32() ^ 1579777241;
                if (count > 0)
                {
                    this.ints = new int[count];
                    // This fills from the last index down. With count 3, the values read in order
                    // land at indices 2, 1, 0.
                    while (--count >= 0)
                    {
                        this.ints[count] = reader.ReadInt32() ^ 141089389;
                    }
                }

                count = reader.ReadInt32() ^ 2002253749;
                if (count > 0)
                {
                    this.longs = new long[count];
                    while (--count >= 0)
                    {
                        // The positive int mask widens to a long with zero upper bits, so only the
                        // low 32 bits of each long change.
                        this.longs[count] = reader.ReadInt64() ^ 1982313414;
                    }
                }

                count = reader.ReadInt32() ^ 109218498;
                if (count > 0)
                {
                    this.floats = new float[count];
                    while (--count >= 0)
                    {
                        // Floats and doubles are stored without a mask.
                        this.floats[count] = reader.ReadSingle();
                    }
                }

                count = reader.ReadInt32() ^ 14891023;
                if (count > 0)
                {
                    this.doubles = new double[count];
                    while (--count >= 0)
                    {
                        this.doubles[count] = reader.ReadDouble();
                    }
                }
            }

            internal static Array ReadArray(MemoryStream stream)
            {
                BinaryReader reader = new BinaryReader(stream);
                string typeName = reader.ReadString();
                // The layout is a type-name string, then a masked Int32 length, then a kind byte,
                // then the elements.
                int length = reader.ReadInt32() ^ 1797134713;
                byte kind = reader.ReadByte();
                // With throwOnError set, an unresolvable name throws here, even for kinds 1 and 2,
                // which never use the type.
                Type elementType = Type.GetType(typeName, true);

                if (kind == 1)
                {
                    byte[] buffer = new byte[length];
                    reader.Read(buffer, 0, length);
                    return buffer;
                }
                if (kind == 2)
                {
                    // The chars are decoded with the reader's default UTF-8 encoding, so length
                    // counts characters, not bytes.
                    return reader.ReadChars(length);
                }

                // Kinds 3 through 12 read primitives one by one. Each value must be storable in
                // the named element type, or SetValue throws.
                Array array = Array.CreateInstance(elementType, new int[] { length });
                ReadElements(kind, array, length, reader);
                return array;
            }

            private static void ReadElements(byte kind, Array array, int count, BinaryReader reader)
            {
                for (int i = 0; i < count; i++)
                {
                    object value;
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
                        default:
                            // An unknown kind throws only when an element is read; with length 0
                            // the loop never runs, and an empty array is returned.
                            throw new InvalidOperationException();
                    }
                    array.SetValue(value, new int[] { i });
                }
            }
        }
    }
}
