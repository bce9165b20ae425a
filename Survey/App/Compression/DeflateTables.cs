using System;
using TotalStationBridge;

namespace App.Compression
{
    /// <summary>
    /// Static tables and helpers for the DEFLATE format: fixed Huffman codes, length and distance
    /// base tables, canonical code assignment, decoding trees, length-limited code-length
    /// computation and run-length encoding of code-length lists. All static state is filled once in
    /// the static constructor.
    /// </summary>
    internal sealed class DeflateTables
    {
        /// <summary>
        /// Fixed literal/length code for symbols 0..287; each Code holds the bit pattern with the
        /// code's first bit in its most significant position, which is how BuildSubtree reads it.
        /// </summary>
        internal static HuffmanCode[] FixedLiteralCodes;
        internal static HuffmanCode[] FixedDistanceCodes;
        /// <summary>
        /// Decoding trees for the fixed codes: Zero walks literal/length symbols and One walks
        /// distance symbols.
        /// </summary>
        internal static HuffmanCodeTable CodeTrees;
        /// <summary>
        /// Order in which DEFLATE sends the code-length code lengths in a dynamic block header.
        /// </summary>
        internal static readonly int[] CodeLengthOrder;
        /// <summary>
        /// Base match length for each length symbol, indexed by symbol minus 257; the symbol's
        /// extra bits are added to this base.
        /// </summary>
        internal static readonly int[] LengthBase;
        internal static readonly int[] LengthExtraBits;
        internal static readonly int[] DistanceBase;
        internal static readonly int[] DistanceExtraBits;

        static DeflateTables()
        {
            FixedLiteralCodes = new HuffmanCode[288];
            FixedDistanceCodes = new HuffmanCode[32];

            CodeLengthOrder = new int[] { 16, 17, 18, 0, 8, 7, 9, 6, 10, 5, 11, 4, 12, 3, 13, 2, 14, 1, 15 };

            LengthBase = new int[]
            {
                3, 4, 5, 6, 7, 8, 9, 10, 11, 13, 15, 17, 19, 23, 27, 31,
                35, 43, 51, 59, 67, 83, 99, 115, 131, 163, 195, 227, 258
            };

            // Indices 0..7 keep zero extra bits. From index 8 the width rises by one every four
            // entries (8→1, 12→2, …, 24→5), and index 28 (length 258) stays at zero.
            LengthExtraBits = new int[29];
            int bits = 0;
            for (int i = 8; i < 28; i++)
            {
                if (i % 4 == 0)
                {
                    bits++;
                }
                LengthExtraBits[i] = bits;
            }

            DistanceBase = new int[]
            {
                1, 2, 3, 4, 5, 7, 9, 13, 17, 25, 33, 49, 65, 97, 129, 193,
                257, 385, 513, 769, 1025, 1537, 2049, 3073, 4097, 6145, 8193, 12289, 16385, 24577
            };

            // Indices 0..3 keep zero. From index 4 the width rises by one every two entries,
            // reaching 13 at indices 28 and 29.
            DistanceExtraBits = new int[30];
            bits = 0;
            for (int i = 4; i < 30; i++)
            {
                if (i % 2 == 0)
                {
                    bits++;
                }
                DistanceExtraBits[i] = bits;
            }

            // Symbols 0..143 take 8-bit codes starting at 48, so symbol 0 is 00110000.
            for (int i = 0; i <= 143; i++)
            {
                FixedLiteralCodes[i].Code = 48 + i;
                FixedLiteralCodes[i].Length = 8;
            }
            // Symbols 144..255 take 9-bit codes starting at 400 (110010000).
            for (int i = 144; i <= 255; i++)
            {
                FixedLiteralCodes[i].Code = 400 + i - 144;
                FixedLiteralCodes[i].Length = 9;
            }
            // Symbols 256..279 take 7-bit codes starting at 0.
            for (int i = 256; i <= 279; i++)
            {
                FixedLiteralCodes[i].Code = i - 256;
                FixedLiteralCodes[i].Length = 7;
            }
            // Symbols 280..287 take 8-bit codes starting at 192.
            for (int i = 280; i <= 287; i++)
            {
                FixedLiteralCodes[i].Code = 192 + i - 280;
                FixedLiteralCodes[i].Length = 8;
            }
            // Each of the 32 distance symbols uses its own index as a 5-bit code.
            for (int i = 0; i <= 31; i++)
            {
                FixedDistanceCodes[i].Code = i;
                FixedDistanceCodes[i].Length = 5;
            }

            // Built last, because it reads the code arrays filled above.
            CodeTrees = BuildTrees(FixedLiteralCodes, FixedDistanceCodes);
        }

        /// <summary>
        /// Sums pairwise products over left's length, so right must be at least as long.
        /// </summary>
        internal static int DotProduct(int[] left, int[] right)
        {
            int sum = 0;
            for (int i = 0; i < left.Length; i++)
            {
                sum += left[i] * right[i];
            }
            return sum;
        }

        /// <summary>
        /// Bits needed to send the given symbol counts with the fixed codes, extra bits excluded.
        /// For example, ten 'A' literals (8 bits each) plus one end-of-block 256 (7 bits) gives 87.
        /// The arrays may have at most 288 and 32 entries.
        /// </summary>
        internal static int WeightedDotProduct(int[] literalFrequencies, int[] distanceFrequencies)
        {
            int sum = 0;
            for (int i = 0; i < literalFrequencies.Length; i++)
            {
                sum += literalFrequencies[i] * FixedLiteralCodes[i].Length;
            }
            for (int i = 0; i < distanceFrequencies.Length; i++)
            {
                sum += distanceFrequencies[i] * FixedDistanceCodes[i].Length;
            }
            return sum;
        }

        /// <summary>
        /// Builds canonical codes from a list of lengths; zero-length entries get no code.
        /// </summary>
        internal static HuffmanCode[] CreateCodes(int[] lengths)
        {
            HuffmanCode[] codes = new HuffmanCode[lengths.Length];
            for (int i = 0; i < lengths.Length; i++)
            {
                codes[i].Length = lengths[i];
            }
            AssignCanonicalCodes(codes);
            return codes;
        }

        /// <summary>
        /// Assigns canonical Huffman codes in place. Codes of equal length run consecutively in
        /// symbol order, and shorter codes numerically precede longer ones. Reads codes[0], so at
        /// least one entry is needed.
        /// </summary>
        internal static void AssignCanonicalCodes(HuffmanCode[] codes)
        {
            int maxLength = codes[0].Length;
            for (int i = 1; i < codes.Length; i++)
            {
                if (maxLength < codes[i].Length)
                {
                    maxLength = codes[i].Length;
                }
            }

            int[] lengthCounts = new int[maxLength + 1];
            for (int i = 0; i < codes.Length; i++)
            {
                lengthCounts[codes[i].Length]++;
            }

            int[] nextCode = new int[maxLength + 1];
            int code = 0;
            // Zero-length symbols were counted above but must not take code space, so their count
            // is cleared before the next-code pass.
            lengthCounts[0] = 0;
            for (int bits = 1; bits <= maxLength; bits++)
            {
                // Parses as (code + count) << 1. For example, lengths {2,1,3,3} give counts
                // [0,1,1,2], so the next codes are 0 for length 1, 2 for length 2 and 6 for length
                // 3. The symbols then get 10, 0, 110 and 111.
                code = code + lengthCounts[bits - 1] << 1;
                nextCode[bits] = code;
            }

            for (int i = 0; i < codes.Length; i++)
            {
                int length = codes[i].Length;
                if (length != 0)
                {
                    codes[i].Code = nextCode[length];
                    // Incrementing per length keeps codes of one length ascending in symbol order.
                    nextCode[length]++;
                }
            }
        }

        internal static HuffmanCodeTable BuildTrees(HuffmanCode[] literalCodes, HuffmanCode[] distanceCodes)
        {
            return new HuffmanCodeTable { Zero = BuildTree(literalCodes), One = BuildTree(distanceCodes) };
        }

        /// <summary>
        /// Builds a binary decoding tree in which a 0 bit goes Left and a 1 bit goes Right,
        /// starting from each code's most significant bit.
        /// </summary>
        internal static HuffmanNode BuildTree(HuffmanCode[] codes)
        {
            CodeEntry[] entries = new CodeEntry[codes.Length];
            int count = 0;
            for (int i = 0; i < codes.Length; i++)
            {
                // Unused symbols have no code and are kept out of the tree.
                if (codes[i].Length <= 0)
                {
                    continue;
                }
                CodeEntry entry = default(CodeEntry);
                entry.Code = codes[i];
                // The Length field of CodeEntry carries the symbol index here, not a bit count.
                entry.Length = (ushort)i;
                entries[count++] = entry;
            }
            // With no used symbols this returns a non-leaf root with no children.
            return BuildSubtree(entries, count, 0, 0);
        }

        /// <summary>
        /// Every entry passed in has its top depth bits equal to prefix. The method splits the
        /// entries by the next bit and recurses, allocating two arrays per node sized to the
        /// incoming count.
        /// </summary>
        private static HuffmanNode BuildSubtree(CodeEntry[] entries, int count, int prefix, int depth)
        {
            CodeEntry[] zeroEntries = new CodeEntry[count];
            CodeEntry[] oneEntries = new CodeEntry[count];
            HuffmanNode tree = new HuffmanNode();
            tree.IsLeaf = false;
            int oneCount = 0;
            int zeroCount = 0;

            for (int i = 0; i < count; i++)
            {
                CodeEntry entry = entries[i];
                // A code whose full length is consumed at this depth with matching bits ends here,
                // so the node becomes a leaf for that symbol and is returned without children.
                if (entry.Code.Length == depth && entry.Code.Code == prefix)
                {
                    tree.IsLeaf = true;
                    tree.Symbol = entry.Length;
                    continue;
                }

                // Reads the bit at position depth, counted from the code's most significant bit.
                // For example, code 110 (length 3) at depth 1 is shifted by 1 and gives 1.
                if (((entry.Code.Code >> (entry.Code.Length - depth - 1)) & 1) != 0)
                {
                    oneEntries[oneCount++] = entry;
                }
                else
                {
                    zeroEntries[zeroCount++] = entry;
                }
            }

            if (tree.IsLeaf)
            {
                return tree;
            }

            if (zeroCount > 0)
            {
                tree.Left = BuildSubtree(zeroEntries, zeroCount, prefix << 1, depth + 1);
            }

            if (oneCount > 0)
            {
                tree.Right = BuildSubtree(oneEntries, oneCount, (prefix << 1) | 1, depth + 1);
            }

            return tree;
        }

        /// <summary>
        /// Expects a length symbol 257..285. For example, 265 gives base 11 with 1 extra bit, which
        /// covers lengths 11 and 12.
        /// </summary>
        internal static void GetLengthExtra(int code, out int baseLength, out int extraBits)
        {
            baseLength = LengthBase[code - 257];
            extraBits = LengthExtraBits[code - 257];
        }

        /// <summary>
        /// Maps a match length 3..258 to its symbol, its extra value and the extra-bit width.
        /// </summary>
        internal static void GetLengthCode(int length, out int code, out int extra, out int extraBits)
        {
            int index = Array.BinarySearch<int>(LengthBase, length);
            if (index < 0)
            {
                // On a miss, BinarySearch returns the complement of the insertion point, and one
                // less than that is the last base not above length. For example, length 12 has
                // insertion point 9 (base 13), so the index is 8 and the result is symbol 265 with
                // extra 1 in 1 bit. Length 258 hits index 28 exactly and gives symbol 285 with no
                // extra bits.
                index = ~index - 1;
            }
            code = index + 257;
            extra = length - LengthBase[index];
            extraBits = LengthExtraBits[index];
        }

        /// <summary>
        /// Same lookup for distances 1..32768. For example, distance 100 falls between bases 97 and
        /// 129, giving code 13 with extra 3 in 5 bits.
        /// </summary>
        internal static void GetDistanceCode(int distance, out int code, out int extra, out int extraBits)
        {
            int index = Array.BinarySearch<int>(DistanceBase, distance);
            if (index < 0)
            {
                index = ~index - 1;
            }
            code = index;
            extra = distance - DistanceBase[index];
            extraBits = DistanceExtraBits[index];
        }

        internal static int[] ComputeLimitedLengths(int[] frequencies, int maxBits)
        {
            return HuffmanLengthBuilder.ComputeLengths(frequencies, maxBits);
        }

        /// <summary>
        /// 15 is the longest literal/length or distance code DEFLATE allows.
        /// </summary>
        internal static int[] ComputeCodeLengths(int[] frequencies)
        {
            return HuffmanLengthBuilder.ComputeLengths(frequencies, 15);
        }

        /// <summary>
        /// Extra-bit widths of the code-length repeat symbols: 16 repeats the previous length,
        /// while 17 and 18 repeat zero.
        /// </summary>
        internal static int GetRepeatBits(int symbol)
        {
            switch (symbol)
            {
                case 16:
                    return 2;
                case 17:
                    return 3;
                case 18:
                    return 7;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Run-length encodes a slice of code lengths into code-length symbols. Each 16, 17 or 18
        /// in the output is followed by an entry holding its extra value (width from
        /// GetRepeatBits), so a 0 right after one of them is a count, not a length.
        /// </summary>
        internal static int[] EncodeCodeLengths(int[] lengths, int offset, int count)
        {
            IntList writer = new IntList();
            int position = 0;

            while (position < count)
            {
                int value = lengths[offset + position];
                if (value == 0)
                {
                    int run = 0;
                    // The do-while counts the current zero, so run is at least 1. The cap of 138
                    // is the most that symbol 18 can express (11 + 127).
                    do
                    {
                        run++;
                    }
                    while (position + run < count && run < 138 && lengths[offset + position + run] == 0);

                    // Runs of 1 or 2 zeros are sent as literal zeros.
                    if (run < 3)
                    {
                        if (run >= 1)
                        {
                            writer.Add(0);
                        }
                        if (run >= 2)
                        {
                            writer.Add(0);
                        }
                    }
                    else if (run < 11)
                    {
                        // For 3..10 zeros, symbol 17 is sent with run - 3 in 3 bits; for example,
                        // 7 zeros give 17, 4.
                        writer.Add(17);
                        writer.Add(run - 3);
                    }
                    else
                    {
                        // For 11..138 zeros, symbol 18 is sent with run - 11 in 7 bits.
                        writer.Add(18);
                        writer.Add(run - 11);
                    }
                    position += run;
                }
                else
                {
                    // A nonzero length is sent once literally, and then up to 6 following copies
                    // may be folded into a 16.
                    int current = lengths[offset + position++];
                    writer.Add(current);

                    int repeat = 0;
                    while (position + repeat < count && repeat < 6 && lengths[offset + position + repeat] == current)
                    {
                        repeat++;
                    }

                    // Fewer than 3 copies are not consumed here; later loop iterations send them.
                    // For example, 5,5,5,5,5 gives 5, 16, 1, while 8,8,8 gives 8, 8, 8.
                    if (repeat >= 3)
                    {
                        writer.Add(16);
                        writer.Add(repeat - 3);
                        position += repeat;
                    }
                }
            }

            return writer.ToArray();
        }

        /// <summary>
        /// Quicksort over keys that repeats every key move in items when items is non-null, so each
        /// item stays aligned with its key.
        /// </summary>
        private struct IndexedSorter
        {
            private int[] keys;
            private int[] items;

            internal IndexedSorter(int[] keys, int[] items)
            {
                this.keys = keys;
                this.items = items;
            }

            /// <summary>
            /// Compare-and-swap: exchanges the two positions only when keys[first] is greater,
            /// leaving them in ascending order. Sort uses it for median-of-three.
            /// </summary>
            internal void Swap(int first, int second)
            {
                if (first == second)
                {
                    return;
                }

                if (keys[first].CompareTo(keys[second]) <= 0)
                {
                    return;
                }

                int key = keys[first];
                keys[first] = keys[second];
                keys[second] = key;

                if (items == null)
                {
                    return;
                }

                int item = items[first];
                items[first] = items[second];
                items[second] = item;
            }

            internal void Sort(int low, int high)
            {
                do
                {
                    int left = low;
                    int right = high;
                    int middle = left + (right - left >> 1);
                    // These three ordered swaps leave keys[low] ≤ keys[middle] ≤ keys[high], so
                    // the pivot is the median of the three and the end values bound the scans
                    // below.
                    this.Swap(left, middle);
                    this.Swap(left, right);
                    this.Swap(middle, right);
                    int pivot = keys[middle];

                    do
                    {
                        while (keys[left].CompareTo(pivot) < 0)
                        {
                            left++;
                        }
                        while (pivot.CompareTo(keys[right]) < 0)
                        {
                            right--;
                        }

                        // Crossed indices end the partition.
                        if (left > right)
                        {
                            break;
                        }

                        if (left < right)
                        {
                            int key = keys[left];
                            keys[left] = keys[right];
                            keys[right] = key;
                            if (items != null)
                            {
                                int item = items[left];
                                items[left] = items[right];
                                items[right] = item;
                            }
                        }

                        left++;
                        right--;
                    }
                    while (left <= right);

                    // Recurses into the smaller side and loops on the larger, which keeps
                    // recursion depth logarithmic.
                    if (right - low <= high - left)
                    {
                        if (low < right)
                        {
                            this.Sort(low, right);
                        }
                        low = left;
                    }
                    else
                    {
                        if (left < high)
                        {
                            this.Sort(left, high);
                        }
                        high = right;
                    }
                }
                while (low < high);
            }
        }

        private sealed class HuffmanLengthBuilder
        {
            /// <summary>
            /// Returns a code length per symbol: 0 for a zero frequency, and never above maxBits
            /// for the rest.
            /// </summary>
            internal static int[] ComputeLengths(int[] frequencies, int maxBits)
            {
                int[] indices = new int[frequencies.Length];
                int[] sorted = new int[frequencies.Length];
                for (int i = 0; i < indices.Length; i++)
                {
                    indices[i] = i;
                }
                // Sorts a copy so the caller's array is untouched; indices records where each
                // sorted frequency came from.
                Array.Copy(frequencies, sorted, frequencies.Length);

                IndexedSorter sorter = new IndexedSorter(sorted, indices);
                sorter.Sort(0, sorted.Length - 1);

                // Sorting is ascending, so zero-frequency symbols sit at the front and are skipped
                // here.
                int firstUsed = 0;
                while (firstUsed < sorted.Length && sorted[firstUsed] == 0)
                {
                    firstUsed++;
                }

                int[] used = new int[sorted.Length - firstUsed];
                Array.Copy(sorted, firstUsed, used, 0, used.Length);

                int[] usedLengths;
                if (used.Length == 0)
                {
                    usedLengths = new int[0];
                }
                else if (used.Length == 1)
                {
                    // A single used symbol still gets a 1-bit code; package-merge would select no
                    // items for it and leave it at length 0.
                    usedLengths = new int[] { 1 };
                }
                else
                {
                    usedLengths = PackageMerge(used, maxBits);
                }

                int[] lengths = new int[frequencies.Length];
                for (int i = 0; i < usedLengths.Length; i++)
                {
                    // Maps sorted positions back to the original symbols through indices.
                    lengths[indices[i + firstUsed]] = usedLengths[i];
                }
                return lengths;
            }

            /// <summary>
            /// Package-merge over ascending frequencies. levels[0] holds the symbols, and each
            /// higher level holds the symbols merged with pairs packaged from the level below. A
            /// symbol's length is the number of levels in which it is selected.
            /// </summary>
            private static int[] PackageMerge(int[] frequencies, int maxBits)
            {
                int count = frequencies.Length;
                int[][] levels = new int[maxBits][];
                levels[0] = frequencies;

                // An odd leftover item has no partner and is left out of the packages.
                int[] packages = new int[frequencies.Length / 2];
                for (int i = 0; i < packages.Length; i++)
                {
                    packages[i] = frequencies[i * 2] + frequencies[i * 2 + 1];
                }

                for (int level = 1; level < maxBits; level++)
                {
                    int[] merged = Merge(packages, frequencies);
                    levels[level] = merged;
                    packages = new int[merged.Length / 2];
                    for (int i = 0; i < packages.Length; i++)
                    {
                        packages[i] = merged[i * 2] + merged[i * 2 + 1];
                    }
                }

                // Selection starts with 2(n-1) items at the top level, and each package chosen
                // there requires two items from the level below.
                int[] lengths = new int[count];
                int active = count - 1;
                for (int level = maxBits - 1; level >= 0; level--)
                {
                    int[] items = levels[level];
                    int packaged = 0;
                    int symbol = 0;
                    for (int i = 0; i < active * 2; i++)
                    {
                        // Merge places a symbol before an equal-weight package, so comparing each
                        // item in order with the next unmatched symbol's weight separates symbols
                        // from packages. For example, with [1,1,2] and maxBits 2, level 1 is
                        // [1,1,2,2]: the first three items match symbols and the last is a
                        // package. Level 0 then takes 1 and 1, giving lengths [2,2,1].
                        if (symbol < frequencies.Length && frequencies[symbol] == items[i])
                        {
                            lengths[symbol]++;
                            symbol++;
                        }
                        else
                        {
                            packaged++;
                        }
                    }
                    active = packaged;
                }
                return lengths;
            }

            /// <summary>
            /// Merges two ascending arrays into one ascending array; when values are equal, the
            /// element from second is taken first.
            /// </summary>
            private static int[] Merge(int[] first, int[] second)
            {
                int[] result = new int[first.Length + second.Length];
                int firstIndex = 0;
                int secondIndex = 0;
                int resultIndex = 0;

                while (firstIndex < first.Length && secondIndex < second.Length)
                {
                    if (first[firstIndex] < second[secondIndex])
                    {
                        result[resultIndex++] = first[firstIndex++];
                    }
                    else
                    {
                        result[resultIndex++] = second[secondIndex++];
                    }
                }

                while (firstIndex < first.Length)
                {
                    result[resultIndex++] = first[firstIndex++];
                }

                while (secondIndex < second.Length)
                {
                    result[resultIndex++] = second[secondIndex++];
                }

                return result;
            }
        }

        /// <summary>
        /// Pairs a code with the symbol index it belongs to, which is held in Length.
        /// </summary>
        private struct CodeEntry
        {
            internal HuffmanCode Code;
            internal ushort Length;
        }
    }
}
