using System;

namespace BellaVia
{
	/// <summary>
	/// Least-squares solvers for the conversion parameters. Point arrays are interleaved
	/// (N0, E0, N1, E1, ...); residuals are observed minus fitted, in the same layout as the
	/// observations. Each solver returns false when the points are too few or degenerate.
	/// </summary>
	public static class EquationSolverCLR
	{
		/// <summary>
		/// Four parameters from source to target: x' = dx + k (x cos r - y sin r),
		/// y' = dy + k (x sin r + y cos r). Gives dx, dy, r (radians) and k.
		/// </summary>
		public static bool CalFourParams(double[] known, double[] target, ref double dx, ref double dy, ref double rotate, ref double scale, ref double[] error)
		{
			double x0, y0, dn, de, r, k;
			if (!SolveSimilarity(known, target, out x0, out y0, out dn, out de, out r, out k))
			{
				return false;
			}
			// Centred solution moved to the coordinate origin: t = c' - kR c.
			double cos = k * Math.Cos(r), sin = k * Math.Sin(r);
			dx = x0 + dn - (cos * x0 - sin * y0);
			dy = y0 + de - (sin * x0 + cos * y0);
			rotate = r;
			scale = k;
			FillHorizontalError(known, target, x0, y0, dn, de, r, k, error);
			return true;
		}

		/// <summary>
		/// TGO horizontal adjustment about the centroid (x0, y0) of the source points:
		/// x' = x0 + dx + k ((x - x0) cos r - (y - y0) sin r), and likewise for y'.
		/// </summary>
		public static bool CalTGOHorizAdjParams(double[] known, double[] target, ref double x0, ref double y0, ref double dx, ref double dy, ref double rotate, ref double scale, ref double[] error)
		{
			double cx, cy, dn, de, r, k;
			if (!SolveSimilarity(known, target, out cx, out cy, out dn, out de, out r, out k))
			{
				return false;
			}
			x0 = cx;
			y0 = cy;
			dx = dn;
			dy = de;
			rotate = r;
			scale = k;
			FillHorizontalError(known, target, cx, cy, dn, de, r, k, error);
			return true;
		}

		/// <summary>A constant height difference: the mean of the differences.</summary>
		public static bool CalFixedVerticalAdjParams(double[] dh, ref double a, ref double[] error)
		{
			if (dh == null || dh.Length == 0)
			{
				return false;
			}
			double sum = 0;
			foreach (double v in dh)
			{
				sum += v;
			}
			a = sum / dh.Length;
			for (int i = 0; i < dh.Length && error != null && i < error.Length; i++)
			{
				error[i] = dh[i] - a;
			}
			return true;
		}

		/// <summary>
		/// TGO vertical adjustment: dh = c + sx (x - x0) + sy (y - y0) about the centroid (x0, y0)
		/// of the points. Gives x0, y0, c, sx, sy.
		/// </summary>
		public static bool CalTGOVerticalAdjParams(double[] xy, double[] dh, ref double x0, ref double y0, ref double c, ref double slopeX, ref double slopeY, ref double[] error)
		{
			int n = dh == null ? 0 : dh.Length;
			if (n < 3 || xy == null || xy.Length < 2 * n)
			{
				return false;
			}
			double cx = 0, cy = 0;
			for (int i = 0; i < n; i++)
			{
				cx += xy[2 * i] / n;
				cy += xy[2 * i + 1] / n;
			}
			double[,] a = new double[n, 3];
			for (int i = 0; i < n; i++)
			{
				a[i, 0] = 1;
				a[i, 1] = xy[2 * i] - cx;
				a[i, 2] = xy[2 * i + 1] - cy;
			}
			double[] p;
			if (!LeastSquares(a, dh, out p))
			{
				return false;
			}
			x0 = cx;
			y0 = cy;
			c = p[0];
			slopeX = p[1];
			slopeY = p[2];
			for (int i = 0; i < n && error != null && i < error.Length; i++)
			{
				error[i] = dh[i] - (p[0] + p[1] * a[i, 1] + p[2] * a[i, 2]);
			}
			return true;
		}

		/// <summary>
		/// Solves A p = b in the least-squares sense through the normal equations. Returns false
		/// when there are fewer rows than unknowns or the system is singular.
		/// </summary>
		public static bool LeastSquares(double[,] a, double[] b, out double[] p)
		{
			int rows = a.GetLength(0), cols = a.GetLength(1);
			p = new double[cols];
			if (rows < cols)
			{
				return false;
			}
			double[,] m = new double[cols, cols + 1];
			for (int i = 0; i < cols; i++)
			{
				for (int j = 0; j < cols; j++)
				{
					for (int r = 0; r < rows; r++)
					{
						m[i, j] += a[r, i] * a[r, j];
					}
				}
				for (int r = 0; r < rows; r++)
				{
					m[i, cols] += a[r, i] * b[r];
				}
			}
			for (int c = 0; c < cols; c++)
			{
				int pivot = c;
				for (int r = c + 1; r < cols; r++)
				{
					if (Math.Abs(m[r, c]) > Math.Abs(m[pivot, c]))
					{
						pivot = r;
					}
				}
				if (Math.Abs(m[pivot, c]) < 1e-12)
				{
					return false;
				}
				for (int j = 0; j <= cols; j++)
				{
					double t = m[c, j];
					m[c, j] = m[pivot, j];
					m[pivot, j] = t;
				}
				for (int r = 0; r < cols; r++)
				{
					if (r == c)
					{
						continue;
					}
					double f = m[r, c] / m[c, c];
					for (int j = c; j <= cols; j++)
					{
						m[r, j] -= f * m[c, j];
					}
				}
			}
			for (int i = 0; i < cols; i++)
			{
				p[i] = m[i, cols] / m[i, i];
			}
			return true;
		}

		/// <summary>
		/// Similarity transform about the source centroid: t - c = (dn, de) + k R(r) (s - c).
		/// </summary>
		private static bool SolveSimilarity(double[] known, double[] target, out double cx, out double cy, out double dn, out double de, out double r, out double k)
		{
			cx = cy = dn = de = r = k = 0;
			int n = known == null || target == null ? 0 : Math.Min(known.Length, target.Length) / 2;
			if (n < 2)
			{
				return false;
			}
			for (int i = 0; i < n; i++)
			{
				cx += known[2 * i] / n;
				cy += known[2 * i + 1] / n;
			}
			double[,] a = new double[2 * n, 4];
			double[] b = new double[2 * n];
			for (int i = 0; i < n; i++)
			{
				double x = known[2 * i] - cx, y = known[2 * i + 1] - cy;
				a[2 * i, 0] = 1; a[2 * i, 2] = x; a[2 * i, 3] = -y;
				a[2 * i + 1, 1] = 1; a[2 * i + 1, 2] = y; a[2 * i + 1, 3] = x;
				b[2 * i] = target[2 * i] - cx;
				b[2 * i + 1] = target[2 * i + 1] - cy;
			}
			double[] p;
			if (!LeastSquares(a, b, out p))
			{
				return false;
			}
			dn = p[0];
			de = p[1];
			k = Math.Sqrt(p[2] * p[2] + p[3] * p[3]);
			r = Math.Atan2(p[3], p[2]);
			return k > 0;
		}

		private static void FillHorizontalError(double[] known, double[] target, double cx, double cy, double dn, double de, double r, double k, double[] error)
		{
			double cos = k * Math.Cos(r), sin = k * Math.Sin(r);
			for (int i = 0; 2 * i + 1 < known.Length && 2 * i + 1 < target.Length && error != null && 2 * i + 1 < error.Length; i++)
			{
				double x = known[2 * i] - cx, y = known[2 * i + 1] - cy;
				error[2 * i] = target[2 * i] - (cx + dn + cos * x - sin * y);
				error[2 * i + 1] = target[2 * i + 1] - (cy + de + sin * x + cos * y);
			}
		}
	}
}
