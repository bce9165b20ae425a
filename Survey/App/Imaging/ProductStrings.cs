/*
 * Holds compile-time product metadata strings and a plain pair of integers; nothing here runs code
 * or keeps state.
 */
namespace App.Imaging
{
    
    internal static class ProductStrings
    {
        
        internal const string CompanyName = "Brimeto Inc.";
        
        internal const string ProductName = "Brimeto Precision SDK";
        
        internal const string Copyright = "Copyright (c) 2016, Brimeto Inc.";
        
        internal const string AssemblyVersion = "3.0.0.0";
        
        /// <summary>
        /// Four-part version string that differs from AssemblyVersion.
        /// </summary>
        internal const string FileVersion = "3.0.31.15061";
    }
    
    /// <summary>
    /// Mutable value type, so each copy is independent and both fields start at zero.
    /// </summary>
    internal struct IntPair
    {
        
        public int First;
        
        public int Second;
    }
}
