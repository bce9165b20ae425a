namespace Brimeto.Vce.Geometry
{
    public partial struct Vector3D
    {
        /// <summary>
        /// Returns the unit vector of the given vector.
        /// </summary>
        /// <param name="vector">The vector to unitize.</param>
        /// <returns>The unit vector as a double[].</returns>
        public static double[] GetDirection( IVector3D vector )
        {
            double magnitude = Vector3D.GetMagnitude( vector );
            return new double[] { vector.X / magnitude, vector.Y / magnitude, vector.Z / magnitude };
        }
    }
}
