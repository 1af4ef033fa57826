using System.Windows.Forms;

namespace FormMain
{
    /// <summary>
    /// 角度输入筛选: the typed text becomes degrees°minutes'seconds. Digits and one decimal point in
    /// the seconds are taken; a space, ':' or '.' typed before the seconds closes the degrees or the
    /// minutes with its mark. Latitude degrees stay within 90, longitude degrees within 180.
    /// </summary>
    public class ArcInputConverter
    {
        public void GeneralKeyPress(TextBox textBox, KeyPressEventArgs e)
        {
            KeyPress(textBox, e, 360);
        }

        public void LatitudeKeyPress(TextBox textBox, KeyPressEventArgs e)
        {
            KeyPress(textBox, e, 90);
        }

        public void LongitudeKeyPress(TextBox textBox, KeyPressEventArgs e)
        {
            KeyPress(textBox, e, 180);
        }

        private static void KeyPress(TextBox textBox, KeyPressEventArgs e, int maxDegree)
        {
            char c = e.KeyChar;
            if (e.Handled || char.IsControl(c))
            {
                return;
            }
            e.Handled = true;
            string text = textBox.Text.Substring(0, textBox.SelectionStart) + textBox.Text.Substring(textBox.SelectionStart + textBox.SelectionLength);
            string head = text.Substring(0, textBox.SelectionStart);
            if (head.Length != text.Length)
            {
                // Edits inside the text keep to digits; the marks are only added at its end.
                if (char.IsDigit(c)) e.Handled = false;
                return;
            }
            int marks = (text.Contains("°") ? 1 : 0) + (text.Contains("'") ? 1 : 0);
            string part = text.Substring(text.LastIndexOfAny(new[] { '°', '\'' }) + 1);
            string insert = null;
            if (c == '-' && text.Length == 0)
            {
                insert = "-";
            }
            else if (char.IsDigit(c))
            {
                string value = (part + c).TrimStart('-');
                double v;
                double limit = marks == 0 ? maxDegree : 59.999999999;
                if (double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v) && v <= limit)
                {
                    insert = c.ToString();
                }
            }
            else if ((c == ' ' || c == ':' || c == '°' || c == '\'' || (c == '.' && marks < 2)) && part.TrimStart('-').Length > 0 && marks < 2)
            {
                insert = marks == 0 ? "°" : "'";
            }
            else if (c == '.' && marks == 2 && !part.Contains("."))
            {
                insert = part.Length == 0 ? "0." : ".";
            }
            if (insert != null)
            {
                textBox.Text = text + insert;
                textBox.SelectionStart = textBox.Text.Length;
            }
        }
    }
}
