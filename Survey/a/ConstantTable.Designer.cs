using System;
using System.IO;
using System.Reflection;

namespace a
{
    internal class ConstantTable
    {
        public static int GetInt32(int index)
        {
            return Table.Instance.Ints[index];
        }

        public static long GetInt64(int index)
        {
            return Table.Instance.Longs[index];
        }

        public static float GetSingle(int index)
        {
            return Table.Instance.Floats[index];
        }

        public static double GetDouble(int index)
        {
            return Table.Instance.Doubles[index];
        }

        public static Array ReadArray(byte[] data)
        {
            using (MemoryStream stream = StreamDecoder.Open(new MemoryStream(data)))
            {
                return Table.Read(stream);
            }
        }

        public static string ResourceName()
        {
            char[] chars = "üèïÖ".ToCharArray();
            int index = chars.Length;
            while (--index >= 0)
            {
                chars[index] = (char)(chars[index] ^ 140);
            }
            return new string(chars);
        }

        private sealed class Table
        {
            private static readonly NameProvider resourceName = new NameProvider(ResourceName);
            public static readonly Table Instance = new Table();

            internal int[] Ints;
            internal long[] Longs;
            internal float[] Floats;
            internal double[] Doubles;

            private Table()
            {
                MemoryStream stream = StreamDecoder.Open(Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName()));
                this.Load(stream);
            }

            private void Load(Stream input)
            {
                BinaryReader reader = new BinaryReader(input);

                int count = reader.ReadInt32() ^ 1491766503;
                if (count > 0)
                {
                    this.Ints = new int[count];
                    while (--count >= 0)
                    {
                        this.Ints[count] = reader.ReadInt32() ^ 809559717;
                    }
                }

                count = reader.ReadInt32() ^ 1792035926;
                if (count > 0)
                {
                    this.Longs = new long[count];
                    while (--count >= 0)
                    {
                        this.Longs[count] = reader.ReadInt64() ^ 1784367358L;
                    }
                }

                count = reader.ReadInt32() ^ 513268704;
                if (count > 0)
                {
                    this.Floats = new float[count];
                    while (--count >= 0)
                    {
                        this.Floats[count] = reader.ReadSingle();
                    }
                }

                count = reader.ReadInt32() ^ 403559125;
                if (count > 0)
                {
                    this.Doubles = new double[count];
                    while (--count >= 0)
                    {
                        this.Doubles[count] = reader.ReadDouble();
                    }
                }
            }

            internal static Array Read(MemoryStream input)
            {
                BinaryReader reader = new BinaryReader(input);
                string typeName = reader.ReadString();
                int count = reader.ReadInt32() ^ 1339724970;
                byte kind = reader.ReadByte();
                Type elementType = Type.GetType(typeName, true);

                if (kind == 1)
                {
                    byte[] bytes = new byte[count];
                    reader.Read(bytes, 0, count);
                    return bytes;
                }

                if (kind == 2)
                {
                    return reader.ReadChars(count);
                }

                Array result = Array.CreateInstance(elementType, count);
                Fill(kind, result, count, reader);
                return result;
            }

            private static void Fill(byte kind, Array array, int count, BinaryReader reader)
            {
                for (int index = 0; index < count; index++)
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
                        case 13:
                            value = reader.ReadDecimal();
                            break;
                        default:
                            throw new InvalidOperationException();
                    }
                    array.SetValue(value, index);
                }
            }
        }

        private delegate string NameProvider();
    }
}
