using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WW.Math;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// 绘制线层: each left click adds a vertex at the cursor, a rubber band follows the mouse from
    /// the last vertex, and a right click ends the line and adds it to the line library.
    /// </summary>
    public class LineDrawLayer : BaseLayer
    {
        private List<GeoPoint> _newLine = new List<GeoPoint>();
        private Point _mousePosition;

        public override void Draw(Graphics g)
        {
            if (_newLine.Count > 0)
            {
                Pen pen = new Pen(Color.Red, 1f);
                PointF last = PointF.Empty;
                for (int i = 0; i < _newLine.Count; i++)
                {
                    Point2D p = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new Point2D(_newLine[i].X, _newLine[i].Y));
                    PointF current = new PointF((float)p.X, (float)p.Y);
                    if (i > 0)
                    {
                        g.DrawLine(pen, last, current);
                    }
                    last = current;
                }
                g.DrawLine(pen, last, _mousePosition);
                pen.Dispose();
            }
            base.Draw(g);
        }

        public override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point2D pos = BaseDrawLayer.Instance.Canvas.DxfLayer.GetModelSpaceCoordinatesDouble(new Point2D(e.X, e.Y));
                // A repeated click on the same spot adds no zero-length segment.
                if (_newLine.Count == 0 || _newLine[_newLine.Count - 1].X != pos.X || _newLine[_newLine.Count - 1].Y != pos.Y)
                {
                    _newLine.Add(new GeoPoint(pos.X, pos.Y));
                }
                BaseDrawLayer.Instance.Canvas.Invalidate();
            }
            base.OnMouseDown(e);
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                OnEndLine();
            }
            base.OnMouseUp(e);
        }

        public override void OnMouseMove(MouseEventArgs e)
        {
            _mousePosition = e.Location;
            if (_newLine.Count > 0)
            {
                BaseDrawLayer.Instance.Canvas.Invalidate();
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Two vertices become a line (ID "L…"), three or more a polyline ("D…"); a single vertex
        /// is dropped. The number continues the line library's last ID.
        /// </summary>
        public void OnEndLine()
        {
            if (_newLine.Count >= 2)
            {
                int lastIdInt = PlanLineDrawLayer.IdAutoIncrement(PlanLineDrawLayer.GetLastId());
                Line line = new Line();
                line.PointList = _newLine;
                line.Type = _newLine.Count == 2 ? LineType.Line : LineType.PolyLine;
                line.IsShown = true;
                line.ID = (_newLine.Count == 2 ? "L" : "D") + lastIdInt.ToString("000000");
                ShapeDataManager.Instance.LineLib.Add(line);
                DrawHistory.Insert(new DrawHistoryData("Add", "Line", line));
            }
            _newLine = new List<GeoPoint>();
            BaseDrawLayer.Instance.Canvas.Invalidate();
        }

        public override void Clear()
        {
            _newLine = new List<GeoPoint>();
        }
    }
}
