/*
 * A user control that edits a coordinate reference system definition. A tree of sections on the
 * left picks which part of the assigned CRSProperty the PropertyGrid on the right shows. Assigning
 * CRSPropertyObj prepares the definition section and replays the current tree selection, and each
 * tree selection prepares that section's lists and converters before handing it to the grid.
 * Selecting a grid item can start an on-screen keyboard program while the shared AutoSoftKey flag
 * is set. The same file holds EllipsoidManager, which fills a process-wide ellipsoid list from a
 * comma-separated text file or from XML, and GenericSerialize, which reads and writes any type
 * with DataContract or XML serializers.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System;
using System.Resources;
using System.Globalization;
using System.Xml.Serialization;



namespace CRSPropertyGrid
{
   
    /// <summary>
    /// 显示坐标参数属性的表格型窗口
    /// </summary>
    public partial class CRSPropertyGrid : UserControl
    {
        #region public
        /// <summary>
        /// Exposes the designer-created inner grid so callers can adjust it directly.
        /// </summary>
        public PropertyGrid PropertyGridCRSProperty
        {
            get { return propertyGridCRSProperty; }
        }

        /// <summary>
        /// 是否自动弹出软键盘
        /// </summary>
        public static bool AutoSoftKey = true;
        #endregion
        #region private member

        private ResourceManager rm = new ResourceManager("CRSPropertyGrid.CRSPropertyGrid", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// Supplies the localized labels used to find the source-ellipsoid group in the grid; the
        /// lookup compares label text, so these strings must match what the grid displays.
        /// </summary>
        private ResourceManager rm2 = new ResourceManager("CRSPropertyGrid.EllipsoidsProperty", System.Reflection.Assembly.GetExecutingAssembly());

        public CRSPropertyGrid()
        {
            InitializeComponent();
            // CollapseEllipsoid searches for a Category grid item by label, which needs
            // categorized sorting.
            propertyGridCRSProperty.PropertySort = PropertySort.Categorized;
        }

       
        /// <summary>
        /// Null until a caller assigns CRSPropertyObj; the tree handler returns early while it is
        /// null.
        /// </summary>
        private CRSProperty crsproperty = null;
        /// <summary>
        /// 该属性编辑器的数据
        /// </summary>
        public CRSProperty CRSPropertyObj
        {
            get { return crsproperty; }

            set
            {
                // Reassigning the same object skips the preparation and rebinding but still
                // refreshes the grid below.
                if (value != crsproperty)
                {
                    crsproperty = value;
                    // Prepares the definition section before the grid binds to it.
                    crsproperty.CRSDefInfo.Initialize();

                    propertyGridCRSProperty.SelectedObject = crsproperty.CRSDefInfo;
                    if (treeViewCRSParameter.SelectedNode != null)
                    {
                        // Replays the current tree selection so the grid shows the same section of
                        // the new object instead of staying on the definition section set just
                        // above; sender is passed as null because the handler does not read it.
                        treeViewCRSParameter_AfterSelect(null, new TreeViewEventArgs(treeViewCRSParameter.SelectedNode));
                    }
                }
                propertyGridCRSProperty.Refresh();
            }
        }

        
        /// <summary>
        /// 目录节点选择发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewCRSParameter_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (crsproperty == null)
                {
                    return;
                }

                // Keeps the tree highlight in step when the handler is called directly from the
                // CRSPropertyObj setter rather than by a click.
                treeViewCRSParameter.SelectedNode = e.Node;
                // Node names come from the designer resources; a name that matches none of these
                // branches leaves the grid's object unchanged and only refreshes it. Each branch
                // runs the section's update and initialization calls before setting
                // SelectedObject, so the grid reads current choices when it builds its rows.
                if (e.Node.Name == "NodeCRSDef")
                {
                    crsproperty.CRSDefInfo.Initialize();
                    this.propertyGridCRSProperty.SelectedObject = crsproperty.CRSDefInfo;
                }
                else if (e.Node.Name == "NodeEllipsoid")
                {

                    // Both destination and source ellipsoid lists are filled before binding, so
                    // both groups offer choices.
                    crsproperty.EllipsoidsInfo.DstElpsoid.InitializeEllipsoidList();
                    crsproperty.EllipsoidsInfo.SrcElpsoid.InitializeEllipsoidList();
                    this.propertyGridCRSProperty.SelectedObject = crsproperty.EllipsoidsInfo;
                    // Everything is expanded first, then only the source-ellipsoid category is
                    // collapsed, leaving the destination group open.
                    this.propertyGridCRSProperty.ExpandAllGridItems();

                    CollapseEllipsoid(this.propertyGridCRSProperty, 
                        rm2.GetString("SrcElpsoid"),
                        rm2.GetString("Ellipsoid"));
                }
                else if (e.Node.Name == "NodeProjection")
                {
                    crsproperty.ProjectionInfo.UpdateProjectionModels();
                    crsproperty.ProjectionInfo.InitializeStringConverters();
                    crsproperty.ProjectionInfo.InitializeProjList();
                    this.propertyGridCRSProperty.SelectedObject = crsproperty.ProjectionInfo;
                }
                else if (e.Node.Name == "NodeDatumTransformation")
                {
                    crsproperty.DatumTransInfo.UpdateTransModel();
                    crsproperty.DatumTransInfo.InitializeStringConverter();
                    this.propertyGridCRSProperty.SelectedObject = crsproperty.DatumTransInfo;
                }
                else if (e.Node.Name == "NodeHorizAdj")
                {
                    crsproperty.HorizAdjInfo.UpdateHorizAdjModel();
                    crsproperty.HorizAdjInfo.InitializeStringConverter();
                    this.propertyGridCRSProperty.SelectedObject = crsproperty.HorizAdjInfo;
                }
                else if (e.Node.Name == "NodeVertAdj")
                {
                    crsproperty.VertAdjInfo.UpdateVertAdjModel();
                    crsproperty.VertAdjInfo.InitializeStringConverter();
                    this.propertyGridCRSProperty.SelectedObject = crsproperty.VertAdjInfo;
                }
                else if (e.Node.Name == "NodePointAdj")
                {
                    // The point adjustment section is bound without a preparation step.
                    this.propertyGridCRSProperty.SelectedObject = crsproperty.PointAdjInfo;
                }
                else if (e.Node.Name == "NodeGeoid")
                {
                    crsproperty.GeoidInfo.UpdateGeoidFormat();
                    crsproperty.GeoidInfo.InitializeStringConverters();
                    this.propertyGridCRSProperty.SelectedObject = crsproperty.GeoidInfo;
                }
                else if (e.Node.Name == "NodePlane")
                {
                    crsproperty.PlaneGridInfo.UpdatePlaneFormat();
                    crsproperty.PlaneGridInfo.InitializePlaneStringConverters();
                    this.propertyGridCRSProperty.SelectedObject = crsproperty.PlaneGridInfo;
                }
                propertyGridCRSProperty.Refresh();
            }
            catch (Exception ex)
            {
                // A failure in a preparation step is shown to the user; since it happens before
                // SelectedObject is set, the grid keeps its previous object.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 属性编辑框中选择发生变化
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void propertyGridCRSProperty_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Redraws the whole grid after each edit, not only the changed row.
            propertyGridCRSProperty.Refresh();
        }

        private void CRSPropertyGrid_Load(object sender, EventArgs e)
        {
        }

        private void propertyGridCRSProperty_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
            try
            {
                // Runs on every change of selected grid item, so each selection starts another
                // keyboard process while the flag is set.
                if (AutoSoftKey)
                {
                    //获取键盘文件
                    System.Globalization.CultureInfo cu = System.Threading.Thread.CurrentThread.CurrentUICulture;
                    string strOSKPath = AppDomain.CurrentDomain.BaseDirectory;
                    // Picks the Chinese keyboard program when the UI culture's IETF tag contains
                    // "zh", for example zh-CN, otherwise the English one; both are looked up in
                    // the application's base directory.
                    if (cu.IetfLanguageTag.Contains("zh"))
                    {
                        strOSKPath += "osk_zh.exe";
                    }
                    else
                    {
                        strOSKPath += "osk_en.exe";
                    }

                    // A missing keyboard program is skipped without notice.
                    if (System.IO.File.Exists(strOSKPath))
                    {
                        System.Diagnostics.Process.Start(strOSKPath);
                    }
                }
            }
            catch(Exception ex)
            {
                // Launch errors are discarded, so selecting grid items never shows an error.
                ex.ToString();
            }
        }

        /// <summary>
        /// 合上椭球体列表
        /// </summary>
        /// <param name="propertyGrid"></param>
        /// <param name="groupName"></param>
        /// <param name="rootName"></param>
        private void CollapseEllipsoid(PropertyGrid propertyGrid, string groupName, string rootName)
        {
            // Starts from the selected grid item and climbs parents until one labelled rootName is
            // found or the top item is reached; in that second case the search below runs over the
            // top item's children.
            GridItem item = propertyGrid.SelectedGridItem;
            while (item.Parent != null)
            {
                item = item.Parent;
                if (item.Label.Equals(rootName))
                {
                    break;
                }
            }

            if (item != null)
            {
                foreach (GridItem gi in item.GridItems)
                {
                    // Only the first Category child with exactly this label is collapsed; nothing
                    // changes if none matches.
                    if (gi.GridItemType == GridItemType.Category && gi.Label == groupName)
                    {
                        gi.Expanded = false;
                        break;
                    }
                }
            }
        }
    


        #endregion
    }



#region 椭球体管理器，用于读取椭球体库，并序列化到本地
    /// <summary>
    /// 椭球体管理类，用来读取椭球体数据的文件，并初始化椭球体列表
    ///  用户可以自行增添椭球体，并按格式命名，便于CRSPropertyGrid类的初始化
    /// </summary>
    public class EllipsoidManager
    {
        
        /// <summary>
        /// 预定义存储椭球的列表的属性
        /// </summary>
        static List<EllipsoidProperty> ellipsoidList = new List<EllipsoidProperty>();
        /// <summary>
        /// Static and shared by every caller in the process; the setter replaces the list as a
        /// whole.
        /// </summary>
        public static List<EllipsoidProperty> EllipsoidList
        {
            get { return ellipsoidList;}
            set { ellipsoidList = value; }
        }


        /// <summary>
        /// 读取椭球体数据txt文件
        /// </summary>
        /// <param name="fileName">椭球体文件名</param>
        /// <returns>返回读取结果</returns>
        public static bool ReadEllipsoidListFile(string fileName)
        {
            // Returns false without touching the list when the file is absent; otherwise the old
            // contents are cleared even if no line parses.
            if (fileName == null || !System.IO.File.Exists(fileName))
            {
                return false;
            }
            
            EllipsoidList.Clear();
            string strLine = "";
            string strSplit = ",";
            char[] chSplit = strSplit.ToCharArray();
            string[] strLineSplited = null;
            using (System.IO.StreamReader oReader = new System.IO.StreamReader(fileName))
            {
                try
                {
                    int num = 0;
                    // The first line is treated as a header and never parsed.
                    oReader.ReadLine();//跳过首行
                    ellipsoidList.Clear();
                    while (!oReader.EndOfStream)
                    {
                        strLine = oReader.ReadLine();
                        strLineSplited = strLine.Split(chSplit);
                        // Lines with fewer than four comma-separated fields, blank lines included,
                        // are skipped and use no index.
                        if(strLineSplited.Length< 4)
                        {
                            continue;
                        }
                        for (int i = 0; i < strLineSplited.Length; i++)
                        {
                            strLineSplited[i] = strLineSplited[i].Trim();
                        }
                        EllipsoidProperty p = new EllipsoidProperty();
                        // Indexes count only accepted lines from zero: a header, one short line,
                        // then two valid lines give indexes 0 and 1.
                        p.ElpsIndex = num++;
                        p.ElpsName = strLineSplited[0];
                        // Column 0 is the name, 2 the semi-major axis, 3 the inverse flattening;
                        // column 1 is not read. "A, x, 6378137, 298.257" gives SemiMajor 6378137
                        // and FlatInv 298.257. Parsing uses the invariant number format.
                        p.SemiMajor = Double.Parse(strLineSplited[2], CultureInfo.InvariantCulture);
                        p.FlatInv = Double.Parse(strLineSplited[3], CultureInfo.InvariantCulture);
                        ellipsoidList.Add(p);
                    }
                }
                catch (Exception ex)
                {
                    // A parse error stops reading at that line; entries added before it stay in
                    // the list, and the method still returns true.
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
            return true;
        }

       
        /// <summary>
        /// 序列化椭球体列表
        /// </summary>
        /// <param name="fileName">序列化到文件名</param>
        /// <returns></returns>
        public static bool Serialize(string fileName)
        {
            // An empty list returns false instead of being written as an empty file.
            if (null == fileName || fileName.Length == 0 || EllipsoidList.Count == 0)
            {
                return false;
            }
            return GenericSerialize<List<EllipsoidProperty>>.SerializeDataByXML(fileName, EllipsoidList);
        }

        /// <summary>
        /// 反序列化椭球体列表
        /// </summary>
        /// <param name="fileName">反序列化的文件名</param>
        /// <returns></returns>
        public static bool DeSerialize(string fileName)
        {
            if (null == fileName || fileName.Length == 0)
            {
                return false;
            }
            // The list is cleared rather than set to null because the XML helper does nothing when
            // its data argument is null; a missing file therefore leaves an empty list and returns
            // false.
            EllipsoidList.Clear();
            return GenericSerialize<List<EllipsoidProperty>>.DeSerializeDataByXML(fileName, ref ellipsoidList);
        }
    }
#endregion

    

    /// <summary>
    /// 数据序列化类
    /// </summary>
    public class GenericSerialize<T>
    {
        /// <summary>
        ///  序列化数据（DataContract）
        /// </summary>
        /// <param name="strfile">文件名</param>
        /// <param name="data">数据</param>
        public static void SerializeData(string strfile, T data)
        {
            // The DataContract helpers report failures in a message box and return nothing, so
            // callers cannot tell success from failure.
            if (strfile == "" || data == null)
            {
                return;
            }
            try
            {
                using (System.IO.FileStream fs = new System.IO.FileStream(strfile, System.IO.FileMode.Create))
                {
                    System.Runtime.Serialization.DataContractSerializer serializer =
                          new System.Runtime.Serialization.DataContractSerializer(typeof(T));
                    // FileMode.Create truncates any existing file before writing.
                    serializer.WriteObject(fs, data);
                }
            }
            catch (Exception ex)
            {
                 System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 反序列化数据（DataContract）
        /// </summary>
        /// <param name="strfile">文件名</param>
        /// <param name="data">数据</param>
        public static void DeSerializeData(string strfile, ref T data)
        {
            // A non-null instance is needed on entry even though it is replaced by the
            // deserialized object.
            if (strfile == "" || data == null)
            {
                return;
            }
            if (!System.IO.File.Exists(strfile))
            {
                return;
            }
            try
            {
                using (System.IO.FileStream fs = new System.IO.FileStream(strfile, System.IO.FileMode.Open))
                {
                    System.Runtime.Serialization.DataContractSerializer deserializer =
                        new System.Runtime.Serialization.DataContractSerializer(typeof(T));
                    data = (T)deserializer.ReadObject(fs);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 序列化数据(XML)
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="data">数据</param>
        public static bool SerializeDataByXML(string fileName, T data)
        {
            // Unlike the DataContract helpers, the XML helpers let exceptions from file access or
            // serialization reach the caller; the bool result reflects only the argument checks.
            if (fileName == null || data == null)
            {
                return false;
            }
           
                using (System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create))
                {
                    System.Xml.Serialization.XmlSerializer serializer =
                        new System.Xml.Serialization.XmlSerializer(typeof(T));
                    serializer.Serialize(fs, data);
                }
                return true;
            
        }
        /// <summary>
        /// 反序列化数据(XML)
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="data">数据</param>
        public static bool DeSerializeDataByXML(string fileName, ref T data)
        {
            if (fileName == null || !System.IO.File.Exists(fileName) || data == null)
            {
                return false;
            }
          
                // Opens the file read-only with read sharing, so other readers are not blocked.
                using (System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                {
                    System.Xml.Serialization.XmlSerializer deserializer =
                        new System.Xml.Serialization.XmlSerializer(typeof(T));
                    data = (T)deserializer.Deserialize(fs);
                }
                return true;
          
        }
    }
}
