/*
 * Holds a growable point list. Insert and RemoveAt shift the tail in place, and Clone copies the
 * whole storage array.
 */
using System;
using System.Drawing;

namespace GARVIVEX.HydroNav.BoatControl
{
    /// <summary>
    /// One polyline of the boat outline: Points is the storage (its capacity), Length the number
    /// of points in use.
    /// </summary>
    public class ShpObject
    {
        public PointF[] Points;
        public int Length;

        public ShpObject() : this(10) { }

        public ShpObject(int capacity)
        {
            Points = new PointF[Math.Max(capacity, 1)];
        }

        public void Add(PointF p)
        {
            Insert(Length, p);
        }

        public void Insert(int i, PointF p)
        {
            if (Length == Points.Length)
                Array.Resize(ref Points, Points.Length * 2);
            // i must lie in 0..Length; the points from i onward move one place right.
            Array.Copy(Points, i, Points, i + 1, Length - i);
            Points[i] = p;
            Length++;
        }

        public void RemoveAt(int i)
        {
            // The slot at Length - 1 keeps a stale copy that later writes overwrite.
            Array.Copy(Points, i + 1, Points, i, Length - i - 1);
            Length--;
        }

        public ShpObject Clone()
        {
            ShpObject s = new ShpObject(Points.Length);
            Points.CopyTo(s.Points, 0);
            s.Length = Length;
            return s;
        }
    }
}
