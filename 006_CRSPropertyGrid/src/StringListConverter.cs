/*
 * Supplies drop-down choices for string properties in a property grid. StringListConverter reports
 * that standard values exist, shows whatever list _values points at, and returns string input
 * unchanged. Each derived converter owns a static ArrayList named Values and points _values at it
 * in its constructor. Every instance of that converter, across all edited objects, therefore shows
 * the same list and sees changes made to it elsewhere, such as PlaneGridProperty refilling the
 * plane lists. All derived converters mark their list exclusive, so the grid offers only the
 * drop-down, with no free typing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using CRSPropertyGrid.Properties;
using BriveLio;

namespace CRSPropertyGrid
{
    public class StringListConverter : StringConverter
    {
        /// <summary>
        /// Null here; derived constructors replace it with their shared static list, and
        /// GetStandardValues creates an empty one if none was set.
        /// </summary>
        protected ArrayList _values = null;


        /// <summary>
        /// A new collection is built on each call, so the grid gets the list's contents at the
        /// moment it asks for choices.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            if (_values == null)
            {
                _values = new ArrayList();
            }
            return new TypeConverter.StandardValuesCollection(_values);
        }

        /// <summary>
        /// Returning true makes the grid show a drop-down button for the property.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Non-exclusive in the base class, so a value not in the list may be typed.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return false;
        }
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;

            return base.CanConvertFrom(context, sourceType);

        }

        /// <summary>
        /// String input is returned as is, with no check against the list; other types go to
        /// StringConverter's handling.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                return value.ToString();
            }
            return base.ConvertFrom(context, culture, value);
        }


    }
    public  class CRSDefXPositiveStringConverter : StringListConverter
    {
        /// <summary>
        /// Created once when the class is first used, before any constructor runs, so _values is
        /// never null in this converter; being public and static, any change to it alters the
        /// choices for every property using this converter in every edited object.
        /// </summary>
        public static ArrayList Values = new ArrayList();
        
        public CRSDefXPositiveStringConverter(): base()
        {
            _values = Values;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
        { 
            return true; 
        }
    }

    /// <summary>
    /// Keeps its own list, separate from the X list above, so filling one does not affect the
    /// other; the same one-list-per-class pattern holds for every converter below.
    /// </summary>
    public class CRSDefYPositiveStringConverter : StringListConverter
    {
        public static ArrayList Values = new ArrayList();
        
        public CRSDefYPositiveStringConverter()
            : base()
        {
            _values = Values;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
        { 
            return true; 
        }
    }

    public class EllipsoidStringConverter : StringListConverter
    {
        public static ArrayList Values = new ArrayList();

        public EllipsoidStringConverter()	: base()
        {
            _values = Values;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
        { 
            return true; 
        }
    }

    public class ProjectionMethodStringConverter : StringListConverter
    {
        public static ArrayList Values = new ArrayList();

        public ProjectionMethodStringConverter()
            : base()
        {
            _values = Values;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
        { 
            return true; 
        }
    }

    public class HemisphereStringConverter : StringListConverter
    {
        public static ArrayList Values = new ArrayList();
        public HemisphereStringConverter()
            : base()
        {
            _values = Values;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
        { 
            return true; 
        }
    }

    public class YesNoStringConverter : StringListConverter
    {
        public static ArrayList Values = new ArrayList();
        public YesNoStringConverter()
            : base()
        {
            _values = Values;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
        { 
            return true; 
        }
    }

    public class OrigCenterStringConverter : StringListConverter
    {
        public static ArrayList Values = new ArrayList();
        public OrigCenterStringConverter()
            : base()
        {
            _values = Values;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
        { 
            return true; 
        }
    }

    public class UTMZoneStringConverter : StringListConverter
    {
        public static ArrayList Values = new ArrayList();
        public UTMZoneStringConverter()
            : base()
        {
            _values = Values;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
        { 
            return true; 
        }
    }

    public class NeysStdParallel1StringConverter : StringListConverter
    {
        public static ArrayList Values = new ArrayList();
        public NeysStdParallel1StringConverter()
            : base()
        {
            _values = Values;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
        { 
            return true; 
        }
    }

    public  class DatumTransModelStringConverter : StringListConverter
    {
        public static ArrayList Values = new ArrayList();
        
        public DatumTransModelStringConverter()	: base()
        {
            _values = Values;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
        { 
            return true; 
        }
    }

    public  class HorizontalAdjStringConverter : StringListConverter
    {
        public static ArrayList Values = new ArrayList();
        
        public HorizontalAdjStringConverter(): base()
        {
            _values = Values;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
        { 
            return true; 
        }
    }

    public  class VerticalAdjStringConverter : StringListConverter
    {
        public static ArrayList Values = new ArrayList();
        
        public VerticalAdjStringConverter()	: base()
        {
            _values = Values;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
        { 
            return true; 
        }
    }

    public  class DatumTransModelFileStringConverter : StringListConverter
    {
        public static ArrayList Values = new ArrayList();
        public DatumTransModelFileStringConverter()
            : base()
        {
            _values = Values;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
        { 
            return true; 
        }
    }
    /// <summary>
    /// Separate from PlaneFormatStringConverter even where labels overlap; PlaneGridProperty adds
    /// the geoid format labels to its own list and does not touch this one.
    /// </summary>
    public class GeoidFormatStringConverter : StringListConverter
    {
        public static ArrayList Values = new ArrayList();

        public GeoidFormatStringConverter()
            : base()
        {
            _values = Values;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
    }

    public class GeoidModelFileStringConverter : StringListConverter
    {
        public static ArrayList Values = new ArrayList();

        public GeoidModelFileStringConverter()
            : base()
        {
            _values = Values;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
    }

    /// <summary>
    /// Separate from PlaneInterpMethodStringConverter, so filling the plane interpolation labels
    /// leaves this list unchanged.
    /// </summary>
    public class InterpMethodStringConverter : StringListConverter
    {
        public static ArrayList Values = new ArrayList();

        public InterpMethodStringConverter()
            : base()
        {
            _values = Values;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        { return true; }
    }

    /// <summary>
    /// Filled by PlaneGridProperty.InitializePlaneStringConverters, which clears it first, with the
    /// none label followed by the format labels.
    /// </summary>
    public class PlaneFormatStringConverter : StringListConverter
    {
        public static ArrayList Values = new ArrayList();

        public PlaneFormatStringConverter()
            : base()
        {
            _values = Values;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
    }
    /// <summary>
    /// Refilled by the PlaneFormatStr setter with the file names found for the chosen format; the
    /// north and east model rows both use this converter, so they always offer the same files.
    /// </summary>
    public class PlaneModelFileStringConverter : StringListConverter
    {
        public static ArrayList Values = new ArrayList();

        public PlaneModelFileStringConverter()
            : base()
        {
            _values = Values;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
    }

    /// <summary>
    /// After InitializePlaneStringConverters it holds the none, bilinear, quadratic and spline
    /// labels in that order; the PlaneInterpMethodStr setter maps labels by text, not by list
    /// position.
    /// </summary>
    public class PlaneInterpMethodStringConverter : StringListConverter
    {
        public static ArrayList Values = new ArrayList();

        public PlaneInterpMethodStringConverter()
            : base()
        {
            _values = Values;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        { return true; }
    }
}
