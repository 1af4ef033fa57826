using System;
using System.IO;
using System.Windows.Forms;
using CRSPropertyGrid;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.Common.Properties;
using Telerik.WinControls.UI;

namespace FormMain
{
    /// <summary>
    /// Creates a project, projects/Name/ beside the program, with its coordinate system, and
    /// makes it the current project.
    /// </summary>
    public partial class FormNewProject : RadForm
    {
        public FormNewProject()
        {
            InitializeComponent();
            crsPropertyGrid.CRSPropertyObj = new CRSProperty();
            textBoxFolder.Text = ProjectManager.ProjectPath;
        }

        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            textBoxFolder.Text = ProjectManager.ProjectPath + textBoxName.Text.Trim() + Path.DirectorySeparatorChar;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string name = textBoxName.Text.Trim();
            if (!CheckName(name) || !MakeRoom(name))
            {
                return;
            }
            HydroNavProject project = new HydroNavProject(name);
            project.CrsProperty = crsPropertyGrid.CRSPropertyObj;
            // The links of the project left (saved before this dialog) are closed first.
            ProjectManager.MeasureUnit.EndRun();
            // Made current first, so the data libraries it saves are its own (empty) ones.
            ProjectManager.SetCurrentProject(project);
            project.SavePro();
            SystemConfig.Config.CurrentProject = name;
            SystemConfig.SaveConfig();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// A project name is not empty, at most 20 characters and usable as a folder name.
        /// </summary>
        internal static bool CheckName(string name)
        {
            if (name.Length == 0)
            {
                MessageBoxEx.Show(Resources.MsgNameEmpty);
                return false;
            }
            if (name.Length > 20)
            {
                MessageBoxEx.Show(Resources.MsgNameLonger20);
                return false;
            }
            if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.IndexOfAny(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) >= 0 || name.Trim('.').Length == 0)
            {
                MessageBoxEx.Show(Resources.MsgCheckFormat);
                return false;
            }
            return true;
        }

        /// <summary>
        /// When a project folder of that name exists, asks whether to replace it; the old folder
        /// is then moved to the backup folder. False when the user keeps it.
        /// </summary>
        internal static bool MakeRoom(string name)
        {
            string folder = ProjectManager.ProjectPath + name;
            if (!Directory.Exists(folder))
            {
                return true;
            }
            if (MessageBoxEx.Show(Resources.MsgConflictProject, Resources.StrWarn, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return false;
            }
            Directory.CreateDirectory(ProjectManager.ProjectBackup);
            Directory.Move(folder, ProjectManager.ProjectBackup + name + "_" + DateTime.Now.ToString("yyyyMMddHHmmss"));
            return true;
        }
    }
}
