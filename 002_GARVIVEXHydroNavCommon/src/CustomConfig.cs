/*
 * Keeps user-defined format names and antenna type names in one static instance, saved with
 * XmlSerializer as CustomConfig.xml in the program folder. Load replaces the instance with what
 * the file holds, first writing an empty file when none exists, and Save writes the current
 * instance back. DeleteElement edits the XML file directly and leaves the in-memory lists
 * unchanged, so a later Save restores a deleted entry unless the caller also removes it from the
 * list or reloads.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using System.IO;
using System.Windows.Forms;

namespace GARVIVEX.HydroNav.Common
{
    [Serializable]
    public class CustomConfig
    {

        [NonSerialized]
        private static CustomConfig _cusstomConfig = new CustomConfig();

        private List<string> _selfDefinedFormat = new List<string>();
        private List<string> _selfDefinedAntennaType = new List<string>();

        public List<string> SelfDefinedFormat
        {
            get { return _selfDefinedFormat; }
            set { _selfDefinedFormat = value; }
        }

        public List<string> SelfDefinedAntennaType
        {
            get { return _selfDefinedAntennaType; }
            set { _selfDefinedAntennaType = value; }
        }

        [XmlIgnore]
        public static CustomConfig CusstomConfig
        {
            get { return CustomConfig._cusstomConfig; }
            set { CustomConfig._cusstomConfig = value; }
        }

        /// <summary>
        /// A load replaces the instance instead of updating it, so any reference to the previous
        /// instance goes stale; callers should read CusstomConfig again afterwards.
        /// </summary>
        public static void LoadCustomConfig(bool forceRefresh = false)
        {
            string customConfigPath = AppDomain.CurrentDomain.BaseDirectory + "CustomConfig.xml";
            // With forceRefresh the existing file is overwritten by an empty config, so a refresh
            // discards every saved entry.
            if (!File.Exists(customConfigPath) | forceRefresh)
            {
                _cusstomConfig = new CustomConfig();
                SaveCustomConfig();
            }
            try
            {
                using (FileStream fs = new FileStream(customConfigPath, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read))
                {
                    XmlSerializer ser = new XmlSerializer(typeof(CustomConfig));
                    _cusstomConfig = (CustomConfig)ser.Deserialize(fs);

                    fs.Close();
                }
            }
            catch (Exception excep)
            {
                // A file that fails to deserialize is overwritten with an empty config before the
                // exception is rethrown, so the user's entries in it are lost. It is not read
                // again, so a write that fails cannot repeat this without end.
                _cusstomConfig = new CustomConfig();
                SaveCustomConfig();
                throw excep;
            }
        }

        /// <summary>
        /// FileMode.Create truncates the file before writing, and failures are only logged, so a
        /// caller cannot tell whether the save took place.
        /// </summary>
        public static void SaveCustomConfig()
        {
            string customConfigPath = AppDomain.CurrentDomain.BaseDirectory + "CustomConfig.xml";
            try
            {
                using (FileStream fs = new FileStream(customConfigPath, FileMode.Create, FileAccess.Write, FileShare.Read, 4096, FileOptions.WriteThrough))
                {
                    XmlSerializer ser = new XmlSerializer(typeof(CustomConfig));
                    ser.Serialize(fs, CustomConfig.CusstomConfig);
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(LogType.Error, "Function SaveCustomConfig Error:" + ex.ToString());
            }
        }

        public static void DeleteElement(string value)
        {
            // MainPath is the program folder, so this edits the same file that Load and Save
            // use.
            string path = ProjectManager.HydroNavProject.MainPath + "CustomConfig.xml";
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            // LastChild is the root element, because the XML declaration comes first; its first
            // child is the first serialized list, and only entries in that list are matched.
            foreach (XmlNode node in doc.LastChild.FirstChild.ChildNodes)
            {
                XmlElement ele = (XmlElement)node;
                if (ele.InnerText == value)
                {
                    doc.LastChild.FirstChild.RemoveChild(node);
                }
            }
            doc.Save(path);
        }
    }
}
