using System;
using System.Globalization;
using System.IO;
using System.Text;
using BellaVia;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// A grid of values (geoid heights, plane-grid and NTv2 datum shifts) read from a grid file, with
    /// interpolation. The geometry comes from GeoidDBCLR.ReadGeoidFileHeadInfo; the node values
    /// are read here for the same formats: 3 Surfer GRD, 4 NGS binary, 7 ESRI ASCII, 14 BYN,
    /// 20 GTX. Geographic grids are kept in radians, projected grids in their own units.
    /// </summary>
    internal sealed class GridModel
    {
        private double _minY, _minX, _dy, _dx;
        private int _rows, _cols;
        private double[] _values;

        /// <summary>Loads a grid; returns null when the file is missing or its format is not read here.</summary>
        public static GridModel Load(string path, int format)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path) || (format != 3 && format != 4 && format != 7 && format != 14 && format != 20))
            {
                return null;
            }
            int error = 0, rows = 0, cols = 0;
            double minLat = 0, maxLat = 0, minLon = 0, maxLon = 0, latRes = 0, lonRes = 0;
            using (GeoidDBCLR db = new GeoidDBCLR())
            {
                if (!db.ReadGeoidFileHeadInfo(path, format, ref error, ref minLat, ref maxLat, ref minLon, ref maxLon, ref latRes, ref lonRes, ref rows, ref cols))
                {
                    return null;
                }
            }
            GridModel g = new GridModel { _minY = minLat, _minX = minLon, _dy = latRes, _dx = lonRes, _rows = rows, _cols = cols };
            byte[] b = File.ReadAllBytes(path);
            g._values = g.ReadValues(b, format);
            return g._values == null ? null : g;
        }

        /// <summary>
        /// The sub-grids of an NTv2 (.gsb) datum grid in file order, two grids each: the latitude
        /// and the longitude (east positive) shifts in radians. Null when the file is missing;
        /// NotSupportedException for a file in any other layout.
        /// </summary>
        public static GridModel[] LoadNtv2(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }
            byte[] b = File.ReadAllBytes(path);
            if (b.Length < 16 || Encoding.ASCII.GetString(b, 0, 8) != "NUM_OREC")
            {
                throw new NotSupportedException("This datum grid file format is not supported here; supported is NTv2 (GSB).");
            }
            // 16-byte records of an 8-character key and its value; NUM_OREC (11) gives the byte order.
            bool be = b[8] == 0;
            string type = Encoding.ASCII.GetString(b, 56, 8);
            double unit = (type.StartsWith("MINUTES") ? 60 : type.StartsWith("DEGREES") ? 3600 : 1) * Math.PI / 648000;
            int subs = Int(b, 40, 4, be), at = 16 * Int(b, 8, 4, be), srec = 16 * Int(b, 24, 4, be);
            GridModel[] grids = new GridModel[2 * subs];
            for (int k = 0; k < subs; k++)
            {
                // S_LAT, N_LAT, E_LONG, W_LONG, LAT_INC, LONG_INC; longitudes are positive west.
                double s = Double(b, at + 72, be), n = Double(b, at + 88, be), e = Double(b, at + 104, be), w = Double(b, at + 120, be);
                double dLat = Double(b, at + 136, be), dLon = Double(b, at + 152, be);
                int rows = (int)Math.Round((n - s) / dLat) + 1, cols = (int)Math.Round((w - e) / dLon) + 1;
                for (int i = 0; i < 2; i++)
                {
                    grids[2 * k + i] = new GridModel { _minY = s * unit, _minX = -w * unit, _dy = dLat * unit, _dx = dLon * unit, _rows = rows, _cols = cols, _values = new double[rows * cols] };
                }
                at += srec;
                // Rows run from south to north, each from east to west: latitude shift, longitude
                // shift (positive west) and two accuracies, four floats.
                for (int r = 0; r < rows; r++)
                {
                    for (int c = cols - 1; c >= 0; c--, at += 16)
                    {
                        grids[2 * k]._values[r * cols + c] = Float(b, at, be) * unit;
                        grids[2 * k + 1]._values[r * cols + c] = -Float(b, at + 4, be) * unit;
                    }
                }
            }
            return grids;
        }

        private double[] ReadValues(byte[] b, int format)
        {
            int n = _rows * _cols;
            double[] v = new double[n];
            string head = Encoding.ASCII.GetString(b, 0, Math.Min(b.Length, 8));
            if (format == 20 || format == 4)
            {
                bool be = format == 20 || BitConverter.ToInt32(b, 40) != 1;
                int start = format == 20 ? 40 : 44;
                for (int i = 0; i < n; i++)
                {
                    v[i] = Float(b, start + 4 * i, be);
                }
                return v;
            }
            if (format == 14)
            {
                bool be = BitConverter.ToInt16(b, 32) != 2 && BitConverter.ToInt16(b, 32) != 4;
                int size = Int(b, 32, 2, be);
                double factor = Double(b, 24, be);
                for (int r = 0; r < _rows; r++)
                {
                    // BYN rows run from north to south.
                    for (int c = 0; c < _cols; c++)
                    {
                        int raw = Int(b, 80 + size * (r * _cols + c), size, be);
                        v[(_rows - 1 - r) * _cols + c] = raw / (factor == 0 ? 1 : factor);
                    }
                }
                return v;
            }
            if (format == 3 && head.StartsWith("DSBB"))
            {
                for (int i = 0; i < n; i++)
                {
                    v[i] = Float(b, 56 + 4 * i, false);
                }
                return v;
            }
            if (format == 3 && head.StartsWith("DSRB"))
            {
                int g = 16 + BitConverter.ToInt32(b, 4);
                int start = g + 72 + 8;
                for (int i = 0; i < n; i++)
                {
                    v[i] = BitConverter.ToDouble(b, start + 8 * i);
                }
                return v;
            }
            if (format == 3 || format == 7)
            {
                string[] t = Encoding.ASCII.GetString(b).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                int first = format == 3 ? 9 : 0;
                if (format == 7)
                {
                    while (first < t.Length && char.IsLetter(t[first][0]))
                    {
                        first += 2;
                    }
                }
                if (t.Length - first < n)
                {
                    return null;
                }
                for (int r = 0; r < _rows; r++)
                {
                    // ESRI rows run from north to south, Surfer rows from south to north.
                    int row = format == 7 ? _rows - 1 - r : r;
                    for (int c = 0; c < _cols; c++)
                    {
                        v[row * _cols + c] = double.Parse(t[first + r * _cols + c], CultureInfo.InvariantCulture);
                    }
                }
                return v;
            }
            return null;
        }

        /// <summary>
        /// The value at (y, x): latitude and longitude in radians for geographic grids. method 0
        /// bilinear, 1 biquadratic, 2 bicubic spline. NaN outside the grid, or with nearest the
        /// value at the grid's nearest place.
        /// </summary>
        public double Interpolate(double y, double x, int method, bool nearest = false)
        {
            double fy = (y - _minY) / _dy, fx = (x - _minX) / _dx;
            if (fx < 0 && _dx * _cols > 6.2)
            {
                fx += 2 * Math.PI / _dx;
            }
            if (nearest)
            {
                fy = Math.Max(0, Math.Min(_rows - 1, fy));
                fx = Math.Max(0, Math.Min(_cols - 1, fx));
            }
            if (fy < -1e-9 || fx < -1e-9 || fy > _rows - 1 + 1e-9 || fx > _cols - 1 + 1e-9)
            {
                return double.NaN;
            }
            int size = method == 1 ? 3 : method == 2 ? 4 : 2;
            int r0 = Math.Max(0, Math.Min(_rows - size, (int)Math.Floor(fy) - (size - 1) / 2));
            int c0 = Math.Max(0, Math.Min(_cols - size, (int)Math.Floor(fx) - (size - 1) / 2));
            if (_rows < size || _cols < size)
            {
                size = 2;
                r0 = Math.Min((int)fy, _rows - 2);
                c0 = Math.Min((int)fx, _cols - 2);
            }
            double sum = 0;
            for (int i = 0; i < size; i++)
            {
                double wy = Lagrange(fy - r0, i, size);
                for (int j = 0; j < size; j++)
                {
                    sum += wy * Lagrange(fx - c0, j, size) * _values[(r0 + i) * _cols + c0 + j];
                }
            }
            return sum;
        }

        /// <summary>Lagrange weight of node k among nodes 0..size-1 at t.</summary>
        private static double Lagrange(double t, int k, int size)
        {
            double w = 1;
            for (int m = 0; m < size; m++)
            {
                if (m != k)
                {
                    w *= (t - m) / (k - m);
                }
            }
            return w;
        }

        private static byte[] Take(byte[] b, int offset, int count, bool bigEndian)
        {
            byte[] v = new byte[count];
            Array.Copy(b, offset, v, 0, count);
            if (bigEndian == BitConverter.IsLittleEndian)
            {
                Array.Reverse(v);
            }
            return v;
        }

        private static double Float(byte[] b, int offset, bool be) { return BitConverter.ToSingle(Take(b, offset, 4, be), 0); }

        private static double Double(byte[] b, int offset, bool be) { return BitConverter.ToDouble(Take(b, offset, 8, be), 0); }

        private static int Int(byte[] b, int offset, int size, bool be)
        {
            return size == 2 ? BitConverter.ToInt16(Take(b, offset, 2, be), 0) : BitConverter.ToInt32(Take(b, offset, 4, be), 0);
        }
    }
}
