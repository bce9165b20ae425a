using System.Linq;

namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// A camera property type
    /// </summary>
    /// <typeparam name="TCameraProperty">The type of camera property this CameraPropertyType represents.</typeparam>
    /// <remarks>
    /// Camera properties can be set through 
    /// <see cref="Brimeto.Brasatec.Interfaces.Vision.Camera.ICamera.SetProperty{TCameraProperty}(CameraPropertyType{TCameraProperty}, TCameraProperty)"/>
    /// and retrieved through 
    /// <see cref="Brimeto.Brasatec.Interfaces.Vision.Camera.ICamera.GetProperty{TCameraProperty}(CameraPropertyType{TCameraProperty})"/>.
    /// </remarks>
    /// <example>
    /// The sequence <c>resolution = camera.GetProperty(CameraPropertyType.Resolution)</c> where resolution is of type <see cref="Image.ImageResolution"/>
    /// returns an image resolution from a camera interface.<para/>
    /// The sequence <c>camera.SetProperty(CameraPropertyType.CameraTransform, transform)</c> where transform is of type <see cref="Brimeto.Contracts.Coordinates.ITransform"/>
    /// sets the transform of a camera.
    /// </example>
    public class CameraPropertyType<TCameraProperty> : CameraPropertyType
        where TCameraProperty : ICameraProperty
    {
        /// <summary>
        /// The name of this camera property type.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">The name of this camera property type.</param>
        public CameraPropertyType(string name)
        {
            // The name is the only state, and nothing here compares names, so two instances built
            // with the same name stay distinct objects unless the base type defines equality.
            this.name = name;
        }

        /// <summary>
        /// Returns the name of this camera property type.
        /// </summary>
        /// <returns>The name of this camera property type.</returns>
        public override string ToString()
        {
            // ToString gives back the bare name, so anything that logs or keys on the text of a
            // property type sees exactly the string passed to the constructor.
            return this.name;
        }
    }
}
