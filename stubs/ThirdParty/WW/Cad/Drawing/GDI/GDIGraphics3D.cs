// Stand-in for the WW CAD library (WW.Cad.Drawing.GDI): GDIGraphics3D, renders a DxfModel into a
// System.Drawing.Graphics through To2DTransform (model space to pixels). POINT entities are drawn
// as small squares, TEXT entities as strings whose height follows the transform's scale.
using System.Drawing;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Math;

namespace WW.Cad.Drawing.GDI
{
    public class GDIGraphics3D
    {
        private DxfModel model;

        public GDIGraphics3D(GraphicsConfig graphicsConfig)
        {
            GraphicsConfig = graphicsConfig;
        }

        /// <summary>The background the entities are drawn on; it picks their colour.</summary>
        public GraphicsConfig GraphicsConfig { get; set; }

        /// <summary>Model space to pixel transform used by Draw.</summary>
        public Matrix4D To2DTransform { get; set; } = Matrix4D.Identity;

        /// <summary>Takes model as the drawing to render (null draws nothing).</summary>
        public void CreateDrawables(DxfModel model)
        {
            this.model = model;
        }

        /// <summary>Widens bounds to hold every entity's position, mapped through transform.</summary>
        public void BoundingBox(Bounds3D bounds, Matrix4D transform)
        {
            if (model == null)
            {
                return;
            }
            foreach (DxfEntity entity in model.Entities)
            {
                if (entity is DxfPoint point)
                {
                    bounds.Update(transform.Transform(point.Position));
                }
                else if (entity is DxfText text)
                {
                    bounds.Update(transform.Transform(text.Position));
                }
                else if (entity is DxfLine line)
                {
                    bounds.Update(transform.Transform(line.Start));
                    bounds.Update(transform.Transform(line.End));
                }
            }
        }

        /// <summary>Draws the model's entities that fall inside rectangle.</summary>
        public void Draw(Graphics graphics, Rectangle rectangle)
        {
            if (model == null)
            {
                return;
            }
            Matrix4D m = To2DTransform;
            // Length in pixels of one drawing unit.
            Point2D o = m.TransformTo2D(new Point3D(0, 0, 0)), u = m.TransformTo2D(new Point3D(1, 0, 0));
            double unit = System.Math.Sqrt((u.X - o.X) * (u.X - o.X) + (u.Y - o.Y) * (u.Y - o.Y));
            using (SolidBrush brush = new SolidBrush(GraphicsConfig.ForeColor))
            using (Pen pen = new Pen(GraphicsConfig.ForeColor))
            {
                foreach (DxfEntity entity in model.Entities)
                {
                    if (entity is DxfPoint point)
                    {
                        Point2D p = m.TransformTo2D(point.Position);
                        if (rectangle.Contains((int)p.X, (int)p.Y))
                        {
                            graphics.FillRectangle(brush, (float)p.X - 1, (float)p.Y - 1, 3, 3);
                        }
                    }
                    else if (entity is DxfLine line)
                    {
                        Point2D a = m.TransformTo2D(line.Start), b = m.TransformTo2D(line.End);
                        graphics.DrawLine(pen, (float)a.X, (float)a.Y, (float)b.X, (float)b.Y);
                    }
                    else if (entity is DxfText text && !string.IsNullOrEmpty(text.Text))
                    {
                        DrawText(graphics, brush, rectangle, m.TransformTo2D(text.Position), text.Text, text.Height * unit);
                    }
                }
            }
        }

        // Writes s with its base line starting at p; texts under a pixel or taller than the view are skipped.
        private static void DrawText(Graphics graphics, Brush brush, Rectangle rectangle, Point2D p, string s, double height)
        {
            if (height < 1 || height > rectangle.Height)
            {
                return;
            }
            RectangleF reach = new RectangleF(rectangle.X - (float)height * s.Length, rectangle.Y, rectangle.Width + (float)height * s.Length, rectangle.Height + (float)height);
            if (!reach.Contains((float)p.X, (float)p.Y))
            {
                return;
            }
            FontFamily family = FontFamily.GenericSansSerif;
            using (Font font = new Font(family, (float)height, GraphicsUnit.Pixel))
            {
                float ascent = (float)height * family.GetCellAscent(FontStyle.Regular) / family.GetEmHeight(FontStyle.Regular);
                graphics.DrawString(s, font, brush, (float)p.X, (float)p.Y - ascent);
            }
        }
    }
}
