/*
 * Extends the half-line tool so that sounding record points can be picked as well as survey
 * points. Mouse handlers first search every visible track in RecordLib for a point within 10
 * pixels of the cursor. They fall back to the point-layer logic only when none is found. Picked
 * record points are copied into new GeoPoints in SelectedPoints and into Point2D markers drawn as
 * yellow squares. Line creation on mouse up follows the base steps and also clears those markers.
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
    public class DrawHalfLineOnRecordLayer : DrawHalfLineOnPointLayer
    {
        #region 成员

        /// <summary>
        /// Holds the RecordLib reference taken when the layer is constructed; it is not looked up
        /// again on each event.
        /// </summary>
        private SortedList<String, TrackPoint<DColorPoint>> trace = RecordDataManager.Instance.RecordLib; //记录测深数据
        /// <summary>
        /// Parallel to SelectedPoints for record picks only; it exists to draw the yellow selection
        /// squares.
        /// </summary>
        private List<Point2D> selectedWaterDepthPoints = new List<Point2D>(); //选中的测深数据点
        /// <summary>
        /// Holds at most one point, because OnMouseMove returns at the first hit.
        /// </summary>
        private List<Point2D> snappedWaterDepthPoints = new List<Point2D>(); //吸附的测深数据点

        #endregion

        #region 方法
        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g)
        {
            if (WorkModeManager.DrawMode == EmDrawMode.DRAW_SNAPLINE)
            {
                Pen p = new Pen(ProjectManager.HydroNavProject.ShapeConfig.ChosenColor, 2f);
                if (SelectedPoints.Count != 1)
                {
                    for (int i = 0; i < SelectedPoints.Count - 1; i++)
                    {
                        Point2D p0 = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new Point2D(SelectedPoints[i].X, SelectedPoints[i].Y));
                        Point2D p1 = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new Point2D(SelectedPoints[i + 1].X, SelectedPoints[i + 1].Y));
                        g.DrawLine(p, (float)p0.X, (float)p0.Y, (float)p1.X, (float)p1.Y);
                    }
                }

                // Snap squares are drawn only in DRAW_SNAPLINE mode, while selection squares below
                // are drawn in every mode.
                foreach (Point2D gp in snappedWaterDepthPoints)
                {
                    PointF pf = ModelPixelConverter.GetPiexlSpaceCoordinates(gp);
                    // The 3-pixel offset centres the 6×6 square on the point.
                    float x = pf.X - 3;
                    float y = pf.Y - 3;
                    // The 9-pixel margin lets squares near the canvas edge still be drawn partly.
                    if (x > BaseDrawLayer.Instance.Canvas.Width + 9 || x < -9 || y > BaseDrawLayer.Instance.Canvas.Height + 9 || y < -9)
                        continue;
                    g.FillRectangle(Brushes.Yellow, x, y, 6, 6);
                }
            }
            else
            {
                // Leaving the mode drops the pending pick and its markers; only index 0 is
                // unmarked, which covers a selection of one point.
                if (SelectedPoints.Count > 0)
                {
                    selectedWaterDepthPoints.Clear();
                    SelectedPoints[0].IsChosen = false;
                    SelectedPoints.Clear();
                }
            }

            foreach (Point2D gp in selectedWaterDepthPoints)
            {
                PointF pf = ModelPixelConverter.GetPiexlSpaceCoordinates(gp);
                float x = pf.X - 3;
                float y = pf.Y - 3;
                if (x > BaseDrawLayer.Instance.Canvas.Width + 9 || x < -9 || y > BaseDrawLayer.Instance.Canvas.Height + 9 || y < -9)
                    continue;
                g.FillRectangle(Brushes.Yellow, x, y, 6, 6);
            }
            // The base draws the selection polyline and any survey point snapped by the
            // point-layer logic.
            base.Draw(g);
        }

        /// <summary>
        /// 鼠标单击控制
        /// </summary>
        /// <param name="e">鼠标事件</param>
        public override void OnMouseDown(MouseEventArgs e)
        {
            ShapeConfig cfg = ProjectManager.HydroNavProject.ShapeConfig;

            for (int i = 0; i < trace.Count; i++)
            {
                TrackPoint<DColorPoint> trackPoints = trace.Values[i];

                // Whole tracks are skipped when hidden, and every track is skipped when record
                // display is turned off.
                if (trackPoints.PointVisible == false || cfg.RecordSee == false)
                    continue;

                for(int j = 0; j < trackPoints.Count;j++)
                {
                    DColorPoint point = trackPoints[j];

                    Point2D location = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new Point2D(point.X, point.Y));

                    if (OperateHelper.CalDistance((int)location.X, (int)location.Y, e.Location.X, e.Location.Y) <= 10)
                    {
                        // A second click on the only selected point is ignored, so a line never
                        // has two identical points and zero length.
                        if (SelectedPoints.Count == 1 && SelectedPoints[0].X == point.X && SelectedPoints[0].Y == point.Y)
                            return;
                        
                        selectedWaterDepthPoints.Add(new Point2D(point.X, point.Y));
                        // Record picks become new GeoPoints that are not flagged as chosen, so
                        // nothing in the record data is changed.
                        SelectedPoints.Add(new GeoPoint(point.X, point.Y));
                        return;
                    }
                }
            }
          
            // Reached only when no record point was hit, so survey points can still be picked
            // through the base handler.
            base.OnMouseDown(e);
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                return;

            if (SelectedPoints.Count > 1)
            {
                //弹出延伸距离对话框
                double distance = CallbackInputDistanceEvent(e);
                if (double.IsNaN(distance))
                {
                    // On cancel the yellow selection squares are cleared together with the
                    // selection.
                    selectedWaterDepthPoints.Clear();
                    SelectedPoints[0].IsChosen = false;
                    SelectedPoints[1].IsChosen = false;
                    SelectedPoints.Clear();
                    return;
                }

                //计算得出半引出线的第二个点
                selectedWaterDepthPoints.Clear(); 
                SelectedPoints[0].IsChosen = false;
                SelectedPoints[1].IsChosen = false;
                // The end point is computed as in the base, from the first point through the
                // second, extended by the entered distance.
                GeoPoint p = CalcuPointByHalfLine(SelectedPoints[0], SelectedPoints[1], distance);
                SelectedPoints[1] = p;

                int _id = PlanLineDrawLayer.IdAutoIncrement(PlanLineDrawLayer.GetLastId());
                Line line = new Line();
                line.PointList = SelectedPoints;
                line.Type = LineType.Line;
                line.IsShown = true;
                line.ID = "D" + _id.ToString("000000");
                ShapeDataManager.Instance.LineLib.Add(line);
                DrawHistory.Insert(new DrawHistoryData("Add", "Line", line));
                // The created line keeps the old list; later picks go into this new one.
                SelectedPoints = new List<GeoPoint>();
            }
        }

        public override void OnMouseMove(MouseEventArgs e)
        {
            snappedWaterDepthPoints.Clear();

            ShapeConfig cfg = ProjectManager.HydroNavProject.ShapeConfig;

            for (int i = 0; i < trace.Count; i++)
            {
                TrackPoint<DColorPoint> trackPoints = trace.Values[i];

                if (trackPoints.PointVisible == false || cfg.RecordSee == false)
                    continue;

                for (int j = 0; j < trackPoints.Count; j++)
                {
                    DColorPoint point = trackPoints[j];

                    Point2D location = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new Point2D(point.X, point.Y));

                    if (OperateHelper.CalDistance((int)location.X, (int)location.Y, e.Location.X, e.Location.Y) <= 10)
                    {
                        snappedWaterDepthPoints.Add(new Point2D(point.X, point.Y));
                        // A record hit ends the move, so the base survey-point snap does not run
                        // for this move.
                        return;
                    }
                }
            }
          
            // With no record point in range, the base snap looks for a survey point instead.
            base.OnMouseMove(e);
        }

        #endregion
    }
}
