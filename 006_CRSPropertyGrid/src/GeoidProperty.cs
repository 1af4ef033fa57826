/*
 * Holds the geoid correction settings shown in a property grid: whether a correction applies,
 * which grid format code is selected, which model file from the Geoid folder under the
 * application's startup directory is used, which interpolation method applies, and read-only
 * header values of that file. Format and interpolation choices travel as localized resource
 * strings through string converters, and the GeoidFormatStr and InterpMethodStr setters map them
 * back to short codes and integers. Choosing a format scans the folder for files with that
 * extension and assigns the first as the model name. That assignment reads the file header through
 * BellaVia.GeoidDBCLR into the bounds, resolution and row/column fields. UpdateGeoidFormat then
 * shows or hides the dependent grid rows, and the header getters display whatever the latest
 * header read left behind, scaled according to coorUnitType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

using System.Drawing.Design;

using CRSCLR;
using BriveLio;


namespace CRSPropertyGrid
{
    /// ========================================================================
    /// <summary>
    /// 
    /// 大地水准面模型改正格式定义
    /// (没有任何改正： None , Geoid_None)
    /// (大地水准面格式： GGF , Geoid_File_Format_GGF)
    /// (内插计算高程异常的方法： 
    ///                     双线性内插(0) , Interpolation_Method_Bilinear)
    ///                     二次曲面(1) ,    Interpolation_Method_Quadratic 
    ///                     三次样条(2) ,    Interpolation_Method_Spline
    ///  
    ///   GeoidFormatStr      
    ///   GeoidFormat
    /// 
    /// 根据当前的格式，列出可用的大地水准面模型文件， 选择某个文件
    ///   GeoidModelNameStr    
    ///   GeoidModelName
    ///   
    /// 选择内插方法
    ///   InterpMethodStr    
    ///   InterpMethod
    /// 
    /// 增加了一些显示的文件头属性   
    /// </summary>
    [Serializable]
    public class GeoidProperty : GlobalizedObject
    {    
        //// 是否应用大地水准面
        private bool isGeoidUsed;

       //// 选择的大地水准面校正模型格式
       private string geoidFormat;
        
        //// 选择的大地水准面模型文件名
        private string geoidModelName;
         
        //// 计算高程异常的方法
        private int interpMethod;

        /// <summary>
        /// Category keys passed to GlobalizedCategory, so the grid groups the editable settings
        /// under attrGeoid apart from the read-only file header rows under attrGeoidHeader.
        /// </summary>
        private const string attrGeoid       = "Geoid";
        private const string attrGeoidHeader = "GeoidHeader";

        /// <summary>
        /// Header values of the selected model file. ReadGeoidFileHeadInfo in UpdateGeoidModelFile
        /// fills them and Initialize zeroes them; the string getters below present the four bounds
        /// and two resolutions scaled by coorUnitType.
        /// </summary>
        private double minLat;
        private double maxLat; 
        private double minLon; 
        private double maxLon;
        private double latResolution;
        private double lonResolution;
        /// <summary>
        /// Grid dimensions from the same header read, exposed unchanged through TotalRows and
        /// TotalCols.
        /// </summary>
        private int    totalRows;
        private int    totalCols;
        
        /// <summary>
        /// CoordTypeEnum 类型对应的值
        ///            坐标单位类型
        ///                    度：2
        ///                    弧度:1
        /// </summary>
        private int coorUnitType = CRSBase.CoordTypeEnumCLR.RADIAN;// 弧度
                
        /// <summary>
        /// Four-character array exposed through Flag; Initialize zeroes its elements, while
        /// assigning Flag replaces the array instance entirely.
        /// </summary>
        private char [] flag = new char [4];    
        /// <summary>
        /// Float list exposed through Buffer; Initialize clears it in place and nothing else in
        /// this class fills it.
        /// </summary>
        private List<float> buffer = new List<float>();


        /// <summary>
        /// Bare file names found by the last GeoidFormatStr assignment; they are copied into
        /// GeoidModelFileStringConverter.Values to populate the model-file drop-down.
        /// </summary>
        [XmlIgnore]//序列时，忽略
        private List<string> ggfFiles = new List<string>();


        /// <summary>
        /// The order matters. Fields are reset first and the shared drop-down lists are rebuilt.
        /// Then the rows are hidden, because isGeoidUsed starts false. Last, a header read is
        /// attempted, and any exception from it only produces a message box.
        /// </summary>
        public GeoidProperty()
        {
            Initialize();
            InitializeStringConverters();
            UpdateGeoidFormat();
            // With geoidModelName still empty, no extension check matches, so format code 2 is
            // used and the path handed to the reader is just the Geoid folder.
            UpdateGeoidModelFile();
        }

        /// <summary>
        /// Resets every setting and header field; isGeoidUsed false together with Geoid_None keeps
        /// UpdateGeoidFormat hiding the dependent rows.
        /// </summary>
        private void Initialize()
        {
            isGeoidUsed = false;
            geoidFormat       = CRSCLR.GeoidFormatCLR.Geoid_None;
            geoidModelName = "";
            interpMethod = 0;
            minLat = 0;
            maxLat = 0;
            minLon = 0;
            maxLon = 0;
            latResolution = 0;
            lonResolution = 0;
            totalRows = 0;
            totalCols = 0;

            // Zeroes the existing four elements rather than allocating, so the array created by
            // the field initializer is kept.
            flag[0] = '\0';
            flag[1] = '\0';
            flag[2] = '\0';
            flag[3] = '\0';
            // Clear empties the existing list in place, so any caller holding it through Buffer
            // sees it empty.
            buffer.Clear();
        
        }


        /// <summary>
        /// Rebuilds the type-level Values lists of the format and interpolation converters. They
        /// are shared by every GeoidProperty, so each constructor call clears and refills them.
        /// </summary>
        public void InitializeStringConverters()
        {
            GeoidFormatStringConverter.Values.Clear();
            InterpMethodStringConverter.Values.Clear();

            // Each entry's text is exactly what GeoidFormatStr receives on selection, so every
            // string added here needs matching branches in that setter and getter; list order only
            // sets the drop-down order.
            GeoidFormatStringConverter.Values.Add(Properties.Resources.str_GeoidFormatNone);
            GeoidFormatStringConverter.Values.Add(Properties.Resources.str_GeoidFormatGGF);
            GeoidFormatStringConverter.Values.Add(Properties.Resources.str_GeoidFormatCGD);
            GeoidFormatStringConverter.Values.Add(Properties.Resources.str_GeoidFormatGRD);
            GeoidFormatStringConverter.Values.Add(Properties.Resources.str_GeoidFormatNGS);
            GeoidFormatStringConverter.Values.Add(Properties.Resources.str_GeoidFormatGSF);
            GeoidFormatStringConverter.Values.Add(Properties.Resources.str_GeoidFormatGRI);
            GeoidFormatStringConverter.Values.Add(Properties.Resources.str_GeoidFormatASC);
            GeoidFormatStringConverter.Values.Add(Properties.Resources.str_GeoidFormatSTG);
            GeoidFormatStringConverter.Values.Add(Properties.Resources.str_GeoidFormatGBL);
            GeoidFormatStringConverter.Values.Add(Properties.Resources.str_GeoidFormatGXY);
            GeoidFormatStringConverter.Values.Add(Properties.Resources.str_GeoidFormatOSGB);
            GeoidFormatStringConverter.Values.Add(Properties.Resources.str_GeoidFormatJASC);
            GeoidFormatStringConverter.Values.Add(Properties.Resources.str_GeoidFormatBYN);
            GeoidFormatStringConverter.Values.Add(Properties.Resources.str_GeoidFormatGDF);
            GeoidFormatStringConverter.Values.Add(Properties.Resources.str_GeoidFormatXML);
            GeoidFormatStringConverter.Values.Add(Properties.Resources.str_GeoidFormatGRT);
            GeoidFormatStringConverter.Values.Add(Properties.Resources.str_GeoidFormatRES);
            GeoidFormatStringConverter.Values.Add(Properties.Resources.str_GeoidFormatDATCZ);
            GeoidFormatStringConverter.Values.Add(Properties.Resources.str_GeoidFormatGTX);
            GeoidFormatStringConverter.Values.Add(Properties.Resources.str_GeoidFormatNEGRID);

            // The None text is offered too; selecting it makes InterpMethodStr store -1.
            InterpMethodStringConverter.Values.Add(Properties.Resources.Str_Interp_None);
            InterpMethodStringConverter.Values.Add(Properties.Resources.Str_Interp_Bilinear);
            InterpMethodStringConverter.Values.Add(Properties.Resources.Str_Interp_Quadratic);
            InterpMethodStringConverter.Values.Add(Properties.Resources.Str_Interp_Spline);
        }


        /// <summary>
        /// Shows or hides the model-file row, the interpolation row and all eight header rows
        /// together. PropertyDynamic looks them up by name, so these strings must match the
        /// property names below exactly.
        /// </summary>
        private void SetVisiblityAll(bool visible)
        {
            PropertyDynamic.SetPropertyVisibility(this, "GeoidModelNameStr", visible);
            PropertyDynamic.SetPropertyVisibility(this, "InterpMethodStr", visible);

            PropertyDynamic.SetPropertyVisibility(this, "MinLat", visible);
            PropertyDynamic.SetPropertyVisibility(this, "MaxLat", visible);
            PropertyDynamic.SetPropertyVisibility(this, "MinLon", visible);
            PropertyDynamic.SetPropertyVisibility(this, "MaxLon", visible);
            PropertyDynamic.SetPropertyVisibility(this, "LatResolution", visible);
            PropertyDynamic.SetPropertyVisibility(this, "LonResolution", visible);
            PropertyDynamic.SetPropertyVisibility(this, "TotalRows", visible);
            PropertyDynamic.SetPropertyVisibility(this, "TotalCols", visible);

        }


        /// <summary>
        ///  根据当前格式
        /// </summary>
        public void UpdateGeoidFormat()
        {
            // 所有增加项先消除
            bool visible = false;
            // Hiding everything first leaves the rows hidden in every case except the branch
            // below.
            SetVisiblityAll(visible);

            // 判断目前是否有自动改正选项
            visible = true;			
            // Rows appear only when a correction is on and a real format code is set. Both tests
            // are needed because IsGeoidUsed can be changed without touching the format code.
            if(!isGeoidUsed || geoidFormat == CRSCLR.GeoidFormatCLR.Geoid_None)
            {				
                
            }
            else
            {
                // Hides none of the rows here, so the file choice, interpolation and header rows
                // all become visible together.
                SetVisiblityAll(visible);           
            } 
            
           
        }// end Function




        /// <summary>
        /// 寻找同一个插值格式的文件
        /// </summary>
        private List<string> SearchFormatFiles(string format)
        {
            // Scans StartupPath\Geoid\ for files whose upper-cased extension equals format, so
            // callers must pass an upper-case extension with its dot. For example ".GGF" matches
            // "model.ggf", while "ggf" would match nothing.
            List<string> files = new List<string>();

            // 顺序搜索几种格式的文件
            // 更新可用的文件名
            string startPath,folderPath;
            startPath = Application.StartupPath;
            folderPath = startPath + @"\Geoid\";
            // A missing folder yields an empty list, never null, so callers can read Count
            // directly.
            if(!Directory.Exists(folderPath))  return files;

           
            DirectoryInfo di  = new DirectoryInfo(folderPath);           
            // GetFiles without arguments lists only the folder's own files, not subfolders.
            foreach(FileInfo fi in di.GetFiles())
            {
                // 不区分大小写的比较！
                if(Path.GetExtension(fi.Name).ToUpper() == format)
                {
                    // Only the bare name is kept; UpdateGeoidModelFile prepends the same folder
                    // again when reading.
                    files.Add(Path.GetFileName(fi.Name));
                }
            }
                                   
            return files;
        }


        /// <summary>
        /// 自动更新模型文件内容
        /// </summary>
        private void UpdateGeoidModelFile()
        {
            // Reads the header of the current model file into the header fields and picks the
            // display unit. Every exception is shown in a message box and swallowed, so the
            // setters that call this always return normally.
            try
            {
                int error = 1;
                bool res = ConstantCRS.Succeeded;
                // This local int shadows the string field geoidFormat. It is the numeric code
                // passed to the reader, the field is left untouched, and it stays 2 when the name
                // matches none of the extensions below.
                int geoidFormat = 2;

                string startPath, folderPath;
                startPath = Application.StartupPath;
                // Must match the folder SearchFormatFiles scans, since model names are stored
                // without a path.
                folderPath = startPath + @"\Geoid\";
                
                // .GGF == 2 
                if(geoidModelName.ToUpper().EndsWith(".GGF")) geoidFormat = 2;
                else if (geoidModelName.ToUpper().EndsWith(".GRD")) geoidFormat = 3;
                else if (geoidModelName.ToUpper().EndsWith(".NGS")) geoidFormat = 4;
                else if (geoidModelName.ToUpper().EndsWith(".GSF")) geoidFormat = 5;
                else if (geoidModelName.ToUpper().EndsWith(".GRI")) geoidFormat = 6;
                else if (geoidModelName.ToUpper().EndsWith(".ASC")) geoidFormat = 7;
                else if (geoidModelName.ToUpper().EndsWith(".STG")) geoidFormat = 8;  
                else if (geoidModelName.ToUpper().EndsWith(".GBL")) geoidFormat = 9; 
                else if (geoidModelName.ToUpper().EndsWith(".GXY")) geoidFormat = 10;
                else if (geoidModelName.ToUpper().EndsWith(".OSGB")) geoidFormat = 11;
                else if (geoidModelName.ToUpper().EndsWith(".CGD")) geoidFormat = 12;
                else if (geoidModelName.ToUpper().EndsWith(".JASC")) geoidFormat = 13;
                else if (geoidModelName.ToUpper().EndsWith(".BYN")) geoidFormat = 14;
                else if (geoidModelName.ToUpper().EndsWith(".GDF")) geoidFormat = 15;
                else if (geoidModelName.ToUpper().EndsWith(".XML")) geoidFormat = 16;
                else if (geoidModelName.ToUpper().EndsWith(".GRT")) geoidFormat = 17;
                else if (geoidModelName.ToUpper().EndsWith(".RES")) geoidFormat = 18;
                else if (geoidModelName.ToUpper().EndsWith(".DATCZ")) geoidFormat = 19;
                else if (geoidModelName.ToUpper().EndsWith(".GTX")) geoidFormat = 20;
                else if (geoidModelName.ToUpper().EndsWith(".NEGRID")) geoidFormat = 21;


                // The leading dots in the extension checks keep suffixes apart: "a.JASC" does not
                // end with ".ASC" and gets 13, while "a.ASC" gets 7. These codes follow their own
                // order, not the drop-down's, e.g. CGD is 12 here.
                BellaVia.GeoidDBCLR model = new BellaVia.GeoidDBCLR();


                // Bounds, resolutions and sizes are written straight into the fields by ref, so
                // the header rows reflect this call once it returns.
                res = model.ReadGeoidFileHeadInfo(folderPath + geoidModelName,
                                                  geoidFormat, ref error,
                                                  ref minLat, ref maxLat,
                                                  ref minLon, ref maxLon,
                                                  ref latResolution, ref lonResolution,
                                                  ref totalRows, ref totalCols);

                
                // The unit is inferred from the bounds alone. Any latitude outside ±90 or
                // longitude outside ±360 selects RADIAN and values are shown as stored; otherwise
                // DEGREE is selected and the getters multiply by ConstantCRS.RadianToDegrees. E.g.
                // maxLon 400 gives RADIAN and shows 400, while all-zero bounds give DEGREE and
                // show 0.
                if (minLat < -90 || maxLat > 90 ||
                      minLon < -360 || maxLon > 360)
                {
                    coorUnitType = CRSBase.CoordTypeEnumCLR.RADIAN;
                }
                else // 度 , 需要*ConstantCRS.RadianToDegrees
                {
                    coorUnitType = CRSBase.CoordTypeEnumCLR.DEGREE;
                }
            }
            catch (Exception err)
            {
                // If the exception occurs before the unit test above, coorUnitType keeps its
                // previous value.
                System.Windows.Forms.MessageBox.Show(err.Message);
            }  


        }

       
        
        /// <summary>
        /// 是否使用了大地水准面的高程异常模型 
        /// </summary>
        [Browsable(false)]
        public bool IsGeoidUsed
        {
            get { return isGeoidUsed; }
            // Hidden from the grid, and setting it does not call UpdateGeoidFormat, so row
            // visibility only catches up at the next format change or GeoidFormat assignment.
            set { isGeoidUsed = value; }
         }


        /// <summary>
        /// 大地水准面模型校正格式 
        /// </summary>
        [GlobalizedCategory(attrGeoid)]
        [ReadOnly(false), Browsable(true)]
        [TypeConverterAttribute(typeof(GeoidFormatStringConverter))]
        public string    GeoidFormatStr
        {
            // Maps the stored code back to its localized text. A disabled correction and an
            // unrecognized code both show the None text, e.g. isGeoidUsed false with geoidFormat
            // "GGF" still shows None.
            get 
            { 
                string ret = Properties.Resources.str_GeoidFormatNone;
                if(!isGeoidUsed) return ret;

                // These literals must stay identical to the codes the setter stores, or the grid
                // falls back to None.
                if(geoidFormat == "GGF")
                {
                    ret = Properties.Resources.str_GeoidFormatGGF;
                    
                }
                else if(geoidFormat == "CGD")
                {
                    ret = Properties.Resources.str_GeoidFormatCGD;
                   
                }
                else if(geoidFormat == "GRD")
                {
                    ret = Properties.Resources.str_GeoidFormatGRD;
                  
                }
                else if(geoidFormat == "NGS")
                {
                    ret = Properties.Resources.str_GeoidFormatNGS;
                
                }
                else if(geoidFormat == "GSF")
                {
                    ret = Properties.Resources.str_GeoidFormatGSF;
                   
                }
                else if(geoidFormat == "GRI")
                {
                    ret = Properties.Resources.str_GeoidFormatGRI;
                }
                else if(geoidFormat == "ASC")
                {
                    ret = Properties.Resources.str_GeoidFormatASC;
                }
                else if(geoidFormat == "STG")
                {
                    ret = Properties.Resources.str_GeoidFormatSTG;
                }
                else if(geoidFormat == "GBL")
                {
                    ret = Properties.Resources.str_GeoidFormatGBL;
                }
                else if(geoidFormat == "GXY")
                {
                    ret = Properties.Resources.str_GeoidFormatGXY;
                }
                else if(geoidFormat == "OSGB")
                {
                    ret = Properties.Resources.str_GeoidFormatOSGB;
                }
                else if(geoidFormat == "JASC")
                {
                    ret = Properties.Resources.str_GeoidFormatJASC;
                }
                else if(geoidFormat == "BYN")
                {
                    ret = Properties.Resources.str_GeoidFormatBYN;
                }
                else if(geoidFormat == "GDF")
                {
                    ret = Properties.Resources.str_GeoidFormatGDF;
                }
                else if(geoidFormat == "XML")
                {
                    ret = Properties.Resources.str_GeoidFormatXML;
                }
                else if(geoidFormat == "GRT")
                {
                    ret = Properties.Resources.str_GeoidFormatGRT;
                }
                else if(geoidFormat == "RES")
                {
                    ret = Properties.Resources.str_GeoidFormatRES;
                }
                else if(geoidFormat == "DATCZ")
                {
                    ret = Properties.Resources.str_GeoidFormatDATCZ;
                }
                else if(geoidFormat == "GTX")
                {
                    ret = Properties.Resources.str_GeoidFormatGTX;
                }
                else if(geoidFormat == "NEGRID")
                {
                    ret = Properties.Resources.str_GeoidFormatNEGRID;
                }

                return ret;
            }

            // Receives the localized text chosen in the drop-down, not a code. A recognized text
            // sets the code, turns the correction on and lists matching files. Anything else, the
            // None text included, turns it off and leaves the file list empty, while
            // geoidModelName keeps its last value.
            set
            {
                // 根据最新的选择结果，替换其他选项
                ggfFiles.Clear();
                // Cleared up front so the model-file drop-down never keeps entries from the
                // previous format.
                GeoidModelFileStringConverter.Values.Clear();

                if(value == Properties.Resources.str_GeoidFormatGGF)
                {
                    // The stored code is what the getter and UpdateGeoidFormat compare against.
                    geoidFormat = "GGF";
                    isGeoidUsed = true;

                    // The extension is upper case with its dot, as the comparison in
                    // SearchFormatFiles requires.
                    ggfFiles = SearchFormatFiles(".GGF");
                    // Assigning through GeoidModelName rather than the field triggers
                    // UpdateGeoidModelFile, so the header rows describe the first file found. With
                    // no files, the None interpolation text becomes the model name, and the header
                    // read targets that text under the Geoid folder with the default format code
                    // 2.
                    if(ggfFiles.Count > 0)  GeoidModelName = ggfFiles[0];                      
                    else GeoidModelName = Properties.Resources.Str_Interp_None;
                }

                else if(value == Properties.Resources.str_GeoidFormatCGD)
                {
                    geoidFormat = "CGD";
                    isGeoidUsed = true;

                    ggfFiles = SearchFormatFiles(".CGD");
                    if(ggfFiles.Count > 0)  GeoidModelName = ggfFiles[0]; 
                    else GeoidModelName = Properties.Resources.Str_Interp_None;
                }

                else if(value == Properties.Resources.str_GeoidFormatGRD)
                {
                    geoidFormat = "GRD";
                    isGeoidUsed = true;

                    ggfFiles = SearchFormatFiles(".GRD");
                    if(ggfFiles.Count > 0)  GeoidModelName = ggfFiles[0];                       
                    else GeoidModelName = Properties.Resources.Str_Interp_None;
                }

                else if(value == Properties.Resources.str_GeoidFormatNGS)
                {
                    geoidFormat = "NGS";
                    isGeoidUsed = true;

                    ggfFiles = SearchFormatFiles(".NGS");
                    if(ggfFiles.Count > 0)  GeoidModelName = ggfFiles[0];                     
                    else GeoidModelName = Properties.Resources.Str_Interp_None;
                }

                else if(value == Properties.Resources.str_GeoidFormatGSF)
                {
                    geoidFormat = "GSF";
                    isGeoidUsed = true;

                    ggfFiles = SearchFormatFiles(".GSF");
                    if(ggfFiles.Count > 0)  GeoidModelName = ggfFiles[0];                       
                    else GeoidModelName = Properties.Resources.Str_Interp_None;
                }

                else if(value == Properties.Resources.str_GeoidFormatGRI)
                {
                    geoidFormat = "GRI";
                    isGeoidUsed = true;

                    ggfFiles = SearchFormatFiles(".GRI");
                    if(ggfFiles.Count > 0)  GeoidModelName = ggfFiles[0];                      
                    else GeoidModelName = Properties.Resources.Str_Interp_None;
                }

                else if(value == Properties.Resources.str_GeoidFormatASC)
                {
                    geoidFormat = "ASC";
                    isGeoidUsed = true;

                    ggfFiles = SearchFormatFiles(".ASC");
                    if(ggfFiles.Count > 0)  GeoidModelName = ggfFiles[0];                      
                    else GeoidModelName = Properties.Resources.Str_Interp_None;
                }

                else if(value == Properties.Resources.str_GeoidFormatSTG)
                {
                    geoidFormat = "STG";
                    isGeoidUsed = true;

                    ggfFiles = SearchFormatFiles(".STG");
                    if(ggfFiles.Count > 0)  GeoidModelName = ggfFiles[0];                       
                    else GeoidModelName = Properties.Resources.Str_Interp_None;
                }

                else if(value == Properties.Resources.str_GeoidFormatGBL)
                {
                    geoidFormat = "GBL";
                    isGeoidUsed = true;

                    ggfFiles = SearchFormatFiles(".GBL");
                    if(ggfFiles.Count > 0)  GeoidModelName = ggfFiles[0];                    
                    else GeoidModelName = Properties.Resources.Str_Interp_None;
                }

                else if(value == Properties.Resources.str_GeoidFormatGXY)
                {
                    geoidFormat = "GXY";
                    isGeoidUsed = true;

                    ggfFiles = SearchFormatFiles(".GXY");
                    if(ggfFiles.Count > 0)  GeoidModelName = ggfFiles[0];                      
                    else GeoidModelName = Properties.Resources.Str_Interp_None;
                }

                else if(value == Properties.Resources.str_GeoidFormatOSGB)
                {
                    geoidFormat = "OSGB";
                    isGeoidUsed = true;

                    ggfFiles = SearchFormatFiles(".OSGB");
                    if(ggfFiles.Count > 0)  GeoidModelName = ggfFiles[0];                       
                    else GeoidModelName = Properties.Resources.Str_Interp_None;
                }

                else if(value == Properties.Resources.str_GeoidFormatJASC)
                {
                    geoidFormat = "JASC";
                    isGeoidUsed = true;

                    ggfFiles = SearchFormatFiles(".JASC");
                    if(ggfFiles.Count > 0)  GeoidModelName = ggfFiles[0];                      
                    else GeoidModelName = Properties.Resources.Str_Interp_None;
                }

                else if(value == Properties.Resources.str_GeoidFormatBYN)
                {
                    geoidFormat = "BYN";
                    isGeoidUsed = true;

                    ggfFiles = SearchFormatFiles(".BYN");
                    if(ggfFiles.Count > 0)  GeoidModelName = ggfFiles[0];                      
                    else GeoidModelName = Properties.Resources.Str_Interp_None;
                }

                else if(value == Properties.Resources.str_GeoidFormatGDF)
                {
                    geoidFormat = "GDF";
                    isGeoidUsed = true;

                    ggfFiles = SearchFormatFiles(".GDF");
                    if(ggfFiles.Count > 0)  GeoidModelName = ggfFiles[0];                      
                    else GeoidModelName = Properties.Resources.Str_Interp_None;
                }

                else if(value == Properties.Resources.str_GeoidFormatXML)
                {
                    geoidFormat = "XML";
                    isGeoidUsed = true;

                    ggfFiles = SearchFormatFiles(".XML");
                    if(ggfFiles.Count > 0)  GeoidModelName = ggfFiles[0];                       
                    else GeoidModelName = Properties.Resources.Str_Interp_None;
                }

                else if(value == Properties.Resources.str_GeoidFormatGRT)
                {
                    geoidFormat = "GRT";
                    isGeoidUsed = true;

                    ggfFiles = SearchFormatFiles(".GRT");
                    if(ggfFiles.Count > 0)  GeoidModelName = ggfFiles[0];                       
                    else GeoidModelName = Properties.Resources.Str_Interp_None;
                }

                else if(value == Properties.Resources.str_GeoidFormatRES)
                {
                    geoidFormat = "RES";
                    isGeoidUsed = true;

                    ggfFiles = SearchFormatFiles(".RES");
                    if(ggfFiles.Count > 0)  GeoidModelName = ggfFiles[0];                      
                    else GeoidModelName = Properties.Resources.Str_Interp_None;
                }

                else if(value == Properties.Resources.str_GeoidFormatDATCZ)
                {
                    geoidFormat = "DATCZ";
                    isGeoidUsed = true;

                    ggfFiles = SearchFormatFiles(".DATCZ");
                    if(ggfFiles.Count > 0)  GeoidModelName = ggfFiles[0];                      
                    else GeoidModelName = Properties.Resources.Str_Interp_None;
                }

                else if(value == Properties.Resources.str_GeoidFormatGTX)
                {
                    geoidFormat = "GTX";
                    isGeoidUsed = true;

                    ggfFiles = SearchFormatFiles(".GTX");
                    if(ggfFiles.Count > 0)  GeoidModelName = ggfFiles[0];                       
                    else GeoidModelName = Properties.Resources.Str_Interp_None;
                }

                else if(value == Properties.Resources.str_GeoidFormatNEGRID)
                {
                    geoidFormat = "NEGRID";
                    isGeoidUsed = true;

                    ggfFiles = SearchFormatFiles(".NEGRID");
                    if(ggfFiles.Count > 0)  GeoidModelName = ggfFiles[0];                        
                    else GeoidModelName = Properties.Resources.Str_Interp_None;
                }
                
                else
                {
                    // Geoid_None is the same value Initialize uses, and UpdateGeoidFormat hides
                    // the dependent rows for it.
                    geoidFormat = CRSCLR.GeoidFormatCLR.Geoid_None;
                    isGeoidUsed = false;
                }

                if(ggfFiles != null)
                {
                    for(int i = 0;i<ggfFiles.Count;i++)
                    {
                        // Filled after the model name is set, so the drop-down lists exactly the
                        // files the search returned, with the first one already selected.
                        GeoidModelFileStringConverter.Values.Add(ggfFiles[i]);
                    }
                }
				
				// Every format change, including a switch to None, resets the interpolation choice
				// to 0.
				interpMethod = 0;
				
                // Runs last so visibility reflects the isGeoidUsed flag and the code just stored.
                UpdateGeoidFormat();
            }
         }


		
		[Browsable(false)] 
		public string    GeoidFormat
        {
            get { return geoidFormat;}

            // Raw code access hidden from the grid. Unlike GeoidFormatStr it searches no files and
            // leaves the model name and interpolation unchanged. It derives isGeoidUsed from the
            // code alone, so an unknown code counts as used while GeoidFormatStr shows None.
            set
            {
                geoidFormat = value;

                // 控制类型是否使用高程异常
                if(value == CRSCLR.GeoidFormatCLR.Geoid_None)
                {
                    isGeoidUsed = false;
                }
                else
                {
                    isGeoidUsed = true;
                }

                // 调整属性栏
                UpdateGeoidFormat();
			}
        }


        /// <summary>
        /// 根据当前的格式，列出可用的大地水准面模型文件
        /// </summary>
        [GlobalizedCategory(attrGeoid)]
        [ReadOnly(false), Browsable(true)]
        [TypeConverterAttribute(typeof(GeoidModelFileStringConverter))]
        public string GeoidModelNameStr
        {
            // Visible twin of GeoidModelName backed by the same field; its drop-down comes from
            // GeoidModelFileStringConverter, filled by the last format change.
            get { return geoidModelName; }
            
            set 
            { 
                geoidModelName = value;
                // Re-reads the header on every assignment, even when the same name is chosen
                // again.
                UpdateGeoidModelFile();
                 
            }
        }


        [Browsable(false)]
        public string GeoidModelName
        {
            // Hidden twin used by GeoidFormatStr; both setters store the name and then re-read the
            // header, so either one switches the file.
            get { return geoidModelName; }

            set
            {
                geoidModelName = value;
                 
                UpdateGeoidModelFile();
            }
        }

        /// <summary>
        /// 内插计算高程异常的插值方法 
        /// </summary>
        [GlobalizedCategory(attrGeoid)]
        [ReadOnly(false), Browsable(true)]
        [TypeConverterAttribute(typeof(InterpMethodStringConverter))]
        public string    InterpMethodStr
        {
             get 
			{        
				// A switch needs compile-time constants, so the InterpolationMethodCLR members
				// used as labels are constant ints. Any other value, such as -1 or an int set
				// through InterpMethod, shows the None text.
				switch(interpMethod)
				{					
                    case CRSCLR.InterpolationMethodCLR.Interpolation_Method_Bilinear:
						return Properties.Resources.Str_Interp_Bilinear;
						
					case CRSCLR.InterpolationMethodCLR.Interpolation_Method_Quadratic:
						return Properties.Resources.Str_Interp_Quadratic;
						
                    case CRSCLR.InterpolationMethodCLR.Interpolation_Method_Spline:
						return Properties.Resources.Str_Interp_Spline;
					
					default:
						return Properties.Resources.Str_Interp_None;  // 都不是	
				}
			}
            
            set    
			{
				// Compares against the same resource texts the converter offers, so a reworded
				// resource still round-trips with the getter.
				if(Properties.Resources.Str_Interp_Bilinear == value)
				{
                    interpMethod = CRSCLR.InterpolationMethodCLR.Interpolation_Method_Bilinear;
				}
				else if(Properties.Resources.Str_Interp_Quadratic == value)
				{
                    interpMethod = CRSCLR.InterpolationMethodCLR.Interpolation_Method_Quadratic;

				}
				else if(Properties.Resources.Str_Interp_Spline == value)
				{
                    interpMethod = CRSCLR.InterpolationMethodCLR.Interpolation_Method_Spline;

				}
				else   // 都不是
				{
                    // Unmatched text, the None text included, stores -1, which the getter maps
                    // back to None.
                    interpMethod = -1;
				}					
			}
        }


		/// <summary>
        /// int型的值
        /// </summary>		
        [Browsable(false)]  
        public int InterpMethod
        {
            get { return interpMethod; }
            // No range check; a value matching none of the known methods is kept and appears as
            // None in InterpMethodStr.
            set { interpMethod = value; }
        }




        /// <summary>
        /// Header rows are read-only strings. String.Format uses the current culture, so the
        /// decimal separator follows the user's locale.
        /// </summary>
        [GlobalizedCategory(attrGeoidHeader)]
        [ReadOnly(true), Browsable(true)]
        [TypeConverterAttribute(typeof(System.ComponentModel.StringConverter))]
        public string MinLat
        {
            get
            {
                // RADIAN shows the stored value; DEGREE multiplies by ConstantCRS.RadianToDegrees,
                // following the unit chosen in UpdateGeoidModelFile.
                if (CRSBase.CoordTypeEnumCLR.RADIAN == coorUnitType)
                    return String.Format("{0}", minLat);
                else
                    return String.Format("{0}", (minLat * ConstantCRS.RadianToDegrees));
            }
        }
        
        [GlobalizedCategory(attrGeoidHeader)]
        [ReadOnly(true), Browsable(true)]
        [TypeConverterAttribute(typeof(System.ComponentModel.StringConverter))]
        public string MaxLat
        {
            get
            {
                // Same unit rule as MinLat, applied to maxLat.
                if (CRSBase.CoordTypeEnumCLR.RADIAN == coorUnitType)
                    return String.Format("{0}", maxLat);
                else
                {
                    return String.Format("{0}", (maxLat * ConstantCRS.RadianToDegrees));
                }

            }
        }

        [GlobalizedCategory(attrGeoidHeader)]
        [ReadOnly(true), Browsable(true)]
        [TypeConverterAttribute(typeof(System.ComponentModel.StringConverter))]
        public string MinLon
        {
            get
            {
                // Same unit rule as MinLat, applied to minLon.
                if (CRSBase.CoordTypeEnumCLR.RADIAN == coorUnitType)
                    return String.Format("{0}", minLon);
                else
                {
                    return String.Format("{0}", (minLon * ConstantCRS.RadianToDegrees));
                }
            }
        }

        [GlobalizedCategory(attrGeoidHeader)]
        [ReadOnly(true), Browsable(true)]
        [TypeConverterAttribute(typeof(System.ComponentModel.StringConverter))]
        public string MaxLon
        {
            get
            {
                // Same unit rule as MinLat, applied to maxLon.
                if (CRSBase.CoordTypeEnumCLR.RADIAN == coorUnitType)
                    return String.Format("{0}", (maxLon));
                else
                {
                    return String.Format("{0}", (maxLon * ConstantCRS.RadianToDegrees));
                }
            }
        }

        [GlobalizedCategory(attrGeoidHeader)]
        [ReadOnly(true), Browsable(true)]
        [TypeConverterAttribute(typeof(System.ComponentModel.StringConverter))]
        public string LatResolution
        {
            get
            {
                // The cell spacing follows the unit rule of the bounds, so both are always shown
                // in the same unit.
                if (CRSBase.CoordTypeEnumCLR.RADIAN == coorUnitType)
                    return String.Format("{0}", (latResolution));
                else
                {
                    return String.Format("{0}", (latResolution * ConstantCRS.RadianToDegrees));
                }
            }
        }

        [GlobalizedCategory(attrGeoidHeader)]
        [ReadOnly(true), Browsable(true)]
        [TypeConverterAttribute(typeof(System.ComponentModel.StringConverter))]
        public string LonResolution
        {
            get
            {
                // Same unit rule as LatResolution, applied to lonResolution.
                if (CRSBase.CoordTypeEnumCLR.RADIAN == coorUnitType)
                    return String.Format("{0}", (lonResolution));
                else
                {
                    return String.Format("{0}", (lonResolution * ConstantCRS.RadianToDegrees));
                }
            }
        }
        
        [GlobalizedCategory(attrGeoidHeader)]
        [ReadOnly(true), Browsable(true)]
        [TypeConverterAttribute(typeof(IntTypeConverter))]
        public int    TotalRows
        {
            // Row count from the header, shown without any unit conversion.
            get { return (totalRows); }
            // Read-only in the grid, but code can still assign it; the next header read overwrites
            // it.
            set { totalRows = value;}
        }
        
        [GlobalizedCategory(attrGeoidHeader)]
        [ReadOnly(true), Browsable(true)]
        [TypeConverterAttribute(typeof(IntTypeConverter))]
        public int    TotalCols
        {
            // Column count from the header, shown without conversion; like TotalRows, it is
            // overwritten by the next header read.
            get { return (totalCols); }
            set { totalCols = value;}
        }

        // GGF文件Flag
        [Browsable(false)]
        public char[] Flag
        {
            // Returns the array itself, so a caller's writes change this object's flag contents.
            get{ return flag;}
            set{flag = value;}
        }

        // GGF文件数据
        [Browsable(false)]
        public List<float> Buffer
        {
            // Returns the live list, so a caller filling it changes this object's data directly.
            get { return (buffer); }
            set { buffer = value; }
        }
    }// end class
}
