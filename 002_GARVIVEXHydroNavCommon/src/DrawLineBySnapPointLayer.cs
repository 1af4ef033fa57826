/*
 * Lets the user draw lines and polylines on the chart canvas by clicking, snapping each click to a
 * visible survey track point or shape point within 10 pixels. Mouse moves refresh the snap
 * candidates, the rubber-band segment and the status-bar distance and bearing, and decide whether
 * the cursor runs along the previous segment. Draw then paints the vertices, the snap markers and
 * a dashed extension, and stores the extension end that the next click may use. Vertices collect
 * in one list until OnEndLine, OnEndCloseLine or OnNextLine turns them into a Line with a
 * generated ID, adds it to the line library and records it in the draw history.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using GARVIVEX.CADX.HydroNav.Module.ShapeFile;
using WW.Cad.Drawing;
using System.Drawing.Drawing2D;
using WW.Cad.Base;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// 绘制水边线层
    /// </summary>
    public class DrawLineBySnapPointLayer : BaseLayer
    {
        //点击的屏幕坐标
        private Point _mousePosition;
        //记录线段
        private List<GeoPoint> _newLine = new List<GeoPoint>();
        //水深点
        private List<WW.Math.Point2D> selectedWaterDepthPoints = new List<WW.Math.Point2D>();
        //吸附的水深点
        private List<WW.Math.Point2D> snappedWaterDepthPoints = new List<WW.Math.Point2D>();
        private List<GeoPoint> selectedPoints = new List<GeoPoint>();
        /// <summary>
        /// Shape points found near the cursor by SnapPoints; it holds at most one point, drawn as a
        /// circled cross.
        /// </summary>
        private List<GeoPoint> snappedPoints = new List<GeoPoint>();
        /// <summary>
        /// Survey track records, read once when the layer is created. Both snap searches scan these
        /// before the shape points, so a track point wins when both are within reach.
        /// </summary>
        private SortedList<string, TrackPoint<DColorPoint>> trace = RecordDataManager.Instance.RecordLib;
        //延长线
        private bool isSnappingLine;
        

        //延长线的终点
        private GeoPoint targetExtendPoint;
        


        //长度
        private double extendDiatance=0;

        //方位
        public static double Distance=0;
        /// <summary>
        /// Distance and Angle are static, so every instance shares them. OnMouseMove sets them to
        /// the model-space length and azimuth from the last vertex to the cursor before asking the
        /// main form to update its status.
        /// </summary>
        public static double Angle=0;

        /// <summary>
        /// SnapLine sets this on each mouse move once there are two or more vertices, and ending a
        /// line or cancelling a vertex clears it. While it is true, a left click that hits no snap
        /// point takes the extension end.
        /// </summary>
        public bool IsSnappingLine
        {
            get
            {
                return isSnappingLine;
            }
            set
            {
                isSnappingLine = value;
            }
        }

        /// <summary>
        /// Length used for the extension. DrawDottedLine overwrites it on each paint while
        /// snapping, and CreateExtendLine reads whatever value it holds then, including one set
        /// through this property.
        /// </summary>
        public double ExtendDiatance
        {
            get
            {
                return extendDiatance;
            }
            set
            {
                extendDiatance = value;
            }
        }

        /// <summary>
        /// Last cursor position in pixel coordinates, stored by OnMouseMove and read by Draw and
        /// DrawDottedLine.
        /// </summary>
        public Point MousePosition
        {
            get
            {
                return _mousePosition;
            }
            set
            {
                _mousePosition = value;
            }
        }

        /// <summary>
        /// SnapLine raises InputDistanceEvent on every mouse move once two vertices exist, with no
        /// null check, so a handler must be subscribed before drawing starts; the returned double
        /// is not used.
        /// </summary>
        public delegate double InputDistanceDelegate(MouseEventArgs e);//定义获取距离的委托
        public event InputDistanceDelegate InputDistanceEvent;

        public DrawLineBySnapPointLayer()
        {
        }

        /// <summary>
        /// 画图
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g)
        {
            // Painting below happens only while the draw mode is DRAW_SNAPLINE, but the pens are
            // created and disposed on every call.
            ShapeConfig shapeConfig = ProjectManager.HydroNavProject.ShapeConfig;

            Brush borderBrush = new SolidBrush(Color.Red);
            Pen borderPen = new Pen(borderBrush, 1f);

            Brush chosenBrush = new SolidBrush(shapeConfig.ChosenColor);
            Pen chosenPen = new Pen(chosenBrush, 2f);

            if (WorkModeManager.DrawMode == EmDrawMode.DRAW_SNAPLINE)
            {
                // Segments join consecutive vertices after model coordinates are converted to
                // pixels, so n vertices give n-1 segments.
                for (int i = 0; i < _newLine.Count - 1; i++)
                {
                    WW.Math.Point2D pp0 = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new WW.Math.Point2D(_newLine[i].X, _newLine[i].Y));
                    WW.Math.Point2D pp1 = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new WW.Math.Point2D(_newLine[i + 1].X, _newLine[i + 1].Y));
                    g.DrawLine(borderPen, (float)pp0.X, (float)pp0.Y, (float)pp1.X, (float)pp1.Y);
                }

                // Rubber-band segment from the last vertex to the last cursor position, which is
                // already in pixels.
                if (_newLine.Count >= 1)
                {
                    WW.Math.Point2D pp = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new WW.Math.Point2D(_newLine[_newLine.Count - 1].X, _newLine[_newLine.Count - 1].Y));
                    g.DrawLine(borderPen, (float)pp.X, (float)pp.Y, (float)MousePosition.X, (float)MousePosition.Y);
                }

                ShowSnapedPoints(g);

                // Drawn last because it also recomputes targetExtendPoint, which OnMouseDown uses
                // on the next click.
                DrawDottedLine(g);
            }
            

            borderBrush.Dispose();
            borderPen.Dispose();

            chosenBrush.Dispose();
            chosenPen.Dispose();

            base.Draw(g);
        }

        /// <summary>
        /// 画水边线
        /// </summary>
        /// <param name="e"></param>
        public override void OnMouseDown(MouseEventArgs e)
        {
            // A snapped point comes first. Otherwise the click becomes the extension end while the
            // cursor runs along the last segment, or else the raw cursor position in model space.
            GeoPoint ss = SelectPoint(e);

            GeoPoint tempP;

            if (ss == null)
            {
                if (isSnappingLine && _newLine.Count >= 2 && e.Button == MouseButtons.Left)
                {
                    // The last vertex is replaced by the extension end, which lies on the same
                    // straight line beyond it, so two collinear segments merge into one longer
                    // one. The removal happens before the duplicate check below.
                    _newLine.RemoveAt(_newLine.Count - 1);
                    tempP = targetExtendPoint;
                }
                else
                {
                    WW.Math.Point2D mousePos = BaseDrawLayer.Instance.Canvas.DxfLayer.GetModelSpaceCoordinatesDouble(new WW.Math.Point2D(e.X, e.Y));
                    tempP = new GeoPoint(mousePos.X, mousePos.Y);                
                }               
            }
            else
            {
                tempP = ss;
            }

            // Only the left button adds a vertex; other buttons only reach the base handler.
            if (e.Button == MouseButtons.Left)
            {
                if (_newLine.Count > 0)
                {
                        // A point exactly equal to the last vertex is ignored, so repeated clicks
                        // on the same snapped point add no zero-length segment.
                        if (_newLine[_newLine.Count - 1].X != tempP.X ||
                        _newLine[_newLine.Count - 1].Y != tempP.Y)
                        {
                            _newLine.Add(tempP);
                        }
                        
                }
                else
                {
                    _newLine.Add(tempP);
                }

                BaseDrawLayer.Instance.Canvas.Invalidate();
            }
            
            base.OnMouseDown(e);
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            
        }

        public override void OnMouseMove(MouseEventArgs e)
        {
            // Skips repeated move events at the same pixel, which would otherwise rerun the full
            // snap scan and repaint.
            if (e.Location.Equals(LastMouseLocation))
            {
                return;
            }

            // The snap search runs first, then the cursor is stored, then SnapLine decides
            // snapping from e.Location; the repaint that follows draws all three.
            SnapPoints(e);
            MousePosition = e.Location;
            //吸附贴边线
            SnapLine(e);   
            BaseDrawLayer.Instance.Canvas.Invalidate();

            if(_newLine.Count>0)
            {                
                GeoPoint firstPoint = _newLine[_newLine.Count - 1];
                WW.Math.Point2D mousePos = BaseDrawLayer.Instance.Canvas.DxfLayer.GetModelSpaceCoordinatesDouble(new WW.Math.Point2D(e.Location.X, e.Location.Y));

                // Plain Euclidean model-space distance; for example, last vertex (0,0) and cursor
                // (3,4) give 5.
                Distance = Math.Sqrt((firstPoint.X-mousePos.X)* (firstPoint.X - mousePos.X)+ (firstPoint.Y - mousePos.Y) * (firstPoint.Y - mousePos.Y));
                Angle = GARVIVEX.Common.MathHelper.Azimuth(firstPoint.X,firstPoint.Y,mousePos.X,mousePos.Y);

                //根据距离，动态任务栏信息
                BaseToolLayer.Instance.Canvas.FormMain.UpdateStatus();
            }    

            base.OnMouseMove(e);
        }

        /// <summary>
        /// 结束线段绘制
        /// </summary>
        public void OnEndLine()
        {
            // Two vertices make a straight Line with an L prefix, and more make a PolyLine with a
            // D prefix. The number comes from PlanLineDrawLayer's last ID, padded to six digits,
            // so 42 gives L000042. With fewer than two vertices nothing is saved, but the state
            // below is still reset.
            if (_newLine.Count == 2)
            {
                int lastIdInt = PlanLineDrawLayer.IdAutoIncrement(PlanLineDrawLayer.GetLastId());

                Line line = new Line();
                line.PointList = _newLine;
                line.Type = LineType.Line;
                line.IsShown = true;
                line.ID = "L" + lastIdInt.ToString("000000");
                ShapeDataManager.Instance.LineLib.Add(line);
                DrawHistory.Insert(new DrawHistoryData("Add", "Line", line));
            }
            else if (_newLine.Count > 2)
            {
                int lastIdInt = PlanLineDrawLayer.IdAutoIncrement(PlanLineDrawLayer.GetLastId());

                Line line = new Line();
                line.PointList = _newLine;
                line.Type = LineType.PolyLine;
                line.IsShown = true;
                line.ID = "D" + lastIdInt.ToString("000000");
                ShapeDataManager.Instance.LineLib.Add(line);
                DrawHistory.Insert(new DrawHistoryData("Add", "Line", line));
            }
            isSnappingLine = false;
            // A new list is assigned instead of clearing the old one, so the list just handed to
            // the saved line's PointList is left untouched.
            _newLine = new List<GeoPoint>();

            // Unlike OnNextLine, this also leaves drawing mode and switches to the move tool.
            WorkModeManager.DrawMode = EmDrawMode.DRAW_NULL;
            WorkModeManager.ToolMode = EmToolMode.MOVE;
            BaseDrawLayer.Instance.Canvas.FormMain.UpdateMenuStatus();

            BaseDrawLayer.Instance.Canvas.Invalidate();
        }

        /// <summary>
        /// 结束闭合线段
        /// </summary>
        public void OnEndCloseLine()
        {
            // Needs at least three vertices. The first vertex is appended again so the stored list
            // starts and ends at the same point; for example, A,B,C becomes A,B,C,A with a B
            // prefix. With fewer vertices nothing happens and drawing continues unchanged.
            if (_newLine.Count >= 3)
            {
                int lastIdInt = PlanLineDrawLayer.IdAutoIncrement(PlanLineDrawLayer.GetLastId());

                _newLine.Add(_newLine[0]);

                Line line = new Line();
                line.PointList = _newLine;
                line.Type = LineType.ClosedLine;
                line.IsShown = true;
                line.ID = "B" + lastIdInt.ToString("000000");
                ShapeDataManager.Instance.LineLib.Add(line);
                DrawHistory.Insert(new DrawHistoryData("Add", "Line", line));

                isSnappingLine = false;
                _newLine = new List<GeoPoint>();
                BaseDrawLayer.Instance.Canvas.Invalidate();
            }
        }

        /// <summary>
        /// 结束衔接的线段
        /// </summary>
        public void OnNextLine()
        {
            // Same saving rules and IDs as OnEndLine, but the draw mode is kept, so the next click
            // starts a new line.
            if (_newLine.Count == 2)
            {
                int lastIdInt = PlanLineDrawLayer.IdAutoIncrement(PlanLineDrawLayer.GetLastId());

                Line line = new Line();
                line.PointList = _newLine;
                line.Type = LineType.Line;
                line.IsShown = true;
                line.ID = "L" + lastIdInt.ToString("000000");
                ShapeDataManager.Instance.LineLib.Add(line);
                DrawHistory.Insert(new DrawHistoryData("Add", "Line", line));
            }
            else if (_newLine.Count > 2)
            {
                int lastIdInt = PlanLineDrawLayer.IdAutoIncrement(PlanLineDrawLayer.GetLastId());

                Line line = new Line();
                line.PointList = _newLine;
                line.Type = LineType.PolyLine;
                line.IsShown = true;
                line.ID = "D" + lastIdInt.ToString("000000");
                ShapeDataManager.Instance.LineLib.Add(line);
                DrawHistory.Insert(new DrawHistoryData("Add", "Line", line));
            }
            isSnappingLine = false;
            _newLine = new List<GeoPoint>();
            BaseDrawLayer.Instance.Canvas.Invalidate();
        }

        /// <summary>
        /// 取消上一个
        /// </summary>
        public void OnCancelLastPoint()
        {
            if (_newLine.Count > 0)
            {
                _newLine.RemoveAt(_newLine.Count - 1);
            }

            // Clearing the flag stops the next click from replacing a vertex with an extension end
            // computed for the removed segment; the next mouse move sets it again.
            isSnappingLine = false;
            BaseDrawLayer.Instance.Canvas.Invalidate();
        }

        /// <summary>
        /// 吸附
        /// </summary>
        public void SnapPoints(MouseEventArgs e)
        {
            // Only the first hit within 10 pixels is kept. Finding a track point returns at once,
            // so the shape-point search and its clearing are skipped on that move.
            snappedWaterDepthPoints.Clear();

            ShapeConfig shapeConfig = ProjectManager.HydroNavProject.ShapeConfig;

            for (int i = 0; i < trace.Count; i++)
            {
                TrackPoint<DColorPoint> tp = trace.Values[i];

                // A track's points count only when that track is visible and the record layer is
                // switched on.
                if (tp.PointVisible && shapeConfig.RecordSee)
                {
                    for (int j = 0; j < tp.Count; j++)
                    {
                        DColorPoint p = tp[j];
                        WW.Math.Point2D pp = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new WW.Math.Point2D(p.X, p.Y));

                        // Pixel coordinates are truncated to int before the distance test, so the
                        // 10-pixel radius is measured in whole pixels.
                        if (OperateHelper.CalDistance((int)pp.X, (int)pp.Y, e.Location.X, e.Location.Y) <= 10)
                        {
                            snappedWaterDepthPoints.Add(new WW.Math.Point2D(p.X, p.Y));
                            return;
                        }
                    }
                }
            }

            snappedPoints.Clear();

            ShapeConfig config = ProjectManager.HydroNavProject.ShapeConfig;

            foreach (GeoPoint p in ShapeDataManager.Instance.PointLib)
            {
                // Shape points must be shown and not currently chosen, and the point layer must be
                // visible.
                if (p.IsShown && !p.IsChosen && config.PointSee)
                {
                    WW.Math.Point2D pp = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new WW.Math.Point2D(p.X, p.Y));

                    if (OperateHelper.CalDistance((int)pp.X, (int)pp.Y, e.Location.X, e.Location.Y) <= 10)
                    {
                        snappedPoints.Add(p);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Each snapped track point gets a 6-by-6 yellow square centred on it. The square is
        /// skipped once its corner lies more than 9 pixels outside the canvas.
        /// </summary>
        public void ShowSnapedPoints(Graphics g)
        {
            foreach (WW.Math.Point2D p in snappedWaterDepthPoints)
            {

                PointF pfa = ModelPixelConverter.GetPiexlSpaceCoordinates(p);
                float x = pfa.X - 3;
                float y = pfa.Y - 3;

                if (x > (BaseDrawLayer.Instance.Canvas.Width + 9) || x < -9 || y > (BaseDrawLayer.Instance.Canvas.Height + 9) || y < -9)
                {
                    continue;
                }

                g.FillRectangle(Brushes.Yellow, x, y, 6, 6);
            }

            Pen pp = new Pen(ProjectManager.HydroNavProject.ShapeConfig.ChosenColor, 2f);

            foreach (GeoPoint p in snappedPoints)
            {
                WW.Math.Point2D pf = new WW.Math.Point2D(p.X, p.Y);
                pf = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(pf);
                // Marker radius scales with the view; for example, Scale 2 and Radius 3 give 6
                // pixels. The centre gets 0.5 added before truncation to int.
                float r = (float)ModelPixelConverter.Scale * p.Radius;

                DrawPoint(g, new Point((int)(pf.X + 0.5), (int)(pf.Y + 0.5)), r, pp);
            }

            pp.Dispose();
        }

        /// <summary>
        /// Draws a circle of radius r with a cross whose arms reach 1.2r, so r = 5 gives a 10-pixel
        /// circle and 12-pixel cross lines. Nothing is drawn once the centre is more than r outside
        /// the canvas.
        /// </summary>
        private void DrawPoint(Graphics g, PointF point, float r, Pen p)
        {
            if ((point.X > (BaseDrawLayer.Instance.Canvas.Width + r)) || (point.X < (0 - r)) || (point.Y > (BaseDrawLayer.Instance.Canvas.Height + r)) || (point.Y < (0 - r)))
            {
                return;
            }

            g.DrawEllipse(p, point.X - r, point.Y - r, 2 * r, 2 * r);
            g.DrawLine(p, point.X - 1.2f * r, point.Y, point.X + 1.2f * r, point.Y);
            g.DrawLine(p, point.X, point.Y - 1.2f * r, point.X, point.Y + 1.2f * r);
        }

        /// <summary>
        /// Uses the same search order and criteria as SnapPoints but returns the hit. A track point
        /// comes back as a new GeoPoint, a shape point as the library object itself, and null is
        /// returned when nothing is within 10 pixels.
        /// </summary>
        public GeoPoint SelectPoint(MouseEventArgs e)
        {
            ShapeConfig shapeConfig = ProjectManager.HydroNavProject.ShapeConfig;

            for (int i = 0; i < trace.Count; i++)
            {
                TrackPoint<DColorPoint> tp = trace.Values[i];

                if (tp.PointVisible && shapeConfig.RecordSee)
                {
                    for (int j = 0; j < tp.Count; j++)
                    {
                        DColorPoint p = tp[j];
                        WW.Math.Point2D pp = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new WW.Math.Point2D(p.X, p.Y));

                        if (OperateHelper.CalDistance((int)pp.X, (int)pp.Y, e.Location.X, e.Location.Y) <= 10)
                        {
                            return new GeoPoint(p.X, p.Y);
                        }
                    }
                }
            }

            ShapeConfig config = ProjectManager.HydroNavProject.ShapeConfig;

            foreach (GeoPoint p in ShapeDataManager.Instance.PointLib)
            {
                if (p.IsShown && !p.IsChosen && config.PointSee)
                {
                    WW.Math.Point2D pp = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new WW.Math.Point2D(p.X, p.Y));

                    if (OperateHelper.CalDistance((int)pp.X, (int)pp.Y, e.Location.X, e.Location.Y) <= 10)
                    {
                        return p;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Draws selectedWaterDepthPoints with the same yellow squares and off-canvas test as
        /// ShowSnapedPoints.
        /// </summary>
        public void ShowSelectedWaterDepthPoints(Graphics g)
        {
            foreach (WW.Math.Point2D p in selectedWaterDepthPoints)
            {
                PointF pfa = ModelPixelConverter.GetPiexlSpaceCoordinates(p);
                float x = pfa.X - 3;
                float y = pfa.Y - 3;

                if (x > (BaseDrawLayer.Instance.Canvas.Width + 9) || x < -9 || y > (BaseDrawLayer.Instance.Canvas.Height + 9) || y < -9)
                {
                    continue;
                }

                g.FillRectangle(Brushes.Yellow, x, y, 6, 6);
            }
        }

        public void SnapLine(MouseEventArgs e)
        {
            // With fewer than two vertices the flag keeps its old value and no event is raised.
            if (_newLine.Count >= 2)
            {
                WW.Math.Point2D mousePos = BaseDrawLayer.Instance.Canvas.DxfLayer.GetModelSpaceCoordinatesDouble(new WW.Math.Point2D(e.Location.X, e.Location.Y));
                
                // Bearing of the last segment against the bearing from the last vertex to the
                // cursor, both converted from radians to degrees by multiplying by 180/π.
                double preAngle = GARVIVEX.Common.MathHelper.Azimuth(_newLine[_newLine.Count - 2].X, _newLine[_newLine.Count - 2].Y, _newLine[_newLine.Count - 1].X, _newLine[_newLine.Count - 1].Y);
                double newAngle = GARVIVEX.Common.MathHelper.Azimuth(_newLine[_newLine.Count - 1].X, _newLine[_newLine.Count - 1].Y, mousePos.X, mousePos.Y);

                double angle0 = preAngle * 180 / Math.PI;
                double angle1 = newAngle * 180 / Math.PI;

                // Snapping holds when the two bearings differ by under 5 degrees. The over-355
                // test covers the wrap at zero, so 358 and 2 degrees differ by 356 and still snap.
                if (Math.Abs(angle1-angle0) < 5 || (Math.Abs(angle1 - angle0) > 355))
                {
                    isSnappingLine = true;
                }
                else
                {
                    isSnappingLine = false;
                }

                InputDistanceEvent(e);
            }
        }

        /// <summary>
        /// 画延长虚线
        /// </summary>
        public void DrawDottedLine(Graphics g)
        {
            try
            {
                // While snapping, the cursor's model distance from the last vertex is laid off
                // along the last segment's direction, so the extension follows the segment even
                // when the cursor drifts sideways. For example, vertices (0,0) and (10,0) with the
                // cursor at (15,1) give about 5.10 and an end at (15.10,0).
                if (_newLine.Count >= 2 && isSnappingLine)
                {
                    ShapeConfig shapeConfig = ProjectManager.HydroNavProject.ShapeConfig;                    

                    Brush borderBrush = new SolidBrush(Color.Black);
                    Pen borderPen = new Pen(borderBrush, 1f);

                    // Custom dash pattern of 1 on and 1 off, scaled by the pen width of 1.
                    borderPen.DashStyle = DashStyle.Custom;
                    borderPen.DashPattern = new float[] { 1, 1 };

                    
                    WW.Math.Point2D mousePos = BaseDrawLayer.Instance.Canvas.DxfLayer.GetModelSpaceCoordinatesDouble(new WW.Math.Point2D(MousePosition.X, MousePosition.Y));
                    extendDiatance = Math.Sqrt(Math.Pow(_newLine[_newLine.Count - 1].X - mousePos.X, 2)
                        + Math.Pow(_newLine[_newLine.Count - 1].Y - mousePos.Y, 2));

                    targetExtendPoint=CalcuPointByHalfLine(_newLine[_newLine.Count - 2], _newLine[_newLine.Count - 1], extendDiatance);

                    WW.Math.Point2D pp0 = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new WW.Math.Point2D(_newLine[_newLine.Count - 1].X, _newLine[_newLine.Count - 1].Y));
                    WW.Math.Point2D pp1 = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new WW.Math.Point2D(targetExtendPoint.X, targetExtendPoint.Y));

                    g.DrawLine(borderPen, (float)pp0.X, (float)pp0.Y, (float)pp1.X, (float)pp1.Y);

                    //释放资源
                    borderBrush.Dispose();
                    borderPen.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the frame goes on without the
                // extension.
                Log.WriteLog(LogType.Error, "DrawDottedLine", ex.Message);
            }
        }

        /// <summary>
        /// 创建延长线
        /// </summary>
        public GeoPoint CalcuPointByHalfLine(GeoPoint firstPoint, GeoPoint secondPoint, double extendDistance)
        {
            // Moves from secondPoint along the first-to-second direction by extendDistance using
            // the unit vector; for example, (0,0), (3,4) and 10 give (9,12). Coincident points
            // have no direction, so secondPoint itself is returned, and an exception gives null
            // after logging.
            GeoPoint targetPoint = null;

            try
            {
                double oldDistance=Math.Sqrt(Math.Pow(secondPoint.X-firstPoint.X,2)
                    +Math.Pow(secondPoint.Y-firstPoint.Y,2));
                //两个点相同，无法延长
                if(oldDistance==0)
                {
                    return secondPoint;
                    
                }

                double newX = secondPoint.X + (secondPoint.X - firstPoint.X) * extendDistance / oldDistance;
                double newY = secondPoint.Y + (secondPoint.Y - firstPoint.Y) * extendDistance / oldDistance;

                targetPoint = new GeoPoint(newX, newY);
            }
            catch (Exception ex)
            {
                Log.WriteLog(LogType.Error, "CalcuPointByHalfLine", ex.Message);
            }
            return targetPoint;
        }


        /// <summary>
        /// Replaces the last vertex with the point extendDiatance beyond it along the last segment,
        /// so that segment is lengthened, and returns that point. Returns null when there are fewer
        /// than two vertices or the cursor is not snapping.
        /// </summary>
        public GeoPoint CreateExtendLine()
        {
            if (_newLine.Count >= 2)
            {
                if (isSnappingLine)
                {
                    targetExtendPoint = CalcuPointByHalfLine(_newLine[_newLine.Count - 2], _newLine[_newLine.Count - 1], extendDiatance);

                    _newLine.RemoveAt(_newLine.Count - 1);

                    _newLine.Add(targetExtendPoint);

                    BaseDrawLayer.Instance.Canvas.Invalidate();

                    return targetExtendPoint;
                }
                return null;
                
            }
            return null;
            
        }

        
    }
}
