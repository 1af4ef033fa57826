// Stand-in for the WW CAD library (WW.Cad.Base): DxfUtil, helpers for fitting a drawing to a view.
using System;
using WW.Math;

namespace WW.Cad.Base
{
    public static class DxfUtil
    {
        /// <summary>
        /// Uniform scale transform that fits the box from1..from2 into the box to1..to2 and maps
        /// fromCenter onto toCenter. The scale is the smaller of the x and y ratios, so the whole
        /// box fits; an axis whose target runs the other way (screen y grows downwards) is mirrored.
        /// </summary>
        public static Matrix4D GetScaleTransform(Point3D from1, Point3D from2, Point3D fromCenter, Point3D to1, Point3D to2, Point3D toCenter)
        {
            double fromDx = from2.X - from1.X, fromDy = from2.Y - from1.Y;
            double toDx = to2.X - to1.X, toDy = to2.Y - to1.Y;
            double scale = System.Math.Min(System.Math.Abs(toDx / fromDx), System.Math.Abs(toDy / fromDy));
            double sx = (toDx < 0) != (fromDx < 0) ? -scale : scale;
            double sy = (toDy < 0) != (fromDy < 0) ? -scale : scale;
            return Transformation4D.Translation(toCenter.X, toCenter.Y, toCenter.Z)
                * Transformation4D.Scaling(sx, sy, scale)
                * Transformation4D.Translation(-fromCenter.X, -fromCenter.Y, -fromCenter.Z);
        }
    }
}
