using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace GARVIVEX.HydroNav.BoatControl
{
    /// <summary>
    /// A text box holding a distance in metres; NaN shows as empty text.
    /// </summary>
    public class DistanceTextBox : TextBox
    {
        private double distance = double.NaN;

        [DefaultValue(double.NaN)]
        public double Distance
        {
            get { return distance; }
            set
            {
                distance = value;
                Text = double.IsNaN(value) ? string.Empty : value.ToString("0.00", CultureInfo.CurrentCulture);
            }
        }
    }
}
