// Stand-in for the WW CAD library (WW.Cad.IO): DxfWriter, writes a DxfModel as an ASCII DXF file
// (AutoCAD R12 / AC1009: HEADER and ENTITIES sections, POINT, LINE and TEXT entities on layer 0).
// Characters outside ASCII are written as \U+XXXX escapes, so the file is plain ASCII whatever
// the reader's code page.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Math;

namespace WW.Cad.IO
{
    public static class DxfWriter
    {
        /// <summary>Writes model to fileName, replacing the file. Only ASCII DXF (binary false) is written.</summary>
        public static void Write(string fileName, DxfModel model, bool binary)
        {
            // The WW CAD library's DxfWriter also writes binary DXF when binary is true; this stub
            // throws NotSupportedException instead.
            if (binary)
            {
                throw new NotSupportedException("DxfWriter writes ASCII DXF only.");
            }
            using (StreamWriter w = new StreamWriter(fileName, false, Encoding.ASCII))
            {
                w.NewLine = "\r\n";
                Pair(w, 0, "SECTION");
                Pair(w, 2, "HEADER");
                Pair(w, 9, "$ACADVER");
                Pair(w, 1, "AC1009");
                Pair(w, 0, "ENDSEC");
                Pair(w, 0, "SECTION");
                Pair(w, 2, "ENTITIES");
                // Only POINT, LINE and TEXT are written here, and any other entity in the model is
                // skipped without notice, where the library writes the other entity types it
                // supports.
                foreach (DxfEntity entity in model.Entities)
                {
                    if (entity is DxfPoint point)
                    {
                        Pair(w, 0, "POINT");
                        Pair(w, 8, "0");
                        Position(w, point.Position);
                    }
                    else if (entity is DxfLine line)
                    {
                        Pair(w, 0, "LINE");
                        Pair(w, 8, "0");
                        Position(w, line.Start);
                        Pair(w, 11, Number(line.End.X));
                        Pair(w, 21, Number(line.End.Y));
                        Pair(w, 31, Number(line.End.Z));
                    }
                    else if (entity is DxfText text)
                    {
                        Pair(w, 0, "TEXT");
                        Pair(w, 8, "0");
                        Position(w, text.Position);
                        Pair(w, 40, Number(text.Height));
                        Pair(w, 1, Escape(text.Text));
                    }
                }
                Pair(w, 0, "ENDSEC");
                Pair(w, 0, "EOF");
            }
        }

        private static void Position(TextWriter w, Point3D p)
        {
            Pair(w, 10, Number(p.X));
            Pair(w, 20, Number(p.Y));
            Pair(w, 30, Number(p.Z));
        }

        private static void Pair(TextWriter w, int code, string value)
        {
            w.WriteLine(code.ToString(CultureInfo.InvariantCulture).PadLeft(3));
            w.WriteLine(value);
        }

        private static string Number(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        private static string Escape(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text ?? string.Empty)
            {
                if (c < 0x20 || c > 0x7E)
                {
                    sb.Append("\\U+").Append(((int)c).ToString("X4", CultureInfo.InvariantCulture));
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
