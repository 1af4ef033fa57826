using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CRSPropertyGrid;
using GARVIVEX.HydroNav.Common;

namespace FormMain
{
    /// <summary>
    /// Start of the program: settings and language, the coordinate-system resources, the current
    /// project, the licence check, then the main window.
    /// </summary>
    static class Program
    {
        /// <summary>Project opened when the settings name none that can be loaded.</summary>
        private const string DefaultProjectName = "Default";

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // As .NET Framework does by default: an exception that leaves an event handler is shown, and the program goes on.
            Application.ThreadException += (sender, e) =>
            {
                Log.WriteLog(LogType.Error, e.Exception.ToString());
                MessageBoxEx.Show(e.Exception.Message);
            };
            // The data files (ellipsoid lists, licence settings) are read from the working folder.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);

            SystemConfig.LoadConfig();
            string lang = SystemConfig.Config.Lang;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
            }
            catch (CultureNotFoundException)
            {
                Log.WriteLog(LogType.Error, "Unknown language " + lang);
            }
            try
            {
                CRSProperty.LoadResource(lang);
            }
            catch (Exception ex)
            {
                Log.WriteLog(LogType.Error, "LoadResource: " + ex.Message);
            }

            OpenCurrentProject();
            SoftwareRegister.Check();
            Application.Run(new FormMain());
        }

        /// <summary>
        /// Opens the project the settings name, else the default project (made when missing).
        /// </summary>
        internal static void OpenCurrentProject()
        {
            HydroNavProject project = LoadProject(SystemConfig.Config.CurrentProject);
            if (project == null)
            {
                project = LoadProject(DefaultProjectName) ?? HydroNavProject.CreatePro(DefaultProjectName);
            }
            ProjectManager.SetCurrentProject(project);
            SystemConfig.Config.CurrentProject = project.ProjectName;
        }

        private static HydroNavProject LoadProject(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            string folder = ProjectManager.ProjectPath + name + Path.DirectorySeparatorChar;
            return HydroNavProject.LoadPro(folder + name + ".nav");
        }
    }
}
