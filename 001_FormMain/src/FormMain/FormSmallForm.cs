/*
 * Lets the user pick which small display panels are shown. On load, it chooses localized panel
 * images from the configured language and copies the saved visibility flags into the check boxes.
 * Each check box's CheckedChanged handler then writes its state straight back into
 * SystemConfig.Config.WindowsConfig, except the yaw view flag, which goes to the current project's
 * ShapeConfig. Changes are held in memory while the form is open, and SystemConfig.SaveConfig is
 * called when it closes.
 */
using static GARVIVEX.HydroNav.Common.ProjectManager;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.UI.Properties;
using Telerik.WinControls.UI;
namespace FormMain
{
    /// <summary>
    /// 小窗体的显示设置
    /// </summary>
    public partial class FormSmallForm : RadForm
    {
        /// <summary>
        /// InitializeComponent builds the panels and wires every CheckedChanged handler. No saved
        /// settings are read until the Load event.
        /// </summary>
        public FormSmallForm()
        {
            InitializeComponent();
        }


        #region System.

        /// <summary>
        /// Setting this raises checkBoxSystem's CheckedChanged whenever the value changes, so it
        /// also updates TableLayoutPanelSystemVisible in the config.
        /// </summary>
        public bool checkBoxSystemChecked
        {
            set { this.checkBoxSystem.Checked = value; }
            get { return this.checkBoxSystem.Checked; }
        }

        #endregion

        //窗体加载时处理
        private void FormSmallForm_Load(object sender, System.EventArgs e)
        {
            // Language codes are matched by substring, and "zh" is tested before "ru". For
            // example, "zh-CN" picks the Chinese images, "ru-RU" picks the Russian ones, and
            // "en-US" or any other value falls through to the English set.
            if (SystemConfig.Config.Lang.Contains("zh"))
            {
                panelSystem.BackgroundImage = Resources.SmallFrom_System;
                panel1.BackgroundImage = Resources.SmallForm_Coordinate;
                panel7.BackgroundImage = Resources.SmallForm_SatelliteQuality;
                pictureBox1.BackgroundImage = Resources.Compass;
                panel8.BackgroundImage = Resources.SmallForm_Line_Nav;
                panel6.BackgroundImage = Resources.SmallForm_Point_Nav;
                panel3.BackgroundImage = Resources.SmallForm_Motion;
                panelHydrology.BackgroundImage = Resources.hydrology_chs;
            }
            else if (SystemConfig.Config.Lang.Contains("ru"))
            {
                // Only the system, line and point panels get Russian images here; coordinate,
                // satellite, compass, motion and hydrology reuse the English images.
                panelSystem.BackgroundImage = Resources.time_ru;
                panel1.BackgroundImage = Resources.SmallForm_Coordinate_En;
                panel7.BackgroundImage = Resources.SmallForm_SatelliteQuality_En;
                pictureBox1.BackgroundImage = Resources.Compass_En;
                panel8.BackgroundImage = Resources.lineNav_ru;
                panel6.BackgroundImage = Resources.pointNav_ru;
                panel3.BackgroundImage = Resources.SmallForm_Motion_En;
                panelHydrology.BackgroundImage = Resources.hydrology_en;
            }
            else
            {
                panelSystem.BackgroundImage = Resources.SmallForm_System_EN;
                panel1.BackgroundImage = Resources.SmallForm_Coordinate_En;
                panel7.BackgroundImage = Resources.SmallForm_SatelliteQuality_En;
                pictureBox1.BackgroundImage = Resources.Compass_En;
                panel8.BackgroundImage = Resources.SmallForm_Line_Nav_En;
                panel6.BackgroundImage = Resources.SmallForm_Point_Nav_En;
                panel3.BackgroundImage = Resources.SmallForm_Motion_En;
                panelHydrology.BackgroundImage = Resources.hydrology_en;
            }
            
            //加载配置
            chkSwitch.Checked = SystemConfig.Config.WindowsConfig.TableLayoutPanelSwitchVisible;
            // Assigning Checked raises CheckedChanged only when the saved value differs from the
            // designer default (system, coordinate, satellite, water depth and compass start
            // checked). The handler then writes back the same value, so loading does not alter the
            // config.
            checkBoxSystem.Checked = SystemConfig.Config.WindowsConfig.TableLayoutPanelSystemVisible;
            checkBoxCoordinate.Checked = SystemConfig.Config.WindowsConfig.TableLayoutPanelCoordinateVisible;
            checkBoxSateliteQuality.Checked = SystemConfig.Config.WindowsConfig.TableLayoutPanelSateliteQualityVisible;
            checkBoxWaterDepth.Checked = SystemConfig.Config.WindowsConfig.TableLayoutPanelWaterDepthVisible;
            checkBoxCompassWindow.Checked = SystemConfig.Config.WindowsConfig.TableLayoutPanelCompassVisible;
            checkBoxlLineNavWindow.Checked = SystemConfig.Config.WindowsConfig.TableLayoutPanelLineNavWindowVisible;
            checkBoxPointNavWindow.Checked = SystemConfig.Config.WindowsConfig.TableLayoutPanelPointNavWindowVisible;
            checkBoxlRemotionWindow.Checked = SystemConfig.Config.WindowsConfig.TableLayoutPanelRemotionWindowVisible;
            chkBoxRawDeep.Checked = SystemConfig.Config.WindowsConfig.TableLayoutPanelRawDeepWindowVisible;
            // The yaw view state is read from the open project rather than from WindowsConfig. If
            // it differs from the unchecked default, its handler runs during load and redraws the
            // DXF view.
            chb_PHSee.Checked = ProjectManager.HydroNavProject.ShapeConfig.YawSee;
            chkHydrology.Checked = SystemConfig.Config.WindowsConfig.TableLayoutPanelHydrologyWindowVisible;
        }

        #region Event.

        //个人信息面板的显示处理
        private void checkBoxSystem_CheckedChanged(object sender, System.EventArgs e)
        {
            // Like the handlers below, this mirrors one check box into its matching in-memory
            // flag. Nothing is written to storage until the form closes.
            SystemConfig.Config.WindowsConfig.TableLayoutPanelSystemVisible = checkBoxSystem.Checked;
        }

        //横纵坐标
        private void checkBoxCoordinate_CheckedChanged(object sender, System.EventArgs e)
        {
            SystemConfig.Config.WindowsConfig.TableLayoutPanelCoordinateVisible = checkBoxCoordinate.Checked;
        }

        //星历信息
        private void checkBoxSateliteQuality_CheckedChanged(object sender, System.EventArgs e)
        {
            SystemConfig.Config.WindowsConfig.TableLayoutPanelSateliteQualityVisible = checkBoxSateliteQuality.Checked;

        }

        //水深信息
        private void checkBoxWaterDepth_CheckedChanged(object sender, System.EventArgs e)
        {
            SystemConfig.Config.WindowsConfig.TableLayoutPanelWaterDepthVisible = checkBoxWaterDepth.Checked;
        }
    
        //方位指示设置
        private void checkBoxCompassWindow_CheckedChanged(object sender, System.EventArgs e)
        {
            SystemConfig.Config.WindowsConfig.TableLayoutPanelCompassVisible = checkBoxCompassWindow.Checked;
        }

        //导航偏差设置
        private void checkBoxlLineNavWindow_CheckedChanged(object sender, System.EventArgs e)
        {
            SystemConfig.Config.WindowsConfig.TableLayoutPanelLineNavWindowVisible = checkBoxlLineNavWindow.Checked;
        }
 
        //点位设置
        private void checkBoxPointNavWindow_CheckedChanged(object sender, System.EventArgs e)
        {
            SystemConfig.Config.WindowsConfig.TableLayoutPanelPointNavWindowVisible = checkBoxPointNavWindow.Checked;
        }

        //方向显示设置
        private void chb_PHSee_CheckedChanged(object sender, System.EventArgs e)
        {
            // This flag belongs to the project's shape settings, not to the window layout config.
            ProjectManager.HydroNavProject.ShapeConfig.YawSee = chb_PHSee.Checked;
            // Invalidate forces the DXF view to repaint, so the yaw display change shows at once
            // instead of on the next redraw.
            ProjectManager.DXF.Invalidate();
        }

        #endregion
    
        //窗体关闭时处理
        private void FormSmallForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Every visibility change made on this form reaches storage only through this call,
            // whether the form is closed by the user or by code.
            SystemConfig.SaveConfig();
        }

        /// <summary>
        /// Stores the motion panel's visibility; panel3 shows the motion image for this check box.
        /// </summary>
        private void checkBoxlRemotionWindow_CheckedChanged(object sender, System.EventArgs e)
        {
            SystemConfig.Config.WindowsConfig.TableLayoutPanelRemotionWindowVisible = checkBoxlRemotionWindow.Checked;
        }

        /// <summary>
        /// Stores the raw depth panel's visibility flag.
        /// </summary>
        private void chkBoxRawDeep_CheckedChanged(object sender, System.EventArgs e)
        {
            SystemConfig.Config.WindowsConfig.TableLayoutPanelRawDeepWindowVisible = chkBoxRawDeep.Checked;
            SystemConfig.Config.WindowsConfig.TableLayoutPanelRawDeepWindowVisible = chkBoxRawDeep.Checked;
        }

        /// <summary>
        /// Stores the switch panel's visibility; chkSwitch is the first entry in the flow layout
        /// and has no background image.
        /// </summary>
        private void chkSwitch_CheckedChanged(object sender, System.EventArgs e)
        {
            SystemConfig.Config.WindowsConfig.TableLayoutPanelSwitchVisible = chkSwitch.Checked;
        }

        /// <summary>
        /// Stores the hydrology panel's visibility, whose image is chosen by language on load.
        /// </summary>
        private void chkHydrology_CheckedChanged(object sender, System.EventArgs e)
        {
            SystemConfig.Config.WindowsConfig.TableLayoutPanelHydrologyWindowVisible = chkHydrology.Checked;
        }

    }
}
