using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge
{
    /// <summary>
    /// The size of an image and the part of the sensor it was cut from, in pixels. The values are read from the native object each time.
    /// </summary>
    public class ImageProperty
    {
        private readonly IIntrinsicCroppingPropertyProxy proxy;

        public ImageProperty(IIntrinsicCroppingPropertyProxy proxy)
        {
            this.proxy = proxy;
        }

        public int ImageWidth
        {
            get { return proxy.getImageWidth(); }
        }

        public int ImageHeight
        {
            get { return proxy.getImageHeight(); }
        }

        public int SourceColumnInPixel
        {
            get { return proxy.getSourceColumnInPixel(); }
        }

        public int SourceRowInPixel
        {
            get { return proxy.getSourceRowInPixel(); }
        }

        public int SourceWidthInPixel
        {
            get { return proxy.getSourceWidthInPixel(); }
        }

        public int SourceHeightInPixel
        {
            get { return proxy.getSourceHeightInPixel(); }
        }

        public void UpdateFromProxy()
        {
        }
    }
}
