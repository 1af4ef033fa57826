using System;
using static GARVIVEX.HydroNav.Common.Unit;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Values are stored in metres (and m/s); they are entered and shown in the unit chosen in
    /// SystemConfig.Config.UnitFeet.
    /// </summary>
    public static class UnitConvert
    {
        public const double MetresPerFoot = 0.3048;

        private static bool Feet
        {
            get { return SystemConfig.Config.UnitFeet; }
        }

        /// <summary>Metres in one current length unit.</summary>
        public static double MetresPerUnit
        {
            get { return Feet ? MetresPerFoot : 1; }
        }

        /// <summary>
        /// A value entered in the current unit, in metres, rounded to the given decimals.
        /// </summary>
        public static string ConvertFeetToMetre(double value, int decimals)
        {
            double v = Feet ? value * MetresPerFoot : value;
            return Math.Round(v, decimals).ToString("F" + decimals);
        }

        /// <summary>
        /// A stored metre value in the current unit, rounded to the given decimals, with the unit
        /// suffix when asked for.
        /// </summary>
        public static string UnitLengthConvert(double value, UnitFormat format, int decimals, bool withSuffix)
        {
            double v = Feet ? value / MetresPerFoot : value;
            string text = Math.Round(v, decimals).ToString("F" + decimals);
            if (!withSuffix)
                return text;
            bool speed = format == UnitFormat.Speed || format == UnitFormat.Distance || format == UnitFormat.Foot;
            return text + (speed ? (Feet ? "ft/s" : "m/s") : GetUnitLengthSuffix());
        }

        public static string GetUnitLengthSuffix()
        {
            return Feet ? "ft" : "m";
        }
    }
}
