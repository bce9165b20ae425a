namespace Brimeto.Vce.Geometry
{
	public partial class OpticLens
	{
		/// <summary>
		/// Inverse of the 2x2 finite-difference Jacobian of ExitAngle at the given entrance angle.
		/// </summary>
		private double[,] InverseJacobian(BiVector3D angle, double step)
		{
			BiVector3D exit = this.ExitAngle(angle);
			BiVector3D dx = (this.ExitAngle(angle + new BiVector3D(step, 0, 0)) - exit) / step;
			BiVector3D dy = (this.ExitAngle(angle + new BiVector3D(0, step, 0)) - exit) / step;
			double determinant = dx.X * dy.Y - dy.X * dx.Y;
			return new double[,]
			{
				{ dy.Y / determinant, -dy.X / determinant },
				{ -dx.Y / determinant, dx.X / determinant }
			};
		}
	}
}
