using System.Drawing;
using WW.Math;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// 测量点层: draws every shown point of the point library as a circle with a cross, sized by
    /// the point's radius in model units, and its ID beside it. Chosen points use the chosen colour,
    /// the current one the current-point colour and radius.
    /// </summary>
    public class PointLayer : BaseLayer
    {
        public override void Draw(Graphics g)
        {
            if (ProjectManager.HydroNavProject == null)
            {
                return;
            }
            ShapeConfig shapeConfig = ProjectManager.HydroNavProject.ShapeConfig;
            if (!shapeConfig.PointSee)
            {
                return;
            }

            Font font = new Font("微软雅黑", 8);
            foreach (GeoPoint gp in ShapeDataManager.Instance.PointLib)
            {
                if (!gp.IsShown)
                {
                    continue;
                }
                Point2D p = Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new Point2D(gp.X, gp.Y));
                float x = (float)p.X;
                float y = (float)p.Y;
                float r = (float)ModelPixelConverter.Scale * (gp.IsCurr ? shapeConfig.CurrentPointRadius : gp.Radius);
                Color color = gp.IsChosen ? shapeConfig.ChosenColor : (gp.IsCurr ? shapeConfig.CurrentPointColor : gp.Color);
                Pen pen = new Pen(color, 2f);
                g.DrawEllipse(pen, x - r, y - r, 2 * r, 2 * r);
                // Cross arms reach 1.2 times the radius, as the snapping tools draw a point.
                g.DrawLine(pen, x - 1.2f * r, y, x + 1.2f * r, y);
                g.DrawLine(pen, x, y - 1.2f * r, x, y + 1.2f * r);
                g.DrawString(gp.ID, font, pen.Brush, x + r, y + r);
                pen.Dispose();
            }
            font.Dispose();
        }
    }
}
