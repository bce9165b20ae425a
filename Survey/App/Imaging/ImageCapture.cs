/*
 * Wraps an image-capture proxy and exposes its capture type, timestamp, size, format, pixel bytes
 * and typed image properties to the app. Enum values cross between app and proxy types through
 * MappingTable subclasses, and the nested maps supply the pairs. Every getter reads from the proxy
 * on each call and caches nothing. For properties, HasProperty checks the mapping table before
 * asking the proxy. GetProperty maps the type, fetches the raw proxy property and then picks a
 * wrapper class by comparing the type instance.
 */
namespace App.Imaging
{
    using Brimeto.Brasatec.DriverCommon;
    using Brimeto.ContractsProxy.Bridge;
    using Brimeto.Brasatec.DriverProxy.Common.Bridge;
    using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
    using Brimeto.Brasatec.Interfaces.Vision.Image;
    using Brimeto.Brasatec.Interfaces.Vision.Property;
    using System;
    using System.IO;

    internal class ImageCapture : IProxyObjectHolder<IImageCaptureProxy>, ICapture, IImagePropertyCapture, IImageCapture
    {
        public ImageCapture(IImageCaptureProxy proxy)
        {
            ProxyObject = proxy;
        }

        public ImageCapture(ICaptureProxy capture)
        {
            // A general capture proxy is converted to the image-capture interface through the
            // proxy's static getter, so both constructors end with the same kind of ProxyObject.
            ProxyObject = IImageCaptureProxy.getIImageCapture(capture);
        }

        public CaptureType CaptureType
        {
            // The proxy's capture type is mapped back to the app enum, and CaptureTypeMap holds
            // only the ImageOperator pair.
            get { return MappingTable<CaptureTypeMap, CaptureType, CaptureTypeProxy>.Map.MapValueToKey(ProxyObject.getCaptureType()); }
        }

        public DateTime TimeStamp
        {
            // The proxy timestamp is read as a Windows file time, counted in 100-nanosecond ticks
            // since 1601 UTC, and returned as a UTC DateTime.
            get { return DateTime.FromFileTimeUtc(ProxyObject.getTimeStamp()); }
        }

        public bool HasProperty(ImagePropertyType type)
        {
            // A type with no entry in the table returns false without querying the proxy.
            if (MappingTable<ImagePropertyBase.ImagePropertyTypeMap, ImagePropertyType, ImagePropertyTypeProxy>.Map.HasValueForKey(type))
                return ProxyObject.hasProperty(MappingTable<ImagePropertyBase.ImagePropertyTypeMap, ImagePropertyType, ImagePropertyTypeProxy>.Map.MapKeyToValue(type));

            return false;
        }

        public bool HasProperty<TImageProperty>(ImagePropertyType<TImageProperty> type)
            where TImageProperty : IImageProperty
        {
            return HasProperty((ImagePropertyType)type);
        }

        public IImageProperty GetProperty(ImagePropertyType type)
        {
            // The type is mapped without the table check that HasProperty makes, and a null proxy
            // result means the capture lacks this property.
            IImagePropertyProxy property = ProxyObject.getProperty(MappingTable<ImagePropertyBase.ImagePropertyTypeMap, ImagePropertyType, ImagePropertyTypeProxy>.Map.MapKeyToValue(type));
            if (property == null)
                return null;

            // Types are compared by reference, so each branch matches one shared static instance.
            // The raw proxy is then narrowed to its specific interface and wrapped, and any type
            // without a branch yields null.
            if (ReferenceEquals(type, ImagePropertyType.CameraSpecs))
                return new CameraSpecsProperty(IImagePropertyProxy.getImagePropertyCameraSpecs(property));
            if (ReferenceEquals(type, ImagePropertyType.Intrinsic))
                return new IntrinsicCameraProperty(IImagePropertyProxy.getImagePropertyIntrinsic(property));
            if (ReferenceEquals(type, ImagePropertyType.IntrinsicImage))
                return new ImageSizeProperty(IImagePropertyProxy.getImagePropertyIntrinsicImage(property));
            if (ReferenceEquals(type, ImagePropertyType.Distortion))
                return new IntrinsicDistortionProperty(IImagePropertyProxy.getImagePropertyIntrinsicDistortion(property));
            if (ReferenceEquals(type, ImagePropertyType.CameraRelativeToTelescope))
                return new ExtrinsicCameraProperty(IImagePropertyProxy.getImagePropertyExtrinsicCameraRelativeToTelescope(property));
            if (ReferenceEquals(type, ImagePropertyType.TelescopeRelativeToInstrument))
                return new ExtrinsicTelescopeProperty(IImagePropertyProxy.getImagePropertyExtrinsicTelescopeRelativeToInstrument(property));
            if (ReferenceEquals(type, ImagePropertyType.WhiteBalance))
                return new WhiteBalanceProperty(IImagePropertyProxy.getImagePropertyWhiteBalance(property));

            return null;
        }

        public TImageProperty GetProperty<TImageProperty>(ImagePropertyType<TImageProperty> type)
            where TImageProperty : class, IImageProperty
        {
            // The untyped result is cast to TImageProperty, and a null result passes through
            // because of the class constraint.
            return (TImageProperty)GetProperty((ImagePropertyType)type);
        }

        public Stream Stream
        {
            get
            {
                // The length is read first and zero or less throws. The buffer is then filled, and
                // the returned byte count must equal the length, so for example 4096 must come
                // back as 4096. Each get copies into a fresh MemoryStream.
                int length = ProxyObject.getStreamLength();
                if (length <= 0)
                    throw new InvalidOperationException();

                byte[] buffer = new byte[length];
                if (length != ProxyObject.getStream(buffer))
                    throw new InvalidOperationException();

                return new MemoryStream(buffer);
            }
        }

        public int Width
        {
            get { return (int)ProxyObject.getWidth(); }
        }

        public int Height
        {
            get { return (int)ProxyObject.getHeight(); }
        }

        public ImageFormatType Format
        {
            get { return MappingTable<ImageFormatMap, ImageFormatType, ImageFormatTypeProxy>.Map.MapValueToKey(ProxyObject.getFormat()); }
        }

        /// <summary>
        /// Set only by the constructors.
        /// </summary>
        public IImageCaptureProxy ProxyObject { get; private set; }

        /// <summary>
        /// Nothing needs refreshing because every member reads the proxy directly.
        /// </summary>
        public void UpdateFromProxy()
        {
        }

        /// <summary>
        /// One-to-one format pairs, used by Format in the value-to-key direction.
        /// </summary>
        private class ImageFormatMap : MappingTable<ImageFormatMap, ImageFormatType, ImageFormatTypeProxy>
        {
            protected override void Fill()
            {
                Add(ImageFormatType.Unknown, ImageFormatTypeProxy.ImageFormatTypeProxyUnknown);
                Add(ImageFormatType.Jpeg, ImageFormatTypeProxy.ImageFormatTypeProxyJpeg);
                Add(ImageFormatType.YUV422, ImageFormatTypeProxy.ImageFormatTypeProxyYUV422);
                Add(ImageFormatType.RGB888, ImageFormatTypeProxy.ImageFormatTypeProxyRGB888);
                Add(ImageFormatType.ARGB8888, ImageFormatTypeProxy.ImageFormatTypeProxyARGB8888);
                Add(ImageFormatType.Raw10, ImageFormatTypeProxy.ImageFormatTypeProxyRaw10);
            }
        }

        /// <summary>
        /// A single pair used by the CaptureType getter.
        /// </summary>
        public class CaptureTypeMap : MappingTable<CaptureTypeMap, CaptureType, CaptureTypeProxy>
        {
            protected override void Fill()
            {
                Add(CaptureType.ImageOperator, CaptureTypeProxy.CaptureTypeProxyImageOperator);
            }
        }
    }
}
