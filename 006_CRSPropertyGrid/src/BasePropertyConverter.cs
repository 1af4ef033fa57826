/*
 * Type converter for expandable property-grid sections: it reports that conversion to any target
 * type is possible and turns every value into an empty string, so a collapsed section row shows no
 * summary text.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using CRSPropertyGrid.Properties;

namespace CRSPropertyGrid
{
    public class BasePropertyConverter : ExpandableObjectConverter //除了StringConverter，其他继承自ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return true;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            return "";
        }

    }

}
