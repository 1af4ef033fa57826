using System.Drawing;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// 注释层: draws every shown comment of the comment library at its position in its font and
    /// colour; a chosen comment gets a frame of its measured region in the chosen colour.
    /// </summary>
    public class CommentLayer : BaseLayer
    {
        public override void Draw(Graphics g)
        {
            if (ProjectManager.HydroNavProject == null)
            {
                return;
            }
            ShapeConfig shapeConfig = ProjectManager.HydroNavProject.ShapeConfig;

            foreach (Comment comment in ShapeDataManager.Instance.CommentLib)
            {
                if (!comment.Shown)
                {
                    continue;
                }
                PointF p = ModelPixelConverter.GetPiexlSpaceCoordinates(comment.Position);
                Brush brush = new SolidBrush(comment.FontColor);
                g.DrawString(comment.Content, comment.Font, brush, p);
                brush.Dispose();
                if (comment.Chosen)
                {
                    Pen pen = new Pen(shapeConfig.ChosenColor, 1f);
                    g.DrawRectangle(pen, p.X, p.Y, comment.Region.Width, comment.Region.Height);
                    pen.Dispose();
                }
            }
        }
    }
}
