using System.IO;
using System.Security.Cryptography;

namespace a
{
    internal class StreamDecoder
    {
        public static MemoryStream Open(Stream input)
        {
            MemoryStream output = null;
            BinaryReader reader = new BinaryReader(input);
            Aes aes = Aes.Create();
            bool encrypted = reader.ReadBoolean();
            bool compressed = reader.ReadBoolean();
            int headerLength = reader.ReadUInt16();
            byte[] header = new byte[headerLength];

            reader.Read(header, 0, headerLength);
            byte[] mask = new byte[4];
            reader.Read(mask, 0, 4);

            for (int index = 0; index < headerLength; index++)
            {
                header[index] = (byte)(header[index] ^ mask[index % 4]);
            }

            BinaryReader headerReader = new BinaryReader(new MemoryStream(header, false));
            headerReader.ReadString();
            headerReader.ReadBoolean();
            int ivLength = headerReader.ReadByte();
            byte[] iv = new byte[ivLength];
            headerReader.Read(iv, 0, ivLength);
            aes.IV = iv;
            int keyLength = headerReader.ReadByte();
            byte[] key = new byte[keyLength];
            headerReader.Read(key, 0, keyLength);
            aes.Key = key;

            output = new MemoryStream();

            if (encrypted)
            {
                using (CryptoStream crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
                {
                    if (compressed)
                    {
                        TotalStationBridge.Inflater.Decompress(crypto, output);
                    }
                    else
                    {
                        Copy(crypto, output);
                    }
                }
            }
            else if (compressed)
            {
                TotalStationBridge.Inflater.Decompress(input, output);
            }
            else
            {
                Copy(input, output);
            }

            output.Position = 0L;
            return output;
        }

        private static void Copy(Stream source, Stream destination)
        {
            byte[] buffer = new byte[4096];
            int read;
            while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
            {
                destination.Write(buffer, 0, read);
            }
        }

        internal static int Select(int value)
        {
            switch (value - 72)
            {
                case 4:
                    return 1;
                case 7:
                    return 19;
                case 0:
                    return 0;
                case 6:
                    return 2;
                case 3:
                    return 3;
                case 9:
                    return 5;
                case 1:
                    return 6;
                default:
                    return -1;
            }
        }
    }
}
