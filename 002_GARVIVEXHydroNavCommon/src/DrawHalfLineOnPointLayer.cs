/*
 * Builds a straight line that starts at one picked survey point, runs through a second one and
 * continues a user-entered distance past it. Mouse moves snap the cursor to the nearest visible
 * point and draw a circle-and-cross marker on it. Mouse downs add hit points to SelectedPoints and
 * mark them chosen. Once two points are held, a mouse up raises InputDistanceEvent to get the
 * extension length. It then replaces the second point with the extended end point, adds the line
 * to LineLib, records it in DrawHistory and starts a fresh selection list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WW.Math;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// 在测量点上绘制半引出线的图层
    /// </summary>
    public class DrawHalfLineOnPointLayer : BaseLayer
    {

        #region 成员

        /// <summary>
        /// Picked points in click order; the line uses index 0 as its start and index 1 as the
        /// direction point.
        /// </summary>
        private List<GeoPoint> selectedPoints = new List<GeoPoint>();//选中的拐点集.

        /// <summary>
        /// OnMouseUp replaces the whole list through this setter once a line is created, so other
        /// holders keep the old list.
        /// </summary>
        public List<GeoPoint> SelectedPoints
        {
            get { return selectedPoints; }
            set { selectedPoints = value; }
        }

        /// <summary>
        /// Holds at most one point, because SnapPoint stops at the first hit; it is refilled on
        /// every mouse move.
        /// </summary>
        private List<GeoPoint> snappedPoints = new List<GeoPoint>(); //吸附的测点
        #endregion

        #region 事件

        /// <summary>
        /// Handlers return the extension distance in model units, or NaN to cancel the pending
        /// line.
        /// </summary>
        public delegate double InputDistanceDelegate(MouseEventArgs e);
        public event InputDistanceDelegate InputDistanceEvent;
        #endregion

        #region 方法
        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g)
        {
            // Preview and snap markers are drawn only in DRAW_SNAPLINE mode; in any other mode a
            // pending selection is discarded.
            if (WorkModeManager.DrawMode == EmDrawMode.DRAW_SNAPLINE)
            {
                Pen p = new Pen(ProjectManager.HydroNavProject.ShapeConfig.ChosenColor, 2f);
                // A single point has no segment; with two or more points, each consecutive pair is
                // joined in pixel space.
                if (SelectedPoints.Count != 1)
                {
                    for (int i = 0; i < SelectedPoints.Count - 1; i++)
                    {
                        Point2D p0 = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new Point2D(SelectedPoints[i].X, SelectedPoints[i].Y));
                        Point2D p1 = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new Point2D(SelectedPoints[i + 1].X, SelectedPoints[i + 1].Y));
                        g.DrawLine(p, (float)p0.X, (float)p0.Y, (float)p1.X, (float)p1.Y);
                    }
                }

                foreach (GeoPoint gp in snappedPoints)
                {
                    Point2D ps = new Point2D(gp.X, gp.Y);
                    ps = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(ps);
                    // The marker radius scales with the view, so a point radius of 2 at scale 3
                    // draws a 6-pixel circle.
                    float r = (float)ModelPixelConverter.Scale * gp.Radius;
                    // Adding 0.5 before the int cast rounds non-negative pixel coordinates to the
                    // nearest pixel, e.g. 10.6 becomes 11.
                    DrawPoint(g, new PointF((int)(ps.X + 0.5), (int)(ps.Y + 0.5)), r, p);
                }
                p.Dispose();
            }
            else
            {
                if (SelectedPoints.Count > 0)
                {
                    SelectedPoints.Clear();
                }
            }

            base.Draw(g);
        }

        /// <summary>
        /// 鼠标按下控制
        /// </summary>
        /// <param name="e">鼠标事件</param>
        public override void OnMouseDown(MouseEventArgs e)
        {
            // With a count of 0 this loop does nothing; with 2 or more it clears the chosen flags
            // of an old selection.
            if (SelectedPoints.Count != 1)
            {
                foreach (GeoPoint p in SelectedPoints)
                    p.IsChosen = false;
            }

            // Any line highlight is cleared so that only the new pick shows as chosen.
            foreach (Line l in ShapeDataManager.Instance.LineLib) 
                l.IsChosen = false;

            ShapeConfig cfg = ProjectManager.HydroNavProject.ShapeConfig;

            foreach (GeoPoint gp in ShapeDataManager.Instance.PointLib)
            {
                // Chosen points are skipped, so the same point cannot be picked twice into one
                // line.
                if (gp.IsShown == false || gp.IsChosen == true || cfg.PointSee == false) 
                    continue;

                Point2D location = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new Point2D(gp.X, gp.Y));

                // A hit is any point within 10 pixels of the click; the first one found in
                // PointLib order wins.
                if (OperateHelper.CalDistance((int)location.X, (int)location.Y, e.Location.X, e.Location.Y) <= 10)
                {
                    gp.IsChosen = true;
                    SelectedPoints.Add(gp);
                    // Returning here keeps the base handler from also processing a click that
                    // picked a point.
                    return;
                }
            }

            base.OnMouseDown(e);
        }

        /// <summary>
        /// 鼠标抬起控制
        /// </summary>
        /// <param name="e">鼠标事件</param>
        public override void OnMouseUp(MouseEventArgs e)
        {
            // Right-button releases never finish a line.
            if (e.Button == MouseButtons.Right)
                return;

            if (SelectedPoints.Count > 1)
            {
                //弹出延伸距离对话框
                double distance = InputDistanceEvent(e);
                // NaN from the dialog cancels the line, unmarks both points and empties the
                // selection.
                if (double.IsNaN(distance))
                {
                    SelectedPoints[0].IsChosen = false;
                    SelectedPoints[1].IsChosen = false;
                    SelectedPoints.Clear();
                    return;
                }
                
                //计算得出半引出线的第二个点
                GeoPoint p = CalcuPointByHalfLine(SelectedPoints[0], SelectedPoints[1], distance);
                SelectedPoints[0].IsChosen = false;
                SelectedPoints[1].IsChosen = false;
                // The second picked point is swapped for the extended end, so the stored line runs
                // from the first point past the second.
                SelectedPoints[1] = p;

                int _id = PlanLineDrawLayer.IdAutoIncrement(PlanLineDrawLayer.GetLastId());
                Line line = new Line();
                // The line takes ownership of the current list; the list is replaced below so that
                // later picks do not change this line.
                line.PointList = SelectedPoints;
                line.Type = LineType.Line;
                line.IsShown = true;
                // The numeric ID is zero-padded to six digits, so 42 gives "D000042".
                line.ID = "D" + _id.ToString("000000");
                ShapeDataManager.Instance.LineLib.Add(line);
                DrawHistory.Insert(new DrawHistoryData("Add", "Line", line));
                SelectedPoints = new List<GeoPoint>();
            }
            
            base.OnMouseUp(e);
        }

        /// <summary>
        /// 鼠标移动控制
        /// </summary>
        /// <param name="e">鼠标事件</param>
        public override void OnMouseMove(MouseEventArgs e)
        {
            SnapPoint(e);
            base.OnMouseMove(e);
        }

        /// <summary>
        /// 计算半引出线的第二个点
        /// </summary>
        /// <param name="firstPoint">第一个点</param>
        /// <param name="secondPoint">第二个点</param>
        /// <param name="extendDistance">延伸距离</param>
        /// <returns></returns>
        public  GeoPoint CalcuPointByHalfLine(GeoPoint firstPoint, GeoPoint secondPoint, double extendDistance)
        {
            GeoPoint point = null;
            try
            {
                // The direction (second minus first) is scaled to length extendDistance and added
                // to the second point; from (0,0) and (3,4) with distance 5, length is 5 and the
                // result is (6,8).
                double length = System.Math.Sqrt(System.Math.Pow((secondPoint.X - firstPoint.X), 2) + System.Math.Pow((secondPoint.Y - firstPoint.Y), 2));
                double x = secondPoint.X + (secondPoint.X - firstPoint.X) * extendDistance / length;
                double y = secondPoint.Y + (secondPoint.Y - firstPoint.Y) * extendDistance / length;
                point = new GeoPoint(x, y);
                return point;
            }
            catch (Exception ex)
            {
                Log.WriteLog(LogType.错误, "CalcuPointByHalfLine", ex.Message);
                return point;
            }
        }

        /// <summary>
        /// 鼠标安装点的样式绘制点
        /// </summary>
        /// <param name="g">GDI对象</param>
        /// <param name="point">中心</param>
        /// <param name="r">半径</param>
        /// <param name="p">画笔</param>
        private void DrawPoint(Graphics g, PointF point, float r, Pen p)
        {
            // Drawing is skipped when the centre lies more than r outside the canvas, since
            // nothing of the marker would be visible.
            if (point.X > BaseDrawLayer.Instance.Canvas.Width + r || point.X < -r || point.Y > BaseDrawLayer.Instance.Canvas.Height + r || point.Y < -r)
                return;
            g.DrawEllipse(p, point.X - r, point.Y - r, 2 * r, 2 * r);
            // The cross arms reach 1.2 r, past the circle edge, so the centre stays visible on
            // small markers.
            g.DrawLine(p, point.X - 1.2f * r, point.Y, point.X + 1.2f * r, point.Y);
            g.DrawLine(p, point.X, point.Y - 1.2f * r, point.X, point.Y + 1.2f * r);
        }

        /// <summary>
        /// 根据配置和鼠标所选中的样本点，弹出延伸距离对话框
        /// </summary>
        /// <param name="e">鼠标事件</param>
        public double CallbackInputDistanceEvent(MouseEventArgs e)
        {
            // A field-like event can only be invoked from its declaring class, so derived layers
            // raise the dialog through this method.
            return InputDistanceEvent(e);
        }

        /// <summary>
        /// 实现对鼠标当前十字光标所在处的地物的自动吸附, 将测点添加到snappedPoints列表当中
        /// </summary>
        protected virtual void SnapPoint(MouseEventArgs e)
        {
            // The snap filter and the 10-pixel threshold match OnMouseDown, so the marked point is
            // the one a click would pick.
            snappedPoints.Clear();

            ShapeConfig cfg = ProjectManager.HydroNavProject.ShapeConfig;
            foreach (GeoPoint gp in ShapeDataManager.Instance.PointLib)
            {
                if (gp.IsShown == false || gp.IsChosen == true || cfg.PointSee == false) 
                    continue;

                Point2D location = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new Point2D(gp.X, gp.Y));

                if (OperateHelper.CalDistance((int)location.X, (int)location.Y, e.Location.X, e.Location.Y) <= 10)
                {
                    snappedPoints.Add(gp);
                    // Only the first match is kept, even if several points lie within range.
                    break;
                }
            }
        }
        #endregion
    }
}
