/*
 * Turns a resource record read from a stream into a MemoryStream rewound to position 0. After two
 * flag bytes and a 16-bit length come that many header bytes and a 4-byte key; the rest of the
 * stream is then inflated when the second flag is set, or copied unchanged otherwise.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Internal
{
	using System.IO;

	internal class ResourceReader
	{
		public static MemoryStream ReadResource(Stream source)
		{
			BinaryReader reader = new BinaryReader(source);
			reader.ReadBoolean();
			bool isPacked = reader.ReadBoolean();
			int length = reader.ReadUInt16();
			byte[] data = new byte[length];
			reader.Read(data, 0, length);
			byte[] key = new byte[4];
			reader.Read(key, 0, 4);
			for (int index = 0; index < length; index++)
			{
				// The key repeats every four bytes, so index 5 uses key[1].
				data[index] = (byte)(data[index] ^ key[index % 4]);
			}
			new BinaryReader(new MemoryStream(data, false)).ReadString();
			MemoryStream result = new MemoryStream();
			if (isPacked)
			{
				global::TotalStationBridge.Inflater.Decompress(reader.BaseStream, result);
			}
			else
			{
				CopyStream(reader.BaseStream, result);
			}
			result.Position = 0L;
			return result;
		}

		private static void CopyStream(Stream source, Stream destination)
		{
			byte[] buffer = new byte[4096];
			int read;
			while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
			{
				destination.Write(buffer, 0, read);
			}
		}
	}
}
