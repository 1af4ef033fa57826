namespace GARVIVEX.HydroNav.Control
{
    /// <summary>
    /// One echo record of a .sd file on the sampling chart: X (seconds, or screen column once
    /// parsed), range code R, the packed grey samples S, the draft in samples, depth and speed.
    /// </summary>
    public class PointSD
    {
        public double X { get; set; }
        public int R { get; set; }
        public string S { get; set; }
        public float EatWaterCnt { get; set; }
        public float Depth { get; set; }
        public float Speed { get; set; }

        public PointSD(double x, int r, string s, float eatWaterCnt, float depth, float speed)
        {
            X = x;
            R = r;
            S = s;
            EatWaterCnt = eatWaterCnt;
            Depth = depth;
            Speed = speed;
        }
    }
}
