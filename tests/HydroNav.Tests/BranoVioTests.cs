/*
 * Checks that a nested coordinate-definition record keeps its values when assigned to another
 * record, and when written to a .crd file and read back. MakeTree fills fields at many nesting
 * levels with distinct values, and AssertSameAsMade reads the same fields back, so both facts
 * judge "unchanged" the same way. Names of both lengths are used on purpose, so inline and
 * heap-held strings are both covered. Every record a test builds is disposed at its end, in a
 * finally block where a file is involved.
 */
using System.IO;
using branoVio;
using Xunit;

namespace HydroNav.Tests
{
    public class BranoVioTests
    {
        // Names longer than 15 bytes live in a heap buffer of the string slot, shorter ones inline.
        private const string LongName = "International 1924 (Hayford) ellipsoid";

        /// <summary>
        /// Sets at least one field in each nested record it reaches, so a part that assignment or
        /// the file format leaves out shows up as a failed check. Only the source ellipsoid name is
        /// longer than 15 bytes; the others stay inline.
        /// </summary>
        private static CRSTreeBRANOVIO MakeTree()
        {
            var tree = new CRSTreeBRANOVIO();
            tree.appName = "Harbour survey";
            tree.epsgcode = 4547;
            tree.cRSDefZALNOLOR.name = "CGCS2000 / 3-degree GK";
            tree.cRSDefZALNOLOR.isEastPositive = false;
            tree.cRSDefZALNOLOR.projZALNOLOR.lon0 = 2.0420352248333655;
            tree.cRSDefZALNOLOR.projZALNOLOR.east0 = 500000.0;
            tree.cRSDefZALNOLOR.horiAdjZALNOLOR.rotate = 1e-5;
            tree.cRSDefZALNOLOR.vertlAdjZALNOLOR.coeffF = 0.25;
            tree.cRSDefZALNOLOR.pointAdjZALNOLOR.deltN = 1.5;
            tree.datumZALNOLOR.name = "Beijing 1954 to WGS 84";
            tree.datumZALNOLOR.srcEllipsoidZALNOLOR.name = LongName;
            tree.datumZALNOLOR.srcEllipsoidZALNOLOR.semiMajor = 6378388.0;
            tree.datumZALNOLOR.dstEllipsoidZALNOLOR.name = "WGS84";
            tree.datumZALNOLOR.dstEllipsoidZALNOLOR.invFlattening = 298.257223563;
            tree.datumZALNOLOR.datumTransZALNOLOR.dx = -12.5;
            tree.geoidZALNOLOR.fileName = "g2018u0.gtx";
            tree.geoidZALNOLOR.fileFullName = "/opt/hydronav/Geoid/g2018u0.gtx";
            tree.geoidZALNOLOR.model = 20;
            // set_flag stores 7 under index 3; AssertSameAsMade reads it back with get_flag(3).
            tree.geoidZALNOLOR.set_flag(3, 7);
            tree.planeGridZALNOLOR.fileName1 = "north.grd";
            tree.planeGridZALNOLOR.fileName2 = "CzechJTSKGrid_dy_v1005.grd";
            tree.planeGridZALNOLOR.maxY = 5600000.0;
            tree.transGridZALNOLOR.fileName = "t.gri";
            tree.transGridZALNOLOR[2] = 9;
            return tree;
        }

        /// <summary>
        /// Must mirror MakeTree field for field, because a value set there but not checked here is
        /// covered by neither test.
        /// </summary>
        private static void AssertSameAsMade(CRSTreeBRANOVIO t)
        {
            Assert.Equal("Harbour survey", t.appName);
            Assert.Equal(4547, t.epsgcode);
            Assert.Equal("CGCS2000 / 3-degree GK", t.cRSDefZALNOLOR.name);
            Assert.False(t.cRSDefZALNOLOR.isEastPositive);
            Assert.Equal(2.0420352248333655, t.cRSDefZALNOLOR.projZALNOLOR.lon0);
            Assert.Equal(500000.0, t.cRSDefZALNOLOR.projZALNOLOR.east0);
            Assert.Equal(1e-5, t.cRSDefZALNOLOR.horiAdjZALNOLOR.rotate);
            Assert.Equal(0.25, t.cRSDefZALNOLOR.vertlAdjZALNOLOR.coeffF);
            Assert.Equal(1.5, t.cRSDefZALNOLOR.pointAdjZALNOLOR.deltN);
            Assert.Equal("Beijing 1954 to WGS 84", t.datumZALNOLOR.name);
            Assert.Equal(LongName, t.datumZALNOLOR.srcEllipsoidZALNOLOR.name);
            Assert.Equal(6378388.0, t.datumZALNOLOR.srcEllipsoidZALNOLOR.semiMajor);
            Assert.Equal("WGS84", t.datumZALNOLOR.dstEllipsoidZALNOLOR.name);
            Assert.Equal(298.257223563, t.datumZALNOLOR.dstEllipsoidZALNOLOR.invFlattening);
            Assert.Equal(-12.5, t.datumZALNOLOR.datumTransZALNOLOR.dx);
            Assert.Equal("g2018u0.gtx", t.geoidZALNOLOR.fileName);
            Assert.Equal("/opt/hydronav/Geoid/g2018u0.gtx", t.geoidZALNOLOR.fileFullName);
            Assert.Equal(20, t.geoidZALNOLOR.model);
            Assert.Equal(7, t.geoidZALNOLOR.get_flag(3));
            Assert.Equal("north.grd", t.planeGridZALNOLOR.fileName1);
            Assert.Equal("CzechJTSKGrid_dy_v1005.grd", t.planeGridZALNOLOR.fileName2);
            Assert.Equal(5600000.0, t.planeGridZALNOLOR.maxY);
            Assert.Equal("t.gri", t.transGridZALNOLOR.fileName);
            Assert.Equal(9, t.transGridZALNOLOR[2]);
        }

        [Fact]
        public void TreeAssignmentCopiesValuesAndNamesIntoItsOwnRecords()
        {
            CRSTreeBRANOVIO source = MakeTree();
            var copy = new CRSTreeBRANOVIO();
            // Gives the target a long name first, so op_Assign has to replace a name already held
            // on the heap instead of filling an empty slot.
            copy.datumZALNOLOR.srcEllipsoidZALNOLOR.name = "an old name of more than fifteen bytes";
            copy.op_Assign(source);
            // Changing and releasing the source must not reach the copy.
            source.datumZALNOLOR.srcEllipsoidZALNOLOR.name = "Krassowsky 1940";
            source.cRSDefZALNOLOR.projZALNOLOR.east0 = 0.0;
            // The copy is checked only after the source has been changed and disposed, so anything
            // the two records still shared would appear as a wrong value.
            source.Dispose();
            AssertSameAsMade(copy);
            // A long name replaced by a short one and back reads back each time.
            copy.geoidZALNOLOR.fileName = "a.byn";
            Assert.Equal("a.byn", copy.geoidZALNOLOR.fileName);
            // LongName is 38 characters, so doubling it gives 76 bytes, and the name moves from
            // inline storage (the 5-byte "a.byn") back to a heap buffer.
            copy.geoidZALNOLOR.fileName = LongName + LongName;
            Assert.Equal(LongName + LongName, copy.geoidZALNOLOR.fileName);
            // The second Dispose checks that releasing an already released record does not throw.
            copy.Dispose();
            copy.Dispose();
        }

        [Fact]
        public void CrdFileWrittenIsReadBackEqualAndOtherFilesAreRefused()
        {
            // The GUID makes the temporary path unique, so repeated or parallel runs do not share
            // a file.
            string path = Path.Combine(Path.GetTempPath(), "hydronav-branovio-" + System.Guid.NewGuid() + ".crd");
            CRSTreeBRANOVIO tree = MakeTree();
            CRSTreeBRANOVIO read = new CRSTreeBRANOVIO();
            try
            {
                Assert.True(BranoVio.WriteCRDFile(path, ref tree));
                Assert.True(BranoVio.ReadCRDFile(path, ref read));
                AssertSameAsMade(read);

                // Overwrites the file with well-formed XML whose only element is an empty
                // CRSProperty. ReadCRDFile must return false for it, and for a path that does not
                // exist, rather than throw.
                File.WriteAllText(path, "<?xml version=\"1.0\"?><CRSProperty />");
                Assert.False(BranoVio.ReadCRDFile(path, ref read));
                Assert.False(BranoVio.ReadCRDFile(path + ".missing", ref read));
            }
            finally
            {
                // Runs even when an assertion fails; File.Delete does not throw if the file is
                // already gone.
                File.Delete(path);
                tree.Dispose();
                read.Dispose();
            }
        }
    }
}
