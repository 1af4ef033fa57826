// Stand-in for the WW CAD library (WW.Cad.IO): DxfReader, reads an ASCII DXF file's ENTITIES
// section into a DxfModel: POINT, TEXT, LINE, and LWPOLYLINE / POLYLINE as line segments. Other
// entities, blocks and tables are skipped.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Math;

namespace WW.Cad.IO
{
    public static class DxfReader
    {
        public static DxfModel Read(string fileName)
        {
            string[] lines = File.ReadAllLines(fileName);
            DxfModel model = new DxfModel();
            bool inEntities = false;
            List<KeyValuePair<int, string>> entity = null;
            List<Point3D> polyline = null;
            bool closed = false;
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                int code;
                if (!int.TryParse(lines[i].Trim(), out code))
                {
                    // Binary DXF fails here with InvalidDataException, unlike the WW reader, which
                    // also reads binary DXF.
                    throw new InvalidDataException("Not an ASCII DXF file: line " + (i + 1) + ".");
                }
                string value = lines[i + 1].Trim();
                if (code == 2 && entity == null && value == "ENTITIES")
                {
                    inEntities = true;
                }
                if (!inEntities)
                {
                    continue;
                }
                if (code == 0)
                {
                    Add(model, entity, ref polyline, ref closed);
                    entity = value == "ENDSEC" ? null : new List<KeyValuePair<int, string>>();
                    inEntities = value != "ENDSEC";
                }
                (entity ?? new List<KeyValuePair<int, string>>()).Add(new KeyValuePair<int, string>(code, value));
            }
            return model;
        }

        private static void Add(DxfModel model, List<KeyValuePair<int, string>> e, ref List<Point3D> polyline, ref bool closed)
        {
            if (e == null || e.Count == 0)
            {
                return;
            }
            string kind = e[0].Value;
            Func<int, double> num = code =>
            {
                KeyValuePair<int, string> p = e.Find(x => x.Key == code);
                return p.Value == null ? 0 : double.Parse(p.Value, CultureInfo.InvariantCulture);
            };
            if (kind == "POINT")
            {
                model.Entities.Add(new DxfPoint(new Point3D(num(10), num(20), num(30))));
            }
            else if (kind == "TEXT")
            {
                string text = Regex.Replace(e.Find(x => x.Key == 1).Value ?? "", @"\\U\+([0-9A-Fa-f]{4})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
                model.Entities.Add(new DxfText(text, new Point3D(num(10), num(20), num(30))) { Height = num(40) > 0 ? num(40) : 1 });
            }
            else if (kind == "LINE")
            {
                model.Entities.Add(new DxfLine(new Point3D(num(10), num(20), num(30)), new Point3D(num(11), num(21), num(31))));
            }
            else if (kind == "LWPOLYLINE")
            {
                List<Point3D> points = new List<Point3D>();
                foreach (KeyValuePair<int, string> p in e)
                {
                    if (p.Key == 10) { points.Add(new Point3D(double.Parse(p.Value, CultureInfo.InvariantCulture), 0, 0)); }
                    if (p.Key == 20 && points.Count > 0) { points[points.Count - 1] = new Point3D(points[points.Count - 1].X, double.Parse(p.Value, CultureInfo.InvariantCulture), 0); }
                }
                // In this stub, polylines become separate DxfLine segments, and bulges and widths
                // are dropped; the WW reader keeps them as polyline entities.
                AddSegments(model, points, ((int)num(70) & 1) == 1);
            }
            else if (kind == "POLYLINE")
            {
                polyline = new List<Point3D>();
                closed = ((int)num(70) & 1) == 1;
            }
            else if (kind == "VERTEX" && polyline != null)
            {
                polyline.Add(new Point3D(num(10), num(20), num(30)));
            }
            else if (kind == "SEQEND" && polyline != null)
            {
                AddSegments(model, polyline, closed);
                polyline = null;
            }
        }

        private static void AddSegments(DxfModel model, List<Point3D> points, bool closed)
        {
            if (closed && points.Count > 2)
            {
                points.Add(points[0]);
            }
            for (int k = 1; k < points.Count; k++)
            {
                model.Entities.Add(new DxfLine(points[k - 1], points[k]));
            }
        }
    }
}
