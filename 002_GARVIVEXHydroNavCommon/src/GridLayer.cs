/*
 * Draws a dashed reference grid every 100 pixels over the canvas. Each line is labelled with the
 * model coordinate it crosses, read through the DXF layer's current view transform.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GARVIVEX.HydroNav.Common;
using WW.Math;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// 网格层
    /// </summary>
    public class GridLayer:BaseLayer
    {
        public override void Draw(Graphics g)
        {
            // Skipped when the project hides the grid, when the shared BaseLayer visibility flag
            // is off, or when no canvas is attached. With no project the grid is still drawn.
            if (ProjectManager.HydroNavProject!=null)
            {
                if (!ProjectManager.HydroNavProject.ShapeConfig.GridSee)
                {
                    return;
                }
            }
            //可见性判断
            if (!BaseLayer.Visible)
                return;
            if (Canvas == null)
                return;

            //笔刷
            Brush brush = new SolidBrush(Color.White);
            // Gray is used when the background is reversed to white, and white otherwise.
            if (BackColorReserve)
            {
                brush = new SolidBrush(Color.Gray);
            }
            else
            {
                brush = new SolidBrush(Color.White);
            }
            Pen myPen = new Pen(brush);
            myPen.DashStyle = DashStyle.Custom;
            // Dashes 4 units long with 6-unit gaps, scaled by the 1-pixel pen width.
            float[] ptn1 = { 4, 6 };
            myPen.DashPattern = ptn1;

            //绘网格
            //根据Canvas高度和宽度进行网格查找
            #region 根据坐标画网格
            for (int x = 100; x < (Canvas as UserControl).Width; x += 100)
            {
                g.DrawLine(myPen, new Point(x, 0), new Point(x, (Canvas as UserControl).Height));
            }
            // Horizontal lines are counted up from the bottom edge, so a 650-pixel-high canvas
            // gets lines at 650, 550, … 50. Vertical lines start at x = 100.
            for (int y = (Canvas as UserControl).Height; y > 0; y -= 100)
            {
                g.DrawLine(myPen, new Point(0, y), new Point((Canvas as UserControl).Width, y));
            }
            #endregion

            //定义字体
            FontFamily ff = new FontFamily("微软雅黑");
            Font font = new Font(ff, 8, FontStyle.Regular);

            #region 标识坐标
            // Column labels use the converted point's Y and row labels its X, because
            // GetModelSpaceCoordinatesDouble returns swapped components. The values are formatted
            // as lengths by UnitLengthConvert.
            for (int x = 100; x < (Canvas as UserControl).Width; x += 100)
            {
                //此处底图左下右上触发OnMouseDXF地不同。
                String strXCoor = UnitConvert.UnitLengthConvert(Canvas.DxfLayer.GetModelSpaceCoordinatesDouble(new Point2D(x, (Canvas as UserControl).Height - 20)).Y, Unit.UnitFormat.LENGTH, GARVIVEX.Coord.PointCount.THREE, false);
                g.DrawString(strXCoor, font, brush, new Point(x, (Canvas as UserControl).Height - 20));
            }
            for (int y = (Canvas as UserControl).Height; y > 0; y -= 100)
            {
                //此处底图左下右上触发OnMouseDXF地不同。
                String strYCoor = UnitConvert.UnitLengthConvert(Canvas.DxfLayer.GetModelSpaceCoordinatesDouble(new Point2D(0, y)).X, Unit.UnitFormat.LENGTH, GARVIVEX.Coord.PointCount.THREE, false);
                g.DrawString(strYCoor, font, brush, new Point(0, y));
            }
            #endregion
            brush.Dispose();
            myPen.Dispose();
            ff.Dispose();
            font.Dispose();
        }
    }
}
