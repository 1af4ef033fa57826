/*
 * Draws the selected boat's mechanical arms on the canvas during measurement work while a motion
 * mode is active. In DRAG mode it draws two arms, the second anchored at a point derived from the
 * boat origin, azimuth and Arm1ToArm2Length. CUTTER mode draws only the first arm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARVIVEX.CADX.HydroNav.Module.ShapeFile;
using WW.Cad.Drawing;

namespace GARVIVEX.HydroNav.Common
{
    public class DrawMotionArmsLayer:BaseLayer
    {
        /// <summary>
        /// Line width and end-circle diameter, both in pixels.
        /// </summary>
        int lineSize = 10;
        float cricleSize = 10;
        public DrawMotionArmsLayer()
        {
           
        }

        public override void Draw(Graphics g)
        {

            if (WorkModeManager.MotionMode != MotionShipWorkMode.NONE)
            {
                if (WorkModeManager.WorkMode == EmWorkMode.WORK_MESSURE)
                {
                    int boatSelectIndex = GARVIVEX.Common.Constant.BoatSelectIndex;
                    BoatDatum bd = ProjectManager.MeasureUnit.BoatDatums[boatSelectIndex];
                    // An arm end at (0,0) counts as no position, so nothing is drawn.
                    if (bd.MecArmX == 0 && bd.MecArmY == 0)
                        return;
                    // The end circles are coloured by the arm's height value MecArmZ.
                    SolidBrush myBrush = new SolidBrush(ColorHelper.GetColorByHeight(bd.MecArmZ));
                    Pen pen = new Pen(Color.Green, lineSize);

                    double originX = bd.OriginX;
                    double originY = bd.OriginY;
                    double originH = bd.OriginH;

                    //转化为屏幕坐标
                    WW.Math.Point2D myPoint = new WW.Math.Point2D(originX, originY);
                    WW.Math.Point2D pp0 = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(myPoint);

                    WW.Math.Point2D p = new WW.Math.Point2D(bd.MecArmX, bd.MecArmY);
                    WW.Math.Point2D pp1 = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(p);

                    // First arm: a filled circle centred on its end and a 10-pixel green line back
                    // to the boat origin.
                    if (WorkModeManager.MotionMode == MotionShipWorkMode.DRAG)
                    {
                        
                        
                        g.FillEllipse(myBrush, (float)pp1.X - cricleSize / 2, (float)pp1.Y - cricleSize / 2, cricleSize, cricleSize);
                        g.DrawLine(pen, (float)pp1.X, (float)pp1.Y, (float)pp0.X, (float)pp0.Y);

                        //设置第二段延长线
                         WW.Math.Point2D mspoint1;
                        double MsppX1, MsppY1, MsppH1;

                        // The second arm's anchor is CorrectCoordinate's output for the boat
                        // origin and azimuth with Arm1ToArm2Length passed as one offset; only its
                        // X and Y are used.
                        CoordinatesConverter.CorrectCoordinate(originX, originY, originH,
             bd.Azimuth, 0, 0, GARVIVEX.Common.Constant.Arm1ToArm2Length, 0, 0, 0, 0, out MsppX1, out MsppY1, out MsppH1);
                        mspoint1 = new WW.Math.Point2D(MsppX1, MsppY1);
                        WW.Math.Point2D pp11 = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(mspoint1);

                        WW.Math.Point2D p2 = new WW.Math.Point2D(bd.MecArmX2, bd.MecArmY2);
                        WW.Math.Point2D pp2 = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(p2);

                        g.FillEllipse(myBrush, (float)pp2.X - cricleSize / 2, (float)pp2.Y - cricleSize / 2, cricleSize, cricleSize);
                        g.DrawLine(pen, (float)pp2.X, (float)pp2.Y, (float)pp11.X, (float)pp11.Y);
                    }
                    else if (WorkModeManager.MotionMode == MotionShipWorkMode.CUTTER)
                    {
                       
                        // Cutter mode draws only the first arm, exactly as the first part of drag
                        // mode.
                        g.FillEllipse(myBrush, (float)pp1.X - cricleSize / 2, (float)pp1.Y - cricleSize / 2, cricleSize, cricleSize);
                        g.DrawLine(pen, (float)pp1.X, (float)pp1.Y, (float)pp0.X, (float)pp0.Y);
                        
                    }
                }
            }
        }
    }
}
