namespace GARVIVEX.HydroNav.BoatControl
{
    /// <summary>
    /// A circular beacon of the boat outline (centre and radius, model units). A class with
    /// properties so a BindingList of it can feed a DataGridView.
    /// </summary>
    public class Circle
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Radius { get; set; }

        public Circle(float x, float y, float radius)
        {
            X = x;
            Y = y;
            Radius = radius;
        }
    }
}
