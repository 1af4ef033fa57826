using GARVIVEX.Common.Extension;
using System.Windows.Forms;
using System.Drawing;
using GARVIVEX.HydroNav.Communication;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Contract the main window and other modules use to reach the 2D chart view without depending
    /// on the concrete control.
    /// </summary>
    public interface IDXFControl2D
    {
        LayerManager LayerManager { get; }
        DxfLayer DxfLayer { get; }
        BoatLayer DrawLine { get; }
        bool BackColorReserve { get; set; }

        void Invalidate();
        int Width { get; }
        int Height { get; }
        double Scale { get; set; }
        int Unit { get; set; }
        /// <summary>
        /// Settable so the view can call back into the main window, for example to show a form or a
        /// message or to refresh status.
        /// </summary>
        IFormMain FormMain { get; set; }
        Graphics Graphics { get; }
        /// <summary>
        /// Call after the tool, draw or work mode changes so the mouse cursor matches the new mode.
        /// </summary>
        void UpdateCursors();
    }

    /// <summary>
    /// Enum names are spelled as they stand, so keep them unchanged when renaming, because code
    /// matches on these names.
    /// </summary>
    public enum EmToolMode
    {
        NONE,           // 不响应鼠标反应
        MOVE,           // 视图缩放漫游
        SELECT,         // 选择元素
        QUREY_POINT,    // 查询点元素
        QUREY_LINE,     // 查询线元素
        QUERY_DRAWLINE,  // 查询绘制线元素
        QUREY_AREA,     // 查询面元素
        SURVEY_DISTANCE,//测量线元素
        QUERY_SNAPDRAWLINE,//查询吸附线元素
        // Names used by 001 and 007 for the same tools (the map pans in the trace mode 001 sets).
        EmAvoidObstacle, EmMark,
        Mode_TraceDrawLine = MOVE, reserve = MOVE, EmMove = MOVE,
        none = NONE, normal = SELECT, EmSelect = SELECT,
        point = QUREY_POINT, EmPoint = QUREY_POINT, line = QUREY_LINE,
        area = QUREY_AREA, EmArea = QUREY_AREA, distance = SURVEY_DISTANCE, EmDistance = SURVEY_DISTANCE
    }

    public enum EmDrawMode
    {
        DRAW_LINE,      // 绘制工程线 
        DRAW_POINT,     // 过点作线
        DRAW_PLANLINE,  // 绘制平面设计线
        DRAW_COMMENT,   // 绘制注释
        DRAW_DELETE,    // 删除
        DRAW_NULL,      // 无
        DRAW_SNAPLINE,//吸附线
        // Names used by 007 for the same tools, so its cursors follow the tool.
        line = DRAW_LINE, EmMeasure = DRAW_LINE, target = DRAW_POINT, EmPointCoor = DRAW_POINT,
        area = DRAW_PLANLINE, EmMap = DRAW_PLANLINE, comment = DRAW_COMMENT, EmNote = DRAW_COMMENT,
        level = DRAW_SNAPLINE, EmSelect = DRAW_SNAPLINE, waterDepth = DRAW_DELETE, EmEdit = DRAW_DELETE,
        DRAW_LISTLINE = DRAW_LINE // 画侧线: same tool as DRAW_LINE (LineDrawLayer)
    }

    // 控件功能状态 用于鼠标消息响应
    public enum EmWorkMode
    {
        WORK_NONE,      //无
        WORK_MESSURE,   //施测模式
        WORK_DRAW,      //绘制模式
        WORK_SHOW,      //选择浏览模式
        SIMULATOR,
        // Names 001 uses for the same modes.
        Mode_Messure = WORK_MESSURE,
        Mode_Draw = WORK_DRAW,
        Mode_Show = WORK_SHOW
    }

    public enum EmNavMode
    {
        NONE,
        NAV_POINT,
        NAV_LINE,
        NAV_SURVEY,
        // Names 001 uses for the same modes.
        Point = NAV_POINT,
        PointNavMode = NAV_POINT,
        Line = NAV_LINE
    }

    /// <summary>
    /// Null marks that no line type applies; it is not a drawable shape.
    /// </summary>
    public enum LineType
    {
        Line,
        PolyLine,
        ClosedLine,
        PlanLine,
        Null,
        LineTrace,
        NavLine,
        // Names 001 uses for the same types (Plan: the boundary that plan lines are laid in).
        Straight = Line,
        Polyline = PolyLine,
        Polygon = ClosedLine,
        Plan = ClosedLine
    }

    /// <summary>
    /// A chart point whose colour can depend on its state; Refresh returns the colour it works out.
    /// </summary>
    public interface IColorPoint
    {
        double X { get; set; }
        double Y { get; set; }
        Color Color { get; set; }
        double Distance { get; set; }

        Color Refresh();
    }

    /// <summary>
    /// Services the main window exposes to other modules; ShowForm picks the form by its name
    /// string.
    /// </summary>
    public interface IFormMain
    {
        DialogResult ShowForm(string formName);
        DialogResult ShowMessage(string message);

        void CreatePlaneLine();
        void CreateComment(Point location);
        void UpdateStatus();
        void UpdateMenuStatus();
    }
}
