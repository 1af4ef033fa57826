/*
 * Dialog for changing the current project's name and coordinate system. The coordinate-system grid
 * edits the project's own coordinate-system object directly. OK checks any new name, moves the
 * project folder to that name, saves the project, passes the coordinate system to the converter
 * and saves the config. Closing any other way reloads the coordinate system from the saved .crd
 * file, which undoes the grid edits.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CRSPropertyGrid;
using GARVIVEX.HydroNav.Common;
using Telerik.WinControls.UI;

namespace FormMain
{
    /// <summary>
    /// The current project's name (its folder is renamed with it) and coordinate system.
    /// </summary>
    public partial class FormModifyProject : RadForm
    {
        private HydroNavProject project;

        public FormModifyProject()
        {
            InitializeComponent();
            project = ProjectManager.HydroNavProject;
            textBoxName.Text = project.ProjectName;
            textBoxFolder.Text = project.ProjectPath;
            // The editor changes the project's own definition; leaving without OK reloads the saved one.
            crsPropertyGrid.CRSPropertyObj = project.CrsProperty;
            this.FormClosing += FormModifyProject_FormClosing;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string name = textBoxName.Text.Trim();
            if (name != project.ProjectName)
            {
                // A failed check, or a user who keeps an existing folder of that name, leaves the
                // dialog open with nothing changed.
                if (!FormNewProject.CheckName(name) || !FormNewProject.MakeRoom(name))
                {
                    return;
                }
                string oldName = project.ProjectName;
                string folder = ProjectManager.ProjectPath + name;
                try
                {
                    if (Directory.Exists(project.ProjectPath))
                    {
                        // ProjectPath ends with a separator, as the .crd path built on closing
                        // shows; trimming it makes the source the folder itself.
                        Directory.Move(project.ProjectPath.TrimEnd(Path.DirectorySeparatorChar), folder);
                        // Files still named after the old project are removed from the moved
                        // folder; SavePro runs only after the name changes.
                        File.Delete(Path.Combine(folder, oldName + ".nav"));
                        File.Delete(Path.Combine(folder, oldName + ".crd"));
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message, GARVIVEX.HydroNav.Common.Properties.Resources.Tip_strError);
                    // The dialog stays open and the project name and config keep their old values.
                    return;
                }
                project.ProjectName = name;
                SystemConfig.Config.CurrentProject = name;
            }
            project.SavePro();
            CoordinatesConverter.UpdateCRSProperty(project.CrsProperty);
            SystemConfig.SaveConfig();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FormModifyProject_FormClosing(object sender, FormClosingEventArgs e)
        {
            string crd = project.ProjectPath + project.ProjectName + ".crd";
            // Cancel and the window's close button both lead here; with no saved .crd file, the
            // edited coordinate system is kept.
            if (this.DialogResult != DialogResult.OK && File.Exists(crd))
            {
                project.CrsProperty = CRSProperty.Load(crd);
            }
        }
    }
}
