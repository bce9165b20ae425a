using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image
{
    //==========================================================================
    /// <summary>
    /// A base class for image property captures.
    /// </summary>
    public abstract class ImagePropertyCaptureBase : ICapture, IImagePropertyCapture
    {
        #region [Constructors/Dispose/Close]

        protected ImagePropertyCaptureBase(IEnumerable<ICameraProperty> cameraProperties)
        {
            // The time stamp is taken once at construction in UTC and cannot be changed
            // afterwards.
            TimeStamp = DateTime.UtcNow;
            // Only entries that implement IImageProperty are kept, so other camera properties are
            // dropped silently; a null sequence throws here.
            _imageProperties.AddRange(cameraProperties.OfType<IImageProperty>());
        }

        #endregion

        #region [Properties]

        //----------------------------------------------------------------------
        /// <summary>
        /// The time stamp of the capture.
        /// </summary>
        public DateTime TimeStamp
        {
            get; private set;
        }

        #region ImageProperty

        //----------------------------------------------------------------------
        /// <summary>
        /// A list containing all image properties of the capture.
        /// </summary>
        private readonly List<IImageProperty> _imageProperties = new List<IImageProperty>();
        /// <summary>
        /// Adds a new image property to the list of image properties of the current capture.
        /// </summary>
        protected void AddProperty(IImageProperty imageProperty)
        {
            _imageProperties.Add(imageProperty);
        }
        /// <summary>
        /// Removes an image property from the list of image properties.
        /// </summary>
        protected void RemoveProperty(IImageProperty imageProperty)
        {
            // Removes only the first equal entry and does nothing if it is absent.
            _imageProperties.Remove(imageProperty);
        }

        #endregion
        #endregion

        #region [Public Methods]

        #region ImageProperty

        //----------------------------------------------------------------------
        public bool HasProperty(ImagePropertyType type)
        {
            // Matches by equality of the property type, so a generic type only matches properties
            // whose type compares equal to it.
            return _imageProperties.Any(x => x.ImagePropertyType == type);
        }
        public bool HasProperty<TImageProperty>(ImagePropertyType<TImageProperty> type) where TImageProperty : IImageProperty
        {
            return _imageProperties.Any(x => x.ImagePropertyType == type);
        }

        //----------------------------------------------------------------------
        public IImageProperty GetProperty(ImagePropertyType type)
        {
            // SingleOrDefault returns null when no property matches but throws when two properties
            // share a type, so AddProperty must not add a second property of an existing type.
            return _imageProperties.SingleOrDefault(x => x.ImagePropertyType == type);
        }
        public TImageProperty GetProperty<TImageProperty>(ImagePropertyType<TImageProperty> type) where TImageProperty : class, IImageProperty
        {
            // Returns null both when nothing matches and when the match is not a TImageProperty,
            // so callers cannot tell the two cases apart.
            return _imageProperties.SingleOrDefault(x => x.ImagePropertyType == type) as TImageProperty;
        }

        #endregion

        #endregion

        #region [Interface Implementations]

        /// <summary>
        /// <see cref="ICapture.CaptureType"/>
        /// </summary>
        public virtual CaptureType CaptureType
        {
            get { return CaptureType.Image; }
        }
        #endregion
    }
}
