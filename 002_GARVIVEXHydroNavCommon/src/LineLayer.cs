/*
 * Paints the line library each time the canvas draws. Nothing is drawn when no project is loaded
 * or when LineSee is off in the project's shape config. Otherwise, each shown line with at least
 * two points is converted to pixel coordinates and drawn as one connected polyline.
 */
using System.Drawing;
using WW.Math;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// 线层: draws every shown line of the line library in its own colour and width; chosen lines
    /// are drawn in the chosen colour.
    /// </summary>
    public class LineLayer : BaseLayer
    {
        public double dDis { get; set; }
        public double dArea { get; set; }

        public override void Draw(Graphics g)
        {
            if (ProjectManager.HydroNavProject == null)
            {
                return;
            }
            ShapeConfig shapeConfig = ProjectManager.HydroNavProject.ShapeConfig;
            if (!shapeConfig.LineSee)
            {
                return;
            }

            foreach (Line line in ShapeDataManager.Instance.LineLib)
            {
                // DrawLines needs at least two points, so hidden lines and one-point lines are
                // skipped.
                if (!line.IsShown || line.PointList.Count < 2)
                {
                    continue;
                }
                PointF[] points = new PointF[line.PointList.Count];
                for (int i = 0; i < points.Length; i++)
                {
                    // Vertices are converted from model to pixel space on every paint, so lines
                    // follow the canvas's current view.
                    Point2D p = Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new Point2D(line.PointList[i].X, line.PointList[i].Y));
                    points[i] = new PointF((float)p.X, (float)p.Y);
                }
                // The chosen colour replaces the line's own colour, while the width stays the
                // line's own; each pen is disposed after its line.
                Pen pen = new Pen(line.IsChosen ? shapeConfig.ChosenColor : line.Color, line.Width);
                g.DrawLines(pen, points);
                pen.Dispose();
            }
        }
    }
}
