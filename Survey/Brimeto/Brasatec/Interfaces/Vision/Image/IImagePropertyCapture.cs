/*
 * Capture carrying a timestamp and image properties looked up by type key; the generic overloads
 * take a typed key and return the specific property interface without a cast.
 */
using System;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
	public interface IImagePropertyCapture : ICapture
	{
		DateTime TimeStamp { get; }
		bool HasProperty(ImagePropertyType type);
		bool HasProperty<TImageProperty>(ImagePropertyType<TImageProperty> type) where TImageProperty : IImageProperty;
		IImageProperty GetProperty(ImagePropertyType type);
		TImageProperty GetProperty<TImageProperty>(ImagePropertyType<TImageProperty> type) where TImageProperty : class, IImageProperty;
	}
}
