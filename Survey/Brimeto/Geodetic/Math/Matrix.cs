/*
 * Provides dense matrix and column-vector arithmetic. The abstract base defines a shape and
 * element reads through Rows, Columns and Get, and its operators build each result as a new
 * RectangularMatrix, so operands are left unchanged. RectangularMatrix stores elements in a
 * two-dimensional array with bounds-checked indexing. Vector is a one-column RectangularMatrix
 * whose inner and outer products are built from Transposed and matrix multiplication. Subtraction
 * in both types is addition of the second operand scaled by -1.
 */
using System;

namespace Brimeto.Geodetic.Math
{
    /// <summary>
    /// Represents an abstract matrix
    /// </summary>
    public abstract class Matrix
    {
        public abstract int Rows { get; }

        public abstract int Columns { get; }

        public abstract double Get(int row, int column);

        public abstract object Clone();

        /// <summary>
        /// Each result element (r, c) is the dot product of row r of m1 with column c of m2; for
        /// example, a 2x3 times a 3x4 gives a 2x4, while a 2x3 times a 2x3 throws
        /// ArgumentException.
        /// </summary>
        public static Matrix operator *(Matrix m1, Matrix m2)
        {
            // matrix multiplication m1*m2 is only defined if:
            // with M1(r1, c1) & M2(r2, c2):  c1 == r2

            if (m1.Columns != m2.Rows)
                throw new ArgumentException();

            var result = new RectangularMatrix(m1.Rows, m2.Columns);

            for (var r = 0; r < m1.Rows; ++r)
                for (var c = 0; c < m2.Columns; ++c)
                {
                    result[r, c] = 0;
                    for (var j = 0; j < m1.Columns; ++j)
                        result[r, c] += m1.Get(r, j)*m2.Get(j, c);
                }

            return result;
        }

        public static Matrix operator +(Matrix m1, Matrix m2)
        {
            // matrix addition/subtraction return m1+m2/m1-m2 is only defined if:
            // with M1(r1, c1) & M2(r2, c2):  r1 == r2, c1 == c2
            if (m1.Rows != m2.Rows || m1.Columns != m2.Columns)
                throw new ArgumentException();

            // The sum accumulates into a copy of m1, so neither operand is modified.
            var result = RectangularMatrix.Copy(m1);

            for (var r = 0; r < m1.Rows; ++r)
                for (var c = 0; c < m1.Columns; ++c)
                    result[r, c] += m2.Get(r, c);

            return result;
        }

        /// <summary>
        /// (-1)*m2 produces a scaled copy, and operator + performs the shape check.
        /// </summary>
        public static Matrix operator -(Matrix m1, Matrix m2)
        {
            // matrix subtraction m1-m2 is only defined if:
            // with M1(r1, c1) & M2(r2, c2):  r1 == r2, c1 == c2
            return m1 + (-1)*m2;
        }

        /// <summary>
        /// Copy throws ArgumentException for a matrix with fewer than one row or column.
        /// </summary>
        public static Matrix operator *(Matrix m, double d)
        {
            var result = RectangularMatrix.Copy(m);

            for (var r = 0; r < m.Rows; ++r)
                for (var c = 0; c < m.Columns; ++c)
                    result[r, c] *= d;
            return result;
        }

        public static Matrix operator *(double d, Matrix m)
        {
            return m*d;
        }


        /// <summary>
        /// Transpose matrix
        /// </summary>
        public Matrix Transposed
        {
            get
            {
                // Builds a Columns x Rows matrix and moves element (r, c) to (c, r); a 3x1 vector
                // becomes a 1x3 RectangularMatrix, not a Vector.
                var m = new RectangularMatrix(Columns, Rows);
                for (var r = 0; r < Rows; ++r)
                    for (var c = 0; c < Columns; ++c)
                        m[c, r] = Get(r, c);
                return m;
            }
        }
    }

    /// <summary>
    /// Represents a rectangular matrix
    /// </summary>
    public class RectangularMatrix : Matrix
    {
        /// <summary>
        /// Elements are indexed [row, column]; only the public constructor assigns the array.
        /// </summary>
        double[,] m_Data = null;

        protected RectangularMatrix() { }

        public RectangularMatrix(int rows, int columns)
        {
            // Rejecting empty shapes means every matrix built here holds at least one element.
            if ((rows < 1) || (columns < 1))
                throw new ArgumentException();
            m_Data = new double[rows, columns];
            SetAllElementsTo(0);
        }

        /// <summary>
        /// Reads through Get, so any Matrix subclass can be turned into a RectangularMatrix with
        /// the same shape.
        /// </summary>
        public static RectangularMatrix Copy(Matrix from)
        {
            if (from.Rows < 1 || from.Columns < 1)
                throw new ArgumentException();

            var result = new RectangularMatrix(from.Rows, from.Columns);

            for (var r = 0; r < from.Rows; ++r)
                for (var c = 0; c < from.Columns; ++c)
                    result[r, c] = from.Get(r, c);

            return result;
        }

        public override int Rows
        {
            get { return m_Data.GetLength(0); }
        }

        public override int Columns
        {
            get { return m_Data.GetLength(1); }
        }

        public override double Get(int row, int column)
        {
            return this[row, column];
        }

        /// <summary>
        /// Both accessors throw IndexOutOfRangeException unless row is in 0..Rows-1 and column is
        /// in 0..Columns-1.
        /// </summary>
        public double this[int row, int column]
        {
            get
            {
                if (row < 0 || row >= Rows || column < 0 || column >= Columns)
                    throw new IndexOutOfRangeException();
                return m_Data[row, column];
            }
            set
            {
                if (row < 0 || row >= Rows || column < 0 || column >= Columns)
                    throw new IndexOutOfRangeException();
                m_Data[row, column] = value;
            }
        }

        public void SetAllElementsTo(double d)
        {
            // initialize all elements with a value
            for (var r = 0; r < Rows; ++r)
                for (var c = 0; c < Columns; ++c)
                    this[r, c] = d;
        }

        public override object Clone()
        {
            return Copy(this);
        }
    }

    /// <summary>
    /// A column vector: Dimension rows and exactly one column.
    /// </summary>
    public class Vector : RectangularMatrix
    {
        protected Vector() { }

        public Vector(int dimension) : base(dimension, 1) { }

        /// <summary>
        /// Each array element becomes one row; an empty array is rejected by the base constructor
        /// with ArgumentException.
        /// </summary>
        public Vector(double[] d) : base(d.Length, 1)
        {
            for (var k = 0; k < d.Length; ++k)
                this[k] = d[k];
        }

        /// <summary>
        /// Returning a Vector, not a RectangularMatrix, is what lets the Vector operators cast the
        /// clone back to Vector.
        /// </summary>
        public override object Clone()
        {
            var v = new Vector(Dimension);

            for (var r = 0; r < Dimension; ++r)
                v[r] = this[r];
            return v;
        }

        public double this[int row]
        {
            get
            {
                return this[row, 0];
            }
            set
            {
                this[row, 0] = value;
            }
        }

        public int Dimension
        {
            get { return Rows; }
        }

        public static Vector operator +(Vector v1, Vector v2)
        {
            // Addition/Subtraction is possible for same length vectors only
            if (v1.Dimension != v2.Dimension)
                throw new ArgumentException();

            var v = (Vector) v1.Clone();

            for (var i = 0; i < v1.Dimension; ++i)
                v[i] += v2[i];
            return v;
        }

        public static Vector operator -(Vector v1, Vector v2)
        {
            // (-1)*v2 binds to the (double, Vector) overload, so the result is a Vector and the
            // Vector addition with its dimension check applies.
            return v1 + (-1)*v2;
        }

        /// <summary>
        /// operator* is interpreted as inner product, it can be used as verified conv that v1 * v2 == v2 * v1
        /// </summary>
        public static double operator *(Vector v1, Vector v2)
        {
            // A 1xn row times an nx1 column gives a 1x1 matrix; for example, (1,2,3)·(4,5,6) =
            // 4+10+18 = 32. Mismatched dimensions throw ArgumentException from matrix
            // multiplication.
            var m = v1.Transposed*v2;
            return m.Get(0, 0);
        }

        /// <summary>
        /// operator% represents the outer product
        /// </summary>
        public static Matrix operator %(Vector v1, Vector v2)
        {
            // The cast selects the Matrix multiplication: nx1 times 1xm gives nxm; for example,
            // (1,2)%(3,4) = [[3,4],[6,8]].
            var m = (Matrix) v1*v2.Transposed;
            return m;
        }

        public static Vector operator *(Vector v, double d)
        {
            // The clone supplies a Vector of the right size, and each element is then overwritten
            // with its scaled value.
            var r = (Vector) v.Clone();
            for (var r0 = 0; r0 < v.Dimension; ++r0)
                r[r0] = v[r0]*d;
            return r;
        }

        public static Vector operator *(double d, Vector v)
        {
            return v*d;
        }
    }
}
