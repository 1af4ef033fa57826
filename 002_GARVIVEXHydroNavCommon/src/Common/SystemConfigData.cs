using System;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// The program-wide settings behind SystemConfig.Config: interface language, current project,
    /// last folder a project was opened from, length unit, plan-line and piling entries, and the
    /// panel layout.
    /// </summary>
    [Serializable]
    public class SystemConfigData
    {
        public string Lang { get; set; } = "en-US";
        public string CurrentProject { get; set; } = "";
        public string OpenProPath { get; set; } = "";
        /// <summary>
        /// True when lengths are entered and shown in feet; values are always stored in metres.
        /// </summary>
        public bool UnitFeet { get; set; }
        public string PilingValue { get; set; } = "0";
        public int PlanlineAngle { get; set; }
        public int PlanlineDistance { get; set; } = 50;
        public WindowsConfig WindowsConfig { get; set; } = new WindowsConfig();
    }
}
