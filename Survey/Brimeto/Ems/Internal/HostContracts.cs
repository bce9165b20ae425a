using System;
using System.CodeDom.Compiler;

namespace Brimeto.Ems.Internal
{
	internal interface IHost : IDisposable
	{
		T Resolve<T>();
		T Resolve<T>(string contractName);
	}

	[GeneratedCode("simple-json", "1.0.0")]
	internal interface IJsonSerializerStrategy
	{
		bool TrySerializeNonPrimitiveObject(object input, out object output);
		object DeserializeObject(object value, Type type);
	}

	internal enum Platforms : byte
	{
		Droid = 0,
		Win = 1,
		IOS = 2,
		WPH = 3,
		WINCE = 4,
		MAC = 5,
	}
}
