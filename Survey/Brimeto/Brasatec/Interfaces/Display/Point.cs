namespace Brimeto.Brasatec.Interfaces.Display
{
    /// <summary>
    /// A point of the display, in pixels.
    /// </summary>
    public struct Point
    {
        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; private set; }

        public int Y { get; private set; }
    }
}
