/*
 * Lists every non-system known colour as an owner-drawn swatch. SelectedColor searches the items
 * by ARGB and appends any colour it does not find.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GARVIVEX.HydroNav.Control
{
    /// <summary>
    /// A drop-down of the known colours, each item drawn as a swatch with its name.
    /// </summary>
    public class ColorComboBox : ComboBox
    {
        public ColorComboBox()
        {
            // DropDownList allows only listed items to be chosen, and OwnerDrawFixed makes the
            // control call OnDrawItem for each row.
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
            foreach (KnownColor k in System.Enum.GetValues(typeof(KnownColor)))
            {
                Color c = Color.FromKnownColor(k);
                // System colours such as the window colours are left out.
                if (!c.IsSystemColor)
                    Items.Add(c);
            }
        }

        /// <summary>
        /// The chosen colour; setting a colour that is not listed adds it.
        /// </summary>
        public Color SelectedColor
        {
            // With no selection this gives Color.Empty.
            get { return SelectedItem is Color ? (Color)SelectedItem : Color.Empty; }
            set
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    // Matching is by ARGB, so FromArgb(255, 0, 0) selects Red; when several names
                    // share a value, the first one listed wins.
                    if (((Color)Items[i]).ToArgb() == value.ToArgb())
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
                // Items.Add returns the new item's index, so the appended colour becomes the
                // selection.
                SelectedIndex = Items.Add(value);
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // An index of -1 means there is no item to paint, so only the background is drawn.
            if (e.Index >= 0)
            {
                Color c = (Color)Items[e.Index];
                // The swatch is 20 px wide and inset 2 px, and the name starts 26 px in.
                Rectangle r = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 20, e.Bounds.Height - 4);
                using (SolidBrush b = new SolidBrush(c))
                    e.Graphics.FillRectangle(b, r);
                e.Graphics.DrawRectangle(Pens.Gray, r);
                using (SolidBrush t = new SolidBrush(e.ForeColor))
                    e.Graphics.DrawString(c.Name, e.Font, t, e.Bounds.X + 26, e.Bounds.Y + 1);
            }
            base.OnDrawItem(e);
        }
    }
}
