/*
 * Holds the program's work, navigation, drawing, tool and motion modes as static properties. Work,
 * navigation and motion modes are stored here, while draw and tool modes live on the BaseDrawLayer
 * and BaseToolLayer singletons. The setters cascade: measure or show work mode forces MOVE,
 * navigation modes set SELECT and clear selections, and the draw and tool setters reset each
 * other, set DxfLayer.bIsMoveClick and refresh cursors. Several setters reach
 * BaseDrawLayer.Instance.Canvas, so that layer and its canvas must exist first.
 */
namespace GARVIVEX.HydroNav.Common
{
    public class WorkModeManager
    {
        public static EmWorkMode WorkMode 
        { 
            get { return _workMode; }
            set
            {
                _workMode = value;
                // Going through the ToolMode setter also resets draw mode to DRAW_NULL and
                // refreshes cursors before the refresh below.
                if (_workMode == EmWorkMode.WORK_MESSURE ||
                    _workMode == EmWorkMode.WORK_SHOW)
                {
                    ToolMode = EmToolMode.MOVE;
                }
                BaseDrawLayer.Instance.Canvas.UpdateCursors();
            }
        }
        private static EmWorkMode _workMode;
        public static EmNavMode NavMode
        {
            get { return _navMode; }
            set 
            {

                // _navMode is assigned only after these calls, so while they run NavMode still
                // returns the previous mode.
                if (value == EmNavMode.NAV_POINT)
                {
                    ToolMode = EmToolMode.SELECT;
                    ShapeDataManager.Instance.CancelSelected(false, true);
                }
                else if (value == EmNavMode.NAV_LINE)
                {
                    ToolMode = EmToolMode.SELECT;
                    ShapeDataManager.Instance.CancelSelected(true, false);
                }
                else
                {
                    ShapeDataManager.Instance.CancelSelected(true, true);
                }

                _navMode = value;
            }
        }
        
        private static EmNavMode _navMode;
        public static EmDrawMode DrawMode
        {
            get { return BaseDrawLayer.Instance.DrawMode; }
            set 
            {   
                // Writing the layer directly skips the ToolMode setter, so its draw-mode reset and
                // bIsMoveClick handling do not run here.
                BaseToolLayer.Instance.ToolMode = EmToolMode.NONE;
                BaseDrawLayer.Instance.DrawMode = value;
                BaseDrawLayer.Instance.Canvas.UpdateCursors();

                // Move-clicking is enabled only while no drawing mode is active.
                if (BaseDrawLayer.Instance.DrawMode == EmDrawMode.DRAW_NULL)
                {
                    DxfLayer.bIsMoveClick = true;
                }
                else
                {
                    DxfLayer.bIsMoveClick = false;
                }
            }
        }
        public static EmToolMode ToolMode
        {
            get 
            {
                return BaseToolLayer.Instance.ToolMode; 
            }
            set 
            {
                BaseToolLayer.Instance.ToolMode = value;
                // Draw mode is cleared first; the two query tools below then switch it to line or
                // snap-line drawing, after the cursor refresh.
                BaseDrawLayer.Instance.DrawMode = EmDrawMode.DRAW_NULL;
                BaseDrawLayer.Instance.Canvas.UpdateCursors();


                // For QUERY_DRAWLINE and QUERY_SNAPDRAWLINE, bIsMoveClick keeps whatever value it
                // had.
                if (BaseToolLayer.Instance.ToolMode == EmToolMode.MOVE)
                {
                    DxfLayer.bIsMoveClick = true;
                }
                else if (BaseToolLayer.Instance.ToolMode == EmToolMode.QUERY_DRAWLINE)
                {
                    BaseDrawLayer.Instance.DrawMode = EmDrawMode.DRAW_LINE;
                }
                else if (BaseToolLayer.Instance.ToolMode == EmToolMode.QUERY_SNAPDRAWLINE)
                {
                    BaseDrawLayer.Instance.DrawMode = EmDrawMode.DRAW_SNAPLINE;
                }
                else
                {
                    DxfLayer.bIsMoveClick = false;
                }
            }
        }
        /// <summary>
        /// Plain stored value with no side effects, unlike the other mode setters.
        /// </summary>
        public static MotionShipWorkMode MotionMode
        {
            get { return _motionMode; }
            set { _motionMode = value; }
        }
        private static MotionShipWorkMode _motionMode;
    }
}
