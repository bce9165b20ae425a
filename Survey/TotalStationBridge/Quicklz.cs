/*
 * Support types for the decoder: a growable int list, plus the Huffman node and tree-pair classes
 * that InflateStream walks.
 */
namespace TotalStationBridge
{
    internal class IntList
    {
        private int[] items;
        private int size;
        public int Count
        {
            get
            {
                return size;
            }
        }
        public int this[int index]
        {
            get
            {
                return items[index];
            }
        }
        public IntList()
        {
            items = new int[16];
        }
        /// <summary>
        /// Doubles the array when it is full and returns the index the value was stored at.
        /// </summary>
        public int Add(int value)
        {
            if (size == items.Length)
            {
                int[] grown = new int[size * 2];
                System.Array.Copy(items, 0, grown, 0, size);
                items = grown;
            }
            items[size] = value;
            return size++;
        }
        public int[] ToArray()
        {
            int[] result = new int[size];
            System.Array.Copy(items, 0, result, 0, size);
            return result;
        }
    }
    /// <summary>
    /// DecodeSymbol follows Right on a 1 bit and Left on a 0 bit until IsLeaf, then returns Symbol.
    /// </summary>
    internal sealed class HuffmanNode
    {
        internal bool IsLeaf;
        internal ushort Symbol;
        internal HuffmanNode Left;
        internal HuffmanNode Right;
        public HuffmanNode()
        {
        }
    }
    /// <summary>
    /// InflateStream decodes literal/length symbols from Zero and distance symbols from One.
    /// </summary>
    internal sealed class HuffmanCodeTable
    {
        internal HuffmanNode Zero;
        internal HuffmanNode One;
        public HuffmanCodeTable()
        {
        }
    }
}
