using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Plane geometry for the chart (survey coordinates: X north, Y east, angles clockwise from
    /// north in radians) and text-file encoding detection.
    /// </summary>
    public static class OperateHelper
    {
        public static double CalDistance(double x1, double y1, double x2, double y2)
        {
            return Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
        }

        /// <summary>
        /// Direction of the offset (dx, dy) in [0, 2π).
        /// </summary>
        public static double CalAngle(double dx, double dy)
        {
            return GARVIVEX.Common.MathHelper.Azimuth(0, 0, dx, dy);
        }

        /// <summary>
        /// Distance from (px, py) to the straight line through (x1, y1) and (x2, y2); to the
        /// first point when the two points coincide.
        /// </summary>
        public static double PointToLine(double px, double py, double x1, double y1, double x2, double y2)
        {
            double len = CalDistance(x1, y1, x2, y2);
            if (len == 0)
                return CalDistance(px, py, x1, y1);
            return Math.Abs((x2 - x1) * (py - y1) - (y2 - y1) * (px - x1)) / len;
        }

        /// <summary>
        /// Side of the line from (x1, y1) to (x2, y2) that (px, py) lies on, seen from the first
        /// point toward the second with X north and Y east: 1 left, -1 right, 0 on the line.
        /// </summary>
        public static int JudgeSide(double px, double py, double x1, double y1, double x2, double y2)
        {
            double cross = (y2 - y1) * (px - x1) - (x2 - x1) * (py - y1);
            return cross > 0 ? 1 : (cross < 0 ? -1 : 0);
        }

        /// <summary>
        /// Area enclosed by the points in order (shoelace formula), always positive.
        /// </summary>
        public static double PolygonArea(List<GeoPoint> pts)
        {
            double s = 0;
            for (int i = 0; i < pts.Count; i++)
            {
                GeoPoint a = pts[i];
                GeoPoint b = pts[(i + 1) % pts.Count];
                s += a.X * b.Y - b.X * a.Y;
            }
            return Math.Abs(s) / 2;
        }

        /// <summary>
        /// End point for drawing from p1 towards p2 on a width × height canvas: p2 itself when it
        /// is on the canvas, otherwise the point where the segment leaves the canvas (p1 when the
        /// segment misses it).
        /// </summary>
        public static PointF CutDown(float width, float height, PointF p1, PointF p2)
        {
            if (p2.X >= 0 && p2.X <= width && p2.Y >= 0 && p2.Y <= height)
                return p2;
            double dx = p2.X - p1.X, dy = p2.Y - p1.Y;
            double t0 = 0, t1 = 1;
            double[] p = { -dx, dx, -dy, dy };
            double[] q = { p1.X, width - p1.X, p1.Y, height - p1.Y };
            for (int i = 0; i < 4; i++)
            {
                if (p[i] == 0)
                {
                    if (q[i] < 0)
                        return p1;
                    continue;
                }
                double r = q[i] / p[i];
                if (p[i] < 0)
                    t0 = Math.Max(t0, r);
                else
                    t1 = Math.Min(t1, r);
            }
            if (t0 > t1)
                return p1;
            return new PointF((float)(p1.X + t1 * dx), (float)(p1.Y + t1 * dy));
        }

        /// <summary>
        /// Encoding of a text file: from its byte-order mark, else UTF-8 when the bytes are valid
        /// UTF-8, else the system default code page.
        /// </summary>
        public static Encoding GetEncoding(string file)
        {
            byte[] data = File.ReadAllBytes(file);
            if (data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF)
                return Encoding.UTF8;
            if (data.Length >= 2 && data[0] == 0xFF && data[1] == 0xFE)
                return Encoding.Unicode;
            if (data.Length >= 2 && data[0] == 0xFE && data[1] == 0xFF)
                return Encoding.BigEndianUnicode;
            try
            {
                new UTF8Encoding(false, true).GetString(data);
                return Encoding.UTF8;
            }
            catch (DecoderFallbackException)
            {
                return Encoding.Default;
            }
        }
    }
}
