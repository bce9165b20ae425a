/*
 * Turns a packed stream into a readable MemoryStream. Decrypt reads two leading flags and a small
 * masked header that carries the AES IV and key. It then decrypts, inflates, both or neither to
 * the rest of the same input, using CopyStream when nothing is inflated. The input is read
 * strictly in order, so the header must be consumed before the body goes to CryptoStream or the
 * inflater. MapCode is a standalone lookup that the other methods here do not call.
 */
namespace App.Driver
{
    using System;
    using System.IO;
    using System.Security.Cryptography;

    /// <summary>
    ///     Decrypts a stream
    /// </summary>
    internal class AesDecryption
    {
        /// <summary>
        ///     Decrypts and decompresses a resource stream
        /// </summary>
        public static MemoryStream Decrypt(Stream input)
        {
            // The reader is never disposed, so the caller's input stream stays open; disposing a
            // BinaryReader would close input before the body is read.
            BinaryReader reader = new BinaryReader(input);
            Aes aes = Aes.Create();
            bool isEncrypted = reader.ReadBoolean();
            bool isCompressed = reader.ReadBoolean();
            // The header length is an unsigned 16-bit value, so the masked header is at most 65535
            // bytes.
            int count = reader.ReadUInt16();
            byte[] buffer = new byte[count];
            reader.Read(buffer, 0, count);
            byte[] mask = new byte[4];
            reader.Read(mask, 0, 4);
            // Each header byte is XORed with the mask byte at its index modulo 4; for example,
            // byte 5 uses mask[1].
            for (int i = 0; i < count; i++)
            {
                buffer[i] = (byte) (buffer[i] ^ mask[i % 4]);
            }
            BinaryReader headerReader = new BinaryReader(new MemoryStream(buffer, false));
            // The leading string and boolean of the header are read only to step past them.
            headerReader.ReadString();
            headerReader.ReadBoolean();
            int ivLength = headerReader.ReadByte();
            byte[] iv = new byte[ivLength];
            headerReader.Read(iv, 0, ivLength);
            // Aes throws on an IV or key of unsupported length, so the length bytes in the header
            // must match the cipher's sizes.
            aes.IV = iv;
            int keyLength = headerReader.ReadByte();
            byte[] key = new byte[keyLength];
            headerReader.Read(key, 0, keyLength);
            aes.Key = key;
            MemoryStream stream = new MemoryStream();
            // The body starts right after the mask, at the input's current position. The two flags
            // choose decrypt then inflate, decrypt only, inflate only, or a plain copy.
            if (isEncrypted)
            {
                CryptoStream cryptoStream = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read);
                try
                {
                    if (isCompressed)
                    {
                        TotalStationBridge.Inflater.Decompress(cryptoStream, stream);
                    }
                    else
                    {
                        CopyStream(cryptoStream, stream);
                    }
                }
                finally
                {
                    if (cryptoStream != null)
                    {
                        ((IDisposable) cryptoStream).Dispose();
                    }
                }
            }
            else if (isCompressed)
            {
                TotalStationBridge.Inflater.Decompress(input, stream);
            }
            else
            {
                CopyStream(input, stream);
            }
            // Rewound so callers read the result from the start.
            stream.Position = 0L;
            return stream;
        }

        /// <summary>
        /// Copies source to target in 4096-byte chunks until Read returns zero, and leaves both
        /// streams open.
        /// </summary>
        private static void CopyStream(Stream source, Stream target)
        {
            byte[] buffer = new byte[0x1000];
            int read;
            while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
            {
                target.Write(buffer, 0, read);
            }
        }

        /// <summary>
        /// Maps seven fixed codes to other small integers, for example 79 to 19. Any other code
        /// gives -1, including 74, which falls between listed cases.
        /// </summary>
        internal static int MapCode(int code)
        {
            switch (code)
            {
                case 72:
                    return 0;
                case 73:
                    return 6;
                case 75:
                    return 3;
                case 76:
                    return 1;
                case 78:
                    return 2;
                case 79:
                    return 19;
                case 81:
                    return 5;
                default:
                    return -1;
            }
        }
    }
}
