/*
 * Adds a point at the clicked map position, numbered one past the highest numeric point ID already
 * in PointLib, and records the addition in DrawHistory; right-clicks add nothing.
 */
using System;
using WW.Cad.Base;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using System.Windows.Forms;
using WW.Math;
using System.Runtime.InteropServices;
using WW.Cad.Drawing.GDI;
using Point = System.Drawing.Point;
using GARVIVEX.HydroNav.Common;
namespace GARVIVEX.HydroNav.Common
{
    public class PointDrawLayer : BaseLayer
    {

        //表示点的最大ID号值
        private static int _maxId = 0;

        #region 事件

        public PointDrawLayer() { }

        /// <summary>
        /// MouseDown事件
        /// </summary>
        public override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            //用鼠标右键取消操作，则释放鼠标左键时不执行添加操作
            if (e.Button == MouseButtons.Right)
            {
                return;
            }

            //把鼠标当前点击的DXF点转换为实际值，WGS84投影
            // The library is read again at each click, since points may have been loaded or
            // imported since the last one.
            _maxId = 0;
            // Every "P" is stripped and the rest parsed; IDs that do not parse, such as "A7", are
            // ignored. "P00012" and "P00003" give a maximum of 12.
            foreach (GeoPoint pointTemp in ShapeDataManager.Instance.PointLib)
            {
                string strRemoveP = pointTemp.ID.Replace("P", "");
                int dNum = 0;
                if (int.TryParse(strRemoveP, out dNum))
                {
                    if (dNum > _maxId)
                        _maxId = dNum;
                }
            }

            // The mouse position in screen pixels is converted to model-space coordinates, which
            // become the point's X and Y.
            Point2D downDxf = BaseDrawLayer.Instance.Canvas.DxfLayer.GetModelSpaceCoordinatesDouble(new Point2D(e.X, e.Y));
            GeoPoint movePoint = null;

            try
            {
                // The new point takes the number after the highest one in the library.
                _maxId++;
                double dX = downDxf.X;
                double dY = downDxf.Y;

                movePoint = new GeoPoint(dX, dY);
                // Five-digit padding turns 13 into "P00013"; values above 99999 simply get more
                // digits.
                movePoint.ID = "P" + _maxId.ToString("00000");

                
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
                // If an SEHException is thrown in the block above, a message is shown and no point
                // is added or recorded.
                System.Windows.Forms.MessageBox.Show(GARVIVEX.HydroNav.Common.Properties.Resources.Tip_MsgUnableToProject);
                return;
            }
                       
            ShapeDataManager.Instance.PointLib.Add(movePoint);

            // 添加历史记录
            DrawHistory.Insert(new DrawHistoryData("Add", "Point", movePoint));
            
            // After adding, the same event is also passed to the base mouse-up handler.
            base.OnMouseUp(e);
        }


        /// <summary>
        /// MouseMove事件
        /// </summary>
        public override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        #endregion
    }
}
