/*
 * Picks a closed line with a click and reports its area. The press clears the line selection and
 * marks the first visible closed line that has a segment within 5 pixels of the click. The release
 * passes the vertex list of the first chosen closed line to OperateHelper.PolygonArea and
 * refreshes the main form's status.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WW.Math;

namespace GARVIVEX.HydroNav.Common
{
    public class QureyAreaLayer : BaseLayer
    {
        /// <summary>
        /// Static so the status display can read it; it keeps its previous value when a release
        /// finds no chosen closed line.
        /// </summary>
        public static double Area { get; set; }

        public override void OnMouseDown(MouseEventArgs e)
        {
            // Only line flags are reset here; point selections are left as they are.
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
                // Open lines are skipped, so only closed lines can be picked.
                if (line.Type == LineType.ClosedLine)
                {
                    for (int i = 0; i < line.PointList.Count - 1; i++)
                    {
                        Point2D start = new Point2D(line.PointList[i].X, line.PointList[i].Y);
                        Point2D end = new Point2D(line.PointList[i + 1].X, line.PointList[i + 1].Y);
                        // Vertices are converted to pixel space and truncated, so the 5-pixel
                        // tolerance is measured on screen.
                        start = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(start);
                        end = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(end);
                        Point pt1 = new Point((int)start.X, (int)start.Y);
                        Point pt2 = new Point((int)end.X, (int)end.Y);

                        // 判断鼠标点击是否在线上
                        double dist = OperateHelper.PointToLine(e.Location.X, e.Location.Y, pt1.X, pt1.Y, pt2.X, pt2.Y);
                        var dist0 = OperateHelper.CalDistance(e.Location.X, e.Location.Y, pt1.X, pt1.Y);
                        var dist1 = OperateHelper.CalDistance(e.Location.X, e.Location.Y, pt2.X, pt2.Y);
                        var dist2 = OperateHelper.CalDistance(pt1.X, pt1.Y, pt2.X, pt2.Y);
                        if (dist <= 5)
                        {
                            line.IsChosen = true;
                            // The first hit wins, and returning here skips base.OnMouseDown.
                            return;
                        }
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
                    if (line.Type == LineType.ClosedLine)
                    {
                        Area = OperateHelper.PolygonArea(line.PointList);
                        BaseToolLayer.Instance.Canvas.FormMain.UpdateStatus();
                        break;
                    }
                }
            }
            base.OnMouseUp(e);
        }
    }
}
