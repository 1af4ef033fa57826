using System;
using System.Collections.Generic;
using System.Drawing;
using WW.Math;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// 调色层: the depth-colour map of PColorDataManager. Imported points are triangulated
    /// (Delaunay) and shown as dots coloured by depth; on the create-grid command the triangles are
    /// sampled every GridPadding model units into PcolorGridPointList (linear interpolation inside
    /// each triangle), which is then drawn as coloured cells. The wait popups of the import and
    /// grid dialogs close on the flags set here.
    /// </summary>
    public class PColorLayer : BaseLayer
    {
        private List<DColorPoint> _points;
        private int _pointCount;
        private List<int[]> _triangles = new List<int[]>();

        public override void Draw(Graphics g)
        {
            PColorDataManager manager = PColorDataManager.Instance;
            List<DColorPoint> dcList = manager.DcList;
            if (dcList.Count == 0)
            {
                return;
            }
            if (!ReferenceEquals(dcList, _points) || dcList.Count != _pointCount)
            {
                _triangles = Triangulate(dcList);
                _points = dcList;
                _pointCount = dcList.Count;
            }
            // Set on every paint: the wait popup clears it when it opens and closes once it is set.
            PColorDataManager.CreateTriangOverFlag = true;

            if (manager.CreateGridCommond)
            {
                if (manager.CalDistanceFlag)
                {
                    manager.PcolorGridPointList = CreateGrid(dcList, _triangles, manager.GridPadding);
                    manager.CalDistanceFlag = false;
                    PColorDataManager.CreateDataOverFlag = true;
                }
                DrawCells(g, manager.PcolorGridPointList, manager.GridPadding);
                PColorDataManager.CreateDrawOverFlag = true;
            }
            else
            {
                DrawCells(g, dcList, 0);
            }
        }

        /// <summary>
        /// Fills one square per point in its colour, GridPadding model units wide but at least 3
        /// pixels; points outside the canvas are skipped.
        /// </summary>
        private void DrawCells(Graphics g, List<DColorPoint> points, float padding)
        {
            if (points == null || points.Count == 0)
            {
                return;
            }
            Point2D p0 = Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new Point2D(points[0].X, points[0].Y));
            Point2D p1 = Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new Point2D(points[0].X + padding, points[0].Y));
            float size = Math.Max(3f, (float)Math.Sqrt((p1.X - p0.X) * (p1.X - p0.X) + (p1.Y - p0.Y) * (p1.Y - p0.Y)));
            foreach (DColorPoint pt in points)
            {
                Point2D p = Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new Point2D(pt.X, pt.Y));
                float left = (float)p.X - size / 2;
                float top = (float)p.Y - size / 2;
                if (left > Canvas.Width || left < -size || top > Canvas.Height || top < -size)
                {
                    continue;
                }
                Brush brush = new SolidBrush(pt.Color);
                g.FillRectangle(brush, left, top, size, size);
                brush.Dispose();
            }
        }

        /// <summary>
        /// Bowyer-Watson Delaunay triangulation; returns index triples into points. Points equal
        /// to an earlier one are left out.
        /// </summary>
        private static List<int[]> Triangulate(List<DColorPoint> points)
        {
            int n = points.Count;
            double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
            foreach (DColorPoint p in points)
            {
                minX = Math.Min(minX, p.X); maxX = Math.Max(maxX, p.X);
                minY = Math.Min(minY, p.Y); maxY = Math.Max(maxY, p.Y);
            }
            double midX = (minX + maxX) / 2, midY = (minY + maxY) / 2;
            double d = Math.Max(maxX - minX, maxY - minY) + 1;

            // Coordinates relative to the centre keep the circle test precise for projected values.
            double[] xs = new double[n + 3];
            double[] ys = new double[n + 3];
            for (int i = 0; i < n; i++)
            {
                xs[i] = points[i].X - midX;
                ys[i] = points[i].Y - midY;
            }
            // A super triangle holding every point, its corners a million spans away: a nearer corner
            // lies inside the circle of a thin triangle along the hull, which is then never formed.
            // Its corners are dropped at the end.
            xs[n] = -1e6 * d; ys[n] = -1e6 * d;
            xs[n + 1] = 0; ys[n + 1] = 1e6 * d;
            xs[n + 2] = 1e6 * d; ys[n + 2] = -1e6 * d;

            List<int[]> triangles = new List<int[]> { new int[] { n, n + 1, n + 2 } };
            for (int i = 0; i < n; i++)
            {
                List<int[]> edges = new List<int[]>();
                List<int[]> kept = new List<int[]>(triangles.Count + 2);
                foreach (int[] t in triangles)
                {
                    if (!InCircumcircle(xs, ys, t, xs[i], ys[i]))
                    {
                        kept.Add(t);
                        continue;
                    }
                    // Edges shared by two removed triangles are inside the hole and drop out.
                    for (int k = 0; k < 3; k++)
                    {
                        int a = t[k], b = t[(k + 1) % 3];
                        int shared = edges.FindIndex(e => (e[0] == a && e[1] == b) || (e[0] == b && e[1] == a));
                        if (shared >= 0)
                        {
                            edges.RemoveAt(shared);
                        }
                        else
                        {
                            edges.Add(new int[] { a, b });
                        }
                    }
                }
                foreach (int[] e in edges)
                {
                    kept.Add(new int[] { e[0], e[1], i });
                }
                triangles = kept;
            }
            triangles.RemoveAll(t => t[0] >= n || t[1] >= n || t[2] >= n);
            return triangles;
        }

        private static bool InCircumcircle(double[] xs, double[] ys, int[] t, double px, double py)
        {
            double ax = xs[t[0]] - px, ay = ys[t[0]] - py;
            double bx = xs[t[1]] - px, by = ys[t[1]] - py;
            double cx = xs[t[2]] - px, cy = ys[t[2]] - py;
            double det = (ax * ax + ay * ay) * (bx * cy - cx * by)
                       - (bx * bx + by * by) * (ax * cy - cx * ay)
                       + (cx * cx + cy * cy) * (ax * by - bx * ay);
            double orientation = (xs[t[1]] - xs[t[0]]) * (ys[t[2]] - ys[t[0]]) - (ys[t[1]] - ys[t[0]]) * (xs[t[2]] - xs[t[0]]);
            return orientation > 0 ? det > 0 : det < 0;
        }

        /// <summary>
        /// Grid nodes every padding units from the points' lower-left corner that fall inside a
        /// triangle, with the depth interpolated linearly from its corners; numbered from 1.
        /// </summary>
        private static List<DColorPoint> CreateGrid(List<DColorPoint> points, List<int[]> triangles, float padding)
        {
            double minX = double.MaxValue, minY = double.MaxValue;
            foreach (DColorPoint p in points)
            {
                minX = Math.Min(minX, p.X);
                minY = Math.Min(minY, p.Y);
            }
            List<DColorPoint> grid = new List<DColorPoint>();
            HashSet<long> taken = new HashSet<long>();
            foreach (int[] t in triangles)
            {
                DColorPoint a = points[t[0]], b = points[t[1]], c = points[t[2]];
                double area = (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X);
                if (area == 0)
                {
                    continue;
                }
                int i0 = (int)Math.Ceiling((Math.Min(a.X, Math.Min(b.X, c.X)) - minX) / padding);
                int i1 = (int)Math.Floor((Math.Max(a.X, Math.Max(b.X, c.X)) - minX) / padding);
                int j0 = (int)Math.Ceiling((Math.Min(a.Y, Math.Min(b.Y, c.Y)) - minY) / padding);
                int j1 = (int)Math.Floor((Math.Max(a.Y, Math.Max(b.Y, c.Y)) - minY) / padding);
                for (int i = i0; i <= i1; i++)
                {
                    for (int j = j0; j <= j1; j++)
                    {
                        double x = minX + i * padding, y = minY + j * padding;
                        double wa = ((b.X - x) * (c.Y - y) - (b.Y - y) * (c.X - x)) / area;
                        double wb = ((c.X - x) * (a.Y - y) - (c.Y - y) * (a.X - x)) / area;
                        double wc = 1 - wa - wb;
                        if (wa < -1e-9 || wb < -1e-9 || wc < -1e-9 || !taken.Add(((long)i << 32) | (uint)j))
                        {
                            continue;
                        }
                        grid.Add(new DColorPoint(grid.Count + 1, x, y, wa * a.Depth + wb * b.Depth + wc * c.Depth));
                    }
                }
            }
            return grid;
        }
    }
}
