using System;
using System.Drawing;
using WW.Math;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Converts between chart (model) and screen (pixel) coordinates with the transform the
    /// DXF layer last set. The renderer keeps model X in screen Y and model Y in screen X, so
    /// X and Y are swapped as in DxfLayer.
    /// </summary>
    public static class ModelPixelConverter
    {
        private static Matrix4D _from2DTransform = Matrix4D.Identity;
        private static Matrix4D _to2DTransform = Matrix4D.Identity;

        /// <summary>
        /// Screen-to-model transform; setting it also sets the model-to-screen transform and Scale.
        /// </summary>
        public static Matrix4D From2DTransform
        {
            get { return _from2DTransform; }
            set
            {
                _from2DTransform = value;
                _to2DTransform = value.GetInverse();
                Point2D o = _to2DTransform.TransformTo2D(new Point2D(0, 0));
                Point2D u = _to2DTransform.TransformTo2D(new Point2D(1, 0));
                Scale = Math.Sqrt((u.X - o.X) * (u.X - o.X) + (u.Y - o.Y) * (u.Y - o.Y));
            }
        }

        /// <summary>
        /// Pixels per model unit.
        /// </summary>
        public static double Scale { get; private set; } = 1;

        public static Point2D GetModelSpaceCoordinates(Point2D p)
        {
            Point2D m = _from2DTransform.TransformTo2D(p);
            return new Point2D(m.Y, m.X);
        }

        public static PointD GetModelSpaceCoordinates(PointD p)
        {
            Point2D m = GetModelSpaceCoordinates(new Point2D(p.X, p.Y));
            return new PointD(m.X, m.Y);
        }

        public static PointD GetModelSpaceCoordinates(PointF p)
        {
            return GetModelSpaceCoordinates(new PointD(p.X, p.Y));
        }

        public static PointF GetPiexlSpaceCoordinates(Point2D p)
        {
            Point2D s = _to2DTransform.TransformTo2D(new Point2D(p.Y, p.X));
            return new PointF((float)s.X, (float)s.Y);
        }

        public static PointF GetPiexlSpaceCoordinates(PointD p)
        {
            return GetPiexlSpaceCoordinates(new Point2D(p.X, p.Y));
        }
    }
}
