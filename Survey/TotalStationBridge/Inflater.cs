/*
 * Decodes a Deflate-style compressed stream whose 3-bit block type uses 2 for raw data, 6 for the
 * built-in trees from DeflateTables and 1 for trees sent inside the block. Decompress pulls
 * decoded bytes from an InflateStream and writes them to the output. InflateStream reads headers
 * and codes through a BitReader, then either copies raw bytes or walks Huffman trees to turn
 * symbols into literals and back-references. Every emitted byte is also written into a
 * SlidingWindow that back-references read from, so the window must receive bytes in exactly the
 * order they are emitted. Decoding is resumable: block type, raw bytes left and any unfinished
 * match persist between Read calls.
 */
using System.IO;
using App.Compression;

namespace TotalStationBridge
{
    internal sealed class Inflater
    {
        public Inflater()
        {
        }
        /// <summary>
        /// Loops until InflateStream.Read returns 0, which happens once the last block is
        /// exhausted; each write is at most the 4096-byte buffer.
        /// </summary>
        public static void Decompress(Stream input, Stream output)
        {
            byte[] buffer = new byte[4096];
            Inflater.InflateStream inflateStream = new Inflater.InflateStream(input);
            int read;
            while ((read = inflateStream.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, read);
            }
        }
        public sealed class InflateStream
        {
            /// <summary>
            /// Only wraps the stream; nothing is read until the first Read call.
            /// </summary>
            public InflateStream(Stream stream)
            {
                reader = new Inflater.BitReader(stream);
            }
            /// <summary>
            /// Fills up to count bytes, crossing block boundaries as needed. After the last-flagged
            /// block is used up, ReadBlockHeader returns false, finished latches, and every later
            /// call returns 0.
            /// </summary>
            public int Read(byte[] buffer, int offset, int count)
            {
                if (count == 0 || finished)
                {
                    return 0;
                }

                int total = 0;
                while (total < count)
                {
                    // blockType -1 means no block is active, so a header must be read before
                    // decoding.
                    while (blockType < 0 && !finished)
                    {
                        finished = !this.ReadBlockHeader();
                    }
                    if (finished)
                    {
                        break;
                    }
                    int read = this.InflateBlock(buffer, offset + total, count - total);
                    if (read > 0)
                    {
                        total += read;
                    }
                    else
                    {
                        // A block that yields no bytes is used up; resetting blockType makes the
                        // next pass read a fresh header.
                        blockType = -1;
                    }
                }
                return total;
            }
            /// <summary>
            /// Reads the last-block flag bit, then the 3-bit type, and prepares that block's state.
            /// Returns false without reading anything once the previous header carried the last
            /// flag.
            /// </summary>
            private bool ReadBlockHeader()
            {
                if (lastBlock)
                {
                    return false;
                }
                // blockStart and blockEnd hold bit positions from BitReader.Position.
                blockStart = reader.Position;
                lastBlock = reader.ReadBits(1) > 0;
                blockType = reader.ReadBits(3);
                if (blockType == 2)
                {
                    reader.AlignToByte();
                    // Only this 16-bit length, XORed with the constant, is read; the raw bytes
                    // start right after it on a byte boundary.
                    remaining = reader.ReadBits(16) ^ 24502;
                    codeTable = null;
                    // A raw block ends when remaining reaches 0, not by a symbol.
                    this.endOfBlock = true;
                }
                else if (blockType == 6)
                {
                    // Built-in trees: no tree data follows the header.
                    remaining = 0;
                    codeTable = DeflateTables.CodeTrees;
                    this.endOfBlock = false;
                }
                else if (blockType == 1)
                {
                    HuffmanCode[] literalCodes;
                    HuffmanCode[] distanceCodes;
                    this.ReadDynamicTables(reader, out literalCodes, out distanceCodes);
                    remaining = 0;
                    codeTable = DeflateTables.BuildTrees(literalCodes, distanceCodes);
                    this.endOfBlock = false;
                }
                blockEnd = reader.Position;
                return true;
            }
            /// <summary>
            /// Returns how many bytes it put at offset, at most count. A raw block copies straight
            /// from the stream. A Huffman block first finishes any match left over from the
            /// previous call, then decodes symbols until count is used up or symbol 256 ends the
            /// block. A return of 0 tells Read the block is exhausted.
            /// </summary>
            private int InflateBlock(byte[] buffer, int offset, int count)
            {
                int start = offset;
                if (blockType == 2)
                {
                    if (remaining > 0)
                    {
                        // The stream may give fewer bytes than asked; only those are taken, and a
                        // stream that ends inside the block is rejected.
                        int chunk = reader.ReadRaw(buffer, offset, System.Math.Min(count, remaining));
                        if (chunk == 0)
                        {
                            throw new InvalidDataException();
                        }
                        // Raw bytes go into the window too, so later back-references can reach
                        // them.
                        window.Write(buffer, offset, chunk);
                        offset += chunk;
                        remaining -= chunk;
                        count -= chunk;
                    }
                }
                else if (!this.endOfBlock)
                {
                    // A match cut short by a full caller buffer resumes here before any new symbol
                    // is decoded.
                    if (matchLength > 0)
                    {
                        this.CopyMatch(buffer, ref offset, ref count);
                    }
                    while (count > 0)
                    {
                        int symbol = DecodeSymbol(reader, codeTable.Zero);
                        // endOfBlock stays set, so the next call skips this branch, returns 0, and
                        // Read moves on to a new header.
                        this.endOfBlock = symbol == 256;
                        if (this.endOfBlock)
                        {
                            break;
                        }
                        if (symbol < 256)
                        {
                            buffer[offset++] = (byte)symbol;
                            window.WriteByte((byte)symbol);
                            count--;
                        }
                        else if (symbol <= 285)
                        {
                            // The length's extra bits come before the distance symbol in the
                            // stream, so this order must hold.
                            int length = DecodeLength(reader, symbol);
                            matchDistance = DecodeDistance(reader, codeTable.One);
                            // The distance must lie inside both the window and the output produced
                            // so far; after 10 bytes, a distance of 11 is rejected.
                            if (matchDistance <= 0 || matchDistance > window.capacity || matchDistance > window.totalWritten)
                            {
                                throw new InvalidDataException();
                            }
                            matchLength = length;
                            this.CopyMatch(buffer, ref offset, ref count);
                        }
                    }
                }
                blockEnd = reader.Position;
                return offset - start;
            }
            /// <summary>
            /// Emits min(matchLength, count) bytes of a back-reference and leaves the rest in
            /// matchLength. When the distance is shorter than the length, only distance bytes of
            /// history exist, so that chunk is repeated: distance 3 and length 7 over history "abc"
            /// give "abcabca".
            /// </summary>
            private void CopyMatch(byte[] buffer, ref int offset, ref int count)
            {
                int length = System.Math.Min(matchLength, count);
                byte[] history = window.ReadBack(matchDistance, System.Math.Min(length, matchDistance));
                matchLength -= length;
                count -= length;
                if (length <= history.Length)
                {
                    System.Array.Copy(history, 0, buffer, offset, length);
                    offset += length;
                    window.Write(history, 0, length);
                    return;
                }
                while (length > history.Length)
                {
                    System.Array.Copy(history, 0, buffer, offset, history.Length);
                    length -= history.Length;
                    offset += history.Length;
                    window.Write(history, 0, history.Length);
                }
                System.Array.Copy(history, 0, buffer, offset, length);
                offset += length;
                window.Write(history, 0, length);
            }
            /// <summary>
            /// Discards up to count decoded bytes in 1024-byte steps; returns true only if all of
            /// them were produced before the output ended.
            /// </summary>
            public bool Skip(int count)
            {
                byte[] buffer = new byte[1024];
                while (count > 0)
                {
                    int read;
                    if ((read = this.Read(buffer, 0, System.Math.Min(1024, count))) <= 0)
                    {
                        break;
                    }
                    count -= read;
                }
                return count <= 0;
            }
            /// <summary>
            /// Decodes and discards output until Read returns 0.
            /// </summary>
            public void Drain()
            {
                byte[] buffer = new byte[1024];
                while (this.Read(buffer, 0, 1024) > 0)
                    ;
            }
            /// <summary>
            /// Walks from the root one bit at a time, taking Right on 1 and Left on 0, until it
            /// reaches a leaf; it consumes exactly as many bits as the code is long.
            /// </summary>
            private static int DecodeSymbol(Inflater.BitReader bits, HuffmanNode node)
            {
                while (node != null)
                {
                    if (node.IsLeaf)
                    {
                        break;
                    }
                    node = (bits.ReadBits(1) > 0) ? node.Right : node.Left;
                }
                return node.Symbol;
            }
            /// <summary>
            /// Turns a length symbol into a match length: the base from DeflateTables plus the
            /// extra bits read as an integer, first bit lowest.
            /// </summary>
            private static int DecodeLength(Inflater.BitReader bits, int symbol)
            {
                int baseLength;
                int extraBits;
                DeflateTables.GetLengthExtra(symbol, out baseLength, out extraBits);
                if (extraBits > 0)
                {
                    return baseLength + bits.ReadBits(extraBits);
                }
                return baseLength;
            }
            /// <summary>
            /// Decodes a distance symbol from the distance tree, then adds its extra bits to the
            /// base from DeflateTables.
            /// </summary>
            private static int DecodeDistance(Inflater.BitReader bits, HuffmanNode tree)
            {
                int symbol = DecodeSymbol(bits, tree);
                int distance = DeflateTables.DistanceBase[symbol];
                int extraBits = DeflateTables.DistanceExtraBits[symbol];
                if (extraBits > 0)
                {
                    return distance + bits.ReadBits(extraBits);
                }
                return distance;
            }
            /// <summary>
            /// Reads a type 1 block's tree description: 5 bits for the literal/length count minus
            /// 257, 5 bits for the distance count minus 1, and 4 bits for the code-length count
            /// minus 4. Raw fields 29, 29 and 15 give 286, 30 and 19.
            /// </summary>
            private void ReadDynamicTables(Inflater.BitReader bits, out HuffmanCode[] literalCodes, out HuffmanCode[] distanceCodes)
            {
                int literalCount = bits.ReadBits(5) + 257;
                int distanceCount = bits.ReadBits(5) + 1;
                int codeLengthCount = bits.ReadBits(4) + 4;
                int[] order = DeflateTables.CodeLengthOrder;
                int[] codeLengths = new int[19];

                // Code-length code lengths arrive 3 bits each in CodeLengthOrder; entries not sent
                // stay 0.
                for (int n = 0; n < codeLengthCount; n++)
                {
                    codeLengths[order[n]] = bits.ReadBits(3);
                }
                HuffmanNode tree = DeflateTables.BuildTree(DeflateTables.CreateCodes(codeLengths));
                // Literal and distance lengths are decoded as one sequence, so a repeat run may
                // cross from one set into the other before they are split below.
                int[] lengths = ReadCodeLengths(bits, tree, literalCount + distanceCount);
                literalCodes = new HuffmanCode[literalCount];
                for (int i = 0; i < literalCount; i++)
                {
                    literalCodes[i].Length = lengths[i];
                }
                DeflateTables.AssignCanonicalCodes(literalCodes);
                distanceCodes = new HuffmanCode[distanceCount];
                for (int j = 0; j < distanceCount; j++)
                {
                    distanceCodes[j].Length = lengths[j + literalCount];
                }
                DeflateTables.AssignCanonicalCodes(distanceCodes);
            }
            /// <summary>
            /// Expands code-length symbols: 0..15 is a length, 16 repeats the previous length 3..6
            /// times, 17 gives 3..10 zeros, and 18 gives 11..138 zeros. Zeros are skipped because
            /// the array starts zeroed. A 16 at index 0, or any run that would pass count, throws
            /// InvalidDataException.
            /// </summary>
            private static int[] ReadCodeLengths(Inflater.BitReader bits, HuffmanNode tree, int count)
            {
                int index = 0;
                int[] lengths = new int[count];
                while (index < count)
                {
                    int symbol = DecodeSymbol(bits, tree);
                    switch (symbol)
                    {
                        case 16:
                            {
                                int repeat = bits.ReadBits(2) + 3;
                                if (index == 0 || index + repeat > count)
                                {
                                    throw new InvalidDataException();
                                }
                                for (int i = 0; i < repeat; i++)
                                {
                                    lengths[index + i] = lengths[index - 1];
                                }
                                // index is left on the run's last slot because index++ below steps
                                // past it; a 16 with extra bits 1 at index 5 fills 5..8, and the
                                // next symbol lands at 9.
                                index += repeat - 1;
                                break;
                            }
                        case 17:
                            {
                                int zeros = bits.ReadBits(3) + 3;
                                if (index + zeros > count)
                                {
                                    throw new InvalidDataException();
                                }
                                index += zeros - 1;
                                break;
                            }
                        case 18:
                            {
                                int zeros = bits.ReadBits(7) + 11;
                                if (index + zeros > count)
                                {
                                    throw new InvalidDataException();
                                }
                                index += zeros - 1;
                                break;
                            }
                        default:
                            if (symbol < 16)
                            {
                                lengths[index] = symbol;
                            }
                            break;
                    }
                    index++;
                }
                return lengths;
            }
            /// <summary>
            /// Back-reference history; its 32769 capacity bounds the longest accepted distance.
            /// </summary>
            private readonly Inflater.SlidingWindow window = new Inflater.SlidingWindow(32769);
            private readonly Inflater.BitReader reader;
            /// <summary>
            /// Zero is the literal/length tree and One the distance tree; null during raw blocks.
            /// </summary>
            private HuffmanCodeTable codeTable;
            private int blockType = -1;
            private int matchDistance = -1;
            private bool lastBlock;
            /// <summary>
            /// Raw-block bytes still to copy.
            /// </summary>
            private int remaining;
            private long blockStart;
            private long blockEnd;
            private bool finished;
            /// <summary>
            /// Match bytes not yet emitted because the caller's buffer filled; matchDistance keeps
            /// their source.
            /// </summary>
            private int matchLength;
            private bool endOfBlock;
        }
        /// <summary>
        /// Serves bits lowest first from bytes fetched one at a time, keeping fewer than 8 unread
        /// bits buffered between calls. Position counts bits consumed, including bits dropped by
        /// AlignToByte.
        /// </summary>
        private sealed class BitReader
        {
            internal BitReader(Stream stream)
            {
                this.stream = stream;
            }
            internal int ReadBits(int count)
            {
                Position += count;
                int needed = count - (bitCount - bitOffset);
                while (needed > 0)
                {
                    // At end of stream ReadByte gives -1, and the checked conversion to uint
                    // throws OverflowException.
                    bitBuffer |= checked((uint)this.stream.ReadByte()) << bitCount;
                    bitCount += 8;
                    needed -= 8;
                }
                // Buffered byte 0xB6 with offset 2 and count 3 yields (0xB6 >> 2) & 7 = 5.
                int value = (int)(bitBuffer >> bitOffset) & ((1 << count) - 1);
                bitOffset += count;
                if (bitCount == bitOffset)
                {
                    bitCount = bitOffset = 0;
                    bitBuffer = 0u;
                    return value;
                }
                // Consumed bits are shifted out so the 32-bit buffer does not keep growing across
                // reads.
                if (bitOffset >= 8)
                {
                    bitBuffer >>= bitOffset;
                    bitCount -= bitOffset;
                    bitOffset = 0;
                }
                return value;
            }
            /// <summary>
            /// Drops the unread bits of the current byte; because fewer than 8 are buffered, no
            /// whole byte is lost and ReadRaw continues at the stream's next byte.
            /// </summary>
            internal void AlignToByte()
            {
                Position += (long)(bitCount - bitOffset);
                bitCount = (bitOffset = 0);
                bitBuffer = 0u;
            }
            /// <summary>
            /// Reads bytes directly, so it must only be called when no bits remain buffered; it
            /// returns how many it read, which may be fewer than count.
            /// </summary>
            internal int ReadRaw(byte[] buffer, int offset, int count)
            {
                int read = this.stream.Read(buffer, offset, count);
                Position += (long)(read << 3);
                return read;
            }
            private Stream stream;
            internal long Position;
            private uint bitBuffer;
            private int bitOffset;
            private int bitCount;
        }
        /// <summary>
        /// Ring buffer of the last capacity output bytes; position is the next write slot, and
        /// totalWritten counts every byte ever written, which InflateBlock checks distances
        /// against.
        /// </summary>
        private sealed class SlidingWindow
        {
            internal SlidingWindow(int size)
            {
                capacity = size;
                buffer = new byte[size];
            }
            internal void WriteByte(byte value)
            {
                buffer[position++] = value;
                if (position == capacity)
                {
                    position = 0;
                }
                totalWritten += 1L;
            }
            internal void Write(byte[] source, int offset, int count)
            {
                this.totalWritten += (long)count;
                // A write at least as large as the window keeps only its last capacity bytes.
                if (count >= this.capacity)
                {
                    System.Array.Copy(source, offset + count - this.capacity, buffer, 0, this.capacity);
                    this.position = 0;
                    return;
                }
                // Split write: with capacity 10, position 8 and count 5, two bytes go to slots
                // 8..9 and three to slots 0..2, leaving position 3.
                if (this.position + count > this.capacity)
                {
                    int head = this.capacity - this.position;
                    int tail = this.position + count - this.capacity;
                    System.Array.Copy(source, offset, buffer, this.position, head);
                    System.Array.Copy(source, offset + head, buffer, 0, tail);
                    this.position = tail;
                    return;
                }
                System.Array.Copy(source, offset, buffer, this.position, count);
                this.position += count;
                if (this.position == this.capacity)
                {
                    this.position = 0;
                }
            }
            /// <summary>
            /// Returns count bytes starting distance bytes behind position; CopyMatch passes count
            /// no larger than distance, so the read stops before position. With capacity 10,
            /// position 2, distance 5 and count 4, wrapped is 3: three bytes come from slots 7..9
            /// and one from slot 0.
            /// </summary>
            internal byte[] ReadBack(int distance, int count)
            {
                byte[] result = new byte[count];
                if (this.position - distance >= 0)
                {
                    System.Array.Copy(buffer, position - distance, result, 0, count);
                    return result;
                }
                int wrapped = distance - position;
                if (wrapped >= count)
                {
                    System.Array.Copy(buffer, capacity - wrapped, result, 0, count);
                    return result;
                }
                System.Array.Copy(buffer, capacity - wrapped, result, 0, wrapped);
                System.Array.Copy(buffer, 0, result, wrapped, count - wrapped);
                return result;
            }
            internal long totalWritten;
            internal int capacity;
            private byte[] buffer;
            private int position;
        }
    }
}
