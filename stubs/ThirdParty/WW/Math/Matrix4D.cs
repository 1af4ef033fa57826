// Stand-in for the WW CAD library (WW.Math): Matrix4D, a 4x4 matrix for homogeneous transforms.
// Column-vector convention: a point p maps to M·p, so (A*B)·p = A·(B·p). Mij is row i, column j;
// the translation is in M14, M24, M34. Points are transformed as affine (the last row is not used).
// default(Matrix4D) is all zeros; GetInverse of a singular matrix throws InvalidOperationException.
using System;
using System.Drawing;

namespace WW.Math
{
    public struct Matrix4D
    {
        public static readonly Matrix4D Identity = new Matrix4D
        {
            M11 = 1, M22 = 1, M33 = 1, M44 = 1
        };

        public double M11, M12, M13, M14;
        public double M21, M22, M23, M24;
        public double M31, M32, M33, M34;
        public double M41, M42, M43, M44;

        private double[] ToArray()
        {
            return new[] { M11, M12, M13, M14, M21, M22, M23, M24, M31, M32, M33, M34, M41, M42, M43, M44 };
        }

        private static Matrix4D FromArray(double[] m)
        {
            return new Matrix4D
            {
                M11 = m[0], M12 = m[1], M13 = m[2], M14 = m[3],
                M21 = m[4], M22 = m[5], M23 = m[6], M24 = m[7],
                M31 = m[8], M32 = m[9], M33 = m[10], M34 = m[11],
                M41 = m[12], M42 = m[13], M43 = m[14], M44 = m[15]
            };
        }

        public static Matrix4D operator *(Matrix4D a, Matrix4D b)
        {
            double[] x = a.ToArray(), y = b.ToArray(), r = new double[16];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    for (int k = 0; k < 4; k++)
                    {
                        r[i * 4 + j] += x[i * 4 + k] * y[k * 4 + j];
                    }
                }
            }
            return FromArray(r);
        }

        /// <summary>Inverse by Gauss-Jordan elimination with partial pivoting.</summary>
        /// <exception cref="InvalidOperationException">The matrix is singular.</exception>
        public Matrix4D GetInverse()
        {
            double[] a = ToArray(), inv = Identity.ToArray();
            for (int col = 0; col < 4; col++)
            {
                int pivot = col;
                for (int row = col + 1; row < 4; row++)
                {
                    if (System.Math.Abs(a[row * 4 + col]) > System.Math.Abs(a[pivot * 4 + col]))
                    {
                        pivot = row;
                    }
                }
                if (a[pivot * 4 + col] == 0)
                {
                    throw new InvalidOperationException("Matrix4D is singular and has no inverse.");
                }
                for (int j = 0; j < 4; j++)
                {
                    double t = a[col * 4 + j]; a[col * 4 + j] = a[pivot * 4 + j]; a[pivot * 4 + j] = t;
                    t = inv[col * 4 + j]; inv[col * 4 + j] = inv[pivot * 4 + j]; inv[pivot * 4 + j] = t;
                }
                double d = a[col * 4 + col];
                for (int j = 0; j < 4; j++)
                {
                    a[col * 4 + j] /= d;
                    inv[col * 4 + j] /= d;
                }
                for (int row = 0; row < 4; row++)
                {
                    double f = a[row * 4 + col];
                    if (row == col || f == 0)
                    {
                        continue;
                    }
                    for (int j = 0; j < 4; j++)
                    {
                        a[row * 4 + j] -= f * a[col * 4 + j];
                        inv[row * 4 + j] -= f * inv[col * 4 + j];
                    }
                }
            }
            return FromArray(inv);
        }

        public Point3D Transform(Point3D p)
        {
            return new Point3D(
                M11 * p.X + M12 * p.Y + M13 * p.Z + M14,
                M21 * p.X + M22 * p.Y + M23 * p.Z + M24,
                M31 * p.X + M32 * p.Y + M33 * p.Z + M34);
        }

        /// <summary>Transforms p and drops the z coordinate of the result.</summary>
        public Point2D TransformTo2D(Point3D p)
        {
            return new Point2D(
                M11 * p.X + M12 * p.Y + M13 * p.Z + M14,
                M21 * p.X + M22 * p.Y + M23 * p.Z + M24);
        }

        /// <summary>Transforms the point (p.X, p.Y, 0) and drops z.</summary>
        public Point2D TransformTo2D(Point2D p)
        {
            return new Point2D(M11 * p.X + M12 * p.Y + M14, M21 * p.X + M22 * p.Y + M24);
        }

        /// <summary>Transforms the point (p.X, p.Y, 0) and drops z.</summary>
        public PointF TransformTo2D(PointF p)
        {
            return new PointF((float)(M11 * p.X + M12 * p.Y + M14), (float)(M21 * p.X + M22 * p.Y + M24));
        }
    }
}
