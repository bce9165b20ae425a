/*
 * Loads four numeric tables (int, long, float, double) from an embedded manifest resource into a
 * single lazily built instance and returns their entries by index; it also rebuilds one typed
 * array from a caller's byte buffer. The instance's constructor gets the resource name from
 * GetResourceName, passes the resource stream through ResourceReader.ReadResource, and then Load
 * reads the four tables in a fixed order. Each table count is stored XOR-masked, and the int and
 * long entries are masked as well.
 */
using System;
using System.IO;
using System.Reflection;

namespace App.Compression
{
	internal class LookupTables
	{
		private delegate string NameProvider();

		private sealed class TableStore
		{
			/// <summary>
			/// Static fields start in the order they are written, so this delegate must stay above
			/// Instance; if it were moved below, the constructor would invoke it while it is still
			/// null.
			/// </summary>
			private static readonly NameProvider resourceNameProvider = new NameProvider(global::App.Compression.LookupTables.GetResourceName);

			public static readonly global::App.Compression.LookupTables.TableStore Instance = new global::App.Compression.LookupTables.TableStore();

			internal int[] IntValues;

			internal long[] LongValues;

			internal float[] FloatValues;

			internal double[] DoubleValues;

			private TableStore()
			{
				global::System.IO.MemoryStream memoryStream = global::Brimeto.Brasatec.Interfaces.Vision.Internal.ResourceReader.ReadResource(global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::App.Compression.LookupTables.TableStore)).Assembly.GetManifestResourceStream(resourceNameProvider.Invoke()));
				this.Load(memoryStream);
			}

			private void Load(global::System.IO.Stream w)
			{
				global::System.IO.BinaryReader binaryReader = new global::System.IO.BinaryReader(w);

				// Reads a table only when its unmasked count is positive; otherwise the array
				// stays null and its accessor throws. For example, a count of 3 fills indices 2, 1
				// and 0, in that order.
				int count = binaryReader.ReadInt32() ^ 1586319169;
				if (count > 0)
				{
					this.IntValues = new int[count];
					while ((count = count - 1) >= 0)
					{
						this.IntValues[count] = binaryReader.ReadInt32() ^ 850755991;
					}
				}

				count = binaryReader.ReadInt32() ^ 1903449892;
				if (count > 0)
				{
					this.LongValues = new long[count];
					while ((count = count - 1) >= 0)
					{
						this.LongValues[count] = binaryReader.ReadInt64() ^ 639743587L;
					}
				}

				// Float and double entries are read as they are, with no mask, but their counts
				// are still masked.
				count = binaryReader.ReadInt32() ^ 146218170;
				if (count > 0)
				{
					this.FloatValues = new float[count];
					while ((count = count - 1) >= 0)
					{
						this.FloatValues[count] = binaryReader.ReadSingle();
					}
				}

				count = binaryReader.ReadInt32() ^ 797792096;
				if (count > 0)
				{
					this.DoubleValues = new double[count];
					while ((count = count - 1) >= 0)
					{
						this.DoubleValues[count] = binaryReader.ReadDouble();
					}
				}
			}

			/// <summary>
			/// Reads a type name, a masked length and a kind byte. Kind 1 gives a byte array, kind
			/// 2 a char array, and any other kind is read element by element.
			/// </summary>
			internal static global::System.Array ReadTypedArray(global::System.IO.MemoryStream x)
			{
				global::System.IO.BinaryReader binaryReader = new global::System.IO.BinaryReader(x);
				string typeName = binaryReader.ReadString();
				int length = binaryReader.ReadInt32() ^ 303228111;
				byte kind = binaryReader.ReadByte();
				// Passing true makes this throw when the name cannot be resolved, even for kinds 1
				// and 2, which do not use the type.
				Type elementType = Type.GetType(typeName, true);

				if (kind == 1)
				{
					byte[] bytes = new byte[length];
					binaryReader.Read(bytes, 0, length);
					return bytes;
				}

				if (kind == 2)
				{
					return binaryReader.ReadChars(length);
				}

				Array result = Array.CreateInstance(elementType, new int[] { length });
				ReadElements(kind, result, length, binaryReader);
				return result;
			}

			private static void ReadElements(byte y, global::System.Array z, int aa, global::System.IO.BinaryReader ab)
			{
				for (int index = 0; index < aa; index++)
				{
					object value;
					// Kinds 3 to 12 select a reader, so kind 6 reads Int32 values; any other kind
					// throws. SetValue throws if the value read cannot be stored in the array's
					// element type.
					switch (y - 3)
					{
						case 0:
							value = ab.ReadBoolean();
							break;
						case 1:
							value = ab.ReadDouble();
							break;
						case 2:
							value = ab.ReadInt16();
							break;
						case 3:
							value = ab.ReadInt32();
							break;
						case 4:
							value = ab.ReadInt64();
							break;
						case 5:
							value = ab.ReadSByte();
							break;
						case 6:
							value = ab.ReadSingle();
							break;
						case 7:
							value = ab.ReadUInt16();
							break;
						case 8:
							value = ab.ReadUInt32();
							break;
						case 9:
							value = ab.ReadUInt64();
							break;
						default:
							throw new InvalidOperationException();
					}
					z.SetValue(value, new int[]
					{
						index
					});
				}
			}
		}

		/// <summary>
		/// The first call to any of these accessors builds the instance. An index outside the table
		/// throws.
		/// </summary>
		public static int ReadInt(int p)
		{
			return global::App.Compression.LookupTables.TableStore.Instance.IntValues[p];
		}

		public static long ReadInt64(int q)
		{
			return global::App.Compression.LookupTables.TableStore.Instance.LongValues[q];
		}

		public static float ReadSingle(int r)
		{
			return global::App.Compression.LookupTables.TableStore.Instance.FloatValues[r];
		}

		public static double ReadDouble(int s)
		{
			return global::App.Compression.LookupTables.TableStore.Instance.DoubleValues[s];
		}

		public static global::System.Array LoadArray(byte[] t)
		{
			global::System.IO.MemoryStream memoryStream = global::Brimeto.Brasatec.Interfaces.Vision.Internal.ResourceReader.ReadResource(new global::System.IO.MemoryStream(t));
			// The decoded stream is disposed even if ReadTypedArray throws.
			try
			{
				return global::App.Compression.LookupTables.TableStore.ReadTypedArray(memoryStream);
			}
			finally
			{
				if (memoryStream != null)
				{
					((global::System.IDisposable)memoryStream).Dispose();
				}
			}
		}

		public static string GetResourceName()
		{
			char[] array = "Øìéû".ToCharArray();
			int num = array.Length;
			// XORs each character with one fixed key, working from the last character to the
			// first.
			while ((num = num - 1) >= 0)
			{
				array[num] = (char)(array[num] ^ '\u009a');
			}
			return new string(array);
		}
	}
}
