namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// An image property type
    /// </summary>
    public class ImagePropertyType<TImageProperty> : ImagePropertyType
        where TImageProperty : IImageProperty
    {
        /// <summary>
        /// The name of this image property type.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">The name of this image property type.</param>
        public ImagePropertyType(string name)
        {
            // The name is stored unchecked, so a null name makes ToString return null.
            this.name = name;
        }

        /// <summary>
        /// Returns the name of this image property type.
        /// </summary>
        /// <returns>The name of this image property type.</returns>
        public override string ToString()
        {
            // ToString yields the raw name with no decoration, matching the other property and
            // feature types.
            return this.name;
        }
    }
}
