namespace GARVIVEX.HydroNav.Control
{
    /// <summary>
    /// A fixed-capacity buffer of screen points: Points holds the capacity, Length the number in
    /// use. A struct, so a default (empty) buffer can be reset before the first load.
    /// </summary>
    public struct PointFBuffer
    {
        public IndexPointF[] Points;
        public int Length;

        public PointFBuffer(int capacity)
        {
            Points = new IndexPointF[capacity];
            Length = 0;
        }
    }
}
