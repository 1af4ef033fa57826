using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using CRSPropertyGrid;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// A survey project: its devices, chart settings, sounder formats and data libraries, kept in
    /// projects/Name/Name.nav (binary serialization, as the [Serializable]/[NonSerialized] marks
    /// of the device tree intend), and its coordinate system in projects/Name/Name.crd.
    /// </summary>
    [Serializable]
    public class HydroNavProject
    {
        [NonSerialized]
        private CRSProperty _crsProperty;

        // the data libraries as last saved; the managers hold the live ones
        private List<GeoPoint> _pointLib = new List<GeoPoint>();
        private List<Line> _lineLib = new List<Line>();
        private List<Comment> _commentLib = new List<Comment>();
        private SortedList<string, TrackPoint<DColorPoint>> _recordLib = new SortedList<string, TrackPoint<DColorPoint>>();
        private SortedList<string, TrackPoint<HColorPoint>> _waterDepPointLib = new SortedList<string, TrackPoint<HColorPoint>>();

        public string ProjectName { get; set; }
        public ShapeConfig ShapeConfig { get; set; } = new ShapeConfig();
        public List<DepthFormat> DepthFormatList { get; set; } = BuiltInDepthFormats();
        public SensorTree DeviceTree { get; set; } = new SensorTree();

        public CRSProperty CrsProperty
        {
            get
            {
                if (_crsProperty == null)
                    _crsProperty = new CRSProperty();
                return _crsProperty;
            }
            set { _crsProperty = value; }
        }

        public HydroNavProject(string projectName)
        {
            ProjectName = projectName;
        }

        /// <summary>
        /// The project folder, projects/Name/ beside the program, with a trailing separator.
        /// </summary>
        public string ProjectPath
        {
            get { return Path.Combine(ProjectManager.ProjectPath, ProjectName) + Path.DirectorySeparatorChar; }
        }

        public string MainPathProject
        {
            get { return ProjectPath; }
        }

        /// <summary>
        /// The program folder, where the shared settings files (CustomConfig.xml) are kept.
        /// </summary>
        public string MainPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        public string NavFile
        {
            get { return ProjectPath + ProjectName + ".nav"; }
        }

        /// <summary>
        /// Makes a new project with its folder and saves it.
        /// </summary>
        public static HydroNavProject CreatePro(string projectName)
        {
            HydroNavProject p = new HydroNavProject(projectName);
            p.SavePro();
            return p;
        }

        /// <summary>
        /// Reads a .nav file and the .crd beside it; null when the file is missing or unreadable.
        /// </summary>
        public static HydroNavProject LoadPro(string path)
        {
            if (!File.Exists(path))
                return null;
            HydroNavProject p;
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    p = (HydroNavProject)new BinaryFormatter().Deserialize(fs);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(LogType.Error, "LoadPro " + path + ": " + ex.Message);
                return null;
            }
            string crd = Path.ChangeExtension(path, ".crd");
            if (File.Exists(crd))
                p.CrsProperty = CRSProperty.Load(crd);
            return p;
        }

        /// <summary>
        /// Writes the project (with the data libraries, when it is the current project) and its
        /// coordinate system to the project folder.
        /// </summary>
        public void SavePro()
        {
            Directory.CreateDirectory(ProjectPath);
            if (ProjectManager.HydroNavProject == this)
                TakeLibraries();
            using (FileStream fs = new FileStream(NavFile, FileMode.Create, FileAccess.Write))
            {
                new BinaryFormatter().Serialize(fs, this);
            }
            SaveCRD();
        }

        public void SaveCRD()
        {
            Directory.CreateDirectory(ProjectPath);
            CrsProperty.Save(ProjectPath + ProjectName + ".crd");
        }

        private void TakeLibraries()
        {
            _pointLib = new List<GeoPoint>(ShapeDataManager.Instance.PointLib);
            _lineLib = new List<Line>(ShapeDataManager.Instance.LineLib);
            _commentLib = new List<Comment>(ShapeDataManager.Instance.CommentLib);
            _recordLib = new SortedList<string, TrackPoint<DColorPoint>>(RecordDataManager.Instance.RecordLib);
            _waterDepPointLib = new SortedList<string, TrackPoint<HColorPoint>>(WaterDepDataManager.Instance.WaterDepPointLib);
        }

        /// <summary>
        /// Puts the saved data libraries into the managers, replacing what they held.
        /// </summary>
        internal void GiveLibraries()
        {
            ShapeDataManager shapes = ShapeDataManager.Instance;
            shapes.PointLib.Clear();
            shapes.PointLib.AddRange(_pointLib);
            shapes.LineLib.Clear();
            shapes.LineLib.AddRange(_lineLib);
            shapes.CommentLib.Clear();
            shapes.CommentLib.AddRange(_commentLib);
            shapes.SelectedRecord = null;
            RecordDataManager.Instance.RecordLib.Clear();
            foreach (var pair in _recordLib)
                RecordDataManager.Instance.RecordLib.Add(pair.Key, pair.Value);
            WaterDepDataManager.Instance.WaterDepPointLib.Clear();
            foreach (var pair in _waterDepPointLib)
                WaterDepDataManager.Instance.WaterDepPointLib.Add(pair.Key, pair.Value);
        }

        /// <summary>
        /// The sounder sentence formats the program reads by name (SounderNode); user formats are
        /// added after them.
        /// </summary>
        private static List<DepthFormat> BuiltInDepthFormats()
        {
            List<DepthFormat> list = new List<DepthFormat>();
            foreach (string name in new[] { "SDDPT", "SDDBT", "CHCSDDPT-AUTO", "CHCSDDBT-AUTO", "CHCGD", "CHCDF", "CHCSF" })
            {
                DepthFormat f = new DepthFormat();
                f.name = name;
                f.head = name.StartsWith("SD") ? "$" + name : "";
                f.tail = '\r';
                f.multi = 1;
                f.error = "";
                f.build_in = true;
                f.proprietary = name.StartsWith("CHC");
                list.Add(f);
            }
            return list;
        }
    }
}
