/*
 * Holds internal assembly metadata as compile-time string constants and declares IntPair, a plain
 * struct of two public int fields.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Internal
{
	using System;

	internal static class AssemblyInformation
	{
		internal const string Company = "Brimeto Inc.";

		internal const string Product = "Brimeto Precision SDK";

		internal const string Copyright = "Copyright (c) 2016, Brimeto Inc.";

		internal const string Version = "3.0.0.0";

		internal const string FileVersion = "3.0.31.15061";
	}

	internal struct IntPair
	{
		public int First;

		public int Second;
	}
}
