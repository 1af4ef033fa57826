using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace CRSCLR
{
    public unsafe partial class AngleCLR
    {
        /// <summary>
        /// Formats the degree, minute and second parts as DDD°MM'SS.ss" with precision decimals of
        /// seconds. In ANG style a longitude gets 3-digit degrees and E/W, a latitude 2-digit
        /// degrees and N/S; an azimuth, and any angle in DMS style, gets 3-digit degrees, no
        /// letter, and a leading '-' when negative.
        /// </summary>
        public string angToStr(LATORLON angletype, ANGSTYLE strFormat, int precision)
        {
            int degree = Module1.AngleGetDegreePart(m_pAngle);
            int minute = Module1.AngleGetMinute(m_pAngle);
            double second = Module1.AngleGetSecond(m_pAngle);
            bool negative = degree < 0 || minute < 0 || second < 0.0;
            degree = Math.Abs(degree);
            minute = Math.Abs(minute);
            second = Math.Round(Math.Abs(second), precision);
            // Rounding can reach a full minute, e.g. 59.99999999999" at 10 decimals.
            if (second >= 60.0) { second -= 60.0; minute++; }
            if (minute >= 60) { minute -= 60; degree++; }
            negative &= degree != 0 || minute != 0 || second != 0.0;

            bool hemisphere = strFormat != ANGSTYLE.DMS && (angletype == LATORLON.LONGITUDE || angletype == LATORLON.LATITUDE);
            bool latitude = hemisphere && angletype == LATORLON.LATITUDE;
            string secondFormat = precision > 0 ? "00." + new string('0', precision) : "00";
            string text = degree.ToString(latitude ? "00" : "000") + "°" + minute.ToString("00") + "'"
                + second.ToString(secondFormat, CultureInfo.InvariantCulture) + "\"";
            if (!hemisphere) return negative ? "-" + text : text;
            return text + (latitude ? (negative ? "S" : "N") : (negative ? "W" : "E"));
        }

        /// <summary>
        /// Parses degrees[, minutes[, seconds]] separated by any marks (° ' " : or spaces), with an
        /// optional leading sign and an optional trailing N/E/S/W (S and W are negative), into the
        /// degree, minute and second parts, the decimal degrees and the radians.
        /// </summary>
        public void strToAngValue(string angleStr, ANGSTYLE strFormat)
        {
            string text = angleStr.Trim();
            int sign = 1;
            char last = text.Length > 0 ? char.ToUpperInvariant(text[text.Length - 1]) : ' ';
            if (last == 'S' || last == 'W') sign = -1;
            if (last == 'N' || last == 'E' || last == 'S' || last == 'W') text = text.Substring(0, text.Length - 1);
            Match m = Regex.Match(text, @"^\s*([+-]?)\s*(\d+(?:\.\d*)?)(?:[^\d.+-]+(\d+(?:\.\d*)?))?(?:[^\d.+-]+(\d+(?:\.\d*)?))?[^\d.+-]*$");
            if (!m.Success) throw new FormatException("Not an angle: \"" + angleStr + "\"");
            if (m.Groups[1].Value == "-") sign = -1;
            double degree = double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture);
            double minute = m.Groups[3].Success ? double.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture) : 0.0;
            double second = m.Groups[4].Success ? double.Parse(m.Groups[4].Value, CultureInfo.InvariantCulture) : 0.0;
            if (degree == Math.Floor(degree) && minute == Math.Floor(minute))
            {
                Module1.AngleSetDms(m_pAngle, sign * (int)degree, sign * (int)minute, sign * second);
            }
            else
            {
                // Decimal degrees or minutes: go through decimal degrees.
                Module1.AngleSetDegree(m_pAngle, sign * (degree + minute / 60.0 + second / 3600.0));
                Module1.AngleDegreeToDms(m_pAngle);
            }
            Module1.AngleDmsToRadian(m_pAngle);
        }
    }
}
