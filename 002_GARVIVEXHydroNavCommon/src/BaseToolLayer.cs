/*
 * Routes drawing and mouse input to one tool sub-layer, chosen by the current tool mode. A single
 * shared instance, reached through the static Instance property, owns five sub-layers. Draw and
 * each mouse handler switch on ToolMode and forward to the matching layer, and SURVEY_DISTANCE and
 * QUERY_DRAWLINE share the distance layer. The mouse handlers forward first and then call the base
 * handler. Setting ToolMode calls Clear on the distance layer.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GARVIVEX.HydroNav.Common
{
    public class BaseToolLayer:BaseLayer
    {
        /// <summary>
        /// Shared instance that ChoiceToolLayer reads ToolMode from. Replacing it through the
        /// setter changes which mode the choice layer checks.
        /// </summary>
        public static BaseToolLayer Instance
        {
            get
            {
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }

        /// <summary>
        /// Created during type initialization, so Instance is non-null unless it is explicitly set
        /// to null.
        /// </summary>
        private static BaseToolLayer _instance = new BaseToolLayer();

        /// <summary>
        /// Starts in SELECT, so input goes to the choice layer until another tool is picked.
        /// </summary>
        private EmToolMode _toolMode = EmToolMode.SELECT;

        public EmToolMode ToolMode
        {
            get
            {
                return _toolMode;
            }
            set
            {
                // The field is updated first and the distance layer is cleared afterwards. This
                // happens on every assignment, even when the new value equals the old one.
                _toolMode = value;
                this.DistanceToolLayer.Clear();
            }
        }

        /// <summary>
        /// Sub-layers are created once per instance and kept across mode changes. Inactive layers
        /// keep their state; only the distance layer is cleared on a mode change.
        /// </summary>
        public ChoiceToolLayer ChoiceToolLayer = new ChoiceToolLayer();
        public DistanceToolLayer DistanceToolLayer = new DistanceToolLayer();
        public QureyPointLayer QureyPointLayer = new QureyPointLayer();

        public QureyLineLayer QureyLineLayer = new QureyLineLayer();

        /// <summary>
        /// 画面积线层
        /// </summary>
        public QureyAreaLayer QureyAreaLayer = new QureyAreaLayer();
        

        public override void Draw(Graphics g)
        {
            // Only the active tool's layer is drawn. A mode without a case here draws nothing.
            switch (ToolMode)
            {
                case EmToolMode.SELECT:
                    ChoiceToolLayer.Draw(g);
                    break;
                // Both modes share one layer, so switching between them still clears it through
                // the ToolMode setter.
                case EmToolMode.SURVEY_DISTANCE:
                case EmToolMode.QUERY_DRAWLINE:
                    DistanceToolLayer.Draw(g);
                    break;
                case EmToolMode.QUREY_POINT:
                    this.QureyPointLayer.Draw(g);
                    break;
                case EmToolMode.QUREY_LINE:
                     this.QureyLineLayer.Draw(g);
                    break;
                case EmToolMode.QUREY_AREA:
                    this.QureyAreaLayer.Draw(g);
                    break;
                
            }
        }

        public override void OnMouseDown(MouseEventArgs e)
        {
            switch (ToolMode)
            {
                case EmToolMode.SELECT:
                    ChoiceToolLayer.OnMouseDown(e);
                    break;
                case EmToolMode.SURVEY_DISTANCE:
                case EmToolMode.QUERY_DRAWLINE:
                    DistanceToolLayer.OnMouseDown(e);
                    break;
                case EmToolMode.QUREY_POINT:
                    this.QureyPointLayer.OnMouseDown(e);
                    break;
                case EmToolMode.QUREY_LINE:
                    this.QureyLineLayer.OnMouseDown(e);
                    break;
                case EmToolMode.QUREY_AREA:
                    this.QureyAreaLayer.OnMouseDown(e);
                    break;
            }
            // Runs after the tool layer for every mode, including modes that no case matches.
            base.OnMouseDown(e);

        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            switch (ToolMode)
            {
                case EmToolMode.SELECT:
                    ChoiceToolLayer.OnMouseUp(e);
                    break;
                case EmToolMode.SURVEY_DISTANCE:
                case EmToolMode.QUERY_DRAWLINE:
                    DistanceToolLayer.OnMouseUp(e);
                    break;
                case EmToolMode.QUREY_POINT:
                    this.QureyPointLayer.OnMouseUp(e);
                    break;
                case EmToolMode.QUREY_LINE:
                    this.QureyLineLayer.OnMouseUp(e);
                    break;
                case EmToolMode.QUREY_AREA:
                    this.QureyAreaLayer.OnMouseUp(e);
                    break;
            }
            // The base handler runs last here too, whatever the mode.
            base.OnMouseUp(e);

        }

        public override void OnMouseMove(MouseEventArgs e)
        {
            switch (ToolMode)
            {
                case EmToolMode.SELECT:
                    this.ChoiceToolLayer.OnMouseMove(e);
                    break;
                case EmToolMode.SURVEY_DISTANCE:
                case EmToolMode.QUERY_DRAWLINE:
                    DistanceToolLayer.OnMouseMove(e);
                    break;
                case EmToolMode.QUREY_POINT:
                    this.QureyPointLayer.OnMouseMove(e);
                    break;
                case EmToolMode.QUREY_LINE:
                    this.QureyLineLayer.OnMouseMove(e);
                    break;
                case EmToolMode.QUREY_AREA:
                    this.QureyAreaLayer.OnMouseMove(e);
                    break;
            }
            base.OnMouseMove(e);
        }
    }
}
