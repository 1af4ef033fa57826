/*
 * Holds one chart sample as settable properties. The three constructors fill nothing, only X and
 * Y, or every field. Common.BinarySearch looks up lists of these by X, so such lists are kept in
 * ascending X order.
 */
using System;

namespace GARVIVEX.HydroNav.Control
{
    /// <summary>
    /// One sounding sample on the sampling chart: X is seconds from the line's start, Y the
    /// corrected depth (or tide height), with the record's time, ID, state and motion fields.
    /// </summary>
    public class Point2D
    {
        public DateTime DT { get; set; }
        public string ID { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public int State { get; set; }
        public double Speed { get; set; }
        public double Azi { get; set; }
        public double FlowVelocity { get; set; }
        public double FlowDirection { get; set; }
        public double LineDistance { get; set; }
        public double TrackDistance { get; set; }
        public double TrackDirection { get; set; }
        public double A { get; set; }
        public double B { get; set; }
        public double C { get; set; }
        public double D { get; set; }

        /// <summary>
        /// This leaves DT at DateTime.MinValue, ID null and every number 0.
        /// </summary>
        public Point2D() { }

        /// <summary>
        /// Only the position is set, and every other field keeps its default.
        /// </summary>
        public Point2D(double x, double y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// Arguments are assigned in declaration order, and most are doubles, so swapping two of
        /// them still compiles but stores the values in the wrong fields.
        /// </summary>
        public Point2D(DateTime dt, string id, double x, double y, int state, double speed, double azi,
            double flowVelocity, double flowDirection, double lineDistance, double trackDistance,
            double trackDirection, double a, double b, double c, double d)
        {
            DT = dt;
            ID = id;
            X = x;
            Y = y;
            State = state;
            Speed = speed;
            Azi = azi;
            FlowVelocity = flowVelocity;
            FlowDirection = flowDirection;
            LineDistance = lineDistance;
            TrackDistance = trackDistance;
            TrackDirection = trackDirection;
            A = a;
            B = b;
            C = c;
            D = d;
        }
    }
}
