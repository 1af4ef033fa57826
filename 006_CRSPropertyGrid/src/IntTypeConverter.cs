/*
 * Converts any input to an int for a property grid entry by keeping only the digits and sign
 * characters of its text and parsing what remains; a remainder that does not parse shows a message
 * and yields 0.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace CRSPropertyGrid
{
    /// <summary>
    /// int类的转换器，用于属性编辑器入口处
    /// </summary>
    class IntTypeConverter : TypeConverter
    {
        #region 成员方法
        //该对象是否可以被转换
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type destinationType)
        {
            // Every source type is accepted, so all input reaches ConvertFrom.
            return true;
        }

        //转换函数
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
        {
            int numValue = 0;
            string Str = value.ToString();
            string strTemp = "";
            foreach (char c in Str)// 123absg45.06
            {
                // Other characters are dropped, not rejected: "123absg45.06" keeps "1234506" and
                // becomes 1234506.
                if (c == '0' || c == '1' || c == '2' || c == '3' || c == '4' || c == '5' ||
                    c == '6' || c == '7' || c == '8' || c == '9' || c== '-' || c == '+')
                {
                    strTemp += c.ToString();
                }
            }
            
            if (strTemp == "")
                strTemp = "0";
            
            // A sign that is not first fails here, as in "1-2"; TryParse then leaves 0, which is
            // returned after the message.
            bool bResult = int.TryParse(strTemp, out numValue);
            if (!bResult)
                System.Windows.Forms.MessageBox.Show(Properties.Resources.str_WrongInput);
            return numValue;
        }
        #endregion
    }
}
