/*
 * Runs one station through Trans2000CLR frame and epoch changes and compares the results with
 * expected coordinates and velocities. Station builds a fresh station each time, because TransMain
 * rewrites the station it gets by ref; Transform fills a transinp_clr with the input and output
 * frames, epochs, velocity type and plate, passes it to SetOpt before TransMain and returns
 * TransMain's success. AssertNear checks either the three positions or the three velocities
 * against a tolerance.
 */
using Trans_CLR;
using Xunit;

namespace HydroNav.Tests
{
    public class FrameTransformTests
    {
        // The station of the EUREF/EPN coordinate transformation tool's examples (ITRF2020, epoch 2000.0).
        static stainfo_clr Station()
        {
            var sta = new stainfo_clr();
            // Geocentric X, Y, Z in metres; set_x sets a position and the indexer a velocity per
            // year.
            double[] x = { 4027894.006, 307045.600, 4919474.910 }, v = { 0.01, 0.2, 0.03 };
            for (int i = 0; i < 3; i++)
            {
                sta.set_x(i, x[i]);
                sta[i] = v[i];
            }
            return sta;
        }

        static bool Transform(stainfo_clr sta, int frameIn, double epochIn, int frameOut, double epochOut, int veltype = 0, int plate = 0)
        {
            using (var ipt = new transinp_clr())
            using (var trans = new Trans2000CLR())
            {
                ipt.SetCrdsys_i(frameIn);
                ipt.SetCrdsys_o(frameOut);
                ipt.epoch_in = epochIn;
                ipt.epoch_out = epochOut;
                ipt.SetVeltype(veltype);
                ipt.SetPlate(plate);
                trans.SetOpt(ipt);
                return trans.TransMain(ref sta);
            }
        }

        static void AssertNear(double[] expected, stainfo_clr sta, bool velocity, double tolerance)
        {
            for (int i = 0; i < 3; i++)
                Assert.InRange((velocity ? sta[i] : sta.get_x(i)) - expected[i], -tolerance, tolerance);
        }

        [Fact]
        public void StationGoesFromItrf2020ToItrf2008AndToAnotherEpochAsInThePublishedExample()
        {
            var sta = Station();
            Assert.True(Transform(sta, 2020, 2000.0, 2008, 2000.0));
            // Expected values are given to 0.1 mm, so 0.06 mm of slack covers their rounding.
            AssertNear(new[] { 4027894.0032, 307045.6023, 4919474.9082 }, sta, false, 0.00006);
            AssertNear(new[] { 0.0101, 0.1999, 0.0302 }, sta, true, 0.00006);

            var moved = Station();
            Assert.True(Transform(moved, 2020, 2000.0, 2020, 2008.0));
            // Eight years at the station velocity: 4027894.006 + 8 × 0.01 = 4027894.086,
            // 307045.600 + 8 × 0.2 = 307047.200, 4919474.910 + 8 × 0.03 = 4919475.150.
            AssertNear(new[] { 4027894.0860, 307047.2000, 4919475.1500 }, moved, false, 0.00006);
            Assert.Equal(2008.0, moved.epoch);
        }

        [Fact]
        public void Cgcs2000IsItrf97At2000PlateModelGivesVelocityAndUnknownFrameFails()
        {
            var cgcs = Station();
            var itrf97 = Station();
            // Output frame 0 comes back at epoch 2000.0 although 2025.0 was asked, with the same
            // coordinates as frame 97 at 2000.0; going back from 0 to 2014 at 2010.0 restores the
            // start within 1e-6 m.
            Assert.True(Transform(cgcs, 2014, 2010.0, 0, 2025.0));
            Assert.True(Transform(itrf97, 2014, 2010.0, 97, 2000.0));
            Assert.Equal(2000.0, cgcs.epoch);
            AssertNear(new[] { itrf97.get_x(0), itrf97.get_x(1), itrf97.get_x(2) }, cgcs, false, 1e-6);
            Assert.True(Transform(cgcs, 0, 1990.0, 2014, 2010.0));
            AssertNear(new[] { 4027894.006, 307045.600, 4919474.910 }, cgcs, false, 1e-6);

            // Eurasian plate: the tool's ITRF2020 to ETRF2020 example changes this velocity by (0.0135, -0.0168, -0.0100).
            var plate = Station();
            Assert.True(Transform(plate, 2020, 2000.0, 2020, 2000.0, 1, 5));
            AssertNear(new[] { -0.0135, 0.0168, 0.0100 }, plate, true, 0.0001);

            var unknown = Station();
            // Frame 2019 is refused, and the station's coordinates are left unchanged.
            Assert.False(Transform(unknown, 2019, 2000.0, 2014, 2000.0));
            Assert.Equal(4027894.006, unknown.get_x(0));
        }
    }
}
