/*
 * Holds the horizontal-adjustment settings shown in a property grid: a model code from
 * HorizontalAdjModelCLR, two shifts, a rotation, a scale factor and centre coordinates. The model
 * code is the single switch. HorizAdjModelStr and HorizAdjModel both store it and then call
 * UpdateHorizAdjModel, which hides every parameter row and shows again only the rows that model
 * uses. The constructor resets the fields, refills the shared model-name drop-down and applies
 * visibility, so a new object starts with the none model and no parameter rows visible. The
 * rotation is kept in radians and edited as degrees-minutes-seconds text through ConvertCRS.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Text;
using BriveLio;
using CRSCLR;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace CRSPropertyGrid
{
    /// <summary>
    /// 水平平差的属性类
    /// </summary>
    [Serializable]
    public class HorizontalAdjustmentProperty : GlobalizedObject
    {
        //***********初始化 坐标转换模型参数***********
        private short horizAdjModel;     //是否使用 水平平差 Short = 0;  // 转换模型 horizontalAdjModel
        private double ha_dx;              //以米为单位,平面坐标水平平差平移量
        private double ha_dy;              //以米为单位,高程垂直平差平移量
        /// <summary>
        /// Radians; Ha_drStr converts to and from DMS text, and Ha_dr exposes the raw value.
        /// </summary>
        private double ha_dr;              //以弧度为单位,旋转角          
        /// <summary>
        /// Plain factor: Initialize sets it to 1, and the DefaultValue(1.0) on Ha_scale matches, so
        /// the grid treats an untouched value as the default.
        /// </summary>
        private double ha_scale;           //unity  无单位量的比例参数，

        /// <summary>
        /// The centre coordinates are shown only for the TGO model.
        /// </summary>
        private double ha_x0;              //平差中心x坐标
        private double ha_y0;

        private const string attrHorizontalAdjustment = "HorizontalAdjustment";  //水平平差  


        /// <summary>
        /// 构造函数
        /// </summary>
        public HorizontalAdjustmentProperty()
        {
            // Initialize must run before UpdateHorizAdjModel so the none model is in place and
            // every parameter row ends hidden.
            Initialize();
            InitializeStringConverter();
            //设置组合模型与参数数值
            UpdateHorizAdjModel();
        }
        /// <summary>
        /// 初始化  
        /// </summary>
        private void Initialize()
        {                            
            horizAdjModel =  HorizontalAdjModelCLR.HorizAdjNone;;     //是否使用 转换 也即组合模型类型
            ha_dx = 0;                      //以米为单位,平面坐标水平平差平移量
            ha_dy = 0;                      //以米为单位,高程垂直平差平移量
            ha_dr = 0 ;                     //以弧度为单位,旋转角           
            ha_scale = 1;                   //无单位量的比例参数，         
            ha_x0 = 0;                      //平差中心x坐标
            ha_y0 = 0;
        }

        /// <summary>
        /// 初始化字符串转换列表
        /// </summary>
        public void InitializeStringConverter()
        {
            //******初始化  Enum 与 StrValue 的转换器********
            HorizontalAdjStringConverter.Values.Clear();
            // HorizontalAdjStringConverter.Values is reached through the type name, so one list
            // serves all instances; clearing it first stops duplicates when several objects are
            // built. HorizAdjModelStr matches these texts by value.
            HorizontalAdjStringConverter.Values.Add(Properties.Resources.str_TransNone);
            HorizontalAdjStringConverter.Values.Add(Properties.Resources.str_HorizAdjFourParas);
            HorizontalAdjStringConverter.Values.Add(Properties.Resources.str_HorizAdjTGO);
        }
 
        //设置属性显示
        private  void SetVisibilityAll(bool visible)
        {
            // These strings must match the property names below exactly, because rows are
            // addressed by name.
            PropertyDynamic.SetPropertyVisibility(this, "Ha_dx", visible);
            PropertyDynamic.SetPropertyVisibility(this, "Ha_dy", visible);
            PropertyDynamic.SetPropertyVisibility(this, "Ha_drStr", visible);
            PropertyDynamic.SetPropertyVisibility(this, "Ha_scale", visible);                   
            PropertyDynamic.SetPropertyVisibility(this, "Ha_x0", visible);   
            PropertyDynamic.SetPropertyVisibility(this, "Ha_y0", visible);                
        }
        /// <summary>
        /// /设置组合模型与参数数值  SetMobSelectedItemValues()
        /// </summary>
        public void UpdateHorizAdjModel()
        {
            //先设置为全部隐藏
            bool visible = false;
            // Hides everything first; the none model and any code other than the two handled ones
            // leave all six rows hidden.
            SetVisibilityAll( visible);
            visible = true;
            //**********************
            if (horizAdjModel == HorizontalAdjModelCLR.HorizAdjFourParas)
            {
                // The four-parameter model shows shifts, rotation and scale; the centre rows x0
                // and y0 stay hidden.
                PropertyDynamic.SetPropertyVisibility(this, "Ha_dx", visible);
                PropertyDynamic.SetPropertyVisibility(this, "Ha_dy", visible);
                PropertyDynamic.SetPropertyVisibility(this, "Ha_drStr", visible);
                PropertyDynamic.SetPropertyVisibility(this, "Ha_scale", visible);
            }
            else if (horizAdjModel == HorizontalAdjModelCLR.HorizAdjTGO)
            {
                // The TGO model shows all six rows, including the centre point.
                SetVisibilityAll(visible);
            }
        }

        //===========================角度属性==================================      
        /// <summary>
        /// 水平平差模型
        /// </summary>
        [GlobalizedCategory(attrHorizontalAdjustment)]
        [TypeConverter(typeof(HorizontalAdjStringConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string HorizAdjModelStr
        {
            get
            {
                string str = Properties.Resources.str_TransNone;
                    // Any code other than the two known models displays as the none text.
                    if(horizAdjModel == HorizontalAdjModelCLR.HorizAdjFourParas)
                    {
                        str = Properties.Resources.str_HorizAdjFourParas;
                    }
                    else if (horizAdjModel == HorizontalAdjModelCLR.HorizAdjTGO)
                    {
                        str = Properties.Resources.str_HorizAdjTGO;
                    }
                return str;
            }
            set
            {
                // Unmatched text, including null, selects HorizAdjNone.
                if (value == Properties.Resources.str_HorizAdjFourParas)
                {
                   horizAdjModel = HorizontalAdjModelCLR.HorizAdjFourParas;
                }
                else if (value == Properties.Resources.str_HorizAdjTGO)
                {
                    horizAdjModel = HorizontalAdjModelCLR.HorizAdjTGO;
                }
                else
                {
                    horizAdjModel =  HorizontalAdjModelCLR.HorizAdjNone;
                }
                // Runs after every change of model so that row visibility follows the new
                // selection at once.
                UpdateHorizAdjModel();              
            }
            
        }
        /// <summary>
        /// 水平平差模型
        /// </summary>
        [Browsable(false)]
        [TypeConverter(typeof(IntTypeConverter))]
        public short HorizAdjModel
        {
            get
            {
                return horizAdjModel;
            }
            set
            {
                // Accepts any short without a check; UpdateHorizAdjModel then treats unknown
                // values like none.
                horizAdjModel = value;
                UpdateHorizAdjModel();
            }
        }
        /// <summary>
        /// 中心点 x坐标
        /// </summary>
        [GlobalizedCategory(attrHorizontalAdjustment)]
        [TypeConverter(typeof(DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double  Ha_x0
        {
            get
            {
                return ha_x0;
            }
            set
            {
                ha_x0 = value;
            }
        }

        /// <summary>
        /// 中心点 y坐标
        /// </summary>
        [GlobalizedCategory(attrHorizontalAdjustment)]
        [TypeConverter(typeof(DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double Ha_y0
        {
            get
            {
                return ha_y0;
            }
            set
            {
                ha_y0 = value;
            }
        }
        /// <summary>
        /// //X方向平移量  WM为Tx
        /// </summary>
        [GlobalizedCategory(attrHorizontalAdjustment)]
        [TypeConverter(typeof(DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double Ha_dx
        {
            get
            {
                return ha_dx;
            }
            set
            {
                ha_dx = value;
            }
        }
        /// <summary>
        ///Y方向平移量  WM为Ty 
        /// </summary>
        [GlobalizedCategory(attrHorizontalAdjustment)]
        [TypeConverter(typeof(DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double Ha_dy
        {
            get
            {
                return ha_dy;
            }
            set
            {
                ha_dy = value;
            }
        }
        /// <summary>
        /// 旋转量rotation角  当角度值<PIx2时为弧度,否则为分秒制   
        /// 将原来慢速且带有参数范围检测的类  DMScale 换成 String
        /// </summary>
        [GlobalizedCategory(attrHorizontalAdjustment)]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue("000°00'00.0000000000\"")]
        public string Ha_drStr
        {
            get
            {
                // Formats ha_dr as DMS text through ConvertCRS, passing AngleCLR.LATORLON.LAT; the
                // DefaultValue attribute is a zero angle in that DMS layout.
                return ConvertCRS.RadinToStr(ha_dr, AngleCLR.LATORLON.LAT, AngleCLR.ANGSTYLE.DMS);            
            }
            set
            {
                // Parses the entered DMS text back to radians with the same DMS style the getter
                // uses, so displayed text reads back to the same value.
                ha_dr = ConvertCRS.StrToRadin(value,  AngleCLR.ANGSTYLE.DMS);  
            }
        }
        /// <summary>
        /// 旋转量rotation角  当角度值<PIx2时为弧度,否则为分秒制
        /// </summary>
        [Browsable(false)]
        [TypeConverter(typeof(DoubleConverter))]
        public double Ha_dr
        {
            get
            {
                return ha_dr;
            }
            set
            {
                ha_dr = value;
            }
        }


        /// <summary>
        /// 旋转量缩放比例	(1 + ds / 1e6)
        /// </summary>
        [GlobalizedCategory(attrHorizontalAdjustment)]
        [TypeConverter(typeof(DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(1.0)]
        public double Ha_scale
        {
            get
            {
                return ha_scale;
            }
            set
            {
                // No range check: zero or negative factors are stored as entered.
                ha_scale = value;   
            }
        }


    }
}
