/*
 * Builds a station record and a transformation input, passes the input to a Trans2000CLR through
 * SetOpt, and checks that the stored values read back unchanged. It then disposes each object
 * twice, so the test fails if a repeated Dispose throws.
 */
using Trans_CLR;
using Xunit;

namespace HydroNav.Tests
{
    public class TransClrTests
    {
        [Fact]
        public void StationOptionsAndTransformerConstructHoldTheirValuesAndDispose()
        {
            var sta = new stainfo_clr();
            sta.SetName("BJFS");
            // A second, longer name replaces the short one on the same object.
            sta.SetName("Beijing Fangshan IGS reference station");
            sta.set_x(2, 4194424.0);
            sta[1] = -0.012;
            sta.epoch = 2015.5;
            sta.SetCrdsys(3);
            var ipt = new transinp_clr();
            ipt.SetName("a name that needs a heap buffer");
            ipt.epoch_in = 2015.5;
            ipt.epoch_out = 2000.0;
            ipt.set_x(0, -2148744.0);
            ipt.SetPlate(2);
            var trans = new Trans2000CLR();
            trans.SetOpt(ipt);
            // These checks run after SetOpt, so they show the input still reads back its values
            // once handed over.
            Assert.Equal(4194424.0, sta.get_x(2));
            Assert.Equal(-0.012, sta[1]);
            Assert.Equal(2015.5, sta.epoch);
            Assert.Equal(2000.0, ipt.epoch_out);
            Assert.Equal(-2148744.0, ipt.get_x(0));
            trans.Dispose();
            ipt.Dispose();
            sta.Dispose();
            // The second round of Dispose calls runs in reverse order.
            sta.Dispose();
            ipt.Dispose();
            trans.Dispose();
        }
    }
}
