using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace BellaVia
{
	public partial class GeoidDBCLR
	{
		/// <summary>Values of ReadGeoidFileHeadInfo's error.</summary>
		public const int HeadInfoOk = 0;
		public const int HeadInfoUnreadable = 1;
		public const int HeadInfoFormatNotSupported = 2;

		/// <summary>
		/// Reads the header of a geoid grid file: the extent of its nodes, the node spacing, rows and
		/// columns. Geographic grids are given in radians; a Surfer or ASCII grid whose extent is
		/// not in degrees (a projected grid) is given in its own units. Formats read here: 3 Surfer
		/// GRD (DSAA text, DSBB Surfer 6 and DSRB Surfer 7 binary), 4 NGS binary, 7 ESRI ASCII grid,
		/// 14 NRCan BYN, 20 NOAA GTX. An NTv2 datum grid (which the converter reads), whatever the
		/// format code, gives its first sub-grid. Any other format sets error
		/// HeadInfoFormatNotSupported and, when the file exists, throws NotSupportedException; a missing file or an invalid header returns false with
		/// HeadInfoUnreadable. On false the outputs are left as they were.
		/// </summary>
		public bool ReadGeoidFileHeadInfo(string path, int format, ref int error, ref double minLat, ref double maxLat, ref double minLon, ref double maxLon, ref double latRes, ref double lonRes, ref int rows, ref int cols)
		{
			if (format != 3 && format != 4 && format != 7 && format != 14 && format != 20)
			{
				// The geoid page shows the message of what the reader throws, so a chosen file of
				// such a format is answered plainly; a name with no file behind it just fails.
				error = HeadInfoFormatNotSupported;
				if (File.Exists(path))
				{
					if (ReadNtv2HeadInfo(path, ref minLat, ref maxLat, ref minLon, ref maxLon, ref latRes, ref lonRes, ref rows, ref cols))
					{
						error = HeadInfoOk;
						return true;
					}
					throw new NotSupportedException("This geoid file format is not supported here; supported are GRD, NGS, ASC, BYN and GTX.");
				}
				return false;
			}
			byte[] b = new byte[1024];
			int n;
			try
			{
				using (FileStream fs = File.OpenRead(path))
				{
					n = fs.Read(b, 0, b.Length);
				}
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				error = HeadInfoUnreadable;
				return false;
			}
			// Node extent south, north, west, east, spacing, counts; unit: degrees unless noted.
			double s = 0, no = 0, w = 0, ea = 0, dLat = 0, dLon = 0, unit = Math.PI / 180.0;
			int r = 0, c = 0;
			bool extentGiven = false;
			string head = Encoding.ASCII.GetString(b, 0, n);
			if (format == 20 && n >= 40)
			{
				// NOAA VDatum GTX, big-endian: south, west, dlat, dlon (doubles), rows, cols.
				s = D(b, 0, true); w = D(b, 8, true); dLat = D(b, 16, true); dLon = D(b, 24, true);
				r = I32(b, 32, true); c = I32(b, 36, true);
			}
			else if (format == 4 && n >= 44 && (I32(b, 40, false) == 1 || I32(b, 40, true) == 1))
			{
				// NGS binary geoid: south, west, dlat, dlon (doubles), nlat, nlon, ikind = 1 whose
				// byte order gives the file's.
				bool be = I32(b, 40, false) != 1;
				s = D(b, 0, be); w = D(b, 8, be); dLat = D(b, 16, be); dLon = D(b, 24, be);
				r = I32(b, 32, be); c = I32(b, 36, be);
			}
			else if (format == 14 && n >= 80)
			{
				// NRCan BYN, 80-byte header: south, north, west, east (int32) and dlat, dlon (int16) in
				// arcseconds, x1000 when the scale flag @50 is 1. Little-endian unless the data size
				// @32 only reads as 2 or 4 big-endian.
				bool be = I16(b, 32, false) != 2 && I16(b, 32, false) != 4;
				double k = I16(b, 50, be) == 1 ? 1000.0 : 1.0;
				s = I32(b, 0, be) / k; no = I32(b, 4, be) / k; w = I32(b, 8, be) / k; ea = I32(b, 12, be) / k;
				dLat = I16(b, 16, be) / k; dLon = I16(b, 18, be) / k;
				if (dLat > 0 && dLon > 0)
				{
					r = (int)Math.Round((no - s) / dLat) + 1;
					c = (int)Math.Round((ea - w) / dLon) + 1;
				}
				unit = Math.PI / 180.0 / 3600.0;
				extentGiven = true;
			}
			else if (format == 3 && (head.StartsWith("DSBB") && n >= 40 || head.StartsWith("DSRB") && n >= 8))
			{
				if (head.StartsWith("DSBB"))
				{
					// Surfer 6: nx, ny (int16), xlo, xhi, ylo, yhi (doubles).
					c = I16(b, 4, false); r = I16(b, 6, false);
					w = D(b, 8, false); ea = D(b, 16, false); s = D(b, 24, false); no = D(b, 32, false);
					extentGiven = true;
				}
				else if (I32(b, 4, false) >= 0 && I32(b, 4, false) + 56 <= n && Encoding.ASCII.GetString(b, 8 + I32(b, 4, false), 4) == "GRID")
				{
					// Surfer 7: header section, then the GRID section: rows, cols, xLL, yLL, xSize, ySize.
					int g = 16 + I32(b, 4, false);
					r = I32(b, g, false); c = I32(b, g + 4, false);
					w = D(b, g + 8, false); s = D(b, g + 16, false); dLon = D(b, g + 24, false); dLat = D(b, g + 32, false);
				}
			}
			else if (format == 3 && head.StartsWith("DSAA"))
			{
				// Surfer text grid: nx ny, xlo xhi, ylo yhi.
				string[] t = head.Split((char[])null, 8, StringSplitOptions.RemoveEmptyEntries);
				if (t.Length >= 7)
				{
					c = (int)Num(t[1]); r = (int)Num(t[2]);
					w = Num(t[3]); ea = Num(t[4]); s = Num(t[5]); no = Num(t[6]);
					extentGiven = true;
				}
			}
			else if (format == 7)
			{
				// ESRI ASCII grid: keyword lines (ncols, nrows, xllcorner or xllcenter, yllcorner or
				// yllcenter, cellsize or dx and dy, nodata_value) before the values.
				string[] t = head.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				bool corner = false;
				for (int i = 0; i + 1 < t.Length && char.IsLetter(t[i][0]); i += 2)
				{
					string key = t[i].ToLowerInvariant();
					double v = Num(t[i + 1]);
					if (key == "ncols") c = (int)v;
					else if (key == "nrows") r = (int)v;
					else if (key == "xllcorner" || key == "xllcenter") { w = v; corner = key == "xllcorner"; }
					else if (key == "yllcorner" || key == "yllcenter") s = v;
					else if (key == "cellsize") { dLon = v; dLat = v; }
					else if (key == "dx") dLon = v;
					else if (key == "dy") dLat = v;
				}
				if (corner)
				{
					// Corner registration: the first node is half a cell inside the corner.
					w += dLon / 2.0;
					s += dLat / 2.0;
				}
			}
			if (r <= 0 || c <= 0 || double.IsNaN(s + no + w + ea + dLat + dLon))
			{
				error = HeadInfoUnreadable;
				return false;
			}
			if (!extentGiven)
			{
				no = s + (r - 1) * dLat;
				ea = w + (c - 1) * dLon;
			}
			else if (dLat == 0 && dLon == 0)
			{
				dLat = r > 1 ? (no - s) / (r - 1) : 0;
				dLon = c > 1 ? (ea - w) / (c - 1) : 0;
			}
			if (format == 20 || format == 4)
			{
				// GTX and NGS give longitudes east from 0 to 360.
				if (w >= 180.0)
				{
					w -= 360.0;
					ea -= 360.0;
				}
			}
			else if ((format == 3 || format == 7) && (s < -90 || no > 90 || w < -360 || ea > 360))
			{
				unit = 1.0;
			}
			minLat = s * unit;
			maxLat = no * unit;
			minLon = w * unit;
			maxLon = ea * unit;
			latRes = dLat * unit;
			lonRes = dLon * unit;
			rows = r;
			cols = c;
			error = HeadInfoOk;
			return true;
		}

		/// <summary>
		/// The first sub-grid of an NTv2 file: overview records (NUM_OREC, whose byte order is the
		/// file's, GS_TYPE the unit of the angles), then S_LAT, N_LAT, E_LONG, W_LONG (positive
		/// west), LAT_INC and LONG_INC at 72, 88, 104, 120, 136 and 152 bytes into the sub-grid.
		/// </summary>
		private static bool ReadNtv2HeadInfo(string path, ref double minLat, ref double maxLat, ref double minLon, ref double maxLon, ref double latRes, ref double lonRes, ref int rows, ref int cols)
		{
			byte[] b = new byte[1024];
			int n;
			using (FileStream fs = File.OpenRead(path))
			{
				n = fs.Read(b, 0, b.Length);
			}
			if (n < 176 || Encoding.ASCII.GetString(b, 0, 8) != "NUM_OREC")
			{
				return false;
			}
			bool be = b[8] == 0;
			string type = Encoding.ASCII.GetString(b, 56, 8);
			double unit = (type.StartsWith("MINUTES") ? 60 : type.StartsWith("DEGREES") ? 3600 : 1) * Math.PI / 648000;
			int at = 16 * I32(b, 8, be);
			if (at + 160 > n)
			{
				return false;
			}
			double s = D(b, at + 72, be), no = D(b, at + 88, be), e = D(b, at + 104, be), w = D(b, at + 120, be);
			double dLat = D(b, at + 136, be), dLon = D(b, at + 152, be);
			if (!(dLat > 0 && dLon > 0 && no > s && w > e))
			{
				return false;
			}
			rows = (int)Math.Round((no - s) / dLat) + 1;
			cols = (int)Math.Round((w - e) / dLon) + 1;
			minLat = s * unit; maxLat = no * unit;
			minLon = -w * unit; maxLon = -e * unit;
			latRes = dLat * unit; lonRes = dLon * unit;
			return true;
		}

		private static byte[] Bytes(byte[] b, int offset, int count, bool bigEndian)
		{
			byte[] v = new byte[count];
			Array.Copy(b, offset, v, 0, count);
			if (bigEndian == BitConverter.IsLittleEndian)
			{
				Array.Reverse(v);
			}
			return v;
		}

		private static double D(byte[] b, int offset, bool bigEndian)
		{
			return BitConverter.ToDouble(Bytes(b, offset, 8, bigEndian), 0);
		}

		private static int I32(byte[] b, int offset, bool bigEndian)
		{
			return BitConverter.ToInt32(Bytes(b, offset, 4, bigEndian), 0);
		}

		private static short I16(byte[] b, int offset, bool bigEndian)
		{
			return BitConverter.ToInt16(Bytes(b, offset, 2, bigEndian), 0);
		}

		private static double Num(string text)
		{
			double v;
			return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : double.NaN;
		}
	}
}
