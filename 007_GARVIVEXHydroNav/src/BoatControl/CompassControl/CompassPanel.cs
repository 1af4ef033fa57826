/*
 * Draws the heading compass. Setting Angle stores it and calls Invalidate, and OnPaint then draws
 * the dial fitted into the largest centred square and the two-colour needle turned about the
 * centre. Example: a 200×100 panel gives size 100, so the dial goes to (50, 0, 100, 100) and the
 * needle is 40 px from centre to tip.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GARVIVEX.HydroNav.BoatControl.CompassControl
{
    /// <summary>
    /// The heading compass: the dial picture (ErrorImage, or Image when set) fitted into the
    /// panel and a needle turned clockwise from north by Angle degrees.
    /// </summary>
    public class CompassPanel : PictureBox
    {
        private double angle;

        [DefaultValue(0D)]
        public double Angle
        {
            get { return angle; }
            set
            {
                angle = value;
                // Without this the needle keeps its old heading until something else repaints the
                // panel.
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float size = System.Math.Min(ClientSize.Width, ClientSize.Height);
            // A collapsed panel has nothing to draw on.
            if (size <= 0) return;
            float cx = ClientSize.Width / 2f, cy = ClientSize.Height / 2f;
            Image dial = Image ?? ErrorImage;
            if (dial != null)
                g.DrawImage(dial, cx - size / 2, cy - size / 2, size, size);
            GraphicsState state = g.Save();
            g.TranslateTransform(cx, cy);
            // Because screen y points down, a positive angle turns the needle clockwise; 0 leaves
            // the red tip at (0, -r), straight up, and 90 points it right.
            g.RotateTransform((float)angle);
            float r = size * 0.4f;
            g.FillPolygon(Brushes.Red, new PointF[] { new PointF(0, -r), new PointF(size * 0.05f, 0), new PointF(-size * 0.05f, 0) });
            g.FillPolygon(Brushes.White, new PointF[] { new PointF(0, r), new PointF(size * 0.05f, 0), new PointF(-size * 0.05f, 0) });
            // This undoes the translate and rotate, so drawing done later on the same Graphics is
            // not shifted.
            g.Restore(state);
        }
    }
}
