/*
 * Loads HTT survey files into memory, lets the user pick a preset or build a custom column format,
 * and exports every loaded record as delimited text or as DXF points. open_button_Click appends
 * each file's records to httList, its name to listBox and its frequency flag to frequencyList, in
 * matching order. save_button_Click splits the chosen format text into column names, maps each
 * name to a DataFormat delegate, writes one file per loaded file or one combined file, and then
 * clears the loaded data. The custom-format panel joins names picked from listBox_Input into a new
 * format string, inserts it just before the last combo item and saves it through CustomConfig. The
 * fields degreeType and separator are set by buttonOK_Click and save_button_Click and are read by
 * B, L and the writers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Linq;

using GARVIVEX.HydroNav.Common;
using static GARVIVEX.HydroNav.Common.ProjectManager;
using static GARVIVEX.HydroNav.Common.Unit;

using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.IO;
using WW.Math;
using Telerik.WinControls.UI;
using GARVIVEX.HydroNav.Common.Properties;

namespace FormMain
{
    public partial class FormDataOut : RadForm
    {
        #region Common Method

        /// <summary>
        /// Win32 import that returns a window handle, as an int, for a class name and window title.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindowA")]
        //用来找到台一个窗口
        private extern static int FindWindowA(string className, string windowName);

        /// <summary>
        /// HWND_TOPMOST and SWP_NOMOVE are standard SetWindowPos arguments: place the window above
        /// all non-topmost windows, and keep its current position.
        /// </summary>
        private const int HWND_TOPMOST = -1;
        private const int SWP_NOMOVE = 0x0002;
        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        //设置制定窗口风格
        private extern static int SetWindowPos(int hwnd, int hWnd, int x, int y, int cx, int cy, int wFlags);

        /// <summary>
        /// 数据格式化委托
        /// </summary>
        private delegate string DataFormat(Htt htt);

        /// <summary>
        /// Column formatter for the point name; it returns the record's Id unchanged. In combined
        /// export this column is swapped for a generated name.
        /// </summary>
        private string id(Htt htt)
        {
            return htt.Id;
        }

        /// <summary>
        /// Converts the north coordinate to the configured length unit with 3 decimals. The DXF
        /// branch parses this string back with double.Parse, so the text must parse under the
        /// current culture.
        /// </summary>
        private string x(Htt htt)
        {
            return UnitConvert.UnitLengthConvert(htt.x, UnitFormat.Length, 3, false);
        }

        private string y(Htt htt)
        {
            return UnitConvert.UnitLengthConvert(htt.y, UnitFormat.Length, 3, false);
        }

        /// <summary>
        /// Timestamp to hundredths of a second, for example "2020-01-02 03:04:05.67".
        /// </summary>
        private string dt(Htt htt)
        {
            return htt.DateTime.ToString("yyyy-MM-dd HH:mm:ss.ff");
        }

        private string h(Htt htt)
        {
            return UnitConvert.UnitLengthConvert(htt.h, UnitFormat.Length, 3, false);
        }

        /// <summary>
        /// Speed is converted with UnitFormat.Speed to 2 decimals; flowVelocity below uses the same
        /// conversion.
        /// </summary>
        private string speed(Htt htt)
        {
            return UnitConvert.UnitLengthConvert(htt.Speed, UnitFormat.Speed, 2, false);
        }

        private string flowVelocity(Htt htt)
        {
            return UnitConvert.UnitLengthConvert(htt.FlowSpeed, UnitFormat.Speed, 2, false);
        }

        /// <summary>
        /// Flow direction is written raw with default ToString, with no unit conversion or fixed
        /// decimals.
        /// </summary>
        private string flowDirection(Htt htt)
        {
            return htt.FlowAzi.ToString();
        }

        /// <summary>
        /// Line distance (StrDis) and track distance (TraceDis) are both length values rounded to 2
        /// decimals.
        /// </summary>
        private string lineDistance(Htt htt)
        {
            return UnitConvert.UnitLengthConvert(htt.StrDis, UnitFormat.Length, 2, false);
        }

        private string trackDistance(Htt htt)
        {
            return UnitConvert.UnitLengthConvert(htt.TraceDis, UnitFormat.Length, 2, false);
        }

        /// <summary>
        /// 纬度
        /// </summary>
        private string B(Htt htt)
        {
            // htt.B is treated as radians, because convertDMS multiplies by 180/π. Example: 0.5
            // rad is 28.6478897565°, which gives degree 28, minute 38 and second 52.4031234.
            double latitude = htt.B;
            double totalDegree;
            int degree, minute;
            double second;
            // Only the absolute value is split into parts. The sign is carried only by the N/S
            // letter, except in case 3.
            convertDMS(Math.Abs(latitude), out totalDegree, out degree, out minute, out second);
            string hemisphere = latitude >= 0 ? "N" : "S";
            // degreeType is the index picked in comboBox_DegreeFormat (0–4); it keeps its value
            // from the last OK press and defaults to 0.
            switch (this.degreeType)
            {
                case 0:
                    // Case 0 for the example: "28°38′52.403123″N".
                    return string.Format("{0}°{1}′{2}″{3}", degree, minute.ToString("00"), second.ToString("00.000000"), hemisphere);
                case 1:
                    // Case 1 for the example: "28:38:52.403123N".
                    return string.Format("{0}:{1}:{2}{3}", degree, minute.ToString("00"), second.ToString("00.000000"), hemisphere);
                case 2:
                    // Case 2 packs the seconds into six digits. 52.4031234 × 10000 = 524031.234,
                    // formatted "524031", so the example gives "28.38524031N".
                    return string.Format("{0}.{1}{2}{3}", degree, minute.ToString("00"), (second * 10000).ToString("000000"), hemisphere);
                case 3:
                    // Case 3 returns the signed raw value in radians, with no hemisphere letter.
                    return latitude.ToString();
                case 4:
                    // Case 4 gives decimal degrees with 8 decimals: "28.64788976N".
                    return string.Format("{0}{1}", totalDegree.ToString("00.00000000"), hemisphere);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 经度
        /// </summary>
        private string L(Htt htt)
        {
            // Same steps as B, applied to htt.L with an E/W letter. For -0.5 rad the digits match
            // the latitude example and the letter is "W".
            double longitude = htt.L;
            double totalDegree;
            int degree, minute;
            double second;
            convertDMS(Math.Abs(longitude), out totalDegree, out degree, out minute, out second);
            string hemisphere = longitude >= 0 ? "E" : "W";
            switch (this.degreeType)
            {
                case 0:
                    return string.Format("{0}°{1}′{2}″{3}", degree, minute.ToString("00"), second.ToString("00.000000"), hemisphere);
                case 1:
                    return string.Format("{0}:{1}:{2}{3}", degree, minute.ToString("00"), second.ToString("00.000000"), hemisphere);
                case 2:
                    return string.Format("{0}.{1}{2}{3}", degree, minute.ToString("00"), (second * 10000).ToString("000000"), hemisphere);
                case 3:
                    return longitude.ToString();
                case 4:
                    return string.Format("{0}{1}", totalDegree.ToString("00.00000000"), hemisphere);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Seabed elevation is level elevation minus depth. Example: h 5.0 and Deep 12.3 give -7.3.
        /// The "Low" variant uses Deep1 in place of Deep.
        /// </summary>
        private string seabedAltitude(Htt htt)
        {
            return UnitConvert.UnitLengthConvert(htt.h - htt.Deep, UnitFormat.Length, 3, false);
        }

        private string seabedAltitudeLow(Htt htt)
        {
            return UnitConvert.UnitLengthConvert(htt.h - htt.Deep1, UnitFormat.Length, 3, false);
        }

        /// <summary>
        /// Seabed height uses the upper-case H field rather than h, minus Deep or Deep1.
        /// </summary>
        private string seabedHeight(Htt htt)
        {
            return UnitConvert.UnitLengthConvert(htt.H - htt.Deep, UnitFormat.Length, 3, false);
        }

        private string seabedHeightLow(Htt htt)
        {
            return UnitConvert.UnitLengthConvert(htt.H - htt.Deep1, UnitFormat.Length, 3, false);
        }

        private string deep(Htt htt)
        {
            return UnitConvert.UnitLengthConvert(htt.Deep, UnitFormat.Length, 2, false);
        }

        private string deepLow(Htt htt)
        {
            return UnitConvert.UnitLengthConvert(htt.Deep1, UnitFormat.Length, 2, false);
        }

        /// <summary>
        /// Relative depth is the reverse difference, Deep − h. Example: 12.3 − 5.0 = 7.3.
        /// </summary>
        private string relativeDeep(Htt htt)
        {
            return UnitConvert.UnitLengthConvert(htt.Deep - htt.h, UnitFormat.Length, 2, false);
        }

        private string relativeDeepLow(Htt htt)
        {
            return UnitConvert.UnitLengthConvert(htt.Deep1 - htt.h, UnitFormat.Length, 2, false);
        }

        /// <summary>
        /// The element-code column is always empty, so it appears as nothing between two
        /// separators.
        /// </summary>
        private string elementCode(Htt htt)
        {
            return string.Empty;
        }

        /// <summary>
        /// Mud thickness is the gap between the two depths, Deep1 − Deep.
        /// </summary>
        private string mudThickness(Htt htt)
        {
            return UnitConvert.UnitLengthConvert(htt.Deep1 - htt.Deep, UnitFormat.Length, 2, false);
        }

        #endregion
        #region Common

        /// <summary>
        /// 频率列表
        /// </summary>
        List<bool> frequencyList = new List<bool>();
        //数据列表
        private List<List<Htt>> httList = new List<List<Htt>>();
        //保存路径
        private string directory = ProjectManager.HydroNavProject.ProjectPath + "Result\\";

        /// <summary>
        /// Default comma. save_button_Click sets it from the format text, and buttonOK_Click sets
        /// it from comboBox_Separator.
        /// </summary>
        private char separator = ',';

        /// <summary>
        /// The 14 preset formats fill comboBox_Format indexes 0–13.
        /// format_comboBox_SelectedIndexChanged relies on that count, treating indexes 14 and up as
        /// saved user formats. The two South CASS entries are single resource strings;
        /// save_button_Click expands them into five columns.
        /// </summary>
        string[] format = new string[]{
            string.Format("{0},{1},{2},{3},{4}",Resources.PointName,Resources.NorthCoordinate,Resources.EastCoordinate,Resources.HighStrSeabedElevation,Resources.LowStrSeabedElevation),
            string.Format("{0},{1},{2},{3}",Resources.PointName,Resources.NorthCoordinate,Resources.EastCoordinate,Resources.HighStrSeabedElevation),
            string.Format("{0},{1},{2},{3},{4}",Resources.PointName,Resources.NorthCoordinate,Resources.EastCoordinate,Resources.HighStrDepth,Resources.LowStrDepth),
            string.Format("{0},{1},{2},{3}",Resources.PointName,Resources.NorthCoordinate,Resources.EastCoordinate,Resources.HighStrDepth),
            string.Format("{0},{1},{2},{3},{4}",Resources.PointName,Resources.NorthCoordinate,Resources.EastCoordinate,Resources.HighStrRelativeDepth,Resources.LowStrRelativeDepth),
            string.Format("{0},{1},{2},{3}",Resources.PointName,Resources.NorthCoordinate,Resources.EastCoordinate,Resources.HighStrRelativeDepth),
            string.Format("{0},{1},{2},{3},{4}",Resources.PointName,Resources.LatCoordinate,Resources.LonCoordinate,Resources.HighStrDepth,Resources.LowStrDepth),
            string.Format("{0},{1},{2},{3}",Resources.PointName,Resources.LatCoordinate,Resources.LonCoordinate,Resources.HighStrDepth),
            string.Format("{0},{1},{2},{3},{4}",Resources.PointName,Resources.LatCoordinate,Resources.LonCoordinate,Resources.HighStrSeabedHeight,Resources.LowStrSeabedHeight),
            string.Format("{0},{1},{2},{3}",Resources.PointName,Resources.LatCoordinate,Resources.LonCoordinate,Resources.HighStrSeabedHeight),
            Resources.HighStrSouthCass,
            Resources.LowStrSouthCass,
            string.Format("{0},{1},{2},{3},{4}",Resources.PointName,Resources.StrFlowSpeed,Resources.StrLineDistance,Resources.HighStrSeabedElevation,Resources.HighStrDepth),
            string.Format("{0},{1},{2},{3},{4}",Resources.PointName,Resources.StrFlowSpeed,Resources.StrLineDistance,Resources.HighStrSeabedHeight,Resources.HighStrDepth)
        };

        /// <summary>
        /// This entry is always kept as the last item of comboBox_Format, and selecting it opens
        /// the custom-format panel.
        /// </summary>
        string custom = Resources.StrCustom;

        /// <summary>
        /// Column names offered in the custom panel. Each one has a matching branch in
        /// save_button_Click that maps it to a formatter.
        /// </summary>
        string[] customFormat = new string[]
        { 
            Resources.PointName,
            Resources.StrElementCode,
            Resources.DataOutDate,
            Resources.NorthCoordinate,
            Resources.EastCoordinate,
            Resources.LatCoordinate,
            Resources.LonCoordinate,
            Resources.StrLevelElevation,
            Resources.HighStrDepth,
            Resources.LowStrDepth,
            Resources.HighStrRelativeDepth,
            Resources.LowStrRelativeDepth,
            Resources.HighStrSeabedElevation,
            Resources.LowStrSeabedElevation,
            Resources.HighStrSeabedHeight,
            Resources.LowStrSeabedHeight,
            Resources.StrMudThickness,
            Resources.StrSpeed,
            Resources.StrFlowSpeed,
            Resources.StrFlowDirection,
            Resources.StrLineDistance,
            Resources.StrTrackDistance
        };
        /// <summary>
        /// Index order matches comboBox_Separator's three items: 0 = space, 1 = semicolon, 2 =
        /// comma. The same array also splits format text into column names.
        /// </summary>
        char[] separatorsMap = { ' ', ';', ',' };
        //度格式, 0: ddd°mm′ss.ss″; 1: ddd:mm:ss.ss; 2: ddd.mmssss; 3: radian; 4:度
        int degreeType;
        //是否高频
        private bool highFrequency;
        /// <summary>
        /// Rebuilds comboBox_Format in a fixed order: presets, then saved custom formats, then the
        /// custom entry. The index checks elsewhere depend on this order.
        /// </summary>
        public FormDataOut()
        {
            InitializeComponent();
            // Delete stays disabled until a saved user format (index 14 or more) is selected.
            this.btDelete.Enabled = false;
            //表达式在comboBox_Format中自定义数据格式
            this.comboBox_Format.Items.Clear();
            this.comboBox_Format.Items.AddRange(this.format);
            this.comboBox_Format.Items.AddRange(CustomConfig.CusstomConfig.SelfDefinedFormat.ToArray());
            this.comboBox_Format.Items.Add(custom);
            this.listBox_Input.Items.Clear();
            this.listBox_Input.Items.AddRange(this.customFormat);
        }

        /// <summary>
        /// Loads the custom configuration and shows the export panel above the custom-format panel.
        /// </summary>
        private void FormDataOut_Load(object sender, EventArgs e)
        {
            CustomConfig.LoadCustomConfig(false);
            GARVIVEX.HydroNav.Common.SystemConfig.Config.WindowsConfig.TableLayoutPanelRawDeepWindowVisible = false;
            GARVIVEX.HydroNav.Common.SystemConfig.Config.WindowsConfig.TableLayoutPanelRawDeepWindowVisible = false;
            // Both panels are added to the form. BringToFront decides which one the user sees.
            this.panelDataOut.BringToFront();

            // The per-file export writes straight into directory and later opens it, so the folder
            // has to exist.
            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);
        }

        /// <summary>
        /// "保存(s)"按钮执行(数据导出模块) 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void save_button_Click(object sender, EventArgs e)
        {
            //未导入数据,未选择文件类型，提示
            if (this.httList.Count == 0)
            {
                // Exporting before any file is opened shows a prompt and stops.
                MessageBoxEx.Show(GARVIVEX.HydroNav.Common.Properties.Resources.strImportHtt);
                return;
            }
            // A file type must be chosen. The format text can still be empty; that case is checked
            // after splitting.
            if (this.comboBoxFileType.SelectedItem == null)
            {
                MessageBoxEx.Show(Resources.MsgSelectFileType);
                return;
            }
            string filetype = this.comboBoxFileType.SelectedItem.ToString();
            // Text is read rather than SelectedItem. Typing is blocked, so the text comes from a
            // list item, or is empty after buttonBack_Click.
            string format = this.comboBox_Format.Text;

            // fz is the SaveFileDialog filter. Any file type not matched, including ".dxf", falls
            // through to the DXF filter.
            string fz;
            switch (filetype)
            {
                case ".dat": fz = Resources.FormatDAT; break;
                case ".txt": fz = Resources.FormatTXT; break;
                case ".csv": fz = Resources.FormatCSV; break;
                default: fz = Resources.FormatDXF; break;
            }
            // The South CASS presets expand to point name, element code, east, north and a seabed
            // elevation. This puts east before north.
            if (format == Resources.HighStrSouthCass)
            {
                format = string.Format("{0},{1},{2},{3},{4}", Resources.PointName, Resources.StrElementCode, Resources.EastCoordinate, Resources.NorthCoordinate, Resources.HighStrSeabedElevation);
            }
            if (format == Resources.LowStrSouthCass)
            {
                format = string.Format("{0},{1},{2},{3},{4}", Resources.PointName, Resources.StrElementCode, Resources.EastCoordinate, Resources.NorthCoordinate, Resources.LowStrSeabedElevation);
            }
            
            // Empty entries are dropped, so "A,,B" yields two names, and empty text yields none.
            string[] value = format.Split(this.separatorsMap, StringSplitOptions.RemoveEmptyEntries);
            // Space is tested first, then comma, and semicolon is the fallback. IndexOf > 0
            // ignores a separator in the first position. A format with any space after its first
            // character is written space-separated even if it also has commas.
            if (format.IndexOf(' ') > 0)
                this.separator = ' ';
            else if (format.IndexOf(',') > 0)
                this.separator = ',';
            else
                this.separator = ';';
            //未自定义数据格式，提示
            if (value.Length == 0)
            {
                MessageBoxEx.Show(Resources.strAutoFormat);
                return;
            }
            // DXF output takes exactly four columns: point name, north and east in either order,
            // then level elevation or high seabed elevation. Anything else shows strDxfFileFormat
            // and stops.
            if (filetype == ".dxf")
            {
                if (value.Length == 4)
                {
                    if (!(value[0] == Resources.PointName
                        && (value[1] == Resources.NorthCoordinate || value[1] == Resources.EastCoordinate)
                        && (value[2] == Resources.NorthCoordinate || value[2] == Resources.EastCoordinate)
                        && value[1] != value[2]
                        && (value[3] == Resources.StrLevelElevation || value[3] == Resources.HighStrSeabedElevation)))
                    {
                        MessageBoxEx.Show(Resources.strDxfFileFormat);
                        return;
                    }
                }
                else
                {
                    MessageBoxEx.Show(Resources.strDxfFileFormat);
                    return;
                }

                // One DxfModel is built per loaded file and named after the matching listBox
                // entry, so httList and listBox must stay index-aligned.
                for (int i = 0; i < this.httList.Count; i++)
                {
                    DxfModel model = new DxfModel();
                    DxfText text;
                    DxfPoint dxfPoint;
                    Point3D pnt;

                    try
                    {
                        foreach (Htt item in this.httList[i])
                        {
                            if (value[0] == Resources.PointName
                                && value[1] == Resources.NorthCoordinate
                                && value[2] == Resources.EastCoordinate
                                && value[3] == Resources.StrLevelElevation)
                            {
                                // In north-then-east order the point's X is the north value and Y
                                // is the east value. The branches for east-then-north swap them.
                                pnt = new Point3D(double.Parse(x(item)), double.Parse(y(item)), double.Parse(h(item)));
                            }
                            else if (value[0] == Resources.PointName
                                && value[1] == Resources.NorthCoordinate
                                && value[2] == Resources.EastCoordinate
                                && value[3] == Resources.HighStrSeabedElevation)
                            {
                                // The Z value is either the level elevation h or the seabed
                                // elevation, chosen by the fourth column name.
                                pnt = new Point3D(double.Parse(x(item)), double.Parse(y(item)), double.Parse(seabedAltitude(item)));
                            }
                            else if (value[0] == Resources.PointName      //点名 东 北 深度
                                && value[1] == Resources.EastCoordinate
                                && value[2] == Resources.NorthCoordinate
                                && value[3] == Resources.StrLevelElevation)
                            {
                                pnt = new Point3D(double.Parse(y(item)), double.Parse(x(item)), double.Parse(h(item)));
                            }
                            else if (value[0] == Resources.PointName      //点名 东 北 海底高
                                && value[1] == Resources.EastCoordinate
                                && value[2] == Resources.NorthCoordinate
                                && value[3] == Resources.HighStrSeabedElevation)
                            {
                                pnt = new Point3D(double.Parse(y(item)), double.Parse(x(item)), double.Parse(seabedAltitude(item)));
                            }
                            else
                            {
                                pnt = new Point3D(double.Parse(x(item)), double.Parse(y(item)), double.Parse(h(item)));
                            }

                            // Each record adds two entities at the same position: a text label
                            // holding its Id and a point.
                            text = new DxfText(id(item), pnt);
                            dxfPoint = new DxfPoint(pnt);
                            model.Entities.Add(text);
                            model.Entities.Add(dxfPoint);
                        }

                        // Files already written stay on disk if a later one fails. The return in
                        // the catch also skips clearing the loaded lists.
                        DxfWriter.Write(this.directory + (string)listBox.Items[i] + filetype, model, false);
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.Show(ex.Message);
                        return;
                    }
                }
            }
            else
            {
                // Delegates are added in column order. A name with no matching branch is skipped,
                // so this list can be shorter than value.
                List<DataFormat> dataFormatList = new List<DataFormat>();

                DataFormat datafunc;
                foreach (string item in value)
                {
                    if (item == Resources.PointName)
                    {
                        datafunc = new DataFormat(id);
                        dataFormatList.Add(datafunc);
                    }
                    else if (item == Resources.DataOutDate)
                    {
                        datafunc = new DataFormat(dt);
                        dataFormatList.Add(datafunc);
                    }
                    else if (item == Resources.NorthCoordinate)
                    {
                        datafunc = new DataFormat(x);
                        dataFormatList.Add(datafunc);
                    }
                    else if (item == Resources.EastCoordinate)
                    {
                        datafunc = new DataFormat(y);
                        dataFormatList.Add(datafunc);
                    }
                    else if (item == Resources.LatCoordinate)
                    {
                        datafunc = new DataFormat(this.B);
                        dataFormatList.Add(datafunc);
                    }
                    else if (item == Resources.LonCoordinate)
                    {
                        datafunc = new DataFormat(this.L);
                        dataFormatList.Add(datafunc);
                    }
                    else if (item == Resources.HighStrDepth)
                    {
                        datafunc = new DataFormat(this.deep);
                        dataFormatList.Add(datafunc);
                    }
                    else if (item == Resources.LowStrDepth)
                    {
                        datafunc = new DataFormat(this.deepLow);
                        dataFormatList.Add(datafunc);
                    }
                    else if (item == Resources.HighStrRelativeDepth)
                    {
                        datafunc = new DataFormat(this.relativeDeep);
                        dataFormatList.Add(datafunc);
                    }
                    else if (item == Resources.LowStrRelativeDepth)
                    {
                        datafunc = new DataFormat(this.relativeDeepLow);
                        dataFormatList.Add(datafunc);
                    }
                    else if (item == Resources.StrLevelElevation)
                    {
                        datafunc = new DataFormat(this.h);
                        dataFormatList.Add(datafunc);
                    }
                    else if (item == Resources.HighStrSeabedElevation)
                    {
                        datafunc = new DataFormat(this.seabedAltitude);
                        dataFormatList.Add(datafunc);
                    }
                    else if (item == Resources.LowStrSeabedElevation)
                    {
                        datafunc = new DataFormat(this.seabedAltitudeLow);
                        dataFormatList.Add(datafunc);
                    }
                    else if (item == Resources.HighStrSeabedHeight)
                    {
                        datafunc = new DataFormat(this.seabedHeight);
                        dataFormatList.Add(datafunc);
                    }
                    else if (item == Resources.LowStrSeabedHeight)
                    {
                        datafunc = new DataFormat(this.seabedHeightLow);
                        dataFormatList.Add(datafunc);
                    }
                    else if (item == Resources.StrElementCode)
                    {
                        datafunc = new DataFormat(this.elementCode);
                        dataFormatList.Add(datafunc);
                    }
                    else if (item == Resources.StrMudThickness)
                    {
                        datafunc = new DataFormat(this.mudThickness);
                        dataFormatList.Add(datafunc);
                    }
                    else if (item == Resources.StrSpeed)
                    {
                        datafunc = new DataFormat(this.speed);
                        dataFormatList.Add(datafunc);
                    }
                    else if (item == Resources.StrFlowSpeed)
                    {
                        datafunc = new DataFormat(this.flowVelocity);
                        dataFormatList.Add(datafunc);
                    }
                    else if (item == Resources.StrFlowDirection)
                    {
                        datafunc = new DataFormat(this.flowDirection);
                        dataFormatList.Add(datafunc);
                    }
                    else if (item == Resources.StrLineDistance)
                    {
                        datafunc = new DataFormat(this.lineDistance);
                        dataFormatList.Add(datafunc);
                    }
                    else if (item == Resources.StrTrackDistance)
                    {
                        datafunc = new DataFormat(this.trackDistance);
                        dataFormatList.Add(datafunc);
                    }
                }

                // pId runs across all loaded files, so generated names continue from one file to
                // the next.
                string outStr = "";
                int pId = 1;

                // Combined mode writes every loaded file into one file chosen in a dialog. The
                // default name is the first loaded file's name.
                if (chkTogether.Checked == true)
                {
                    SaveFileDialog sa = new SaveFileDialog();
                    sa.Title = Resources.DataExport;
                    sa.Filter = fz;
                    sa.DefaultExt = filetype;
                    sa.InitialDirectory = this.directory;
                    // With OverwritePrompt off and StreamWriter's append set to false, choosing an
                    // existing file replaces it without asking.
                    sa.OverwritePrompt = false;
                    sa.RestoreDirectory = true;
                    sa.FileName = listBox.Items[0].ToString();


                    if (sa.ShowDialog() == DialogResult.OK)
                    {
                        using (StreamWriter sw = new StreamWriter(sa.FileName, false, Encoding.UTF8))
                        {
                            if (chkHeadInfo.Checked == true)
                            {
                                sw.Write(format + "\r\n");
                            }

                            for (int i = 0; i < this.httList.Count; i++)
                            {
                                foreach (Htt item in this.httList[i])
                                {
                                    outStr = "";
                                    // Generated names are "gj" plus a six-digit counter, for
                                    // example pId 12 gives "gj000012".
                                    string pName = "gj" + pId.ToString("D6");
                                    for (int j = 0; j < dataFormatList.Count - 1; j++)
                                    {
                                        // The point-name column is detected by the delegate's
                                        // method name "id" and replaced with the generated name.
                                        if (dataFormatList[j].Method.Name == "id")
                                        {
                                            outStr += pName + this.separator.ToString();
                                        }
                                        else
                                        {
                                            outStr += dataFormatList[j].Invoke(item) + this.separator.ToString();
                                        }
                                    }
                                    // The last column is followed by CRLF instead of a separator,
                                    // so lines have no trailing separator.
                                    outStr += dataFormatList[dataFormatList.Count - 1].Invoke(item) + "\r\n";

                                    sw.Write(outStr);
                                    pId += 1;
                                }
                            }
                        }
                    }
                    else
                        return;
                }

                else
                {
                    // Per-file mode writes to directory + file name + extension with no dialog,
                    // replacing any existing file.
                    for (int i = 0; i < this.httList.Count; i++)
                    {
                        try
                        {
                            using (StreamWriter sw = new StreamWriter(directory + (string)listBox.Items[i] + filetype, false, Encoding.UTF8))
                            {
                                if (chkHeadInfo.Checked == true)
                                {
                                    sw.Write(format + "\r\n");
                                }

                                foreach (Htt item in this.httList[i])
                                {
                                    for (int j = 0; j < dataFormatList.Count - 1; j++)
                                    {
                                        sw.Write(dataFormatList[j].Invoke(item) + this.separator.ToString());
                                    }
                                    sw.Write(dataFormatList[dataFormatList.Count - 1].Invoke(item) + "\r\n");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBoxEx.Show(ex.Message);
                            return;
                        }
                    }
                }
            }

            // After a successful export the loaded files are dropped, so the next export needs
            // files opened again.
            this.httList.Clear();
            this.listBox.Items.Clear();
            MessageBoxEx.Show(Resources.MsgExportSuccess);
            // Opens the result folder in the shell.
            System.Diagnostics.Process.Start(directory);
        }

        /// <summary>
        /// "确定(y)"按钮执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            //选择度格式
            if (this.comboBox_DegreeFormat.SelectedItem != null)
            {
                // SelectedIndex 0–4 becomes degreeType, which B and L read on the next export.
                this.degreeType = this.comboBox_DegreeFormat.SelectedIndex;
            }

            //选择分隔符
            if (this.comboBox_Separator.SelectedItem != null)
            {
                // The separator index picks a character from separatorsMap, for example index 1
                // gives ';'.
                this.separator = this.separatorsMap[this.comboBox_Separator.SelectedIndex];
            }

            //添加到右边Output框
            string str = string.Empty;
            // Joins the chosen columns with the separator, for example "A,B,C,". The trailing
            // separator is removed below.
            foreach (object item in this.listBox_Output.Items)
            {
                str += (string)item + this.separator.ToString();
            }

            // This must come after building str, because buttonBack_Click clears listBox_Output
            // and all combo selections.
            this.buttonBack_Click(null, null);

            if (!string.IsNullOrEmpty(str))
            {
                string strFormat = str.Remove(str.Length - 1);
                // The new format goes just before the custom entry so that entry stays last.
                // Example: with 14 presets and none saved, the custom entry sits at 14, the new
                // format takes 14 and the custom entry moves to 15.
                int index = this.comboBox_Format.Items.Count - 1;
                object tempObject = this.comboBox_Format.Items[index];
                this.comboBox_Format.Items.RemoveAt(index);
                this.comboBox_Format.Items.Add(strFormat);
                this.comboBox_Format.Items.Add(tempObject);
                // Selecting the new item fires format_comboBox_SelectedIndexChanged. Its index is
                // at least 14, so Delete becomes enabled.
                this.comboBox_Format.SelectedIndex = index;

                // Stores the new format in memory and in the configuration, so the constructor
                // lists it next time.
                CustomConfig.CusstomConfig.SelfDefinedFormat.Add(strFormat);
                CustomConfig.SaveCustomConfig();
            }
        }

        /// <summary>
        /// "打开"按钮执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void open_button_Click(object sender, EventArgs e)
        {
            OpenFileDialog OpenFileDlg = new OpenFileDialog();
            OpenFileDlg.Filter = Resources.HttFilter;
            // Several HTT files can be picked at once. Each one becomes its own entry in listBox
            // and httList.
            OpenFileDlg.Multiselect = true;
            OpenFileDlg.InitialDirectory = ProjectManager.HydroNavProject.ProjectPath + "Depths\\HTT";
            if (OpenFileDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    bool exist = false;
                    foreach (string filename in OpenFileDlg.FileNames)
                    {
                        // Duplicates are found by file name without extension against listBox. A
                        // duplicate shows a message and is skipped, and the loop moves on to the
                        // next file.
                        exist = false;
                        string strfilename = Path.GetFileNameWithoutExtension(filename);
                        foreach (object item in this.listBox.Items)
                        {
                            if ((string)item == strfilename)
                            {
                                exist = true;
                                MessageBoxEx.Show(Resources.MsgExistRepeatedFile);
                                break;
                            }
                        }
                        if (!exist)
                        {
                            // The encoding is detected per file before reading.
                            System.Text.Encoding encoding = OperateHelper.GetEncoding(filename);
                            using (StreamReader sr = new StreamReader(filename, encoding))
                            {
                                List<Htt> tempHttList = new List<Htt>();

                                // ReadHTT fills tempHttList and sets highFrequency by ref. Only on
                                // success are the three lists appended together, which keeps their
                                // indexes aligned.
                                if (Htt.ReadHTT(sr, tempHttList, ref highFrequency))
                                {
                                    this.listBox.Items.Add(strfilename);
                                    this.httList.Add(tempHttList);
                                    frequencyList.Add(highFrequency);
                                }
                                else
                                {
                                    MessageBoxEx.Show(Resources.strNotSupportFileFormat);
                                }
                            }
                        }
                    }
                }
                catch (SystemException ex)
                {
                    // An exception ends the whole loop; files loaded before it stay loaded.
                    MessageBoxEx.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// 屏蔽编辑功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void noInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking each key handled blocks typing, so combo text comes only from list items.
            e.Handled = true;
        }

        /// <summary>
        /// 控制是否显示自定义格式面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void format_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The last item is the custom entry. Choosing it shows the custom panel with comma
            // (separator index 2) and degree format 0 as defaults.
            if (this.comboBox_Format.SelectedIndex == this.comboBox_Format.Items.Count - 1)//"自定义"
            {
                this.panelAutoFormat.BringToFront();
                this.comboBox_Separator.SelectedIndex = 2;
                this.comboBox_DegreeFormat.SelectedIndex = 0;
            }
            else if (this.comboBox_Format.SelectedIndex >= 14)
            {
                this.btDelete.Enabled = true;
            }
            else
            {
                this.btDelete.Enabled = false;
            }
        }

        /// <summary>
        /// "返回"按钮执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            //加载数据导出控件面板
            this.panelDataOut.BringToFront();

            this.listBox_Output.Items.Clear();
            // Setting -1 fires format_comboBox_SelectedIndexChanged, which disables Delete. It
            // also leaves the format empty until the user picks again.
            this.comboBox_Format.SelectedIndex = -1;
            this.listBox_Input.SelectedIndex = -1;
            this.comboBox_Separator.SelectedIndex = -1;
            this.comboBox_DegreeFormat.SelectedIndex = -1;
        }

        /// <summary>
        /// Splits a non-negative angle in radians into degrees, minutes and seconds, plus the
        /// decimal degrees. Callers pass Math.Abs of the value.
        /// </summary>
        private void convertDMS(double radian, out double totalDegree, out int degree, out int minute, out double second)
        {
            // 180/π.
            double nRadToDeg = 57.295779513082321;    //弧度变角度的系数
            totalDegree = radian * nRadToDeg;
            double degree_minute = totalDegree;

            // Truncation keeps the whole part at each step. Example: 28.6478897565° gives 28°, and
            // 0.6478897565 × 60 = 38.873 gives 38′.
            degree = (int)degree_minute;
            degree_minute = (degree_minute - degree) * 60;

            minute = (int)degree_minute;
            degree_minute = (degree_minute - minute) * 60;

            second = degree_minute;
            // If the seconds truncate to 60, they carry into the minutes, and 60 minutes then
            // carry into the degrees.
            if ((int)second == 60)
            {
                second = 0.0;
                minute = minute + 1;
            }
            if (minute == 60)
            {
                minute = 0;
                degree = degree + 1;
            }
        }

        #endregion

        #region Auto Format

        /// <summary>
        /// 添加至输出列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            // Copies the selected column name to the output list. The same name can be added more
            // than once, giving a repeated column.
            if (this.listBox_Input.SelectedItem != null)
                this.listBox_Output.Items.Add(this.listBox_Input.SelectedItem);
        }
        /// <summary>
        ///从输出列表删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            // Removes only the selected output entry; with nothing selected it does nothing.
            if (this.listBox_Output.SelectedIndex != -1)
                this.listBox_Output.Items.RemoveAt(this.listBox_Output.SelectedIndex);
        }

        /// <summary>
        /// Removes a saved user format from the configuration file, the in-memory list and the
        /// combo. Exceptions are caught and ignored, so with nothing selected the null SelectedItem
        /// does nothing visible.
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            try
            {
                //删除文件中的自定义格式串
                string strFormat = this.comboBox_Format.SelectedItem.ToString();
                CustomConfig.DeleteElement(strFormat);

                //从选择列表中删除格式化输出串
                CustomConfig.CusstomConfig.SelfDefinedFormat.Remove(strFormat);
                int index = this.comboBox_Format.SelectedIndex;
                this.comboBox_Format.Items.RemoveAt(index);
            }
            catch
            {

            }
        }
        #endregion

        /// <summary>
        /// 选择文件类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxFileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 3 is the fourth file-type item. Choosing it unchecks and disables both
            // options, so export runs per file with no header line. Any other type re-enables them
            // without changing their checked state.
            if (comboBoxFileType.SelectedIndex == 3)
            {
                chkTogether.Checked = false;
                chkTogether.Enabled = false;
                chkHeadInfo.Checked = false;
                chkHeadInfo.Enabled = false;
            }
            else
            {
                chkTogether.Enabled = true;
                chkHeadInfo.Enabled = true;
            }
        }
    }
}
