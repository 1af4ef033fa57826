/*
 * Holds the settings of a vertical adjustment model for editing in a property grid, and decides
 * which of its numeric fields the grid shows. A short algorithm code selects the model. It can be
 * set directly through FittingAlgorithm, or through FittingAlgorithmStr, whose text choices come
 * from a shared converter list that the constructor fills. Every change made through either
 * property runs UpdateVertAdjModel, which hides all thirteen numeric properties and then shows
 * only the group tied to the chosen code. Most numeric properties simply store a double, but the
 * slope pair is also exposed in a PPM-converted form over the same fields.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Drawing.Design;
using CRSPropertyGrid.Properties;

using CRSCLR;

using BriveLio;


namespace CRSPropertyGrid
{
    /// <summary>
    /// Values set while a property is hidden are kept, not reset, so switching the algorithm back
    /// shows the earlier numbers again.
    /// </summary>
    [Serializable]
    public class VertivalAdjustmentProperty : GlobalizedObject
    {        
        /// <summary>
        /// Holds one of the VerticalAdjModelCLR codes. FittingAlgorithm can also store a value
        /// outside that set, which then shows no numeric group and reads back as the None text.
        /// </summary>
        private short fittingAlgorithm;
                
        /// <summary>
        /// The coefficients are shown in growing groups: Fixed shows A only, Plane shows A to C,
        /// and Curve shows A to F.
        /// </summary>
        private double coeffA;
        private double coeffB;
        private double coeffC;
        private double coeffD;
        private double coeffE;
        private double coeffF;

        /// <summary>
        /// These are visible only for the Curve model, together with all six coefficients.
        /// </summary>
        private double orgX0;
        private double orgY0;
        
        /// <summary>
        /// OrgX and OrgY, together with deltH and the two slopes, are shown only for the TGO model.
        /// </summary>
        private double orgX;
        private double orgY;
        private double deltH;
        /// <summary>
        /// Stored in the unscaled form that SlopeX and SlopeY return; the PPM properties convert on
        /// each read and write.
        /// </summary>
        private double slopeX;
        private double slopeY;

        /// <summary>
        /// Category key shared by every browsable property here, so they all appear under one grid
        /// heading.
        /// </summary>
        private const String attrVertivalAdjustment = "VertivalAdjustment";

        
        /// <summary>
        /// Order matters: Initialize must set the None code before UpdateVertAdjModel runs, so that
        /// the first visibility pass hides every numeric property.
        /// </summary>
        public VertivalAdjustmentProperty()
        {
            this.Initialize();
            this.InitializeStringConverter();
            this.UpdateVertAdjModel();
            
        }      

        /// <summary>
        /// Resets the model to None and every numeric field to zero. It is only called from the
        /// constructor.
        /// </summary>
        private void Initialize()
        {
            this.fittingAlgorithm   = VerticalAdjModelCLR.VertAdjNone;

            this.coeffA             = 0.00;
            this.coeffB             = 0.00;
            this.coeffC             = 0.00;

            this.coeffD             = 0.00;
            this.coeffE             = 0.00;
            this.coeffF             = 0.00;

            this.orgX               = 0.00;
            this.orgY               = 0.00;

            this.orgX0              = 0.00;
            this.orgY0              = 0.00;

            this.deltH              = 0.00;
            this.slopeX             = 0.00;
            this.slopeY             = 0.00;

        }

        /// <summary>
        /// The converter list is reached through the type name, so it is shared by all instances.
        /// Each new instance clears it and refills it in the same order: None, Fixed, Plane, Curve,
        /// TGO. These are the same resource strings that the FittingAlgorithmStr getter returns and
        /// its setter matches.
        /// </summary>
        public void InitializeStringConverter()
        {
            VerticalAdjStringConverter.Values.Clear();
            VerticalAdjStringConverter.Values.Add(Resources.str_NoneFitting);
            VerticalAdjStringConverter.Values.Add(Resources.str_VertAdjFixed);
            VerticalAdjStringConverter.Values.Add(Resources.str_VertAdjPlane);
            VerticalAdjStringConverter.Values.Add(Resources.str_VertAdjCurve);
            VerticalAdjStringConverter.Values.Add(Resources.str_VertAdjTGO);

        }

        /// <summary>
        /// The names must match the property names exactly to find them. SlopeX and SlopeY are left
        /// out because they are already non-browsable, and FittingAlgorithmStr is never toggled, so
        /// the selector stays visible.
        /// </summary>
        private void SetVisibilityAll(bool visible)
        {
            PropertyDynamic.SetPropertyVisibility(this, "CoeffA",       visible);
            PropertyDynamic.SetPropertyVisibility(this, "CoeffB",       visible);
            PropertyDynamic.SetPropertyVisibility(this, "CoeffC",       visible);

            PropertyDynamic.SetPropertyVisibility(this, "CoeffD",       visible);  
            PropertyDynamic.SetPropertyVisibility(this, "CoeffE",       visible);
            PropertyDynamic.SetPropertyVisibility(this, "CoeffF",       visible);

            PropertyDynamic.SetPropertyVisibility(this, "OrgX0",        visible);
            PropertyDynamic.SetPropertyVisibility(this, "OrgY0",        visible);

            PropertyDynamic.SetPropertyVisibility(this, "OrgX",         visible);
            PropertyDynamic.SetPropertyVisibility(this, "OrgY",         visible);      
      
            PropertyDynamic.SetPropertyVisibility(this, "DeltH",        visible);
            PropertyDynamic.SetPropertyVisibility(this, "SlopeXPPM",    visible);

            PropertyDynamic.SetPropertyVisibility(this, "SlopeYPPM",    visible);

        }

        /// <summary>
        /// Always hides everything first, so no group from a previous code stays visible. Only then
        /// does it show the group for the current code. A code that matches none of the four
        /// branches ends with all numeric properties hidden.
        /// </summary>
        public void UpdateVertAdjModel()
        {
            bool visible = false;
            this.SetVisibilityAll(visible);
             
            visible = true;

            // Example: after switching from Curve to Fixed, the first pass hides B to F and the
            // two origin-zero fields, and this branch shows only CoeffA again.
            if (this.fittingAlgorithm == VerticalAdjModelCLR.VertAdjFixed)
            {
                PropertyDynamic.SetPropertyVisibility(this, "CoeffA",   visible);
            }
            else if (this.fittingAlgorithm == VerticalAdjModelCLR.VertAdjPlane)
            {
                PropertyDynamic.SetPropertyVisibility(this, "CoeffA",   visible);
                PropertyDynamic.SetPropertyVisibility(this, "CoeffB",   visible);
                PropertyDynamic.SetPropertyVisibility(this, "CoeffC",   visible);

            }
            else if (this.fittingAlgorithm == VerticalAdjModelCLR.VertAdjCurve)
            {
                PropertyDynamic.SetPropertyVisibility(this, "CoeffA",   visible);
                PropertyDynamic.SetPropertyVisibility(this, "CoeffB",   visible);
                PropertyDynamic.SetPropertyVisibility(this, "CoeffC",   visible);
               
                PropertyDynamic.SetPropertyVisibility(this, "CoeffD",   visible);
                PropertyDynamic.SetPropertyVisibility(this, "CoeffE",   visible);
                PropertyDynamic.SetPropertyVisibility(this, "CoeffF",   visible);

                PropertyDynamic.SetPropertyVisibility(this, "OrgX0",    visible);
                PropertyDynamic.SetPropertyVisibility(this, "OrgY0",    visible);

            }
            else if (this.fittingAlgorithm == VerticalAdjModelCLR.VertAdjTGO)
            {
                // The TGO group shares no names with the other branches. It is the only one that
                // shows the slope and height-offset properties.
                PropertyDynamic.SetPropertyVisibility(this, "OrgX",         visible);
                PropertyDynamic.SetPropertyVisibility(this, "OrgY",         visible);      

                PropertyDynamic.SetPropertyVisibility(this, "DeltH",        visible);
                PropertyDynamic.SetPropertyVisibility(this, "SlopeXPPM",    visible);
                PropertyDynamic.SetPropertyVisibility(this, "SlopeYPPM",    visible);

            }

        }

        /// <summary>
        /// Text form of the algorithm code that the grid edits through the shared converter's
        /// string list. Its getter and setter translate between the resource strings and the codes.
        /// </summary>
        [GlobalizedCategory(attrVertivalAdjustment)]
        [ReadOnly(false)]
        [TypeConverter(typeof(VerticalAdjStringConverter))]
        [Browsable(true)]
        public string FittingAlgorithmStr
        {
            get
            {
                // Starts with the None text, so any code not listed below reads back as None.
                String retVal = Resources.str_NoneFitting;
                if (this.fittingAlgorithm == VerticalAdjModelCLR.VertAdjFixed)
                {
                    retVal = Resources.str_VertAdjFixed;
                }
                else if (this.fittingAlgorithm == VerticalAdjModelCLR.VertAdjPlane)
                {
                    retVal = Resources.str_VertAdjPlane;
                }
                else if (this.fittingAlgorithm == VerticalAdjModelCLR.VertAdjCurve)
                {
                    retVal = Resources.str_VertAdjCurve;
                }
                else if (this.fittingAlgorithm == VerticalAdjModelCLR.VertAdjTGO)
                {
                    retVal = Resources.str_VertAdjTGO;
                }
                return retVal;
                
            }

            set
            { 

                // This is an exact string comparison against the resource strings. Any other text,
                // including null, falls through to None.
                if (value == Resources.str_VertAdjFixed)
                {
                   this.fittingAlgorithm = VerticalAdjModelCLR.VertAdjFixed;
                   
                }
                else if (value == Resources.str_VertAdjPlane)
                {
                    this.fittingAlgorithm = VerticalAdjModelCLR.VertAdjPlane;
                }
                else if (value == Resources.str_VertAdjCurve)
                {
                    this.fittingAlgorithm = VerticalAdjModelCLR.VertAdjCurve;
                }
                else if (value == Resources.str_VertAdjTGO)
                {
                    this.fittingAlgorithm = VerticalAdjModelCLR.VertAdjTGO;
                }
                else
                {
                    this.fittingAlgorithm = VerticalAdjModelCLR.VertAdjNone;
                }
                // Runs after every assignment, even when the same choice is set again, so
                // visibility always matches the stored code.
                this.UpdateVertAdjModel();

            }
        }

        /// <summary>
        /// Hidden numeric form of the same code, for callers that work with the short value
        /// directly.
        /// </summary>
        [Browsable(false)]
        [TypeConverter(typeof(IntTypeConverter))]
        [DefaultValue(0)]
        public short FittingAlgorithm
        {
            get
            {
                return this.fittingAlgorithm;
            }
            set
            {
                // The value is stored without a range check. Visibility still follows it, because
                // the update runs straight after.
                this.fittingAlgorithm = value;
                this.UpdateVertAdjModel();
            }
        }

        /// <summary>
        /// Like the other coefficient and origin properties, this only stores the value. Changing
        /// it does not trigger any visibility update.
        /// </summary>
        [GlobalizedCategory(attrVertivalAdjustment)]
        [TypeConverter(typeof(DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double CoeffA
        {
            get
            {
                return this.coeffA;
            }
            set
            {
                this.coeffA = value;
            }
        }

        [GlobalizedCategory(attrVertivalAdjustment)]
        [TypeConverter(typeof(DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double CoeffB
        {
            get
            {
                return this.coeffB;

            }
            set
            {
                this.coeffB = value;
            }
        }

        [GlobalizedCategory(attrVertivalAdjustment)]
        [TypeConverter(typeof(DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double CoeffC
        {
            get
            {
                return this.coeffC;
            }
            set
            {
                this.coeffC = value;

            }
        }

        [GlobalizedCategory(attrVertivalAdjustment)]
        [TypeConverter(typeof(DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double CoeffD
        {
            get
            {
                return this.coeffD;
            }
            set
            {
                this.coeffD = value;
            }
        }

        [GlobalizedCategory(attrVertivalAdjustment)]
        [TypeConverter(typeof(DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double CoeffE
        {
            get
            {
                return coeffE;

            }
            set
            {
                this.coeffE = value;

            }
        }

        [GlobalizedCategory(attrVertivalAdjustment)]
        [TypeConverter(typeof(DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double CoeffF
        {
            get
            {
                return this.coeffF;

            }
            set
            {
                this.coeffF = value;
            }
        }

        /// <summary>
        /// Visible only for the Curve model.
        /// </summary>
        [GlobalizedCategory(attrVertivalAdjustment)]
        [TypeConverter(typeof(DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double OrgX0
        {
            get
            {
                return this.orgX0;
            }
            set
            {
                this.orgX0 = value;
            }
        }

        [GlobalizedCategory(attrVertivalAdjustment)]
        [TypeConverter(typeof(DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double OrgY0
        {
            get
            {
                return this.orgY0;

            }
            set
            {
                this.orgY0 = value;
            }
        }

        /// <summary>
        /// Visible only for the TGO model, with OrgY, DeltH and both PPM slopes.
        /// </summary>
        [GlobalizedCategory(attrVertivalAdjustment)]
        [TypeConverter(typeof(DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double OrgX
        {
            get
            {
                return this.orgX;

            }
            set
            {
                this.orgX = value;
            }
        }

        [GlobalizedCategory(attrVertivalAdjustment)]
        [TypeConverter(typeof(DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double OrgY
        {
            get
            {
                return this.orgY;
            }
            set
            {
                this.orgY = value;

            }
        }

        /// <summary>
        /// Grid-facing view of slopeX. It converts with ConstantCRS factors on each access and
        /// keeps no value of its own.
        /// </summary>
        [GlobalizedCategory(attrVertivalAdjustment)]
        [TypeConverter(typeof(DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double SlopeXPPM
        {
            get
            {
                // The value is scaled on every read. Example: if 5 was written, the read returns 5
                // × FromPPM × ToPPM.
                return this.slopeX * ConstantCRS.ToPPM;
            }
            set
            {
                // Stores the scaled result, so later reads through SlopeX return this converted
                // value.
                this.slopeX = value * ConstantCRS.FromPPM;
            }
        }

        /// <summary>
        /// Hidden raw access to the same field as SlopeXPPM. Writing here also changes what
        /// SlopeXPPM shows.
        /// </summary>
        [Browsable(false)]
        [TypeConverter(typeof(DoubleConverter))]
        public double SlopeX
        {
            get { return slopeX; }
            set { slopeX = value; }
        }

        /// <summary>
        /// Works the same way as SlopeXPPM, but over slopeY. Visible only for the TGO model.
        /// </summary>
        [GlobalizedCategory(attrVertivalAdjustment)]
        [TypeConverter(typeof(DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double SlopeYPPM
        {
            get
            {
                return this.slopeY * ConstantCRS.ToPPM;

            }
            set
            {
                this.slopeY = value * ConstantCRS.FromPPM;
            }
        }


        /// <summary>
        /// Hidden raw access to the same field as SlopeYPPM.
        /// </summary>
        [Browsable(false)]
        [TypeConverter(typeof(DoubleConverter))]
        public double SlopeY
        {
            get { return slopeY; }
            set { slopeY = value; }
        }

        /// <summary>
        /// Visible only for the TGO model. It is stored as given, with no conversion.
        /// </summary>
        [GlobalizedCategory(attrVertivalAdjustment)]
        [TypeConverter(typeof(DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double DeltH
        {
            get
            {
                return this.deltH;
            }
            set
            {
                this.deltH = value;
            }
        }
        

    }
}
