// Stand-in for Android.Graphics.Color.
namespace Android.Graphics
{
    public struct Color
    {
        public Color(int r, int g, int b, int a = 255)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
        public byte A { get; }

        public static Color Black => new Color(0, 0, 0);
        public static Color Transparent => new Color(0, 0, 0, 0);

        public static Color Rgb(int red, int green, int blue)
        {
            return new Color(red, green, blue);
        }
    }
}

namespace Android.Graphics.Drawables
{
    /// <summary>The app imports this namespace; nothing in it is called.</summary>
    public class Drawable : Java.Lang.Object
    {
    }
}
