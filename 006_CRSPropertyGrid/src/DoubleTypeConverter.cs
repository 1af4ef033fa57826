/*
 * Converts text typed into a property grid into a double by keeping only the characters that can
 * form a plain decimal number and parsing what remains.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using CRSCLR;
using branoVio;
using CRSPropertyGrid.Properties;


namespace CRSPropertyGrid
{
    class DoubleTypeConverter : TypeConverter
    {
        /// <summary>
        /// Accepts every source type; ConvertFrom then works on value.ToString(), so a null value
        /// throws.
        /// </summary>
        public override bool  CanConvertFrom(ITypeDescriptorContext context, Type destinationType)
        { 
            return true; 
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            double outDou = 0.0;
            string inStr = value.ToString();
            string temStr = "";
            bool result;
            // Keeps digits, a sign only as the first kept character, and one decimal point; a
            // later sign or a second point stops the scan, and letters are skipped. Example:
            // "12a.3.4" keeps 1, 2, '.', 3 and stops, giving 12.3; "-5-3" gives -5; "1e3" loses
            // the 'e' and gives 13.
            foreach (char N in inStr)
            {
                if (N == '0' || N == '1' || N == '2' || N == '3' || N == '4' || N == '5' || N == '6' || N == '7' || N == '8' || N == '9')
                {
                    temStr = temStr + N ;
                }
                if (N == '-'||N== '+')
                {
                    if (temStr.Length == 0)
                        temStr = temStr + N ;
                    else
                        break;
                }
                if (N == '.')
                {
                    if (!temStr.Contains('.'))
                        temStr = temStr + N ;
                    else
                        break;
                }
            }
            // Input with no digits, such as "abc" or "-", fails to parse and throws an exception
            // with the localized wrong-input message. Parsing uses the invariant culture, not the
            // culture argument.
            result = double.TryParse(temStr, NumberStyles.Float, CultureInfo.InvariantCulture, out outDou);
            if (result == false)
                throw new Exception(Resources.str_WrongInput);
            return outDou;
        }


    }



}
