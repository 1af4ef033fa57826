/*
 * Routes drawing and mouse input to one of several editing sub-layers, chosen by the current
 * EmDrawMode. One shared instance, reached through Instance, owns one object of each sub-layer
 * type. When a project is loaded, Draw paints the line, plan-line, point, delete and snap-line
 * layers in that order. Each mouse handler forwards the event only to the sub-layer that matches
 * DrawMode. After every press and release the main form's menu state is refreshed, and the
 * base-layer handler runs last.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GARVIVEX.HydroNav.Common
{
    public class BaseDrawLayer : BaseLayer
    { 
        //单实例
        static BaseDrawLayer _instance = new BaseDrawLayer();
        public static BaseDrawLayer Instance
        {
            get { return BaseDrawLayer._instance; }
            set { BaseDrawLayer._instance = value; }
        }
     
        /// <summary>
        /// DRAW_NULL matches none of the branches below, so in that mode no sub-layer receives
        /// mouse events, although Draw still paints them all.
        /// </summary>
        private EmDrawMode _drawMode = EmDrawMode.DRAW_NULL;//当前模式
        public EmDrawMode DrawMode
        {
            get { return _drawMode; }
            set { _drawMode = value; }
        }
      
        /*
         * 每种类型的Layer
         */ 
        public DrawMotionArmsLayer MotionArmsLayer = new DrawMotionArmsLayer();
        public LineDrawLayer LineDrawLayer = new LineDrawLayer();
        public PlanLineDrawLayer PlanLineDrawLayer = new PlanLineDrawLayer();
        public PointDrawLayer PointDrawLayer = new PointDrawLayer();
        public CommentDrawLayer CommentDrawLayer=new CommentDrawLayer();
        public DeleteToolLayer DeleteToolLayer = new DeleteToolLayer();
        public DrawLineBySnapPointLayer DrawLineBySnapPointLayer=new DrawLineBySnapPointLayer();
        public BaseDrawLayer(): base()
        {
        }

        public override void Draw(Graphics g)
        {
            // With no project loaded nothing is painted. The sub-layers are drawn in this fixed
            // order, so later ones appear on top of earlier ones.
            if (ProjectManager.HydroNavProject == null)
            {
                return;
            }

            LineDrawLayer.Draw(g);
            PlanLineDrawLayer.Draw(g);
            PointDrawLayer.Draw(g);
            DeleteToolLayer.Draw(g);
            DrawLineBySnapPointLayer.Draw(g);
        }
        //MouseDown事件
        public override void OnMouseDown(MouseEventArgs e)
        {
            // Only the left button is dispatched; other buttons go straight to the menu refresh
            // and the base handler. The comment layer receives presses here but is sent no move or
            // release events below.
            if (e.Button == MouseButtons.Left)//左键按下
            {
                if (this.DrawMode == EmDrawMode.DRAW_LISTLINE)//画侧线
                {
                    LineDrawLayer.OnMouseDown(e);
                }
                else if (this.DrawMode == EmDrawMode.DRAW_PLANLINE)//画计划线
                {
                    PlanLineDrawLayer.OnMouseDown(e);
                }
                else if (this.DrawMode == EmDrawMode.DRAW_POINT)//画点
                {
                    PointDrawLayer.OnMouseDown(e);
                }
                else if (this.DrawMode == EmDrawMode.DRAW_COMMENT)//添加注释
                {
                    CommentDrawLayer.OnMouseDown(e);
                }
                else if(DrawMode==EmDrawMode.DRAW_DELETE)//删除
                {
                    DeleteToolLayer.OnMouseDown(e);
                }
                else if (DrawMode == EmDrawMode.DRAW_SNAPLINE)//吸附划线
                {
                    DrawLineBySnapPointLayer.OnMouseDown(e);
                }
            }
            //判断菜单是否可用
            Instance.Canvas.FormMain.UpdateMenuStatus();
            // The menu refresh just above runs for every button and every mode, before the base
            // handler sees the event.
            base.OnMouseDown(e);
        }
        //MouseUp事件
        public override void OnMouseUp(MouseEventArgs e)
        {
                // Releases are forwarded for any button, unlike presses, so a right-button release
                // still reaches the active sub-layer.
                if (this.DrawMode == EmDrawMode.DRAW_LISTLINE)//画线
                {
                    LineDrawLayer.OnMouseUp(e);
                }
                else if (this.DrawMode == EmDrawMode.DRAW_PLANLINE)//画计划线
                {
                    PlanLineDrawLayer.OnMouseUp(e);
                }
                else if (this.DrawMode == EmDrawMode.DRAW_POINT)
                {
                    PointDrawLayer.OnMouseUp(e);
                }
                else if (DrawMode == EmDrawMode.DRAW_DELETE)
                {
                    DeleteToolLayer.OnMouseUp(e);
                }
                else if (DrawMode == EmDrawMode.DRAW_SNAPLINE)
                {
                    DrawLineBySnapPointLayer.OnMouseUp(e);
                }
            //判断菜单是否可用
            Instance.Canvas.FormMain.UpdateMenuStatus();
            base.OnMouseUp(e);
        }
        //MouseMove事件
        public override void OnMouseMove(MouseEventArgs e)
        {
            // Moves are forwarded whether or not a button is held, and unlike press and release no
            // menu refresh follows.
            if (this.DrawMode == EmDrawMode.DRAW_LISTLINE)//画线
            {
                LineDrawLayer.OnMouseMove(e);
            }
            else if (this.DrawMode == EmDrawMode.DRAW_PLANLINE)//画线
            {
                PlanLineDrawLayer.OnMouseMove(e);
            }
            else if (this.DrawMode == EmDrawMode.DRAW_POINT)
            {
                PointDrawLayer.OnMouseMove(e);
            }
            else if (DrawMode == EmDrawMode.DRAW_DELETE)
            {
                DeleteToolLayer.OnMouseMove(e);
            }
            else if (DrawMode == EmDrawMode.DRAW_SNAPLINE)
            {
                DrawLineBySnapPointLayer.OnMouseMove(e);
            }
            base.OnMouseMove(e);
        }
    }
}
