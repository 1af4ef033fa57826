/*
 * Deletes drawing items picked with the mouse, either by clicking one item or by dragging a
 * rectangle over several. A press clears the point and line selection, then hit-tests visible
 * points, then visible line segments, then comments, and marks the first hit. While the button
 * stays down, each move rebuilds the rectangle in pixel space and re-marks the points, comments
 * and lines inside it, and Draw outlines that rectangle. The release removes every marked item
 * from the shared ShapeDataManager lists and records each removal in DrawHistory.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WW.Math;

namespace GARVIVEX.HydroNav.Common
{
    public class DeleteToolLayer : BaseLayer
    {
        /// <summary>
        /// True from press to release; it turns on rectangle drawing in Draw and rectangle
        /// selection in OnMouseMove.
        /// </summary>
        private bool _isMouseDown = false;

        /// <summary>
        /// Pixel position of the press, the fixed corner of the selection rectangle.
        /// </summary>
        private Point _mouseDownPosition;
        private Point _mouseMovePosition;
        /// <summary>
        /// Selection rectangle in pixel space, kept with non-negative width and height and reset to
        /// empty at each press.
        /// </summary>
        private Rectangle _rect;

        public override void Draw(System.Drawing.Graphics g)
        {
            // The rectangle is painted only while the button is held, so it disappears once
            // OnMouseUp clears the flag and the canvas repaints.
            if (_isMouseDown)
            {
                Pen pen = new Pen(new SolidBrush(Color.Red), 1f);
                // 设置线形为自定义  
                pen.DashStyle = DashStyle.Custom;

                // 自定义线：实线占4个点，空白占6个点  
                pen.DashPattern = new float[] { 4, 6 };
                g.DrawRectangle(pen, _rect);
            }
            base.Draw(g);
        }
        public override void OnMouseDown(MouseEventArgs e)
        {
            // Set before the hit tests so a drag still starts when a click hits an item and the
            // method returns early.
            _isMouseDown = true;
            _mouseDownPosition = e.Location;

            _rect = new Rectangle(0, 0, 0, 0);

            // Point and line flags are cleared so earlier picks of those are not deleted on this
            // release.
            foreach (GeoPoint pt in ShapeDataManager.Instance.PointLib)
            {
                pt.IsChosen = false;
            }
            foreach (Line line in ShapeDataManager.Instance.LineLib)
            {
                line.IsChosen = false;
            }

            //遍历点
            foreach (GeoPoint ptsource in ShapeDataManager.Instance.PointLib)
            {
                if (!ptsource.IsShown)
                {
                    continue;
                }
                // Model coordinates are converted to pixels, so the 10-pixel tolerance is a screen
                // distance at any zoom.
                var pos = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new Point2D(ptsource.X,
                    ptsource.Y));
                // 判断鼠标点击的是否同坐标点距离小于10
                if (OperateHelper.CalDistance((int) pos.X, (int) pos.Y, e.Location.X, e.Location.Y) <= 10)
                {
                    ptsource.IsChosen = true;
                    // Only the first point in range is chosen; returning here skips the line and
                    // comment tests and base.OnMouseDown.
                    return;
                }
            }
            //遍历线
            foreach (Line line in ShapeDataManager.Instance.LineLib)
            {
                if (!line.IsShown)
                {
                    continue;
                }
                // Each pair of consecutive vertices forms a segment, so a line with fewer than two
                // vertices can't be hit.
                for (int i = 0; i < line.PointList.Count - 1; i++)
                {
                    Point2D start = new Point2D(line.PointList[i].X, line.PointList[i].Y);
                    Point2D end = new Point2D(line.PointList[i + 1].X, line.PointList[i + 1].Y);
                    start = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(start);
                    end = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(end);
                    Point pt1 = new Point((int) start.X, (int) start.Y);
                    Point pt2 = new Point((int) end.X, (int) end.Y);

                    // 判断鼠标点击是否在线上
                    double dist = OperateHelper.PointToLine(e.Location.X, e.Location.Y, pt1.X, pt1.Y, pt2.X, pt2.Y);
                    var dist0 = OperateHelper.CalDistance(e.Location.X, e.Location.Y, pt1.X, pt1.Y);
                    var dist1 = OperateHelper.CalDistance(e.Location.X, e.Location.Y, pt2.X, pt2.Y);
                    var dist2 = OperateHelper.CalDistance(pt1.X, pt1.Y, pt2.X, pt2.Y);
                    // A click within 5 pixels of any segment, as measured by PointToLine, picks
                    // the whole line.
                    if (dist <= 5)
                    {
                        line.IsChosen = true;
                        return;
                    }
                }
            }
            // 圈选遍历注记
            foreach (Comment comment in ShapeDataManager.Instance.CommentLib)
            {
                // Comments are tested whatever their visibility, and they are converted with
                // ModelPixelConverter instead of the DXF layer.
                var pos = ModelPixelConverter.GetPiexlSpaceCoordinates(comment.Position);
                // 判断鼠标点击的是否同坐标点距离小于10
                if (OperateHelper.CalDistance(pos.X, pos.Y, e.Location.X, e.Location.Y) <= 10)
                {
                    comment.Chosen = true;
                    return;
                }
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Deletes whatever is marked at release, whether it was picked by the click test or by the
        /// drag rectangle, so a plain click on an item deletes it at once.
        /// </summary>
        public override void OnMouseUp(MouseEventArgs e)
        {
            //进行实际删除
            for (int i = 0; i < ShapeDataManager.Instance.PointLib.Count; i++)
            {
                var point = ShapeDataManager.Instance.PointLib[i];
                if (point.IsChosen)
                {
                    // The flag is cleared before removal, so the object stored in the history
                    // entry is no longer marked.
                    ShapeDataManager.Instance.PointLib[i].IsChosen = false;
                    ShapeDataManager.Instance.PointLib.RemoveAt(i);
                    DrawHistory.Insert(new DrawHistoryData("Delete", "Point", point));//记录删除操作
                    // RemoveAt shifts later items down, so stepping back re-examines the same
                    // index: with items 2 and 3 chosen, removing 2 moves the old 3 into slot 2, i
                    // drops to 1 and the loop's increment returns to 2.
                    i--;
                }
            }
            for (int i = 0; i < ShapeDataManager.Instance.LineLib.Count; i++)
            {
                var line = ShapeDataManager.Instance.LineLib[i];
                if (line.IsChosen)
                {
                    ShapeDataManager.Instance.LineLib[i].IsChosen = false;
                    ShapeDataManager.Instance.LineLib.RemoveAt(i);
                    DrawHistory.Insert(new DrawHistoryData("Delete", "Line", line));//记录删除操作
                    i--;
                }
            }
            for (int i = 0; i < ShapeDataManager.Instance.CommentLib.Count; i++)
            {
                if (ShapeDataManager.Instance.CommentLib[i].Chosen)
                {
                    ShapeDataManager.Instance.CommentLib[i].Chosen = false;
                    // Here the history entry is written before RemoveAt, while the comment can
                    // still be reached by index.
                    DrawHistory.Insert(new DrawHistoryData("Delete", "Comment",
                        ShapeDataManager.Instance.CommentLib[i]));

                    ShapeDataManager.Instance.CommentLib.RemoveAt(i);
                    i--;
                }
            }
            // Cleared after deletion so later moves no longer update the rectangle or the
            // selection.
            _isMouseDown = false;
            base.OnMouseUp(e);
        }

        public override void OnMouseMove(MouseEventArgs e)
        {
            _mouseMovePosition = e.Location;

            if (_isMouseDown)
            {
                var downPos = _mouseDownPosition;
                var lastPos = _mouseMovePosition;

                // The branches turn the drag into a rectangle anchored at the smaller X and Y. For
                // a press at (100,50) and the pointer at (40,80), dX is -60 and dY is 30, so the
                // left-down branch gives Rectangle(40,50,60,30). A move with dX or dY equal to
                // zero matches no branch and keeps the previous rectangle.
                if (lastPos.X - downPos.X > 0 && lastPos.Y - downPos.Y > 0)
                {
                    // 右下角拖动
                    _rect =
                        new Rectangle(downPos.X, downPos.Y, Math.Abs(lastPos.X - downPos.X),
                            Math.Abs(lastPos.Y - downPos.Y));
                }
                else if (lastPos.X - downPos.X > 0 && lastPos.Y - downPos.Y < 0)
                {
                    // 右上角拖动
                    _rect =
                        new Rectangle(downPos.X, lastPos.Y, Math.Abs(lastPos.X - downPos.X),
                            Math.Abs(lastPos.Y - downPos.Y));
                }
                else if (lastPos.X - downPos.X < 0 && lastPos.Y - downPos.Y > 0)
                {
                    // 左下角拖动
                    _rect =
                        new Rectangle(lastPos.X, downPos.Y, Math.Abs(lastPos.X - downPos.X),
                            Math.Abs(lastPos.Y - downPos.Y));
                }
                else if (lastPos.X - downPos.X < 0 && lastPos.Y - downPos.Y < 0)
                {
                    // 左上角拖动 
                    _rect =
                        new Rectangle(lastPos.X, lastPos.Y, Math.Abs(lastPos.X - downPos.X),
                            Math.Abs(lastPos.Y - downPos.Y));
                }
                //点
                if (ProjectManager.HydroNavProject.ShapeConfig.PointSee)
                {
                    // Runs only when the project's PointSee setting is on; each visible point's
                    // flag is overwritten by the rectangle test, so a point picked by the click
                    // test is dropped if the rectangle doesn't cover it.
                    for (int i = 0; i < ShapeDataManager.Instance.PointLib.Count; i++)
                    {
                        if (ShapeDataManager.Instance.PointLib[i].IsShown)
                        {
                            var pos = new Point2D(ShapeDataManager.Instance.PointLib[i].X,
                                ShapeDataManager.Instance.PointLib[i].Y);
                            pos = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(pos);
                            Point pt = new Point((int) pos.X, (int) pos.Y);
                            ShapeDataManager.Instance.PointLib[i].IsChosen = IsPointInRect(_rect, pt);
                        }
                    }
                }
                //注记
                for (int i = 0; i < ShapeDataManager.Instance.CommentLib.Count; i++)
                {
                    // Comments are re-tested on every move, regardless of any visibility setting.
                    var pos = ModelPixelConverter.GetPiexlSpaceCoordinates(ShapeDataManager.Instance.CommentLib[i].Position);
                    ShapeDataManager.Instance.CommentLib[i].Chosen = IsPointInRect(_rect, new Point((int) pos.X, (int) pos.Y));
                }

                // Runs only when LineSee is on; hidden lines keep the false flag set at the press.
                if (ProjectManager.HydroNavProject.ShapeConfig.LineSee)
                {
                    for (int i = 0; i < ShapeDataManager.Instance.LineLib.Count; i++)
                    {
                        if (ShapeDataManager.Instance.LineLib[i].IsShown)
                        {
                            ShapeDataManager.Instance.LineLib[i].IsChosen = IsLineInRect(_rect, ShapeDataManager.Instance.LineLib[i]);
                        }
                    }
                }
            }
            // Invalidates on every move so the canvas redraws with the current rectangle.
            BaseDrawLayer.Instance.Canvas.Invalidate();
            base.OnMouseMove(e);
        }

        /// <summary>
        /// 判断点是否在矩形里
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        private bool IsPointInRect(Rectangle rect, Point point)
        {
            // 增加1大小的缓冲区
            if (point.X >= rect.Left - 1 && point.X <= rect.Right + 1 &&
                point.Y <= rect.Bottom + 1 && point.Y >= rect.Top - 1)
            {
                // Edges count as inside, widened by one pixel: for Rectangle(40,50,60,30), Right
                // is 100 and Bottom is 80, so (101,80) passes and (102,80) fails.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断线段是否在矩形里
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="line"></param>
        /// <returns></returns>
        private bool IsLineInRect(Rectangle rect, Line line)
        {

            // A segment counts when either end lies in the rectangle, or when its bounding box
            // overlaps the rectangle and the corner-side tests pass. The first matching segment
            // ends the search, and a line with fewer than two vertices returns false.
            bool isInRect = false;
            int pointCount = line.PointList.Count;//线的顶点数

            GeoPoint pt1;//线的开始点
            Point ptStart;
            GeoPoint pt2;//线的终点
            Point ptEnd;
            int nextIndex = 0;

            //遍历所有的点进行判断
            for (int i = 0; i < pointCount - 1; i++)
            {
                nextIndex = i + 1;
                if (nextIndex > pointCount)
                {
                    isInRect = false;
                    break;
                }

                // Vertices are converted to pixel space and truncated, as in the click tests, so
                // they can be compared with the pixel rectangle.
                pt1 = line.PointList[i];
                var pos1 = new Point2D(pt1.X, pt1.Y);
                pos1 = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(pos1);
                ptStart = new Point((int)pos1.X, (int)pos1.Y);
                pt2 = line.PointList[nextIndex];
                var pos2 = new Point2D(pt2.X, pt2.Y);
                pos2 = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(pos2);
                ptEnd = new Point((int)pos2.X, (int)pos2.Y);

                //判断线的起点和终点是否有一个点在矩形内
                if (IsPointInRect(rect, ptStart) || IsPointInRect(rect, ptEnd))
                {
                    isInRect = true;
                    break;
                }

                //判断线的Min矩形是否与矩形rect相交
                float left;
                float top;
                float right;
                float bottom;
                bool isInMinRect = false;

                // Builds the segment's bounding box: for ptStart (10,80) and ptEnd (60,20), left
                // is 10, right 60, top 20 and bottom 80.
                if (ptStart.X >= ptEnd.X) //求得线的Min矩形
                {
                    left = ptEnd.X;
                    right = ptStart.X;
                }
                else
                {
                    left = ptStart.X;
                    right = ptEnd.X;
                }

                if (ptStart.Y >= ptEnd.Y)
                {
                    top = ptEnd.Y;
                    bottom = ptStart.Y;
                }
                else
                {
                    top = ptStart.Y;
                    bottom = ptEnd.Y;
                }

                // Overlap test without the one-pixel buffer that IsPointInRect adds; boxes that
                // only touch at an edge still count as overlapping.
                if (left <= rect.Right && top <= rect.Bottom && right >= rect.Left && bottom >= rect.Top)
                {
                    isInMinRect = true;
                }

                //用叉积判断矩形rect的四个点是否在线的同一侧
                int pt1_Side = OperateHelper.JudgeSide(rect.Left, rect.Top, ptStart.X, ptStart.Y, ptEnd.X, ptEnd.Y);
                // Each rectangle corner is classified against the infinite line through the two
                // pixel endpoints.
                int pt2_Side = OperateHelper.JudgeSide(rect.Right, rect.Top, ptStart.X, ptStart.Y, ptEnd.X, ptEnd.Y);
                int pt3_Side = OperateHelper.JudgeSide(rect.Right, rect.Bottom, ptStart.X, ptStart.Y, ptEnd.X, ptEnd.Y);
                int pt4_Side = OperateHelper.JudgeSide(rect.Left, rect.Bottom, ptStart.X, ptStart.Y, ptEnd.X, ptEnd.Y);

                //先判断是否跨立：其中一个为0，则必跨立，两个非0但符号相反也跨立
                if ((((pt1_Side * pt2_Side * pt3_Side * pt4_Side) == 0) && isInMinRect))
                {
                    // Taken when any corner's side value is zero and the bounding boxes overlap.
                    isInRect = true;
                    break;
                }
                //再判断是否相交：1全为非0，且符号相同则在单侧，不相交
                else if (((pt1_Side + pt2_Side + pt3_Side + pt4_Side) < 4) &&
                    ((pt1_Side + pt2_Side + pt3_Side + pt4_Side) > -4) && isInMinRect)
                {
                    // Taken when the four side values sum strictly between -4 and 4. Both branches
                    // require isInMinRect, so a segment whose bounding box misses the rectangle is
                    // never counted.
                    isInRect = true;
                    break;
                }
                else
                {
                    continue;
                }
            }
            return isInRect;
        }
    }
}
