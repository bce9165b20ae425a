using System;

namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// An image resolution
    /// </summary>
    public class Resolution
    {
        /// <summary>
        /// 2592 by 1944 image resolution
        /// </summary>
        public static readonly Resolution FiveMP2592x1944 = new Resolution("FiveMP2592x1944", 2592, 1944);

        /// <summary>
        /// 2048 by 1536 image resolution
        /// </summary>
        public static readonly Resolution QXGA2048x1536 = new Resolution("QXGA2048x1536", 2048, 1536);

        /// <summary>
        /// 1024 by 768 image resolution
        /// </summary>
        public static readonly Resolution XGA1024x768 = new Resolution("XGA1024x768", 1024, 768);

        /// <summary>
        /// 512 by 384 image resolution
        /// </summary>
        public static readonly Resolution XGA4TH512x384 = new Resolution("XGA4TH512x384", 512, 384);

        /// <summary>
        /// 256 by 192 image resolution
        /// </summary>
        public static readonly Resolution XGA16TH256x192 = new Resolution("XGA16TH256x192", 256, 192);

        /// <summary>
        /// 752 by 480 image resolution
        /// </summary>
        public static readonly Resolution WVGA752x480 = new Resolution("WVGA752x480", 752, 480);

        /// <summary>
        /// 376 by 240 image resolution
        /// </summary>
        public static readonly Resolution WVGA4TH376x240 = new Resolution("WVGA4TH376x240", 376, 240);

        /// <summary>
        /// 184 by 120 image resolution
        /// </summary>
        public static readonly Resolution WVGA16TH184x120 = new Resolution("WVGA16TH184x120", 184, 120);

        /// <summary>
        /// 640 by 480 image resolution
        /// </summary>
        public static readonly Resolution VGA640x480 = new Resolution("VGA640x480", 640, 480);

        /// <summary>
        /// 320 by 240 image resolution
        /// </summary>
        public static readonly Resolution QVGA320x240 = new Resolution("QVGA320x240", 320, 240);

        /// <summary>
        /// 160 by 120 image resolution
        /// </summary>
        public static readonly Resolution QQVGA160x120 = new Resolution("QQVGA160x120", 160, 120);

        /// <summary>
        /// Name of the resolution
        /// </summary>
        private readonly string name;

        /// <summary>
        /// Width of the image resolution
        /// </summary>
        public int Width { get; private set; }

        /// <summary>
        /// Height of the image resolution
        /// </summary>
        public int Height { get; private set; }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Name of the new image resolution</param>
        /// <param name="width">Width of the new image resolution</param>
        /// <param name="height">Height of the new image resolution</param>
        private Resolution(string name, int width, int height)
        {
            // The constructor is private, so the static fields above are the only instances and
            // code can compare resolutions by reference.
            this.name = name;
            // Width and height are taken as given; for example XGA4TH512x384 is 1024x768 halved on
            // each side, a quarter of the pixels.
            this.Width = width;
            this.Height = height;
        }
        
        /// <summary>
        /// Returns resolution name and string representation of its parameters
        /// </summary>
        public override string ToString()
        {
            // For example VGA640x480 formats as "VGA640x480 (640x480)", so the size appears twice
            // when the name already carries it.
            return String.Format("{0} ({1}x{2})", name, this.Width, this.Height);
        }
    }
}
