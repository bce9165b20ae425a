namespace Brimeto.Ems.Io.Shape
{
	/// <summary>
	/// A record of the null shape type: attributes only, no geometry.
	/// </summary>
	public interface IShapeNull : IShape
	{
	}
}
