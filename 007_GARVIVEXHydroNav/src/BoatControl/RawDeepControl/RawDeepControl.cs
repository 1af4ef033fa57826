using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GARVIVEX.Common;

namespace GARVIVEX.HydroNav.BoatControl.RawDeepControl
{
    /// <summary>
    /// The live echogram: every echo row the sounder adds to Constant.rawDataList becomes one
    /// pixel column (samples 0..7 as shades, -1 telegram and -2 range change as marker columns),
    /// newest on the right. Columns are kept in a ring bitmap; DcBufferData draws on it.
    /// </summary>
    public class RawDeepControl : UserControl
    {
        private Bitmap buffer;
        private Graphics dcBufferData;
        private int drawnRows;
        private int column;

        public Graphics DcBufferData
        {
            get { return dcBufferData; }
        }

        public RawDeepControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int w = ClientSize.Width, h = ClientSize.Height;
            if (w <= 0 || h <= 0) return;
            if (buffer == null || buffer.Width != w || buffer.Height != h)
            {
                if (dcBufferData != null) dcBufferData.Dispose();
                if (buffer != null) buffer.Dispose();
                buffer = new Bitmap(w, h);
                dcBufferData = Graphics.FromImage(buffer);
                dcBufferData.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                dcBufferData.Clear(Color.Transparent);
                drawnRows = 0;
                column = 0;
            }
            List<List<int>> rows = new List<List<int>>();
            lock (Constant.rawDataList)
            {
                // The list was cleared (project switch, new sounder): start the picture anew.
                if (drawnRows > Constant.rawDataList.Count)
                {
                    drawnRows = 0;
                    dcBufferData.Clear(Color.Transparent);
                }
                int first = System.Math.Max(drawnRows, Constant.rawDataList.Count - w);
                for (int i = first; i < Constant.rawDataList.Count; i++)
                    rows.Add(new List<int>(Constant.rawDataList[i]));
                drawnRows = Constant.rawDataList.Count;
            }
            foreach (List<int> row in rows)
            {
                // One rectangle per run of equal shade down the column.
                for (int y = 0; y < h; )
                {
                    Color c = row.Count == 0 ? Color.Transparent : Shade(row[y * row.Count / h]);
                    int end = y + 1;
                    while (end < h && row.Count > 0 && Shade(row[end * row.Count / h]) == c)
                        end++;
                    using (SolidBrush b = new SolidBrush(c))
                        dcBufferData.FillRectangle(b, column, y, 1, end - y);
                    y = end;
                }
                column = (column + 1) % w;
            }
            // The oldest column sits at the ring position: draw from there to the right edge
            // first, then the start of the ring after it.
            e.Graphics.DrawImage(buffer, new Rectangle(0, 0, w - column, h), new Rectangle(column, 0, w - column, h), GraphicsUnit.Pixel);
            if (column > 0)
                e.Graphics.DrawImage(buffer, new Rectangle(w - column, 0, column, h), new Rectangle(0, 0, column, h), GraphicsUnit.Pixel);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                dcBufferData?.Dispose();
                buffer?.Dispose();
            }
            base.Dispose(disposing);
        }

        private static Color Shade(int v)
        {
            if (v == -1) return Color.Yellow;
            if (v == -2) return Color.White;
            if (v <= 0) return Color.Transparent;
            if (v > 7) v = 7;
            return Color.FromArgb(255, 36 * v, 255 - 30 * v, 40);
        }
    }
}
