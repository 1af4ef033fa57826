/*
 * Estimates the slope angle of a polyline from its two end points: the horizontal distance comes
 * from projected coordinates and the rise from the H difference.
 */
using System;
using System.Collections.Generic;

namespace GARVIVEX.HydroNav.Common
{
    public class Line3DFitting
    {
        public static double RAD_TO_METER = 6187944.187412891;
        public static double GetSlope(List<PointFC> line)
        {
            double ah1 = 0, ah2 = 0;
            double x1 = 0, x2 = 0, y1 = 0, y2 = 0;

            double g = 0;
            double h = 0;
            double distance = 1;

            // Only the first and last points are used. An empty list throws, and a single point
            // gives distance 0 and a slope of 0.
            CoordinatesConverter.ConvertToProjectCoordinate(line[0].X, line[0].Y, 0, ref x1, ref y1, ref ah1);
            CoordinatesConverter.ConvertToProjectCoordinate(line[line.Count - 1].X, line[line.Count - 1].Y, 0, ref x2, ref y2, ref ah2);
            distance = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
            h = line[line.Count - 1].H - line[0].H;

            if (0 != distance)
            {
                g = Math.Asin(h / distance);
                // When |h| exceeds the distance Math.Asin returns NaN, so the angle is clamped to
                // ±π/2. The returned value is negated, which makes a rising line negative.
                if (h > distance)
                {
                    g = Math.PI / 2;
                }
                else if (h < -distance)
                {
                    g = -Math.PI / 2;
                }
            }

            return -g;
        }
    }
}
