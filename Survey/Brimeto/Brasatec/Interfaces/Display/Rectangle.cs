/*
 * Holds a display area as position and size in pixels, set by the constructor and read-only
 * outside the struct.
 */
namespace Brimeto.Brasatec.Interfaces.Display
{
    /// <summary>
    /// An area of the display, in pixels.
    /// </summary>
    public struct Rectangle
    {
        /// <summary>
        /// No check is made, so a negative width or height is kept as given.
        /// </summary>
        public Rectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public int X { get; private set; }

        public int Y { get; private set; }

        public int Width { get; private set; }

        public int Height { get; private set; }
    }
}
