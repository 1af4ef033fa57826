/*
 * Tests for the BellaVia wrapper types. Parameter records must keep the values set on them and
 * accept Dispose twice. GeoidDBCLR.ReadGeoidFileHeadInfo must read the header of a geoid grid in
 * each format number it handles. Files builds one in-memory file per format, all describing the
 * same grid in big- or little-endian binary or text, so the theory can check that every reader
 * reports the same extents in radians, spacings and node counts. Each file is written to a
 * temporary path and deleted after the read. A second test covers projected units kept as given,
 * an unsupported format that throws, and unreadable input that returns false with an error code.
 */
using System;
using System.IO;
using System.Text;
using BellaVia;
using Xunit;

namespace HydroNav.Tests
{
    public class BellaViaTests
    {
        [Fact]
        public void ParameterRecordsConstructHoldTheirValuesAndDispose()
        {
            // hemiSphere holds the character code of the hemisphere letter as an sbyte.
            var proj = new ProjectParamCLR { centralMeridian = 2.04, falseEasting = 500000.0, zone = 39, hemiSphere = (sbyte)'N' };
            var plane = new PlaneAdjustParamCLR { rotate = 1e-6 };
            var ele = new EleAdjustParamCLR { f = -0.75 };
            var tgo = new EleAdjustParamTGOCLR { slopeNorth = 2e-6 };
            var point = new PointStruct_CLR(1, 0.53, 2.04, 12.0, 3400000.0, 500000.0, 10.5);
            var geoid = new GeoidDBCLR();
            var grid = new GridOperatorCLR();
            Assert.Equal(2.04, proj.centralMeridian);
            Assert.Equal(500000.0, proj.falseEasting);
            Assert.Equal(39, proj.zone);
            Assert.Equal((sbyte)'N', proj.hemiSphere);
            // scale is never set above, so this checks that it defaults to 1.0.
            Assert.Equal(1.0, plane.scale);
            Assert.Equal(1e-6, plane.rotate);
            Assert.Equal(-0.75, ele.f);
            Assert.Equal(2e-6, tgo.slopeNorth);
            // loc_h comes from the seventh constructor argument.
            Assert.Equal(10.5, point.loc_h);
            foreach (IDisposable d in new IDisposable[] { proj, plane, ele, tgo, point, geoid, grid })
            {
                // Each object is disposed twice; the second call must not throw.
                d.Dispose();
                d.Dispose();
            }
        }

        /// <summary>
        /// Writes each value big-endian. BitConverter writes in machine order, so on a
        /// little-endian machine reversing the bytes gives big-endian. Any non-double is unboxed as
        /// int (4 bytes), so a boxed long or short would throw InvalidCastException.
        /// </summary>
        private static byte[] Be(params object[] values)
        {
            var bytes = new MemoryStream();
            foreach (object v in values)
            {
                byte[] b = v is double d ? BitConverter.GetBytes(d) : BitConverter.GetBytes((int)v);
                Array.Reverse(b);
                bytes.Write(b, 0, b.Length);
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// BinaryWriter always writes little-endian. Disposing it flushes and closes the
        /// MemoryStream, and ToArray still works on a closed MemoryStream.
        /// </summary>
        private static byte[] Le(Action<BinaryWriter> write)
        {
            var bytes = new MemoryStream();
            using (var w = new BinaryWriter(bytes))
            {
                write(w);
            }
            return bytes.ToArray();
        }

        // Every file describes the same grid: latitude 30 to 32 and longitude 100 to 103 degrees,
        // nodes 0.5 degree apart, so 5 rows and 7 columns.
        public static TheoryData<int, byte[]> Files()
        {
            // The node counts follow from the extents: (32 - 30)/0.5 + 1 = 5 rows and (103 -
            // 100)/0.5 + 1 = 7 columns. Format 4 appears in both byte orders, so that reader must
            // accept either. The DSAA text gives columns before rows, and its spacing comes from
            // (103 - 100)/(7 - 1) = 0.5. The ncols/nrows text gives cell corners half a cell
            // (0.25°) below and left of the first node, so its minimums are still 30 and 100.
            return new TheoryData<int, byte[]>
            {
                { 20, Be(30.0, 100.0, 0.5, 0.5, 5, 7) },
                { 4, Le(w => { w.Write(30.0); w.Write(100.0); w.Write(0.5); w.Write(0.5); w.Write(5); w.Write(7); w.Write(1); }) },
                { 4, Be(30.0, 100.0, 0.5, 0.5, 5, 7, 1) },
                { 14, Le(w => { w.Write(108000); w.Write(115200); w.Write(360000); w.Write(370800); w.Write((short)1800); w.Write((short)1800);
                                // The format 14 entry gives whole arc-seconds: 108000/3600 = 30
                                // and 115200/3600 = 32 of latitude, 360000 and 370800 give 100 and
                                // 103 of longitude, and 1800 is a 0.5° spacing.
                                w.Write((short)0); w.Write((short)1); w.Write(1000.0); w.Write((short)4); w.Write(new byte[14]); w.Write((short)1);
                                w.Write((short)0); w.Write(new byte[28]); }) },
                { 3, Encoding.ASCII.GetBytes("DSAA\r\n7 5\r\n100 103\r\n30 32\r\n-10.5 12.25\r\n") },
                { 3, Le(w => { w.Write(Encoding.ASCII.GetBytes("DSBB")); w.Write((short)7); w.Write((short)5);
                               // The DSBB entry is the DSAA content in binary: 16-bit column and
                               // row counts, then the x, y and z ranges as doubles.
                               foreach (double v in new[] { 100.0, 103.0, 30.0, 32.0, -10.5, 12.25 }) w.Write(v); }) },
                { 3, Le(w => { w.Write(Encoding.ASCII.GetBytes("DSRB")); w.Write(4); w.Write(2); w.Write(Encoding.ASCII.GetBytes("GRID")); w.Write(72);
                               // The DSRB entry gives the node counts as rows then columns,
                               // followed by the lower-left x and y and the two 0.5 spacings.
                               w.Write(5); w.Write(7); foreach (double v in new[] { 100.0, 30.0, 0.5, 0.5, -10.5, 12.25, 0.0, 1.70141e38 }) w.Write(v); }) },
                { 7, Encoding.ASCII.GetBytes("ncols 7\nnrows 5\nxllcorner 99.75\nyllcorner 29.75\ncellsize 0.5\nNODATA_value -9999\n1 2 3 4 5 6 7\n") },
            };
        }

        [Theory]
        [MemberData(nameof(Files))]
        public void GeoidHeaderIsReadFromEachPublishedFormat(int format, byte[] content)
        {
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, content);
            // error starts at -1 so the assertion below shows that the reader set it.
            int error = -1, rows = 0, cols = 0;
            double minLat = 0, maxLat = 0, minLon = 0, maxLon = 0, latRes = 0, lonRes = 0;
            using (var db = new GeoidDBCLR())
            {
                Assert.True(db.ReadGeoidFileHeadInfo(path, format, ref error, ref minLat, ref maxLat, ref minLon, ref maxLon, ref latRes, ref lonRes, ref rows, ref cols));
            }
            File.Delete(path);
            double deg = Math.PI / 180.0;
            Assert.Equal(GeoidDBCLR.HeadInfoOk, error);
            // Degrees are expected back in radians, where 0.5° is about 0.0087266.
            // ToleranceComparer allows 1e-12 absolute difference for each element.
            Assert.Equal(new[] { 30 * deg, 32 * deg, 100 * deg, 103 * deg, 0.5 * deg, 0.5 * deg },
                         new[] { minLat, maxLat, minLon, maxLon, latRes, lonRes }, new ToleranceComparer());
            Assert.Equal(5, rows);
            Assert.Equal(7, cols);
        }

        [Fact]
        public void GeoidHeaderKeepsProjectedUnitsAndRefusesWhatItCannotRead()
        {
            string path = Path.GetTempFileName();
            // A 3 × 2 DSAA grid in metres: the spacings are (500200 - 500000)/(3 - 1) = 100 and
            // (3400100 - 3400000)/(2 - 1) = 100.
            File.WriteAllText(path, "DSAA\n3 2\n500000 500200\n3400000 3400100\n0 1\n");
            int error = -1, rows = 0, cols = 0;
            double minLat = 0, maxLat = 0, minLon = 0, maxLon = 0, latRes = 0, lonRes = 0;
            using (var db = new GeoidDBCLR())
            {
                // A projected Surfer grid is given in its own units (metres).
                Assert.True(db.ReadGeoidFileHeadInfo(path, 3, ref error, ref minLat, ref maxLat, ref minLon, ref maxLon, ref latRes, ref lonRes, ref rows, ref cols));
                // The values stay in file units, not converted to radians, with y in the latitude
                // outputs and x in the longitude ones. Exact comparison works because the
                // subtractions are exact.
                Assert.Equal(new[] { 3400000, 3400100, 500000, 500200, 100, 100.0 }, new[] { minLat, maxLat, minLon, maxLon, latRes, lonRes });
                // A format without a published layout (Trimble GGF) is refused as not supported.
                Assert.Throws<NotSupportedException>(() => db.ReadGeoidFileHeadInfo(path, 2, ref error, ref minLat, ref maxLat, ref minLon, ref maxLon, ref latRes, ref lonRes, ref rows, ref cols));
                Assert.Equal(GeoidDBCLR.HeadInfoFormatNotSupported, error);
                // The same file read as NGS binary lacks its header; a missing file can't be read.
                Assert.False(db.ReadGeoidFileHeadInfo(path, 4, ref error, ref minLat, ref maxLat, ref minLon, ref maxLon, ref latRes, ref lonRes, ref rows, ref cols));
                Assert.Equal(GeoidDBCLR.HeadInfoUnreadable, error);
                Assert.False(db.ReadGeoidFileHeadInfo(path + ".none", 14, ref error, ref minLat, ref maxLat, ref minLon, ref maxLon, ref latRes, ref lonRes, ref rows, ref cols));
                Assert.Equal(GeoidDBCLR.HeadInfoUnreadable, error);
                // minLat still holds 3400000 from the first read, so a failed read leaves it as it
                // was.
                Assert.Equal(3400000.0, minLat);
            }
            File.Delete(path);
        }

        private class ToleranceComparer : System.Collections.Generic.IEqualityComparer<double>
        {
            /// <summary>
            /// GetHashCode returns 0 for every value, so values within 1e-12 of each other never
            /// get different hashes.
            /// </summary>
            public bool Equals(double x, double y) => Math.Abs(x - y) < 1e-12;
            public int GetHashCode(double obj) => 0;
        }
    }
}
