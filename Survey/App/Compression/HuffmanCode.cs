namespace App.Compression
{
    /// <summary>
    /// The code of one symbol of a Huffman table and its length in bits; a length of 0 means the
    /// symbol has no code.
    /// </summary>
    internal struct HuffmanCode
    {
        internal int Code;
        internal int Length;
    }
}
