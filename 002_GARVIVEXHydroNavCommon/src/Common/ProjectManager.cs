using System;
using System.IO;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// The current project and what goes with it: its device tree (MeasureUnit), the chart
    /// controls and the folders projects are kept in.
    /// </summary>
    public static class ProjectManager
    {
        public static HydroNavProject HydroNavProject { get; set; }

        /// <summary>
        /// The device tree of the running survey; normally the current project's DeviceTree (the
        /// simulator swaps in its own).
        /// </summary>
        public static SensorTree MeasureUnit { get; set; }

        public static IDXFControl2D DXF { get; set; }

        /// <summary>
        /// The chart control of the sounding-sample window.
        /// </summary>
        public static IDXFControl2D DXFX { get; set; }

        /// <summary>
        /// Folder holding one folder per project, beside the program, with a trailing separator.
        /// </summary>
        public static string ProjectPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "projects") + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// Folder where a project folder is backed up before another copy replaces it.
        /// </summary>
        public static string ProjectBackup
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "projectsBackup") + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// Makes p the current project: its device tree becomes MeasureUnit (and sets the boat
        /// count the chart draws), its saved data libraries replace those on the chart, and the
        /// chart takes its background colour.
        /// </summary>
        public static void SetCurrentProject(HydroNavProject p)
        {
            HydroNavProject = p;
            MeasureUnit = p.DeviceTree;
            GARVIVEX.Common.Constant.BoatTotalCnt = p.DeviceTree.Root.Length;
            p.GiveLibraries();
            CoordinatesConverter.UpdateCRSProperty(p.CrsProperty);
            if (DXF != null) DXF.BackColorReserve = p.ShapeConfig.BackColorReserve;
        }

        /// <summary>
        /// Sends a command to the sounder of the running device tree.
        /// </summary>
        public static void SendCommand(byte[] data)
        {
            if (MeasureUnit != null)
                MeasureUnit.SendDepthCommand(data);
        }
    }
}
