/*
 * Draws water-depth sample points and the selected raw record on the canvas. Draw stops early when
 * there is no project or depth display is off. It then converts each point of every visible track
 * in the depth library from model to pixel space, draws a small circle in the point's own color
 * and, if enabled, its height. Last, when record display is on and a record is selected, it marks
 * that record's points with violet squares, skipping points well outside the canvas.
 */
using System.Drawing;
using WW.Math;

namespace GARVIVEX.HydroNav.Common
{
    public class WaterDepthLayer : BaseLayer
    {
        /// <summary>
        /// Scratch points reused by Draw; each call overwrites them, so they carry nothing between
        /// calls.
        /// </summary>
        private Point2D p2PStart = new Point2D(0, 0);
        private Point2D p2PEnd = new Point2D(0, 0);
        private PointF p1PStart = new PointF(0, 0);
        private PointF p1PEnd = new PointF(0, 0);

        private Point2D pStart = new Point2D(0, 0);
        private Point2D pEnd = new Point2D(0, 0);
        public override void Draw(System.Drawing.Graphics g)
        {
            if (ProjectManager.HydroNavProject == null)
            {
                return;
            }
            ShapeConfig shapeConfig = ProjectManager.HydroNavProject.ShapeConfig;
            if (!shapeConfig.WaterDepSee)
            {
                return;
            }

            Brush solidBrush = new SolidBrush(Color.Black);
            Pen pen = new Pen(solidBrush, 1);

            Font ft = new System.Drawing.Font("微软雅黑", 8);

            // pStart and pEnd stay at model (0,0), so these lines hold the origin's pixel position
            // until the depth loop overwrites p2PStart and p1PStart for each point.
            p2PStart = Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(pStart);
            p2PEnd = Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(pEnd);
            p1PStart = new PointF((float)p2PStart.X, (float)p2PStart.Y);
            p1PEnd = new PointF((float)p2PEnd.X, (float)p2PEnd.Y);

            if (ProjectManager.HydroNavProject.ShapeConfig.WaterDepSee)
            {
                foreach (TrackPoint<HColorPoint> record in WaterDepDataManager.Instance.WaterDepPointLib.Values)
                {
                    if (record.PointVisible)
                    {
                        foreach (HColorPoint pt in record)
                        {
                            p2PStart = new Point2D(pt.X, pt.Y);
                            p2PStart = Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(p2PStart);
                            p1PStart.X = (float)p2PStart.X;
                            p1PStart.Y = (float)p2PStart.Y;

                            float RadiusSend = 5;
                            Pen pe = new Pen(new SolidBrush(pt.Color), 2f);
                            // The 5-pixel circle is centered on the point: a point at pixel (100,
                            // 50) gives a bounding box at (97.5, 47.5), 5 wide and 5 high.
                            g.DrawEllipse(pe, p1PStart.X - RadiusSend / 2, p1PStart.Y - RadiusSend / 2, RadiusSend, RadiusSend);
                            //画数据
                            float left = p1PStart.X - RadiusSend / 2;
                            float top = p1PStart.Y - RadiusSend / 2;
                            // The label starts 5 pixels right of and below the circle's top-left
                            // corner, which is 2.5 pixels past the center; a height of 12.3456
                            // prints as "12.346".
                            if (shapeConfig.IsShowWaterDepth)
                                g.DrawString(pt.Height.ToString("0.000"), ft, pe.Brush, left + 5, top + 5);
                        }
                    }
                }
            }

            //======================接收的原始数据=========================
            if (ProjectManager.HydroNavProject.ShapeConfig.RecordSee && ShapeDataManager.Instance.SelectedRecord != null)
            {
                float left2;
                float top2;
                foreach (PointD point in ShapeDataManager.Instance.SelectedRecord)
                {
                    PointF pointF = ModelPixelConverter.GetPiexlSpaceCoordinates(point);
                    // Offsetting by 3 centers the 6x6 square on the point.
                    left2 = pointF.X - 3;
                    top2 = pointF.Y - 3;
                    // Culling uses the square's top-left corner with a 9-pixel margin: left2 = -9
                    // is drawn, -10 is skipped.
                    if (left2 > Canvas.Width + 9 || left2 < -9 || top2 > Canvas.Height + 9 || top2 < -9)
                    {
                        continue;
                    }
                    g.FillRectangle(Brushes.DarkViolet, left2, top2, 6, 6);
                }
            }


            solidBrush.Dispose();
            pen.Dispose();
            ft.Dispose();
        }
    }
}
