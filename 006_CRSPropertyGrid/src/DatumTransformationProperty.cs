/*
 * Holds the datum-transformation settings edited in a property grid: a model code, three shifts,
 * three rotations, a scale term and a grid file name. The short code datumTransModel drives the
 * layout. The DatumTansModelStr and DatumTransModel setters both store it and then call
 * UpdateTransModel, which hides every parameter row and shows again only the rows that model uses.
 * The constructor resets the fields, refills the shared drop-down lists of model names and grid
 * files, and applies visibility, so with model 0 every parameter row and the grid-file row start
 * hidden. Rotations and scale are kept in internal units, and string or PPM wrapper properties
 * convert them for display.
 */
using System;
using System.ComponentModel;
using BriveLio;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using CRSCLR;
using Transformation;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing.Text;

namespace CRSPropertyGrid
{
    /// <summary>
    /// 基准转换属性
    /// </summary>
    [Serializable]
    public class DatumTransformationProperty : GlobalizedObject
    {
        /// <summary>
        /// Codes used by the code below: 0 none, 1 str_TransBursa7, 2 str_TransMolodensky3, 3
        /// str_TransBursa7_Tight, 7 str_DatumTransGrid; any other value displays as the none text
        /// and hides all parameter rows.
        /// </summary>
        private short datumTransModel;    //Short = 0;  // 基准转换模型 datumModel        
        private double dt_dx;              //在 dT 之前加小写的 d 避免同 ConvineParamCLR 中的名变量冲突
        private double dt_dy;
        private double dt_dz;
        /// <summary>
        /// Holds radians: Dt_rxSec multiplies the entered seconds by ConstantCRS.SecondToRadians
        /// before storing here, and Dt_rx reads and writes it unconverted.
        /// </summary>
        private double dt_rx;             //以秒为单位的旋转量
        private double dt_ry;
        private double dt_rz;
        /// <summary>
        /// Raw scale term; Dt_scalePPM reads and writes it through ConstantCRS.ToPPM and FromPPM,
        /// while Dt_scale exposes it unconverted.
        /// </summary>
        private double dt_scale;          //值为 0 表示没有刻度校正项
        private bool isDatumUsed;
        /// <summary>
        /// Shared backing field for both DatumTransGridNameStr and DatumModelName, so setting
        /// either one changes the other.
        /// </summary>
        private string datumModelName;    //网格名   
        private const string attrDatumTransformation = "DatumTransformation";  //基准转换
        /// <summary>
        /// File names found under the Geoid directory; rebuilt by InitializeStringConverter and
        /// copied into the grid-file drop-down.
        /// </summary>
        [XmlIgnore]
        private List<string> ggfFiles = new List<string> { };       //基准转换网格文件名列表


        /// <summary>
        /// 构造函数
        /// </summary>
        public DatumTransformationProperty()
        {
            // Fields are reset first, so UpdateTransModel sees model 0 and leaves every parameter
            // row hidden once the lists are filled.
            Initialize();
            InitializeStringConverter();
            UpdateTransModel();            
        }
        /// <summary>
        /// 初始化  InitializeParams 
        /// </summary>
        private void Initialize()
        {
            //***********初始化 基准转换模型参数***********       
            datumTransModel = 0;            //Short = 0;  // 基准转换模型 datumModel                   
            dt_dx = 0;                      //在 dT 之前加小写的 d 避免同 ConvineParamCLR 中的名变量冲突
            dt_dy = 0;                      //
            dt_dz = 0;
            dt_rx = 0;                      //以秒为单位的旋转量                   
            dt_ry = 0;
            dt_rz = 0;
            dt_scale = 0;                   //值为 0 表示没有刻度校正项            
            isDatumUsed = false;
            datumModelName = "";            //网格名            
        }
        /// <summary>
        /// 初始化字符串转换列表
        /// </summary>
        public void InitializeStringConverter()
        {
            //******初始化  string 与 datumValue 的转换器********
            DatumTransModelStringConverter.Values.Clear();
            // DatumTransModelStringConverter.Values is reached through the type name, so one list
            // serves all instances; it is cleared first so that building a second object does not
            // duplicate entries. DatumTansModelStr matches these texts by value, not by position,
            // so list order need not follow the codes 0, 1, 2, 3, 7.
            DatumTransModelStringConverter.Values.Add(Properties.Resources.str_TransNone);
            DatumTransModelStringConverter.Values.Add(Properties.Resources.str_TransBursa7);
            DatumTransModelStringConverter.Values.Add(Properties.Resources.str_TransMolodensky3);
            DatumTransModelStringConverter.Values.Add(Properties.Resources.str_TransBursa7_Tight);
            DatumTransModelStringConverter.Values.Add(Properties.Resources.str_DatumTransGrid);

            //初始化  阶番网格格式文件名转换列表;             
            ggfFiles?.Clear();
            DatumTransModelFileStringConverter.Values.Clear();

            // Runs after Initialize set the flag false, so a newly constructed object ends with
            // IsDatumUsed true, and every later call sets it true again.
            isDatumUsed = true; //里面外面同时设置           
            // ggfFiles becomes null when the Geoid directory is missing; the null check below then
            // leaves the file drop-down empty.
            ggfFiles = SearchFormatFiles();
            if (ggfFiles != null)
            {
                for (int i = 0; i < ggfFiles.Count; i++)
                {
                    DatumTransModelFileStringConverter.Values.Add(ggfFiles[i]);
                }
            }  
        }

        /// <summary>
        /// Toggles all seven parameter rows and the grid-file row together; callers then flip
        /// single rows for the chosen model. The strings must match the property names below
        /// exactly.
        /// </summary>
        private void SetVisibilityAll(bool visible)
        {
            PropertyDynamic.SetPropertyVisibility(this, "Dt_dx", visible);
            PropertyDynamic.SetPropertyVisibility(this, "Dt_dy", visible);
            PropertyDynamic.SetPropertyVisibility(this, "Dt_dz", visible);
            PropertyDynamic.SetPropertyVisibility(this, "Dt_rxSec", visible);
            PropertyDynamic.SetPropertyVisibility(this, "Dt_rySec", visible);
            PropertyDynamic.SetPropertyVisibility(this, "Dt_rzSec", visible);
            PropertyDynamic.SetPropertyVisibility(this, "Dt_scalePPM", visible);
            
            PropertyDynamic.SetPropertyVisibility(this, "DatumTransGridNameStr", visible);
        }

        /// <summary>
        /// 根据程序启动目录的子目录"Geoid"下文件，建立转换模型列表
        /// </summary>
        /// <returns></returns>
        private List<string> SearchFormatFiles()
        {
            // Lists only the files directly inside the Geoid folder under Application.StartupPath,
            // with no extension filter and no subfolders. Returns null when the folder does not
            // exist, and an empty list when it exists but holds no files.
            List<string> fileList = new List<string> { };
            string ggfDir;       //阶番文件名

            string appPath = Application.StartupPath;
            string ggfPath = appPath + "\\Geoid\\"; //文件目录

            if (!Directory.Exists(ggfPath))
            {
                return null;
            }       

            DirectoryInfo info = new DirectoryInfo(ggfPath);
           
            foreach (FileInfo fileInfo in info.GetFiles())
            {
                // Only the bare name is stored, without the directory part.
                ggfDir = Path.GetFileName(fileInfo.Name);
                fileList.Add(ggfDir);
            }
            return fileList;
        }
        /// <summary>
        /// /设置组合模型与参数数值  SetMobSelectedItemValues()
        /// </summary>
        public void UpdateTransModel()
        {
            //先设置为全部隐藏
            bool visible = false;
            // Hides every row first, so each branch only has to show what its model needs; code 0
            // and any unlisted value leave everything hidden.
            SetVisibilityAll(visible);
            visible = true;
            //**********************
            if (datumTransModel == 1 || datumTransModel == 3)
            {
                // Codes 1 and 3 show all seven parameters, then hide the grid-file row again
                // because SetVisibilityAll had just shown it.
                SetVisibilityAll(visible);
                PropertyDynamic.SetPropertyVisibility(this, "DatumTransGridNameStr", !visible);
            }
            else if (datumTransModel == 2)
            {                
                // Code 2 shows only the three shifts; rotations and scale stay hidden.
                PropertyDynamic.SetPropertyVisibility(this, "Dt_dx", visible);
                PropertyDynamic.SetPropertyVisibility(this, "Dt_dy", visible);
                PropertyDynamic.SetPropertyVisibility(this, "Dt_dz", visible);
            }
            else if (datumTransModel == 7)
            {
                // Code 7 hides the rows again, though they are already hidden, and then shows only
                // the grid-file selector.
                SetVisibilityAll(!visible);
                PropertyDynamic.SetPropertyVisibility(this, "DatumTransGridNameStr", visible);
            }
        }
        //===========================角度属性==================================        
        /// <summary>
        /// 开关量  IsDatumUsed  
        /// </summary>
        [Browsable(false)]      
        public bool IsDatumUsed
        {
            get
            {
                return isDatumUsed;
            }
            set
            {
                isDatumUsed = value;
            }
        }

        //DatumTransModelStr
        [GlobalizedCategory(attrDatumTransformation)]
        [TypeConverter(typeof(DatumTransModelStringConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string DatumTansModelStr
        {
            get
            {
                // Starts from the none text, so 0 and any code outside 1, 2, 3 and 7 display as
                // str_TransNone; for example, a DatumTransModel of 5 shows that text.
                string str = Properties.Resources.str_TransNone;           
                    if(datumTransModel == 1)
                    {
                       str = Properties.Resources.str_TransBursa7;
                    }
                    else if (datumTransModel == 2)
                    {
                        str = Properties.Resources.str_TransMolodensky3;
                    }
                    else if (datumTransModel == 3)
                        str = Properties.Resources.str_TransBursa7_Tight;
                    else if(datumTransModel == 7)
                        str = Properties.Resources.str_DatumTransGrid;
                return str;
            }
            set
            {
                // Exact comparison with the resource texts; any unmatched string, including null,
                // falls through to model 0.
                if (value == Properties.Resources.str_TransBursa7)
                {
                   datumTransModel = 1;
                }
                else if (value == Properties.Resources.str_TransMolodensky3)
                {
                    datumTransModel = 2;
                }
                else if (value == Properties.Resources.str_TransBursa7_Tight)
                    datumTransModel = 3;
                else if(value == Properties.Resources.str_DatumTransGrid)
                    datumTransModel = 7;
                else
                {
                    datumTransModel = 0;
                }
                
                // Runs after every assignment so that row visibility follows the new selection at
                // once.
                UpdateTransModel();

            }
        }
  
        /// <summary>
        /// 转换模型 DatumTransModel
        /// WM为 DT.Short
        /// </summary>
        [Browsable(false)]
        [TypeConverter(typeof(IntTypeConverter))]
        public short DatumTransModel
        {
            get
            {
                return datumTransModel;
            }
            set
            {
                // Path for setting the code directly rather than through the grid; any short is
                // accepted without a check, and UpdateTransModel then treats unknown values like
                // 0.
                datumTransModel = value;

                UpdateTransModel();
            }
        }

        //DatumTransGridNameStr
        [GlobalizedCategory(attrDatumTransformation)]
        [TypeConverter(typeof(DatumTransModelFileStringConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string DatumTransGridNameStr
        {
            get
            {
                return datumModelName;
            }
            set
            {
                datumModelName = value;
            }
        }
        /// <summary>
        /// 在 form 上转换模型网格的名称,而不是属性显示文件名的枚举值
        /// </summary>
        [Browsable(false)]      
        public string DatumModelName
        {
            get
            {
                return datumModelName;
            }
            set
            {
                datumModelName = value;
            }
        }
        //=========================临时平差参数=================================
        /// <summary>
        /// 转换参数 dx ，单位：米
        /// </summary>
        [GlobalizedCategory(attrDatumTransformation)]
        [TypeConverter(typeof(DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double Dt_dx
        {
            get
            {
                return dt_dx;
            }
            set
            {
                dt_dx = value;
            }
        }
        /// <summary>
        /// 转换参数 dy ，单位：米
        /// </summary>
        [GlobalizedCategory(attrDatumTransformation)]
        [TypeConverter(typeof(DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double Dt_dy
        {
            get
            {
                return dt_dy;
            }
            set
            {
                dt_dy = value;
            }
        }
        /// <summary>
        /// 转换参数 dz ，单位：米
        /// </summary>
        [GlobalizedCategory(attrDatumTransformation)]
        [TypeConverter(typeof(DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double Dt_dz
        {
            get
            {
                return dt_dz;
            }
            set
            {
                dt_dz =  value ;
            }
        }
        /// <summary>
        /// 小角度 Dt_rxSec 
        /// </summary>
        [GlobalizedCategory(attrDatumTransformation)]
        [TypeConverter(typeof(StringConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue("0.000")]
        public string Dt_rxSec
        {
            get
            {
                // Formats the radian value as seconds with the current culture and no fixed number
                // of decimals, not the three decimals of the DefaultValue text.
                return string.Format("{0}", dt_rx * ConstantCRS.RadianToSeconds);
            }
            set
            {
                double secvalue=0;
                // TryParse uses the current culture, like the getter; on failure it yields 0, so
                // empty or non-numeric input sets the rotation to 0 instead of keeping the old
                // value.
                double.TryParse(value, out secvalue);
                
                dt_rx = secvalue * ConstantCRS.SecondToRadians;
            }
        }
        /// <summary>
        /// 转换参数 dr 也即 rx  ，弧度单位
        /// </summary>
        [Browsable(false)]
        [TypeConverter(typeof(DoubleConverter))]
        public double Dt_rx
        {
            get
            {
                return dt_rx;
            }
            set
            {
                dt_rx = value;
            }
        }
        /// <summary>
        /// 小角度 Dt_rySec 
        /// </summary>
        [GlobalizedCategory(attrDatumTransformation)]
        [TypeConverter(typeof(StringConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue("0.000")]
        public string Dt_rySec
        {
            get
            {
                return string.Format("{0}", dt_ry * ConstantCRS.RadianToSeconds);
            }
            set
            {
                double secvalue = 0;
                // Same parsing rule as Dt_rxSec: text that cannot be parsed stores 0.
                double.TryParse(value, out secvalue);

                dt_ry = secvalue * ConstantCRS.SecondToRadians;
            }
        }
        /// <summary>
        /// 转换参数 dr 也即 ry ，弧度单位
        /// </summary>
        [Browsable(false)]
        [TypeConverter(typeof(DoubleConverter))]
        public double Dt_ry
        {
            get
            {
                return dt_ry;
            }
            set
            {
                dt_ry = value;
            }
        }
        /// <summary>
        /// 小角度 Dt_rzSec 
        /// </summary>
        [GlobalizedCategory(attrDatumTransformation)]
        [TypeConverter(typeof(StringConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue("0.000")]
        public string Dt_rzSec
        {
            get
            {
                return string.Format("{0}", dt_rz * ConstantCRS.RadianToSeconds);
            }
            set
            {
                double secvalue = 0;
                // Same parsing rule as Dt_rxSec: text that cannot be parsed stores 0.
                double.TryParse(value, out secvalue);

                dt_rz = secvalue * ConstantCRS.SecondToRadians;
            }
        }
        /// <summary>
        /// 转换参数 dr 也即 rz ，弧度单位
        /// </summary>
        [Browsable(false)]
        [TypeConverter(typeof(DoubleConverter))]
        public double Dt_rz
        {
            get
            {
                return dt_rz;
            }
            set
            {
                dt_rz = value;
            }
        }

        /// <summary>
        /// PPM:为 dt_scale 的百万分之一，此属性用来显示
        /// </summary>
        [GlobalizedCategory(attrDatumTransformation)]
        [TypeConverter(typeof(DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0.0)]
        public double Dt_scalePPM
        {
            get
            {
                // Display view of dt_scale: the stored raw value is multiplied by
                // ConstantCRS.ToPPM for the grid, and an entered value is multiplied by FromPPM
                // before it is stored; with the default 0, both show 0.
                return dt_scale * ConstantCRS.ToPPM;
            }
            set
            {
                dt_scale = value * ConstantCRS.FromPPM;                
            }
        }
        /// <summary>
        /// 以参值小于1的形式保存在数据库中
        /// </summary>
        [Browsable(false)]
        [TypeConverter(typeof(DoubleConverter))]
        public double Dt_scale
        {
            get
            {
                // Raw stored value with no PPM conversion, so callers writing here must already
                // use the stored unit.
                return dt_scale;
            }
            set
            {
                dt_scale = value;                
            }
        }

    }
}
