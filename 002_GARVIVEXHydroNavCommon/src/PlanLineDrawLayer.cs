/*
 * Lets the user pick a closed boundary line by clicking near it, then fills that boundary with
 * parallel planned survey lines at a chosen angle and spacing. A mouse-down hit-tests the shown
 * lines in ShapeDataManager's LineLib and keeps the hit in _selectCloseLine. The generator, the
 * exact counter and the quick estimate all read that field, so a boundary must be selected before
 * any of them is called. Generation sweeps lines outward from the boundary's first vertex in both
 * perpendicular directions and intersects each one with every boundary edge. It pairs the sorted
 * crossings into segments, appends them to LineLib and records them in DrawHistory. Static helpers
 * derive the next number from an existing ID string, and ClearPlanLines removes planned lines
 * lying on a given boundary's edges.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WW.Cad.Base;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using System.Windows.Forms;
using WW.Math;
using WW.Cad.Drawing.GDI;
using GARVIVEX.HydroNav.Common;


namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Mouse layer for the planned-line tool: mouse-down selects a line, and mouse-up asks the main
    /// form to create planned lines unless ShapeDataManager already reports more than 1000 of them.
    /// </summary>
    public class PlanLineDrawLayer : BaseLayer
    {
        //表示当前柏构线
        private Line _selectCloseLine = null;

        /// <summary>
        /// Overwritten on every mouse-down, and set to null when the click is near no shown line.
        /// PlanLine, GetPlanLineCount and GetPlanLineCountEffective read its PointList[0], so they
        /// require it to be non-null with at least one point.
        /// </summary>
        public Line SelectCloseLine
        {
            get { return _selectCloseLine; }
            set { _selectCloseLine = value; }
        }

        private List<Line> _newPlanLine = new List<Line>();

        #region 事件

        public PlanLineDrawLayer()
        {
        }

        /// <summary> 
        /// MouseDown事件
        /// </summary> 
        public override void OnMouseDown(MouseEventArgs e)
        {
            //选择线
            Point point = e.Location;
            // The hit line also gets IsChosen set; a miss leaves every line unmarked and stores
            // null.
            _selectCloseLine = SelectLine(point);

            base.OnMouseDown(e);
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            //控制线的密集度
            
            if (ShapeDataManager.Instance.GetPlanLineCount() > 1000)
            {
                // The check is strictly greater than 1000, so with 1001 or more planned lines only
                // the message is shown and nothing is created.
                BaseDrawLayer.Instance.Canvas.FormMain.ShowMessage(Properties.Resources.strPlanLineCountMax);
            }
            else
            {
                // Creation itself is done by the main form; this layer only gates it on the count.
                BaseDrawLayer.Instance.Canvas.FormMain.CreatePlaneLine();
            }
            
            base.OnMouseUp(e);
        }

        #endregion

        /// <summary>
        /// 选择线
        /// </summary>
        /// <param name="pDown"></param>
        /// <returns></returns>
        public Line SelectLine(PointF pDown)
        {
            // Selection is exclusive: every line is unmarked first, so at most one line is chosen
            // when the call returns.
            foreach (Line l in ShapeDataManager.Instance.LineLib)
            {
                l.IsChosen = false;
            }


            foreach (Line line in ShapeDataManager.Instance.LineLib)
            {
                if (line.IsShown == true)
                {
                    // Only segments between consecutive points are tested, not the one from the
                    // last point back to the first, so a line is hit only along its listed
                    // segments.
                    for (int i = 0; i < line.PointList.Count - 1; i++)
                    {
                        Point2D startP = new Point2D(line.PointList[i].X, line.PointList[i].Y);
                        Point2D endP = new Point2D(line.PointList[i + 1].X, line.PointList[i + 1].Y);

                        // Segment ends are converted from model coordinates to screen space, so
                        // the tolerance below is measured in the same units as the mouse position.
                        startP = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(startP);
                        endP = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(endP);
                        // Coordinates are truncated to whole pixels, so 12.9 becomes 12.
                        Point start = new Point((int)startP.X, (int)startP.Y);
                        Point end = new Point((int)endP.X, (int)endP.Y);

                        double r = OperateHelper.PointToLine(pDown.X, pDown.Y, start.X, start.Y, end.X, end.Y);
                        double d1 = OperateHelper.CalDistance(pDown.X, pDown.Y, start.X, start.Y);
                        double d2 = OperateHelper.CalDistance(pDown.X, pDown.Y, end.X, end.Y);
                        double len = OperateHelper.CalDistance(start.X, start.Y, end.X, end.Y);

                        // A click whose PointToLine distance to this segment is 5 or less selects
                        // the line. The first match in LineLib order wins, even if a later line is
                        // closer.
                        if (r <= 5 )
                        {
                            line.IsChosen = true;
                            return line;
                        }
                    }
                }
            }
            // Returned when LineLib is empty, no line is shown, or no segment is within tolerance.
            return null;
        }


        /// <summary>
        /// 画计划线
        /// </summary>
        public void PlanLine( double dAngle, double dDis ,int nID, string strPre, string strLast, int nFrequent, int nChangeType, bool bAutoName)
        {
            //检查是否加锁
            if (ProjectManager.HydroNavProject.ShapeConfig.LineLock == true)
            {
                // While line editing is locked, a prompt is shown and nothing is generated.
                MessageBox.Show(GARVIVEX.HydroNav.Common.Properties.Resources.Tip_strLineLock, GARVIVEX.HydroNav.Common.Properties.Resources.Tip_strPrompt);
                return;
            }

            // Collects every planned line added by this call, so that all of them can be recorded
            // as one history entry at the end. dAngle is the line direction in degrees and dDis
            // the perpendicular spacing in the boundary's coordinate units; the remaining
            // arguments only control naming.
            List<Line> PlanLineBuffer = new List<Line>();

            //计划线角度（统一为弧度计算）
            double dradian = dAngle / 180 * Math.PI;

            //密接距离就是间距距离
            double dis = dDis;

            //表示计划线
            Line planLine = null;

            double a = 0;
            double b = 0;
            double c = 0;

            // The sweep is anchored at the boundary's first vertex, and the planned line with
            // index 0 passes through it.
            GeoPoint dP = _selectCloseLine.PointList[0];

            // An exact match with 90 or 270 degrees selects the vertical form -x + c = 0 (a=-1,
            // b=0), where the tangent would be unbounded. Any other angle uses the form -k·x + y +
            // c = 0. The c set here is replaced inside the loop.
            if (dradian == Math.PI * 0.5 || dradian == Math.PI * 1.5)
            {
                a = -1;
                b = 0;
                c = dP.X;
            }
            else
            {
                // k is the slope of the planned lines; for example, 45 degrees gives k of about 1,
                // so a=-1 and b=1.
                double k = Math.Tan(dradian);

                a = -k;
                b = 1;
                c = -dP.Y + k * dP.X;
            }


            //记录闭合线的参数
            List<Parameter> oParamArr = new List<Parameter>();
            // Builds one general-form equation per boundary edge, including the closing edge from
            // the last vertex back to the first.
            foreach (GeoPoint p in _selectCloseLine.PointList)
            {
                //获取当前点的下一个点。若当前点是最后一个点，则下一个点是第一个点
                int index = _selectCloseLine.PointList.IndexOf(p) + 1;
                GeoPoint pointNext = _selectCloseLine.PointList[index == _selectCloseLine.PointList.Count ? 0 : index];

                //当前线的一般式 Ax+By+C = 0
                double x1 = pointNext.X;
                double y1 = pointNext.Y;
                double x2 = p.X;
                double y2 = p.Y;

                double A, B, C;

                // A vertical edge x = x1 is stored as A=1, B=0, C=-x1. Otherwise the edge y = m·x
                // + q is stored with B=1, A=-m and C=-q. For example, the current point (0,0) and
                // next point (2,4) give m=2, so A=-2, B=1, C=0.
                if (x1 == x2)
                {
                    A = 1;
                    B = 0;
                    C = -x1;
                }
                else
                {
                    A = (y2 - y1) / (x1 - x2);
                    B = 1;
                    C = (x1 * y2 - x2 * y1) / (x2 - x1);
                }

                // Each Parameter gets the edge equation plus both endpoints, passed as the next
                // vertex and then the current one; the on-segment test below uses those endpoints.
                oParamArr.Add(new Parameter(A, B, C, pointNext, p));
            }


            // countId is the signed index of the current planned line and increaseType the sweep
            // direction. planLineCount is the number of lines added so far, which drives automatic
            // naming.
            int countId = 0;
            bool increaseType = true;
            int planLineCount = 0;

            //一条计划线一条计划线的求
            while (true)
            {
                //计算平移公式的常数C2是多少。       
                if (increaseType)
                {
                    c = countId++ * dis * Math.Sqrt(a * a + b * b) - a * dP.X - b * dP.Y;
                }
                else
                {
                    c = (--countId) * dis * Math.Sqrt(a * a + b * b) - a * dP.X - b * dP.Y;
                }

                //存储直线与闭合线的交点
                List<Point2D> oInterPoint = new List<Point2D>();
                // A fresh Line is made for each sweep step; in the two-crossing case this is the
                // object that gets stored.
                planLine = new Line(true);
                planLine.Type = LineType.PlanLine;


                //依次和每条线求交点
                foreach (Parameter o in oParamArr)
                {
                    //求交点
                    var x = (o.C * b - c * o.B) / (a * o.B - o.A * b);
                    // x and y solve the planned-line and edge equations together by Cramer's rule.
                    // For an edge parallel to the planned line the denominator is 0, which gives
                    // an infinite or NaN result; that result fails the on-segment test below, so
                    // such edges yield no crossing.
                    var y = (a * o.C - o.A * c) / (o.A * b - a * o.B);

                    //求线段之间的距离
                    var dTemp = Math.Sqrt((o.start.X - o.end.X) * (o.start.X - o.end.X) + (o.start.Y - o.end.Y) * (o.start.Y - o.end.Y));
                    var dNextTemp = Math.Sqrt((x - o.end.X) * (x - o.end.X) + (y - o.end.Y) * (y - o.end.Y));
                    var dPreTemp = Math.Sqrt((o.start.X - x) * (o.start.X - x) + (o.start.Y - y) * (o.start.Y - y));

                    // A crossing is kept only if it lies on the edge segment, meaning its
                    // distances to both endpoints add up to the edge length within 0.0001. A
                    // planned line through a vertex passes this test for both edges meeting there,
                    // so that vertex is added twice.
                    if (Math.Abs(dNextTemp + dPreTemp - dTemp) < 0.0001)
                    {
                        oInterPoint.Add(new Point2D(x, y));
                    }

                }

                // No crossings means the sweep has left the boundary on this side. The first time,
                // the direction flips and the index resets; the second time, the loop ends. The
                // empty list then falls through both branches below without effect.
                if (oInterPoint.Count == 0)
                {
                    if (increaseType)
                    {
                        increaseType = false;
                        countId = 0;
                    }
                    else
                        break;
                }

                int num = oInterPoint.Count;
                // Exactly two crossings form one segment with no sorting needed. A segment whose
                // Length is 0 is skipped, for example when the line only touches the boundary at a
                // vertex.
                if (num == 2)
                {
                    planLine.PointList.Add(new GeoPoint(oInterPoint[0].X, oInterPoint[0].Y));
                    planLine.PointList.Add(new GeoPoint(oInterPoint[1].X, oInterPoint[1].Y));

                    //防止空线的出现
                    if (planLine.Length != 0)
                    {
                        //应用新规则

                        if (bAutoName)
                        {
                            
                            // Type 0 counts up, 1 counts down and 2 repeats nID, each number
                            // padded to six digits between strPre and strLast. With nID=1,
                            // nFrequent=2 and strPre "L", type 0 gives L000001, L000003, L000005,
                            // and type 1 gives L000001, L-000001, L-000003. planLineCount grows
                            // only for added lines, so skipped segments use no number. Any other
                            // nChangeType assigns no ID here.
                            if (nChangeType == 0)
                            {
                                //正增长
                                planLine.ID = strPre + (nID + planLineCount * nFrequent).ToString("000000") + strLast;
                            }
                            else if (nChangeType == 1)
                            {
                                //倒增长，但是依然要根据规则赋值
                                planLine.ID = strPre + (nID - planLineCount * nFrequent).ToString("000000") + strLast;
                            }
                            else if (nChangeType == 2)
                            {
                                //固定不变
                                planLine.ID = strPre + (nID).ToString("000000") + strLast;
                            }
                        }
                        else
                            planLine.ID = "";

                        // Lines enter the shared library as they are found; the single history
                        // entry is written only after the sweep ends.
                        ShapeDataManager.Instance.LineLib.Add(planLine);
                        PlanLineBuffer.Add(planLine);
                        planLineCount++;
                    }

                }
                // With more than two crossings (a concave boundary, or duplicates from vertices),
                // the points are ordered along the planned line and then paired: by Y when the
                // line is vertical (b==0), by X otherwise.
                if (num > 2)
                {
                    //排序
                    if (b == 0)
                    {
                        for (int i = num - 1; i > 0; i--)
                        {
                            for (int j = 0; j < i; j++)
                            {
                                if ((oInterPoint[j].Y - oInterPoint[j + 1].Y) > 0.0001)
                                {
                                    Point2D temp = oInterPoint[j];
                                    oInterPoint[j] = oInterPoint[j + 1];
                                    oInterPoint[j + 1] = temp;
                                }
                                else if (Math.Abs(oInterPoint[j].Y - oInterPoint[j + 1].Y) < 0.0001)
                                {
                                    // Bubble sort ascending with a 0.0001 tolerance. When
                                    // neighbours coincide and the count is odd, one copy is
                                    // removed and i and j step back so the shifted list is
                                    // rescanned; an even count keeps both copies.
                                    if (num % 2 == 1)
                                    {
                                        oInterPoint.RemoveAt(j);
                                        num--;
                                        i--;
                                        j--;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int i = num - 1; i > 0; i--)
                        {
                            for (int j = 0; j < i; j++)
                            {
                                if ((oInterPoint[j].X - oInterPoint[j + 1].X) > 0.0001)
                                {
                                    Point2D temp = oInterPoint[j];
                                    oInterPoint[j] = oInterPoint[j + 1];
                                    oInterPoint[j + 1] = temp;
                                }
                                else if (Math.Abs(oInterPoint[j].X - oInterPoint[j + 1].X) < 0.0001)
                                {
                                    if (num % 2 == 1)
                                    {
                                        oInterPoint.RemoveAt(j);
                                        num--;
                                        i--;
                                        j--;
                                    }
                                }
                            }
                        }
                    }

                    //存放计划线
                    for (int i = 0; i < oInterPoint.Count / 2; i++)
                    {
                        // Sorted crossings are paired as (0,1), (2,3) and so on, each pair being a
                        // stretch inside the boundary. For example, a U-shaped boundary crossed
                        // through both arms gives four points and two segments. With an odd count,
                        // integer division leaves out the last point.
                        planLine = new Line(true);
                        planLine.Type = LineType.PlanLine;
                        planLine.PointList.Add(new GeoPoint(oInterPoint[2 * i].X, oInterPoint[2 * i].Y));
                        planLine.PointList.Add(new GeoPoint(oInterPoint[2 * i + 1].X, oInterPoint[2 * i + 1].Y));

                        //防止空线的出现
                        if (planLine.Length != 0)
                        {
                            // Same naming rules as in the two-crossing case, counted on the shared
                            // planLineCount.
                            if (bAutoName == false)
                            {
                                planLine.ID = "";
                            }
                            else if (nChangeType == 0)
                            {
                                planLine.ID = strPre + (nID + planLineCount * nFrequent).ToString("000000") + strLast;
                            }
                            else if (nChangeType == 1)
                            {
                                //倒增长，但是依然要根据规则赋值
                                planLine.ID = strPre + (nID - planLineCount * nFrequent).ToString("000000") + strLast;
                            }
                            else if (nChangeType == 2)
                            {
                                //固定不变
                                planLine.ID = strPre + (nID).ToString("000000") + strLast;
                            }

                            ShapeDataManager.Instance.LineLib.Add(planLine);
                            PlanLineBuffer.Add(planLine);
                            planLineCount++;
                        }
                    }
                }
            }

            // 添加历史记录
            DrawHistory.Insert(new DrawHistoryData("Add", "PlanLine", PlanLineBuffer));
        }



        //计算某参数下的计划线个数
        public int GetPlanLineCountEffective(double angel, double interval)
        {
            //计算各参数
            double a = 0;
            // Estimates the line count from the boundary's width across the line direction,
            // without intersecting. It takes the signed perpendicular distance of every vertex
            // from the line through the first vertex at the given angle, and returns the spread
            // divided by interval, truncated.
            double b = 0;
            double c = 0;

            GeoPoint dP = _selectCloseLine.PointList[0];

            double radian = angel / 180 * Math.PI;

            List<Parameter> oParamArr = new List<Parameter>();
            foreach (GeoPoint p in _selectCloseLine.PointList)
            {
                //获取当前点的下一个点。若当前点是最后一个点，则下一个点是第一个点
                int index = _selectCloseLine.PointList.IndexOf(p) + 1;
                GeoPoint pointNext = _selectCloseLine.PointList[index == _selectCloseLine.PointList.Count ? 0 : index];

                // Only the edge endpoints are used here, so the equation terms are left at 0.
                oParamArr.Add(new Parameter(0, 0, 0, pointNext, p));
            }

            //计算线的参数
            if (radian == Math.PI * 0.5 || radian == Math.PI * 1.5)
            {
                a = -1;
                b = 0;
                c = dP.X;
            }
            else
            {
                double k = Math.Tan(radian);

                a = -k;
                b = 1;
                c = -dP.Y + k * dP.X;
            }
            
            double max, min,d;
            // max and min start at 0, which is the anchor vertex's own distance, so the range
            // always includes the anchor.
            max = 0;
            min = 0;
            
            d = Math.Sqrt(a * a + b * b);

            foreach (Parameter p in oParamArr)
            {
                //计算点距离线的距离
                var dist_start = ((a * p.start.X) + (b * p.start.Y) + c) / d;
                max = dist_start > max ? dist_start : max;
                min = dist_start < min ? dist_start : min;

                var dist_end = ((a * p.end.X) + (b * p.end.Y) + c) / d;
                max = dist_end > max ? dist_end : max;
                min = dist_end < min ? dist_end : min;

            }

            // Example: angle 0, vertex Y values from 50 to 120 and the anchor at y=100 give
            // distances -50 to 20, a range of 70. Interval 10 returns 7, and interval 15 returns 4
            // (4.67 truncated). Concavity is not considered, so the result can differ from
            // GetPlanLineCount.
            return (int)((max - min) / interval);
        }




        /// <summary>
        /// 获得理论值
        /// </summary>
        /// <returns></returns>
        public int GetPlanLineCount(double dAngle, double dDis, int nID, string strPre, string strLast, int nFrequent, int nChangeType, bool bAutoName)
        {
            // Runs the same sweep, intersection, sorting and pairing as PlanLine and counts the
            // non-zero-length segments it would create. It does not touch LineLib, the lock
            // setting or DrawHistory, and the naming arguments do not affect the result.
            int planLineCount = 0;

            //计划线角度（统一为弧度计算）
            double dradian = dAngle / 180 * Math.PI;

            //密接距离就是间距距离
            double dis = dDis;

            //表示计划线
            Line planLine = null;

            double a = 0;
            double b = 0;
            double c = 0;

            GeoPoint dP = _selectCloseLine.PointList[0];

            if (dradian == Math.PI * 0.5 || dradian == Math.PI * 1.5)
            {
                a = -1;
                b = 0;
                c = dP.X;
            }
            else
            {
                double k = Math.Tan(dradian);

                a = -k;
                b = 1;
                c = -dP.Y + k * dP.X;
            }


            //记录闭合线的参数
            List<Parameter> oParamArr = new List<Parameter>();
            foreach (GeoPoint p in _selectCloseLine.PointList)
            {
                //获取当前点的下一个点。若当前点是最后一个点，则下一个点是第一个点
                int index = _selectCloseLine.PointList.IndexOf(p) + 1;
                GeoPoint pointNext = _selectCloseLine.PointList[index == _selectCloseLine.PointList.Count ? 0 : index];

                //当前线的一般式 Ax+By+C = 0
                double x1 = pointNext.X;
                double y1 = pointNext.Y;
                double x2 = p.X;
                double y2 = p.Y;

                double A, B, C;

                if (x1 == x2)
                {
                    A = 1;
                    B = 0;
                    C = -x1;
                }
                else
                {
                    A = (y2 - y1) / (x1 - x2);
                    B = 1;
                    C = (x1 * y2 - x2 * y1) / (x2 - x1);
                }


                oParamArr.Add(new Parameter(A, B, C, pointNext, p));
            }



            int countId = 0;
            bool increaseType = true;

            //一条计划线一条计划线的求
            while (true)
            {
                //计算平移公式的常数C2是多少。       
                if (increaseType)
                {
                    c = countId++ * dis * Math.Sqrt(a * a + b * b) - a * dP.X - b * dP.Y;
                }
                else
                {
                    c = (--countId) * dis * Math.Sqrt(a * a + b * b) - a * dP.X - b * dP.Y;
                }


                //存储直线与闭合线的交点
                List<Point2D> oInterPoint = new List<Point2D>();
                // Line objects here are built only to test Length and are never stored.
                planLine = new Line(true);
                planLine.Type = LineType.PlanLine;

                //依次和每条线求交点
                foreach (Parameter o in oParamArr)
                {
                    //求交点
                    var x = (o.C * b - c * o.B) / (a * o.B - o.A * b);
                    var y = (a * o.C - o.A * c) / (o.A * b - a * o.B);

                    //求线段之间的距离
                    var dTemp = Math.Sqrt((o.start.X - o.end.X) * (o.start.X - o.end.X) + (o.start.Y - o.end.Y) * (o.start.Y - o.end.Y));
                    var dNextTemp = Math.Sqrt((x - o.end.X) * (x - o.end.X) + (y - o.end.Y) * (y - o.end.Y));
                    var dPreTemp = Math.Sqrt((o.start.X - x) * (o.start.X - x) + (o.start.Y - y) * (o.start.Y - y));

                    if (Math.Abs(dNextTemp + dPreTemp - dTemp) < 0.0001)
                    {
                        oInterPoint.Add(new Point2D(x, y));
                    }

                }


                //为0的话，当前扩张方向上已经没有交点了
                if (oInterPoint.Count == 0)
                {
                    if (increaseType)
                    {
                        increaseType = false;
                        countId = 0;
                    }
                    else
                        break;
                }

                int num = oInterPoint.Count;

                //这是两个交叉的情况：
                if (num == 2)
                {
                    planLine.PointList.Add(new GeoPoint(oInterPoint[0].X, oInterPoint[0].Y));
                    planLine.PointList.Add(new GeoPoint(oInterPoint[1].X, oInterPoint[1].Y));

                    //防止空线的出现

                    if (planLine.Length != 0)
                    {
                        planLineCount++;
                    }

                }

                //这是三个及三个以上交叉的情况：
                if (num > 2)
                {
                    //排序
                    if (b == 0)
                    {
                        for (int i = num - 1; i > 0; i--)
                        {
                            for (int j = 0; j < i; j++)
                            {
                                if ((oInterPoint[j].Y - oInterPoint[j + 1].Y) > 0.0001)
                                {
                                    Point2D temp = oInterPoint[j];
                                    oInterPoint[j] = oInterPoint[j + 1];
                                    oInterPoint[j + 1] = temp;
                                }
                                else if (Math.Abs(oInterPoint[j].Y - oInterPoint[j + 1].Y) < 0.0001)
                                {
                                    if (num % 2 == 1)
                                    {
                                        oInterPoint.RemoveAt(j);
                                        num--;
                                        i--;
                                        j--;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int i = num - 1; i > 0; i--)
                        {
                            for (int j = 0; j < i; j++)
                            {
                                if ((oInterPoint[j].X - oInterPoint[j + 1].X) > 0.0001)
                                {
                                    Point2D temp = oInterPoint[j];
                                    oInterPoint[j] = oInterPoint[j + 1];
                                    oInterPoint[j + 1] = temp;
                                }
                                else if (Math.Abs(oInterPoint[j].X - oInterPoint[j + 1].X) < 0.0001)
                                {
                                    if (num % 2 == 1)
                                    {
                                        oInterPoint.RemoveAt(j);
                                        num--;
                                        i--;
                                        j--;
                                    }
                                }
                            }
                        }
                    }




                    //存放计划线
                    for (int i = 0; i < oInterPoint.Count / 2; i++)
                    {
                        planLine = new Line(true);
                        planLine.Type = LineType.PlanLine;
                        planLine.PointList.Add(new GeoPoint(oInterPoint[2 * i].X, oInterPoint[2 * i].Y));
                        planLine.PointList.Add(new GeoPoint(oInterPoint[2 * i + 1].X, oInterPoint[2 * i + 1].Y));

                        //防止空线的出现
                        if (planLine.Length != 0)
                        {
                            planLineCount++;
                        }
                    }
                }
            }



            return planLineCount;
        }




        #region ID自动生成函数， 基于ID进行+1自动生成



        /// <summary>
        /// ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int IdAutoIncrement(string id)
        {
            // Returns the value of the first run of decimal digits in id plus 1. "L000041A" yields
            // 42, and "A12B7" yields 13 because only the first run is read. An empty id, an id
            // without digits, or a run too large for int all fail TryParse and return 0.
            int returnId = 0;

            char[] id_Ht = id.ToCharArray();

            int start = 0;
            // 找到数字出现的位置循环
            for (start = 0; start < id.Length; start++)
            {
                // Character codes are compared against '0' and '9', so only ASCII digits count.
                if (id_Ht[start] <= ((byte)'9') && (id_Ht[start] >= ((byte)'0')))
                {
                    break;
                }
            }

            int end = start;
            // 找到数字出现的位置循环

            for (end = start; end < id.Length; end++)
            {
                if (id_Ht[end] > ((byte)'9') || (id_Ht[end] < ((byte)'0')))
                {
                    break;
                }
            }

            // end stops one past the last digit, so end - start is the run length; when there is
            // no digit, both equal id.Length and the substring is empty.
            string ids = id.Substring(start, end - start);

            if (int.TryParse(ids, out returnId))
            {
                returnId += 1;

            }


            return returnId;

        }

        /// <summary>
        /// 获得最后一条线的ID
        /// </summary>
        /// <returns></returns>
        public static string GetLastId()
        {
            // Gives the ID of whichever line was appended last, of any type, or an empty string
            // when the library is empty.
            if (ShapeDataManager.Instance.LineLib.Count > 0)
            {
                return ShapeDataManager.Instance.LineLib[ShapeDataManager.Instance.LineLib.Count - 1].ID;
            }

            return "";
        }



        #endregion


        /// <summary>
        /// 清除某条闭合线上的计划线
        /// </summary>
        /// <param name="closeLine"></param>
        public void ClearPlanLines(Line closeLine)
        {
            // Finds the first closed line whose ID equals closeLine.ID. Only lines stored from
            // that position onward are examined below, so a matching planned line stored before it
            // stays.
            int index = -1;
            for (int i = 0; i < ShapeDataManager.Instance.LineLib.Count; i++)
            {
                Line l = ShapeDataManager.Instance.LineLib[i];
                if (l.Type == LineType.ClosedLine && l.ID == closeLine.ID)
                {
                    index = i;
                    break;
                }
            }

            // Planned lines from the boundary's position to the end of the library are removed
            // when their points lie on this boundary's edges.
            for (int i = index; i < ShapeDataManager.Instance.LineLib.Count; i++)
            {
                Line l = ShapeDataManager.Instance.LineLib[i];
                // Every point of the planned line must lie on some boundary edge; each removal
                // gets its own "Delete" history entry.
                if (l.Type == LineType.PlanLine && LiesOnBoundary(closeLine, l))
                {
                    ShapeDataManager.Instance.LineLib[i].IsChosen = false;
                    ShapeDataManager.Instance.LineLib.RemoveAt(i);

                    // 添加历史记录
                    DrawHistory.Insert(new DrawHistoryData("Delete", "Line", l));
                    // RemoveAt shifts the next line into slot i, so the index steps back to check
                    // it too.
                    i--;
                }
            }
        }

        /// <summary>
        /// True when every point of planLine lies on some edge of closeLine, closing edge included,
        /// by the same 0.0001 distance-sum test the generator uses. A plan line with no points
        /// gives true; a boundary with no points makes any point fail.
        /// </summary>
        private static bool LiesOnBoundary(Line closeLine, Line planLine)
        {
            int count = closeLine.PointList.Count;
            foreach (GeoPoint p in planLine.PointList)
            {
                bool onEdge = false;
                for (int k = 0; k < count && !onEdge; k++)
                {
                    GeoPoint s = closeLine.PointList[k];
                    GeoPoint e = closeLine.PointList[(k + 1) % count];
                    double len = Math.Sqrt((s.X - e.X) * (s.X - e.X) + (s.Y - e.Y) * (s.Y - e.Y));
                    double d1 = Math.Sqrt((p.X - s.X) * (p.X - s.X) + (p.Y - s.Y) * (p.Y - s.Y));
                    double d2 = Math.Sqrt((p.X - e.X) * (p.X - e.X) + (p.Y - e.Y) * (p.Y - e.Y));
                    // For a zero-length edge (a repeated vertex) len is 0, so only a point within
                    // 0.00005 of that vertex passes.
                    onEdge = Math.Abs(d1 + d2 - len) < 0.0001;
                }
                if (!onEdge)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
