/*
 * Measures the straight-line distance and bearing between two points the user picks on the canvas.
 * A left press fixes the start point in model coordinates. Each following move sets the end point,
 * recomputes Distance and Angle and asks the main form to refresh its status, while Draw shows
 * both points and the line joining them. The results are static so other code can read the latest
 * measurement.
 */
using System;
using System.Windows.Forms;
using WW.Math;
using GARVIVEX.Common;

namespace GARVIVEX.HydroNav.Common
{
    public class DistanceToolLayer : BaseLayer
    {
        /// <summary>
        /// Per instance, while the points and results are static and shared by every instance.
        /// </summary>
        private bool _isStartSurvey;
        private static Point2D _startPoint;
        private static Point2D _endPoint;

        // 测量起点
        public static Point2D StartPoint
        {
            get { return _startPoint; }
        }

        //测量终点
        public static Point2D EndPoint
        {
            get { return _endPoint; }
        }

        /// <summary>
        /// Euclidean distance in model units; from (0,0) to (3,4) it is 5.
        /// </summary>
        public static double Distance;

        public static double Angle;

        public override void Draw(System.Drawing.Graphics g)
        {
            if (_isStartSurvey)
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Orange, 2f);

                // 画起点和终点
                var start = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(_startPoint);
                var end = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(_endPoint); ;
   
                // Points are converted to pixels on every paint, and each is drawn as a 4-pixel
                // circle centred on it by shifting its box 2 pixels up and left.
                g.DrawEllipse(pen, (float)(start.X - 2f), (float)(start.Y - 2f), 4f, 4f);
                g.DrawEllipse(pen, (float)(end.X - 2f), (float)(end.Y - 2f), 4f, 4f);

                // 画线
                pen = new System.Drawing.Pen(System.Drawing.Color.Red, 1f);
                g.DrawLine(pen, (float)start.X, (float)start.Y, (float)end.X, (float)end.Y);

            }
            base.Draw(g);
        }
        public override void OnMouseDown(MouseEventArgs e)
        {
            // 启动测量模式
            if (e.Button == MouseButtons.Left)//鼠标左击 开始测量
            {
                _isStartSurvey = true;//测量模式开启
                //开始点 
                _startPoint = BaseDrawLayer.Instance.Canvas.DxfLayer.GetModelSpaceCoordinatesDouble(
                    new Point2D(e.Location.X, e.Location.Y));
                // Start and end coincide until the pointer moves, so the first paint shows a
                // zero-length line.
                _endPoint = _startPoint;
            }
            base.OnMouseDown(e);
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            // 退出测量模式
            if (e.Button == MouseButtons.Right)
            {
                // Only a right-button release ends measuring; after a left release the end point
                // keeps following the pointer.
                _isStartSurvey = false;
            }
            base.OnMouseUp(e);
        }

        public override void OnMouseMove(MouseEventArgs e)
        {
            if (_isStartSurvey)
            {
                _endPoint = BaseDrawLayer.Instance.Canvas.DxfLayer.GetModelSpaceCoordinatesDouble(
                    new Point2D(e.Location.X, e.Location.Y));
                Distance = Math.Sqrt((_startPoint.X - _endPoint.X) * (_startPoint.X - _endPoint.X) +
                                     (_startPoint.Y - _endPoint.Y) * (_startPoint.Y - _endPoint.Y));
                Angle = MathHelper.Azimuth(_startPoint.X, _startPoint.Y, _endPoint.X, _endPoint.Y);
                BaseToolLayer.Instance.Canvas.FormMain.UpdateStatus();
            }
            base.OnMouseMove(e);
        }

        public override void Clear()
        {
            // Stops drawing and updating, but the static points and results keep their last
            // values.
            _isStartSurvey = false;
        }
    }
}
