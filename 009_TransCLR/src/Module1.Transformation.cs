using System;
using System.Collections.Generic;

/// <summary>
/// The station transformation of trans2000 between reference frames and epochs, with the options
/// et copied into the block: epoch_in @80, epoch_out @88, crdsys_i @96, crdsys_o @100, plate @104,
/// veltype @108.
/// The code names no codes, so the plainest mapping is used:
/// - frame (crdsys): an ITRF realisation by the year in its name (88, 89, 90, 91, 92, 93, 94, 96,
///   97, 2000, 2005, 2008, 2014, 2020); 0 is CGCS2000, which is ITRF97 at epoch 2000.0, so its
///   epoch is always 2000.0;
/// - veltype: 0 the station's own velocity vx, 1 the velocity of plate `plate` in the ITRF2020
///   plate motion model;
/// - plate: the model's plates in its table order, 0 AMUR, 1 ANTA, 2 ARAB, 3 AUST, 4 CARB, 5 EURA,
///   6 INDI, 7 NAZC, 8 NOAM, 9 NUBI, 10 PCFC, 11 SOAM, 12 SOMA.
/// </summary>
internal partial class Module1
{
	/// <summary>
	/// IERS transformation parameters from ITRF2020 to the past ITRFs, epoch 2015.0
	/// (itrf.ign.fr, Transfo-ITRF2020_TRFs.txt): Tx Ty Tz (mm), D (ppb), Rx Ry Rz (mas), then their
	/// rates per year.
	/// </summary>
	private static readonly Dictionary<int, double[]> fromItrf2020 = new Dictionary<int, double[]>
	{
		{ 2020, new double[14] },
		{ 2014, new[] { -1.4, -0.9, 1.4, -0.42, 0, 0, 0, 0.0, -0.1, 0.2, 0.00, 0, 0, 0 } },
		{ 2008, new[] { 0.2, 1.0, 3.3, -0.29, 0, 0, 0, 0.0, -0.1, 0.1, 0.03, 0, 0, 0 } },
		{ 2005, new[] { 2.7, 0.1, -1.4, 0.65, 0, 0, 0, 0.3, -0.1, 0.1, 0.03, 0, 0, 0 } },
		{ 2000, new[] { -0.2, 0.8, -34.2, 2.25, 0, 0, 0, 0.1, 0.0, -1.7, 0.11, 0, 0, 0 } },
		{ 97, new[] { 6.5, -3.9, -77.9, 3.98, 0, 0, 0.36, 0.1, -0.6, -3.1, 0.12, 0, 0, 0.02 } },
		{ 96, new[] { 6.5, -3.9, -77.9, 3.98, 0, 0, 0.36, 0.1, -0.6, -3.1, 0.12, 0, 0, 0.02 } },
		{ 94, new[] { 6.5, -3.9, -77.9, 3.98, 0, 0, 0.36, 0.1, -0.6, -3.1, 0.12, 0, 0, 0.02 } },
		{ 93, new[] { -65.8, 1.9, -71.3, 4.47, -3.36, -4.33, 0.75, -2.8, -0.2, -2.3, 0.12, -0.11, -0.19, 0.07 } },
		{ 92, new[] { 14.5, -1.9, -85.9, 3.27, 0, 0, 0.36, 0.1, -0.6, -3.1, 0.12, 0, 0, 0.02 } },
		{ 91, new[] { 26.5, 12.1, -91.9, 4.67, 0, 0, 0.36, 0.1, -0.6, -3.1, 0.12, 0, 0, 0.02 } },
		{ 90, new[] { 24.5, 8.1, -107.9, 4.97, 0, 0, 0.36, 0.1, -0.6, -3.1, 0.12, 0, 0, 0.02 } },
		{ 89, new[] { 29.5, 32.1, -145.9, 8.37, 0, 0, 0.36, 0.1, -0.6, -3.1, 0.12, 0, 0, 0.02 } },
		{ 88, new[] { 24.5, -3.9, -169.9, 11.47, 0.1, 0, 0.36, 0.1, -0.6, -3.1, 0.12, 0, 0, 0.02 } },
	};

	/// <summary>ITRF2020 plate motion model (Altamimi et al. 2023): rotation pole wx wy wz (mas/yr) per plate.</summary>
	private static readonly double[] plateRotations =
	{
		-0.131, -0.551, 0.837, -0.269, -0.312, 0.678, 1.129, -0.146, 1.438, 1.487, 1.175, 1.223,
		0.207, -1.422, 0.726, -0.085, -0.519, 0.753, 1.137, 0.013, 1.444, -0.327, -1.561, 1.605,
		0.045, -0.666, -0.098, 0.090, -0.585, 0.717, -0.404, 1.021, -2.154, -0.261, -0.282, -0.157,
		-0.081, -0.719, 0.864,
	};

	private const double MasToRadian = Math.PI / 180.0 / 3600000.0;

	/// <summary>
	/// Transforms the station's position x (and velocity vx, m and m/yr, geocentric) from frame
	/// crdsys_i at epoch_in to frame crdsys_o at epoch_out: the fourteen-parameter Helmert
	/// transformation at epoch_in (through ITRF2020), then the position is carried to epoch_out with
	/// the velocity. The station then holds the result, epoch_out and crdsys_o. False, leaving the
	/// station unchanged, for an unknown frame, velocity type or plate.
	/// </summary>
	internal static unsafe bool er(trans2000* t, stainfo* sta)
	{
		byte* o = (byte*)t;
		double epochIn = *(double*)(o + 80), epochOut = *(double*)(o + 88);
		int frameIn = *(int*)(o + 96), frameOut = *(int*)(o + 100), plate = *(int*)(o + 104), veltype = *(int*)(o + 108);
		if (frameIn == 0)
		{
			frameIn = 97;
			epochIn = 2000.0;
		}
		if (frameOut == 0)
		{
			frameOut = 97;
			epochOut = 2000.0;
		}
		double* x = (double*)((byte*)sta + 32), v = (double*)((byte*)sta + 56);
		double[] X = { x[0], x[1], x[2] }, V = { v[0], v[1], v[2] };
		if (!fromItrf2020.TryGetValue(frameIn, out double[] toIn) || !fromItrf2020.TryGetValue(frameOut, out double[] toOut))
		{
			return false;
		}
		if (veltype == 1 && plate >= 0 && plate < 13)
		{
			double wx = plateRotations[plate * 3] * MasToRadian, wy = plateRotations[plate * 3 + 1] * MasToRadian, wz = plateRotations[plate * 3 + 2] * MasToRadian;
			V = new[] { wy * X[2] - wz * X[1], wz * X[0] - wx * X[2], wx * X[1] - wy * X[0] };
		}
		else if (veltype != 0)
		{
			return false;
		}
		Helmert(toIn, epochIn, X, V, -1.0);
		Helmert(toOut, epochIn, X, V, 1.0);
		for (int i = 0; i < 3; i++)
		{
			x[i] = X[i] + V[i] * (epochOut - epochIn);
			v[i] = V[i];
		}
		*(double*)((byte*)sta + 80) = epochOut;
		*(int*)((byte*)sta + 88) = *(int*)(o + 100);
		return true;
	}

	/// <summary>
	/// Applies the parameters p (ITRF2020 to a frame) at the epoch to X and V, forwards (sign 1) or
	/// backwards (sign -1, the IERS inverse by changed signs): X' = X + T + D X + R X with
	/// R X = (Ry z - Rz y, Rz x - Rx z, Rx y - Ry x), and V' = V + dT + dD X + dR X.
	/// </summary>
	private static void Helmert(double[] p, double epoch, double[] X, double[] V, double sign)
	{
		double[] unit = { 1e-3, 1e-3, 1e-3, 1e-9, MasToRadian, MasToRadian, MasToRadian };
		double[] q = new double[7], r = new double[7];
		for (int i = 0; i < 7; i++)
		{
			q[i] = sign * (p[i] + p[i + 7] * (epoch - 2015.0)) * unit[i];
			r[i] = sign * p[i + 7] * unit[i];
		}
		double x = X[0], y = X[1], z = X[2];
		X[0] += q[0] + q[3] * x + q[5] * z - q[6] * y;
		X[1] += q[1] + q[3] * y + q[6] * x - q[4] * z;
		X[2] += q[2] + q[3] * z + q[4] * y - q[5] * x;
		V[0] += r[0] + r[3] * x + r[5] * z - r[6] * y;
		V[1] += r[1] + r[3] * y + r[6] * x - r[4] * z;
		V[2] += r[2] + r[3] * z + r[4] * y - r[5] * x;
	}
}
