/*
 * Presents two axis directions as localized strings for a property grid, backed by integer codes
 * that are also exposed as hidden int properties. The string properties are marked XmlIgnore, so
 * XML serialization sees only XPositive, YPositive and AzimuthDef. Writing either string property
 * sets both codes to the same value, so the two directions always change together. Each
 * construction refills the static choice lists of the two string converters from the shared
 * resource manager.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Xml.Serialization;
using System.Windows.Forms.Design;

namespace CRSPropertyGrid
{
    [Serializable]
    public class CRSDefProperty : BriveLio.GlobalizedObject
    {
        private const string attrCRSDef = "CRSDefinition";

        /// <summary>
        /// Static, so every instance and both converter lists read strings from the same
        /// "CRSPropertyGrid.CRSDefProperty" resources in the executing assembly, resolved for the
        /// current UI culture.
        /// </summary>
        [NonSerialized]
        public static System.Resources.ResourceManager rm = new System.Resources.ResourceManager("CRSPropertyGrid.CRSDefProperty", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Code 0 maps to strNorth and any other value to strSouth; yPositive uses 0 for strEast
        /// and anything else for strWest.
        /// </summary>
        int xPositive = 0;
        int yPositive = 0;
        int azimuthDef = 0;

        public CRSDefProperty()
        {
            Initialize();
        }

        /// <summary>
        /// The converter lists are static, so building any instance clears and refills the choices
        /// seen by all of them; the order puts the code-0 text first.
        /// </summary>
        public void Initialize()
        {
            CRSDefXPositiveStringConverter.Values.Clear();
            CRSDefXPositiveStringConverter.Values.Add(rm.GetString("strNorth"));
            CRSDefXPositiveStringConverter.Values.Add(rm.GetString("strSouth"));
            CRSDefYPositiveStringConverter.Values.Clear();
            CRSDefYPositiveStringConverter.Values.Add(rm.GetString("strEast"));
            CRSDefYPositiveStringConverter.Values.Add(rm.GetString("strWest"));
        }

        [XmlIgnore]
        [BriveLio.GlobalizedCategory(attrCRSDef)]
        [TypeConverter(typeof(CRSDefXPositiveStringConverter))]
        public string XPositiveStr
        {
            get
            {
                if (xPositive == 0)
                    return rm.GetString("strNorth");
                else
                {
                    // Any nonzero code, such as 5 set through XPositive, reads as strSouth and is
                    // rewritten to 1 here.
                    xPositive = 1;
                    return rm.GetString("strSouth");
                }
            }
            set
            {
                // This compares against the text for the current culture; every other value,
                // including null, sets both codes to 1. For example, choosing strSouth leaves
                // YPositiveStr reading strWest.
                if (value == rm.GetString("strNorth"))
                {
                    xPositive = 0;
                    yPositive = 0;
                }
                else
                {
                    xPositive = 1;
                    yPositive = 1;
                }
            }
        }

        /// <summary>
        /// Hidden from the grid, this stores the raw value without clamping and does not touch
        /// yPositive.
        /// </summary>
        [Browsable(false)]
        public int XPositive
        {
            get { return xPositive; }
            set { xPositive = value; }
        }


        [XmlIgnore]
        [BriveLio.GlobalizedCategory(attrCRSDef)]
        [TypeConverter(typeof(CRSDefYPositiveStringConverter))]
        public string YPositiveStr
        {
            get
            {
                if (yPositive == 0)
                    return rm.GetString("strEast");
                else
                {
                    yPositive = 1;
                    return rm.GetString("strWest");
                }
            }
            set
            {
                // This mirrors XPositiveStr: strEast sets both codes to 0, and any other text sets
                // both to 1.
                if (value == rm.GetString("strEast"))
                {
                    yPositive = 0;
                    xPositive = 0;
                }
                else
                {
                    yPositive = 1;
                    xPositive = 1;
                }
            }
        }

        [Browsable(false)]
        public int YPositive
        {
            get { return yPositive; }
            set { yPositive = value; }
        }

        /// <summary>
        /// Has no string counterpart, so the value is only stored and returned.
        /// </summary>
        [Browsable(false)]
        public int AzimuthDef
        {
            get { return azimuthDef; }
            set { azimuthDef = value; }
        }
    }
}
