/*
 * Carries one show flag per main-window panel; as a serialized settings object its property names
 * are what the settings file stores, and the initializers give the layout used when no file
 * exists.
 */
using System;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Which panels of the main window are shown; kept in the system settings file.
    /// </summary>
    [Serializable]
    public class WindowsConfig
    {
        /// <summary>
        /// A settings file missing an entry keeps the default written here.
        /// </summary>
        public bool TableLayoutPanelCompassVisible { get; set; } = true;
        public bool TableLayoutPanelCoordinateVisible { get; set; } = true;
        public bool TableLayoutPanelHydrologyWindowVisible { get; set; } = true;
        /// <summary>
        /// These four panels start hidden; the rest start shown.
        /// </summary>
        public bool TableLayoutPanelLineNavWindowVisible { get; set; }
        public bool TableLayoutPanelPointNavWindowVisible { get; set; }
        public bool TableLayoutPanelRawDeepWindowVisible { get; set; }
        public bool TableLayoutPanelRemotionWindowVisible { get; set; }
        public bool TableLayoutPanelSateliteQualityVisible { get; set; } = true;
        public bool TableLayoutPanelSwitchVisible { get; set; } = true;
        public bool TableLayoutPanelSystemVisible { get; set; } = true;
        public bool TableLayoutPanelWaterDepthVisible { get; set; } = true;
    }
}
