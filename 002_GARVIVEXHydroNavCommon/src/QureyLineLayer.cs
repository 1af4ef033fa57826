/*
 * Picks a visible line with a click and reports its length. The press clears the point and line
 * selection and marks the first line that has a segment within 5 pixels of the click in pixel
 * space. The release adds up the segment lengths of the first chosen line in model coordinates,
 * stores the sum in the static Distance and refreshes the main form's status.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WW.Math;
using WW.Collections.Generic;

namespace GARVIVEX.HydroNav.Common
{
    public class QureyLineLayer : BaseLayer
    {
        /// <summary>
        /// Keeps its last value when a release finds no chosen line.
        /// </summary>
        public static double Distance { get; set; }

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
            foreach (Line line in ShapeDataManager.Instance.LineLib)
            {
                if (!line.IsShown)
                {
                    continue;
                }
                // Vertices are paired in order, so a line with fewer than two vertices can't be
                // picked.
                for (int i = 0; i < line.PointList.Count - 1; i++)
                {
                    var start = new Point2D(line.PointList[i].X, line.PointList[i].Y);
                    var end = new Point2D(line.PointList[i + 1].X, line.PointList[i + 1].Y);
                    // Model coordinates become pixels, so the tolerance is a screen distance.
                    start = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(start);
                    end = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(end);
                    Point pt1 = new Point((int)start.X, (int)start.Y);
                    Point pt2 = new Point((int)end.X, (int)end.Y);

                    // 判断鼠标点击是否在线上
                    double dist = OperateHelper.PointToLine(e.Location.X, e.Location.Y, pt1.X, pt1.Y, pt2.X, pt2.Y);
                    var dist0 = OperateHelper.CalDistance(e.Location.X, e.Location.Y, pt1.X, pt1.Y);
                    var dist1 = OperateHelper.CalDistance(e.Location.X, e.Location.Y, pt2.X, pt2.Y);
                    var dist2 = OperateHelper.CalDistance(pt1.X, pt1.Y, pt2.X, pt2.Y);
                    // 点到线段的距离不超过误差半径时，认为该点在线段上
                    if (dist <= 5)
                    {
                        line.IsChosen = true;
                        // The first line hit wins, and returning skips base.OnMouseDown.
                        return;
                    }
                }
            }
            base.OnMouseDown(e);
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            foreach (Line line in ShapeDataManager.Instance.LineLib)
            {
                if (line.IsChosen)
                {
                    // Reset only once a chosen line is found. For vertices (0,0), (3,4) and
                    // (3,10), the sum is 5 plus 6, giving 11 model units.
                    Distance = 0;
                    for (int i = 0; i < line.PointList.Count - 1; i++)
                    {
                        double dx = line.PointList[i + 1].X - line.PointList[i].X;
                        double dy = line.PointList[i + 1].Y - line.PointList[i].Y;
                        Distance += Math.Sqrt(dx * dx + dy * dy);
                    }
                    BaseToolLayer.Instance.Canvas.FormMain.UpdateStatus();
                    break;
                }
            }
            base.OnMouseUp(e);
        }
    }
}
