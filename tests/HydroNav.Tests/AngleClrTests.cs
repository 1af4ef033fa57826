/*
 * Tests for AngleCLR's angle conversions between decimal degrees, degree/minute/second parts,
 * packed DDD.MMSS values and radians, and for normalising each of them into its range. They also
 * cover the text form, written and parsed with hemisphere letters or a sign. Each test uses a
 * fresh AngleCLR in a using block, so it is disposed afterwards. The two helpers follow a fixed
 * call order: set the value, convert it, then format or read it. Expected values are hand-worked,
 * with tolerances given in decimal places.
 */
using System;
using CRSCLR;
using Xunit;

namespace HydroNav.Tests
{
    public class AngleClrTests
    {
        // As ConvertCRS.RadinToStr does it: radians in, parts out, then text.
        private static string RadianToText(double radian, AngleCLR.LATORLON kind, AngleCLR.ANGSTYLE style)
        {
            using (var a = new AngleCLR())
            {
                // The radian value is split into parts before angToStr formats it; PrecisionSec is
                // what gives the ten decimal places of seconds seen in the expected strings below.
                a.setRadian(radian);
                a.radianToReg();
                return a.angToStr(kind, style, PrecisionFormatCLR.PrecisionSec);
            }
        }

        // As ConvertCRS.StrToRadin does it.
        private static double TextToRadian(string text, AngleCLR.ANGSTYLE style)
        {
            using (var a = new AngleCLR())
            {
                a.strToAngValue(text, style);
                return a.getRadian();
            }
        }

        [Fact]
        public void ConvertsBetweenDegreesDmsPackedDmsAndRadians()
        {
            Assert.Equal(Math.PI, AngleCLR.getPI(), 15);
            using (var a = new AngleCLR())
            {
                // -12.5125° is 12° plus 0.5125 × 60 = 30.75', which is 30' plus 0.75 × 60 = 45";
                // the test expects the minus sign on all three parts.
                a.setAngle(-12.5125);
                a.angleToReg();
                // The seconds are rounded to 9 places so floating-point residue from the
                // subtraction does not fail the comparison.
                Assert.Equal(new object[] { -12, -30, -45.0 }, new object[] { a.degree(), a.minute(), Math.Round(a.second(), 9) });
                // The packed form is 12 + 30/100 + 45/10000 = 12.3045, and it keeps the sign.
                Assert.Equal(-12.3045, a.regToDms(), 9);
                a.regToRadian();
                Assert.Equal(-12.5125 * Math.PI / 180, a.getRadian(), 12);
                a.setRadian(Math.PI / 4);
                a.radianToAngle();
                Assert.Equal(45.0, a.getAngle(), 12);

                // Below one degree the sign sits in the minutes; it must survive the way back.
                a.setAngle(-0.5);
                // With -0.5° the degree part is 0, so the sign can only ride on the -30 minutes;
                // the packed value is then -0.30.
                a.angleToReg();
                a.regToAngle();
                Assert.Equal(-0.5, a.getAngle(), 12);
                Assert.Equal(-0.30, a.regToDms(), 12);
            }
        }

        [Fact]
        public void NormalisesIntoTheirRanges()
        {
            using (var a = new AngleCLR())
            {
                // setRadian itself wraps the value: 1.5π minus 2π gives -0.5π.
                a.setRadian(1.5 * Math.PI);          // (-pi, pi]
                Assert.Equal(-0.5 * Math.PI, a.getRadian(), 12);
                a.setAngle(400.0);
                a.angleToRadian();
                // 400° becomes 400 - 360 = 40° in radians.
                a.radianRegularization();           // [0, 2pi)
                Assert.Equal(40.0 * Math.PI / 180, a.getRadian(), 12);
                a.setAngle(725.0);
                // 725 - 2 × 360 = 5.
                a.angleRegularization();            // [0, 360)
                Assert.Equal(5.0, a.getAngle(), 12);
                // The carries work out as 130" = 2'10", then 75 + 2 = 77' = 1°17', then 10 + 1 =
                // 11°.
                a.setAngleReg(10, 75, 130.0);       // carries: 11°17'10"
                Assert.Equal(new object[] { 11, 17, 10.0 }, new object[] { a.degree(), a.minute(), a.second() });
                // setAngleReg also wraps whole degrees: 370 gives 10.
                a.setAngleReg(370, 0, 0.0);
                Assert.Equal(10, a.degree());
            }
        }

        [Fact]
        public void AngleTextRoundTripsWithHemisphereLetters()
        {
            double d = Math.PI / 180;
            // Longitudes and azimuths use three degree digits and latitudes two. W and S mark
            // negative values, and zero latitude is written with N.
            Assert.Equal("117°00'00.0000000000\"E", RadianToText(117 * d, AngleCLR.LATORLON.LONGTITUDE, AngleCLR.ANGSTYLE.ANG));
            Assert.Equal("075°30'00.0000000000\"W", RadianToText(-75.5 * d, AngleCLR.LATORLON.LONGTITUDE, AngleCLR.ANGSTYLE.ANG));
            Assert.Equal("33°15'00.0000000000\"S", RadianToText(-33.25 * d, AngleCLR.LATORLON.LATITUDE, AngleCLR.ANGSTYLE.ANG));
            Assert.Equal("00°00'00.0000000000\"N", RadianToText(0, AngleCLR.LATORLON.LATITUDE, AngleCLR.ANGSTYLE.ANG));
            Assert.Equal("045°10'30.0000000000\"", RadianToText((45 + 10.5 / 60) * d, AngleCLR.LATORLON.AZIMUTH, AngleCLR.ANGSTYLE.ANG));
            // In DMS style a minus sign stands in for the letter, and LAT (unlike LATITUDE) gives
            // three degree digits here.
            Assert.Equal("-001°30'00.0000000000\"", RadianToText(-1.5 * d, AngleCLR.LATORLON.LAT, AngleCLR.ANGSTYLE.DMS));
            // A latitude just under 90° goes text → radians → text and must come back exactly as
            // it went in.
            Assert.Equal("89°59'58.0000000000\"N", RadianToText(TextToRadian("89°59'58.0000000000\"N", AngleCLR.ANGSTYLE.ANG), AngleCLR.LATORLON.LATITUDE, AngleCLR.ANGSTYLE.ANG));

            Assert.Equal(-75.5 * d, TextToRadian("075°30'00.0000000000\"W", AngleCLR.ANGSTYLE.ANG), 12);
            Assert.Equal(-33.25 * d, TextToRadian("33°15'00.0000000000\"S", AngleCLR.ANGSTYLE.ANG), 12);
            // The minus sign in front of 000° must still be read, since the degree part is zero.
            Assert.Equal(-0.5 * d, TextToRadian("-000°30'00.0000000000\"", AngleCLR.ANGSTYLE.DMS), 12);
            // Colons as separators and a lowercase hemisphere letter are accepted: 30 + 15/60 +
            // 36/3600 degrees.
            Assert.Equal((30 + 15 / 60.0 + 36 / 3600.0) * d, TextToRadian("30:15:36n", AngleCLR.ANGSTYLE.ANG), 12);
            // Plain decimal degrees are read as such in ANG style.
            Assert.Equal(117.25 * d, TextToRadian("117.25", AngleCLR.ANGSTYLE.ANG), 12);
            Assert.Throws<FormatException>(() => TextToRadian("abc", AngleCLR.ANGSTYLE.ANG));
        }
    }
}
