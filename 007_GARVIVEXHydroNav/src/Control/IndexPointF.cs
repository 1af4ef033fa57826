using System;

namespace GARVIVEX.HydroNav.Control
{
    /// <summary>
    /// A sample's screen position together with its index in the sample list, its ID, time and
    /// state. A struct, so the screen buffers are filled element by element in place.
    /// </summary>
    public struct IndexPointF
    {
        public string ID;
        public DateTime DT;
        public int Index;
        public int State;
        public float X;
        public float Y;

        public IndexPointF(string id, DateTime dt, int index, float x, float y)
        {
            ID = id;
            DT = dt;
            Index = index;
            State = 0;
            X = x;
            Y = y;
        }
    }
}
