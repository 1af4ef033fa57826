/*
 * Picks a visible point with a click and reports its model coordinates. The press clears the point
 * and line selection and marks the first visible point whose truncated pixel position lies within
 * 10 pixels of the click. The release copies that point's X and Y into the static QureyPoint and
 * refreshes the main form's status.
 */
using System.Windows.Forms;
using WW.Math;

namespace GARVIVEX.HydroNav.Common
{
    public class QureyPointLayer : BaseLayer
    {
        /// <summary>
        /// Keeps its previous value when no point is chosen at release.
        /// </summary>
        public static Point2D QureyPoint { get; set; }

        public override void OnMouseDown(MouseEventArgs e)
        {
            foreach (GeoPoint pt in ShapeDataManager.Instance.PointLib)
            {
                pt.IsChosen = false;
            }
            foreach (Line line in ShapeDataManager.Instance.LineLib)
            {
                line.IsChosen = false;
            }
            foreach (GeoPoint ptsource in ShapeDataManager.Instance.PointLib)
            {
                if (!ptsource.IsShown)
                {
                    continue;
                }
                Point2D pos = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new Point2D(ptsource.X, ptsource.Y));
                // 判断鼠标点击的是否同坐标点距离小于10
                if (OperateHelper.CalDistance((int)pos.X, (int)pos.Y, e.Location.X, e.Location.Y) <= 10)
                {
                    ptsource.IsChosen = true;
                    // Returning on the first hit skips base.OnMouseDown.
                    return;
                }
            }
            base.OnMouseDown(e);
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            foreach (GeoPoint pt in ShapeDataManager.Instance.PointLib)
            {
                if (pt.IsChosen)
                {
                    QureyPoint = new Point2D(pt.X, pt.Y);
                    BaseToolLayer.Instance.Canvas.FormMain.UpdateStatus();
                    break;
                }
            }
            base.OnMouseUp(e);
        }
    }
}
