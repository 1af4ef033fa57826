using System.Drawing;
using WW.Math;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// 记录点层: draws the recorded tracks of the record library coloured by depth. A track whose
    /// line is visible is joined segment by segment, each in the colour of its end point; a track
    /// whose points are visible gets a 4-pixel dot per sounding.
    /// </summary>
    public class RecordPointLayer : BaseLayer
    {
        public override void Draw(Graphics g)
        {
            if (ProjectManager.HydroNavProject == null || !ProjectManager.HydroNavProject.ShapeConfig.RecordSee)
            {
                return;
            }

            foreach (TrackPoint<DColorPoint> record in RecordDataManager.Instance.RecordLib.Values)
            {
                if (!record.LineVisible && !record.PointVisible)
                {
                    continue;
                }
                PointF last = PointF.Empty;
                for (int i = 0; i < record.Count; i++)
                {
                    DColorPoint pt = record[i];
                    Point2D p = Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new Point2D(pt.X, pt.Y));
                    PointF current = new PointF((float)p.X, (float)p.Y);
                    if (record.LineVisible && i > 0)
                    {
                        Pen pen = new Pen(pt.Color, 2f);
                        g.DrawLine(pen, last, current);
                        pen.Dispose();
                    }
                    if (record.PointVisible)
                    {
                        Brush brush = new SolidBrush(pt.Color);
                        g.FillEllipse(brush, current.X - 2, current.Y - 2, 4, 4);
                        brush.Dispose();
                    }
                    last = current;
                }
            }
        }
    }
}
