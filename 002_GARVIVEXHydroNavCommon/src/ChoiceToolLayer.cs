/*
 * Hit-tests a mouse press against shown points and lines in screen pixels and marks the first hit
 * as both chosen and current, after clearing all other selections. Which shapes can be picked
 * depends on the mode. Draw work mode or survey navigation allows points, then lines. Point
 * navigation allows points only. Line navigation allows only NavLine and PlanLine lines. A point
 * counts as hit within 10 pixels and a line segment within 5 pixels. A hit returns early; a miss
 * falls through to the base handler and leaves the current selection unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARVIVEX.HydroNav.Common.Util;
using WW.Math;

namespace GARVIVEX.HydroNav.Common
{
    public class ChoiceToolLayer:BaseLayer
    {
        public override void OnMouseDown(MouseEventArgs e)
        {
            // Checks the shared BaseToolLayer instance rather than its own state, so it does
            // nothing outside SELECT mode.
            if(BaseToolLayer.Instance.ToolMode!=EmToolMode.SELECT)
            {
                return; 
            }

            // This branch is tested first, so in draw work mode both points and lines are searched
            // whatever NavMode is.
            if (WorkModeManager.WorkMode == EmWorkMode.WORK_DRAW || WorkModeManager.NavMode == EmNavMode.NAV_SURVEY)
            {
                // Points are searched before lines, so a point in range wins over a line under the
                // cursor. Within each library the first match in enumeration order wins.
                foreach (GeoPoint geoPoint in ShapeDataManager.Instance.PointLib)
                {
                    if (geoPoint.IsShown)
                    {
                        // Map coordinates are converted to pixel space, so the tolerance is
                        // measured in screen pixels at any zoom level.
                        Point2D pt = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new Point2D(geoPoint.X, geoPoint.Y));
                        // Truncated to whole pixels to match the integer mouse position; for
                        // example, 100.8 becomes 100.
                        double xDouble = (int)pt.X;
                        double yDouble = (int)pt.Y;
                        double Distance = OperateHelper.CalDistance(xDouble, yDouble, e.Location.X, e.Location.Y);
                        // The boundary counts as a hit. For example, a point at (100,100) and a
                        // click at (106,108) give sqrt(36+64) = 10.
                        if (Distance <= 10)
                        {
                            // All existing flags are cleared first, so afterwards exactly one
                            // shape is chosen and current.
                            this.CancelSelect();
                            geoPoint.IsChosen = true;
                            geoPoint.IsCurr = true;
                            // Returning here skips base.OnMouseDown, so the base handler only sees
                            // presses that missed.
                            return;
                        }
                    }
                }
                foreach (Line line in ShapeDataManager.Instance.LineLib)
                {
                    if (line.IsShown)
                    {
                        // Each pair of consecutive vertices forms a segment. A line with fewer
                        // than two points has no segments and can never be hit.
                        for (int i = 0; i < line.PointList.Count - 1; i++)
                        {
                            Point2D pt = new Point2D(line.PointList[i].X, line.PointList[i].Y);
                            Point2D nextPt = new Point2D(line.PointList[i + 1].X, line.PointList[i + 1].Y);
                            pt = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(pt);
                            nextPt = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(nextPt);
                            // Both ends are truncated to integer pixels before the distance test,
                            // in the same way as the point test.
                            Point pointToP = new Point((int)pt.X, (int)pt.Y);
                            Point nextPointToP = new Point((int)nextPt.X, (int)nextPt.Y);
                            double m_dDist = OperateHelper.PointToLine(e.Location.X, e.Location.Y, pointToP.X, pointToP.Y, nextPointToP.X, nextPointToP.Y);
                            double distFst = OperateHelper.CalDistance(e.Location.X, e.Location.Y, pointToP.X, pointToP.Y);
                            double distPd = OperateHelper.CalDistance(e.Location.X, e.Location.Y, nextPointToP.X, nextPointToP.Y);
                            double realDist = OperateHelper.CalDistance(pointToP.X, pointToP.Y, nextPointToP.X, nextPointToP.Y);

                            // The 5-pixel tolerance from the PointToLine result is tighter than
                            // the 10 pixels used for points.
                            if (m_dDist <= 5)
                            {
                                this.CancelSelect();
                                line.IsChosen = true;
                                line.IsCurr = true;
                                return;
                            }
                        }
                    }
                }
            }

            else if (WorkModeManager.NavMode == EmNavMode.NAV_POINT)
            {
                // Point navigation: only points can be selected, with the same 10-pixel rule.
                foreach (GeoPoint geoPoint in ShapeDataManager.Instance.PointLib)
                {
                    if (geoPoint.IsShown)
                    {
                        Point2D pt = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(new Point2D(geoPoint.X, geoPoint.Y));
                        double xDouble = (int)pt.X;
                        double yDouble = (int)pt.Y;
                        double Distance = OperateHelper.CalDistance(xDouble, yDouble, e.Location.X, e.Location.Y);
                        if (Distance <= 10)
                        {
                            this.CancelSelect();
                            geoPoint.IsChosen = true;
                            geoPoint.IsCurr = true;
                            return;
                        }
                    }
                }
            }

            else if (WorkModeManager.NavMode == EmNavMode.NAV_LINE)
            {
                // Line navigation: points are ignored and only lines are searched.
                foreach (Line line in ShapeDataManager.Instance.LineLib)
                {
                    if (line.IsShown)
                    {
                        // Only navigation and plan lines can be picked in this mode; other line
                        // types are skipped.
                        if (line.Type == LineType.NavLine || line.Type == LineType.PlanLine)
                        {


                            for (int i = 0; i < line.PointList.Count - 1; i++)
                            {
                                Point2D pt = new Point2D(line.PointList[i].X, line.PointList[i].Y);
                                Point2D nextPt = new Point2D(line.PointList[i + 1].X, line.PointList[i + 1].Y);
                                pt = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(pt);
                                nextPt = BaseDrawLayer.Instance.Canvas.DxfLayer.GetPiexlSpaceCoordinatesDouble(nextPt);
                                Point pointToP = new Point((int)pt.X, (int)pt.Y);
                                Point nextPointToP = new Point((int)nextPt.X, (int)nextPt.Y);
                                double m_dDist = OperateHelper.PointToLine(e.Location.X, e.Location.Y, pointToP.X, pointToP.Y, nextPointToP.X, nextPointToP.Y);
                                double distFst = OperateHelper.CalDistance(e.Location.X, e.Location.Y, pointToP.X, pointToP.Y);
                                double distPd = OperateHelper.CalDistance(e.Location.X, e.Location.Y, nextPointToP.X, nextPointToP.Y);
                                double realDist = OperateHelper.CalDistance(pointToP.X, pointToP.Y, nextPointToP.X, nextPointToP.Y);

                                if (m_dDist <= 5)
                                {
                                    this.CancelSelect();
                                    line.IsChosen = true;
                                    line.IsCurr = true;
                                    return;
                                }
                            }
                        }
                    }
                }
            }

            // Reached when nothing was hit or no mode branch applied. The existing selection stays
            // as it was.
            base.OnMouseDown(e);
        }


        /// <summary>
        /// Resets the chosen and current flags on every point and line in both libraries, including
        /// hidden ones, because a hidden shape could still carry flags from an earlier selection.
        /// </summary>
        private void CancelSelect()
        {
            foreach (GeoPoint geoPoint in ShapeDataManager.Instance.PointLib)
            {
                geoPoint.IsChosen = false;
                geoPoint.IsCurr = false;
            }

            foreach (Line line in ShapeDataManager.Instance.LineLib)
            {
                line.IsChosen = false;
                line.IsCurr = false;
            }
        }

    }
}
