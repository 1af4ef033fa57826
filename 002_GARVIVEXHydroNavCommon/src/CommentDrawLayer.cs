using System.Drawing;
using System.Windows.Forms;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// 注释绘制层: a left click asks the main window for a comment at the cursor
    /// (IFormMain.CreateComment); the window hands the entered text back through AddComment.
    /// </summary>
    public class CommentDrawLayer : BaseLayer
    {
        public override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                BaseDrawLayer.Instance.Canvas.FormMain.CreateComment(e.Location);
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Adds a shown comment at the given canvas pixel to the comment library and records it
        /// for undo.
        /// </summary>
        public Comment AddComment(Point location, string content, float size, Color color)
        {
            PointD position = ModelPixelConverter.GetModelSpaceCoordinates(new PointF(location.X, location.Y));
            Comment comment = new Comment(position, size, color, content, true);
            ShapeDataManager.Instance.CommentLib.Add(comment);
            DrawHistory.Insert(new DrawHistoryData("Add", "Comment", comment));
            BaseDrawLayer.Instance.Canvas.Invalidate();
            return comment;
        }
    }
}
