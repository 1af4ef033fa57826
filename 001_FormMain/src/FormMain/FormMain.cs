/*
 * Handles the main window's menu and toolbar clicks: creating, opening and configuring projects,
 * opening tool windows, and switching among draw, show and measure work modes. Recording is run by
 * the Start, Pause, Stop and change-line handlers. They call ProjectManager.MeasureUnit, keep the
 * Enabled states of the three toolbar buttons in step with the record state, and send a numbered
 * parameter code to the connected device over one of two channels chosen by
 * Constant.ApGpsCommunicateFlag. Handlers that replace or reconfigure the project refuse to run
 * while MeasureUnit.Recording is true. Some tool windows are kept in fields and reused until
 * disposed; the others are modal and built anew on each click.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using System.Threading;
using Telerik.WinControls.UI;
using GARVIVEX.HydroNav.Common;
using System.IO;
using GARVIVEX.HydroNav.CorlDirectionCtrl;
using System.Diagnostics;
using SystemCommand;
using GARVIVEX.HydroNav.UI;
using GARVIVEX.HydroNav.Control;
using GARVIVEX.HydroNav.BoatControl.RawDeepControl;
using GARVIVEX.Common;
using Properties = GARVIVEX.HydroNav.Common.Properties;

namespace FormMain
{
    public partial class FormMain : RadForm, IFormMain, IClearable
    {
        #region 菜单响应
        private void NewProj＿toolStripMenuItem_Click(object sender, EventArgs e)
        {            
            try
            {
                // Creating a project while recording is refused up front, so the recorder never
                // writes into a project that is about to be replaced.
                if (ProjectManager.MeasureUnit.Recording)
                {
                    MessageBoxEx.Show(Properties.Resources.strIsMeasuringPleaseStop);
                    return;
                }

                // formSystemSetting is modeless and may still hold the communication links open,
                // so they are closed before the current project is saved and replaced.
                if (formSystemSetting != null)
                {
                    formSystemSetting.closeCommunication();
                }
               // Open child windows are closed and the current project is saved before the modal
               // new-project dialog runs, so nothing still shows or edits the old project.
               closeOpenForm();
               Save();
               SystemConfig.Config.WindowsConfig.TableLayoutPanelRawDeepWindowVisible = false;
               SystemConfig.Config.WindowsConfig.TableLayoutPanelRawDeepWindowVisible = false;
               formNewProject = new FormNewProject();
                formNewProject.ShowDialog();
                GARVIVEX.Common.Constant.antennaName = "";
                
               // The refresh runs on a background thread, so it cannot keep the process alive at
               // exit. flag is set and ResetInfo runs before Start is called, so the thread starts
               // after both.
               threadPorject = new Thread(new ThreadStart(projectFresh));
                flag = true;
                ResetInfo();
                //启动进度条调用projectFresh()
                threadPorject.IsBackground = true;
                threadPorject.Start();
              
                // The dialog can be cancelled, so HydroNavProject may be null here; in that case
                // the status label keeps its old text.
                if(ProjectManager.HydroNavProject != null)
                {
                    ProInfo_toolStripStatusLabel.Text = ProjectManager.HydroNavProject.ProjectName ?? string.Empty;
                }

                label11.ResetText();
                // A new empty list replaces the colour grid points, so points from the previous
                // project are not drawn over the new one.
                PColorDataManager.Instance.PcolorGridPointList = new List<GARVIVEX.HydroNav.Common.DColorPoint>();

                // Printing is stopped only through its flags, and only when a print form exists
                // and is not disposed.
                if (print != null && !print.IsDisposed)
                {
                    print.PrintThreadFlag = false;
                    print.ListenThreadFlag = false;
                    Constant.isPrintThreadFlag = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure in this handler is only logged, and the user gets no message.
                Log.WriteLog(LogType.Error, "Create Project Exception!" + ex.ToString());
            }           
        }

        private void openProject＿toolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opening a project while recording is refused, so the current record is never cut
                // off by a project switch.
                if (ProjectManager.MeasureUnit.Recording)
                {
                    MessageBoxEx.Show(Properties.Resources.strIsMeasuringPleaseStop);
                    return;
                }

                if (formSystemSetting != null)
                {
                    formSystemSetting.closeCommunication();
                }

                closeOpenForm();

                OpenFileDialog openProject = new OpenFileDialog();
                openProject.DefaultExt = ".Nav";
                openProject.Filter = Properties.Resources.NavProjectFile;
                // With no remembered folder, or one that no longer exists, the dialog starts in
                // the "projects" folder under the application base directory.
                if (SystemConfig.Config.OpenProPath == "" || !Directory.Exists(SystemConfig.Config.OpenProPath))
                {
                    openProject.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + "projects";
                }
                else
                {
                    openProject.InitialDirectory = SystemConfig.Config.OpenProPath;
                }
                if (openProject.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // The current project is saved and its run is ended before any path is
                        // read from the chosen file.
                        Save();
                        ProjectManager.MeasureUnit.EndRun();
                        string selectProjectPath = openProject.FileName;
                        //记录打开工程的路径
                        SystemConfig.Config.OpenProPath = Path.GetDirectoryName(selectProjectPath);
                        //选择的工程文件名
                        string selectBaseProName = Path.GetFileNameWithoutExtension(selectProjectPath);
                        //选择的工程文件的文件夹名称
                        string selectProjectFileName = Path.GetDirectoryName(selectProjectPath);
                        // The project name is the last folder in the chosen path. For example, for
                        // ...\Survey1\Survey1.nav, selectBaseProName is "Survey1",
                        // selectProjectFileName ends in \Survey1, and projectName is "Survey1".
                        string projectName = selectProjectFileName.Substring(selectProjectFileName.LastIndexOf(Path.DirectorySeparatorChar) + 1); 

                        ///目标工程存储的路径
                        string projectPath = ProjectManager.ProjectPath + projectName + Path.DirectorySeparatorChar;
                        //复制到的路径 
                        string backupPath = ProjectManager.ProjectPath + selectBaseProName + Path.DirectorySeparatorChar;
                        // projectPath is where the project lives in the project store, and
                        // backPath is the folder that receives a backup of a stored copy before it
                        // is overwritten. Because of the name check below, backupPath always
                        // equals projectPath by the time it is used.
                        string backPath = ProjectManager.ProjectBackup + projectName;

                       //选择的工程文件夹和选择的工程文件名称须一致
                       if(selectBaseProName != projectName)
                        {
                            MessageBoxEx.Show(Properties.Resources.Tip_ProtectNameError);
                            return;
                        }

                        string projectTempName = Path.GetFileNameWithoutExtension(selectProjectPath); // 临时文件的命名.更改成和名字一样.

                        // The project is loaded into a local before any copy or delete, and
                        // becomes the current one only at SetCurrentProject below. Every early
                        // return leaves the current project and the files on disk as they were.
                        HydroNavProject project = HydroNavProject.LoadPro(selectProjectPath);
                        if (project == null)
                        {
                            MessageBoxEx.Show(Properties.Resources.MsgNotOpenPro);
                            return;
                        }

                        // The name stored inside the project must also match the file name, or the
                        // open is refused before any file is touched.
                        if (project.ProjectName != projectTempName)
                        {
                            MessageBoxEx.Show(Properties.Resources.Tip_strCurrentFile);
                            return;
                        }

                        // A folder for this name already exists in the store. If the chosen file
                        // is the store's own .nav file, the project is opened in place and nothing
                        // is copied.
                        if (Directory.Exists(projectPath))
                        {
                            if (!selectProjectPath.Equals(projectPath + selectBaseProName + ".nav"))
                            {
                                // When CheckNavFileCnt reports more than one for the chosen file,
                                // the open is refused before the user is asked about the conflict.
                                if(CheckNavFileCnt(selectProjectPath) > 1)
                                {
                                    MessageBoxEx.Show(Properties.Resources.Tip_strMoreFileError);
                                    return;
                                }

                                // Yes replaces the stored project with the chosen one; No leaves
                                // everything as it was and returns.
                                DialogResult dr = MessageBoxEx.Show(Properties.Resources.MsgConflictProject, Properties.Resources.StrWarn, MessageBoxButtons.YesNo);
                                if (dr == DialogResult.Yes)
                                {
                                    //检查备份目录是否存在.
                                    if (Directory.Exists(backPath))
                                    {
                                        // An older backup of this project already exists, and the
                                        // user must agree before it is deleted to make room for
                                        // the new one.
                                        dr = MessageBoxEx.Show(Properties.Resources.Tip_BackupExist, Properties.Resources.StrWarn, MessageBoxButtons.YesNo);
                                        if(dr == DialogResult.No)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            Directory.Delete(backPath, true);
                                        }
                                    }

                                    // The order matters: the stored .nav is first passed to
                                    // fileCopy with the backup folder as target, then the stored
                                    // folder is removed, then the chosen file is passed to
                                    // fileCopy with the emptied store path. fileCopy takes the
                                    // target folder first and the .nav path second.
                                    fileCopy(backPath + Path.DirectorySeparatorChar, projectPath + selectBaseProName + ".nav");
                                    Directory.Delete(projectPath, true);
                                    fileCopy(projectPath, selectProjectPath);
                                }
                                else if (dr == DialogResult.No)
                                {
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // The project is not yet in the store. After the same count check, the
                            // chosen file is passed to fileCopy with the new store folder as
                            // target.
                            if (CheckNavFileCnt(selectProjectPath) > 1)
                            {
                                MessageBoxEx.Show(Properties.Resources.Tip_strMoreFileError);
                                return;
                            }
                            else
                            {
                                fileCopy(backupPath, selectProjectPath);
                            }
                        }

                        // The loaded project becomes current only after all copying has succeeded,
                        // and its name is saved in the config so later code can find it.
                        ProjectManager.SetCurrentProject(project);
                        SystemConfig.Config.CurrentProject = ProjectManager.HydroNavProject.ProjectName;
                        SystemConfig.SaveConfig();
                        ProInfo_toolStripStatusLabel.Text = ProjectManager.HydroNavProject.ProjectName ?? string.Empty;

                        // The map is refilled for the new project, and the raw-depth buffer is
                        // cleared to fully transparent (alpha 0), so no trace from the old project
                        // stays on screen.
                        ProjectManager.DXF.DxfLayer.FillToScreen(); //重新加载地图.
                        if (rawDeepPicture.DcBufferData != null)
                        {
                            rawDeepPicture.DcBufferData.Clear(Color.FromArgb(0, 0, 0, 0));
                        }
                        Constant.rawDataList.Clear();
                        ResetInfo();

                        // The piling counter and the print flags are reset so marks and printouts
                        // restart from zero for the opened project.
                        Constant.PilingNum = 0;
                        if (print != null && !print.IsDisposed)
                        {
                            print.PrintThreadFlag = false;
                            print.ListenThreadFlag = false;
                            Constant.isPrintThreadFlag = false;
                        }
                        newProjectRefresh();
                    }
                    catch (Exception eq)
                    {
                        // Failures in the copy and load steps are shown to the user; failures
                        // outside this block are only logged by the outer catch.
                        MessageBoxEx.Show(eq.Message, Properties.Resources.StrWarn);
                        return;
                    }
                }
            }
            catch (Exception ex)
            { Log.WriteLog(LogType.Error, "Open Project:" + ex.ToString()); }         
        }

       
        private void projectParam＿toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Project parameters cannot change while recording, since the recorder depends on
            // them.
            if (ProjectManager.MeasureUnit.Recording)
            {
                MessageBoxEx.Show(Properties.Resources.strIsMeasuringPleaseStop);
                return;
            }

            //设置工程参数前关闭设置坐标窗口
            if ((System.Windows.Forms.Application.OpenForms != null) && (System.Windows.Forms.Application.OpenForms.Count > 1))
            {
                // The loop runs from the end because Close removes the form from OpenForms; it
                // stops at the first form whose Name is "FormCoordinate".
                for (int i = System.Windows.Forms.Application.OpenForms.Count - 1; i >= 0; i--)
                {
                    System.Windows.Forms.Form temp = System.Windows.Forms.Application.OpenForms[i];
                    if (temp.Name == "FormCoordinate")
                    {
                        temp.Close();
                        break;
                    }
                }
            }
            
            try
            {
                SystemConfig.Config.WindowsConfig.TableLayoutPanelRawDeepWindowVisible = false;
                SystemConfig.Config.WindowsConfig.TableLayoutPanelRawDeepWindowVisible = false;
                formProject = new FormModifyProject();
                formProject.ShowDialog();
                //刷新坐标系名称
                dxfControl2D.m_dxfLayer.FillToScreen();            
            }
            catch (Exception ex)
            {
                Log.WriteLog(LogType.Error, "Project Params:" + ex.ToString());
            }
        }

        private void SysSet＿toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only one settings window exists at a time. A closed (disposed) one is rebuilt, and a
            // live one is restored from minimised and brought to the front.
            if (formSystemSetting == null || formSystemSetting.IsDisposed)
            {
                formSystemSetting = new FormSystemSetting();
                formSystemSetting.Show();
            }
            else
            {
                formSystemSetting.WindowState = FormWindowState.Normal;
                formSystemSetting.Show();
                formSystemSetting.Activate();
            }
        }

        private void HeadCtrl＿toolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormDirCorl frmHeadCtrl = new FormDirCorl();
            frmHeadCtrl.ShowDialog();
        }

        private void RecdCtrl＿toolStripMenuItem_Click(object sender, EventArgs e)
        {
           FormRecordCtrl frmRecordCtrl = new FormRecordCtrl();
            frmRecordCtrl.ShowDialog();
            
        }

        private void ColorSet＿toolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormColorConfig frmColorCtrl = new FormColorConfig();
            frmColorCtrl.ShowDialog();
        }

        private void SounderView＿toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exactly one of the two navigation panels is visible: the point panel shows when the
            // menu item is unchecked, and the line panel shows when it is checked.
            SystemConfig.Config.WindowsConfig.TableLayoutPanelPointNavWindowVisible = !toolStripMenuItem_SounderView.Checked;
            SystemConfig.Config.WindowsConfig.TableLayoutPanelLineNavWindowVisible = !SystemConfig.Config.WindowsConfig.TableLayoutPanelPointNavWindowVisible;
        }

        /// <summary>
        /// 图层管理
        /// </summary>
        /// 
        private void toolStripMenuItem_Click_MapImport(object sender, EventArgs e)
        {
            // The layer manager is modeless and is reused while it is alive. It is given
            // dxfControl2D so its layer changes act on the map shown here.
            if (formLayerManage == null || formLayerManage.IsDisposed)
            {
                formLayerManage = new FormLayerManage(this.dxfControl2D);
                formLayerManage.Show();
            }
            else
            {
                formLayerManage.WindowState = FormWindowState.Normal;
                formLayerManage.Activate();
            }
        }

        /// <summary>
        /// 坐标库设置
        /// </summary>
        /// 
        private void toolStripMenuItem_Click_CoorLib(object sender, EventArgs e)
        {
            // Same single-instance rule as the layer manager: rebuild only after the window has
            // been disposed, otherwise restore it and activate it.
            if (formCoordinate == null || formCoordinate.IsDisposed)
            {
                formCoordinate = new FormCoordinate();
                formCoordinate.Show();
            }
            else
            {
                formCoordinate.WindowState = FormWindowState.Normal;
                formCoordinate.Activate();
            }            
        }

      

        private void button1ChangeStartEnd_MouseClick(object sender, MouseEventArgs e)
        {
            // Each click flips bIsChangeStartEnd, so two clicks return the line tool to its first
            // state.
            if (!dxfControl2D.m_drawLine.bIsChangeStartEnd)
            {
                dxfControl2D.m_drawLine.bIsChangeStartEnd = true;
            }
            else
            {
                dxfControl2D.m_drawLine.bIsChangeStartEnd = false;
            }
        }

        private void Cal_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormConvertParam frmConvertParam = new FormConvertParam();
            frmConvertParam.ShowDialog();
        }

        private void WaveEdit_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            SystemConfig.Config.WindowsConfig.TableLayoutPanelRawDeepWindowVisible = false;
            SystemConfig.Config.WindowsConfig.TableLayoutPanelRawDeepWindowVisible = false;
            FormWaterLevel frmWaterLevel = new FormWaterLevel();
            frmWaterLevel.ShowDialog();
        }

        private void WaterDepSampling_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A new sampling dialog is built on each click over the current map control, and
                // any error, including one from the constructor, is shown rather than logged.
                formDepthSampling = new FormSample(this.dxfControl2D);
                formDepthSampling.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message, Properties.Resources.Tip_strError);                
            }
        }
        #endregion

        private void DataExport＿toolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormDataOut frmDataOut = new FormDataOut();
            frmDataOut.ShowDialog();
        }

        private void SmallForm＿toolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormSmallForm frmSmallForm = new FormSmallForm();
            frmSmallForm.ShowDialog();
        }

        private void toolStripMenuItemDepthSounderNav_Click(object sender, EventArgs e)
        {
            // This entry reconfigures the sounder, so it is refused while recording.
            if (ProjectManager.MeasureUnit.Recording)
            {
                MessageBoxEx.Show(Properties.Resources.strIsMeasuringPleaseStop);
                return;
            }

            // The project is saved and the connection is dropped before the settings dialog opens.
            // Connect(true) runs only after the dialog closes, so new settings are used on
            // reconnect.
            Save();
            Connect(false);
            if (formSystemSetting != null)
            {
                formSystemSetting.closeCommunication();
            }
            FormSystemSetting frmSystemSetting = new FormSystemSetting();
            frmSystemSetting.ShowDialog();
            Connect(true);
            //测深仪配置完之后打开记录控制
            RecdCtrl＿toolStripMenuItem_Click(null, null);
            tsb_Messure_Mode_Click(null, null); //默认打开测量模式   
            tsb_Start_Click(null, null); //默认打开开始记录测线
        }

        private void BrowAIS＿toolStripMenuItem_Click(object sender, EventArgs e)
        {
            string url = "http://www.ais.msa.gov.cn/";
            System.Diagnostics.Process.Start(url);
        }

        private void LineLib＿toolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormLine lineList = new FormLine();
            lineList.ShowDialog();
        }

        private void SoftwareReg＿toolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegister registerForm = new FormRegister();
            registerForm.ShowDialog();
        }

        private void Version＿toolStripMenuItem_Click(object sender, EventArgs e)
        {
            GARVIVEX.HydroNav.UI.About aboutForm = new GARVIVEX.HydroNav.UI.About();
            aboutForm.ShowDialog(this);            
        }

        private void Grid＿toolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // The grid layer's visibility follows the check state, and Invalidate makes the map
            // repaint so the change shows at once.
            BaseLayer.Visible = toolStripMenuItem_Grid.Checked;
            dxfControl2D.Invalidate();
        }

        /// <summary>
        /// 在线更新.
        /// </summary>
        private void toolStripMenuItem_upgrade_Click(object sender, EventArgs e)
        {
            // A new upgrade run starts only when no upgrade window is open.
            if (upgrade == null || upgrade.IsDisposed)
            {
                onlineUpgrade(true);
            }
        }

        private void toolStripMenuItem_Readme_Click(object sender, EventArgs e)
        {
            try
            {
                string path;
                // Only the exact language code "zh-CN" selects the Chinese help. The path starts
                // with a backslash because StartupPath has no trailing separator.
                if (SystemConfig.Config.Lang == "zh-CN")
                {
                    path = @"\Readme_zh.CHM";
                }
                else
                {
                    path = @"\Readme_en.CHM";
                }
                // If the help file is missing or cannot be opened, the exception text is shown.
                System.Diagnostics.Process.Start(Application.StartupPath + path);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
            }
        }

        private void toolStripMenuItem_understand_Click(object sender, EventArgs e)
        {
            FormApacheInfo apacheInfo = new FormApacheInfo();
            apacheInfo.ShowDialog();
        }

        private void toolStripMenuItem_user_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure to open the user manual is ignored without a message.
                System.Diagnostics.Process.Start(Application.StartupPath + "\\HydroSurvey.CHM");
            }
            catch { }
        }

        private void saveProject_toolStripButton_Click(object sender, EventArgs e)
        {
            // The success message is reached only if Save returns without throwing.
            Save();

            MessageBoxEx.Show(Properties.Resources.MsgSaveSuccess);
        }      

        private void tsb_Messure_Mode_Click(object sender, EventArgs e)
        {
            // A mode change during recording asks first. Yes stops recording through the Stop
            // handler, and No cancels the mode change.
            if (ProjectManager.MeasureUnit.Recording)
            {
                if (!tsb_Messure_Mode.Enabled || !tsb_Show_Mode.Enabled)
                {
                    DialogResult dr = MessageBoxEx.Show(Properties.Resources.strIsMeasuringChangeMode, Properties.Resources.StrWarn, MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes)
                    {
                        tsb_Stop_Click(null, null);
                    }
                    else{
                        return;
                    }                    
                }
            }


            // Show mode creates a virtual node, so leaving it destroys that node before measure
            // mode starts.
            if (ToolStripMenuItem_ShowType.Checked)
            {               
                VirtualNode.Instance.DestroyVirtualNode();
            }





            try
            {
                // If the measuring server fails to start, the measure menu item is unchecked and
                // the work mode stays unchanged.
                ProjectManager.MeasureUnit.StartServer();
            }
            catch (Exception ex)
            {
                toolStripMenuItem_MeasureType.Checked = false;
                MessageBoxEx.Show(ex.Message);
                return;
            }
          
            WorkModeManager.WorkMode = EmWorkMode.Mode_Messure;            
            WorkModeManager.ToolMode = EmToolMode.Mode_TraceDrawLine;//和头控一致，都默认画线坐标    
            // GpsReceiveCnt is reset so the wait for GPS data starts counting again in the new
            // mode.
            Constant.GpsReceiveCnt = 0;//重置GPS等待初始值
            ResetSwitch();
            UpdateMenuStatusInitMode();

            //---发送视图模式到AP100-引导状态---
            string str = " ";
            string strData = "01";
            string strData1 = "01";
            // The checksum input is the single byte 0x01 taken from strData1, so cheSum.Length is
            // 1.
            byte[] cheSum = strData1.Split(' ').Select(t => Convert.ToByte(t, 16)).ToArray();
            int num = GetCrcCheck(0x01, cheSum.Length, cheSum);
            // strCheck is hex with no padding. For example, a checksum of 10 gives "a", which
            // converts back to the single byte 0x0A below. The value must fit in one byte for that
            // conversion to succeed.
            string strCheck = Convert.ToString(num, 16);
            // Fields are joined with single spaces so the Split below yields one hex token per
            // byte, giving the 9-byte frame AA AA 02 05 01 <check> 01 BB BB.
            string strSData = "AA" + str + "AA" + str + "02" + str + "05" + str + strData + str + strCheck + str + strData1 + str + "BB" + str + "BB";
            byte[] byrData = strSData.Split(' ').Select(t => Convert.ToByte(t, 16)).ToArray();
            ProjectManager.SendCommand(byrData);
            //----------end-------------

        }

        private void tsb_Draw_Mode_Click(object sender, EventArgs e)
        {
            if (ProjectManager.MeasureUnit.Recording)
            {
                if (!tsb_Messure_Mode.Enabled || !tsb_Show_Mode.Enabled)
                {
                   DialogResult dr = MessageBoxEx.Show(Properties.Resources.strIsMeasuringChangeMode, Properties.Resources.StrWarn, MessageBoxButtons.YesNo);
                   if (dr == DialogResult.Yes)
                   {
                       tsb_Stop_Click(null, null);
                   }
                   else
                   {
                       return;
                   }                    
                }
            }
            // The measuring server is stopped only when measure mode is the one checked, so draw
            // mode never leaves it running.
            if (toolStripMenuItem_MeasureType.Checked)
            {
                ProjectManager.MeasureUnit.StopServer();
            }

            if (ToolStripMenuItem_ShowType.Checked)
            {
                VirtualNode.Instance.DestroyVirtualNode();
            }         
            WorkModeManager.WorkMode = EmWorkMode.Mode_Draw;
            WorkModeManager.ToolMode = EmToolMode.Mode_TraceDrawLine;//和头控一致，都默认画线坐标
            UpdateMenuStatusInitMode();
        }
       



        private void tsb_Show_Mode_Click(object sender, EventArgs e)
        {
            if (ProjectManager.MeasureUnit.Recording)
            {
                if (!tsb_Messure_Mode.Enabled || !tsb_Show_Mode.Enabled)
                {
                    DialogResult dr = MessageBoxEx.Show(Properties.Resources.strIsMeasuringChangeMode, Properties.Resources.StrWarn, MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes)
                    {
                        tsb_Stop_Click(null, null);
                    }
                    else
                    {
                        return;
                    }                    
                }
            }

            if (toolStripMenuItem_MeasureType.Checked)
            {
                ProjectManager.MeasureUnit.StopServer();
            }

            // The virtual node is placed at the centre of the map's width and height.
            VirtualNode.CreateVirtualNode(ProjectManager.DXF.Width / 2, ProjectManager.DXF.Height / 2);
            WorkModeManager.WorkMode = EmWorkMode.Mode_Show;
            WorkModeManager.ToolMode = EmToolMode.Mode_TraceDrawLine;//和头控一致，都默认画线坐标
            ResetSwitch();
            UpdateMenuStatusInitMode();
        }

        private void tsb_Stop_Click(object sender, EventArgs e)
        {
            // Code "3" is sent when recording stops. Flag 1 uses SendParametersMessage. Flag 2
            // sends the string as bytes in the system default encoding and waits 100 ms. Any other
            // flag value sends nothing.
            string systemParameter = GetParametersSendAP100("3");
            if (Constant.ApGpsCommunicateFlag == 1)
            {
                SendParametersMessage(systemParameter);
            }
            else if (Constant.ApGpsCommunicateFlag == 2)
            {
                ProjectManager.SendCommand(Encoding.Default.GetBytes(systemParameter));
                System.Threading.Thread.Sleep(100);
            }

            try
            {
                ProjectManager.MeasureUnit.StopRecord();
                // The handlers are removed by building new delegates, which match the ones added
                // in tsb_Start_Click because they name the same target and method.
                ProjectManager.MeasureUnit.Piling -= new NodeHandler(SendPilingMessage);
                ProjectManager.MeasureUnit.Piling -= new NodeHandler(PilingRecord);
                
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
                // If StopRecord throws, the buttons keep their recording state and the piling
                // handlers stay attached.
                return;
            }

            tsb_Start.Enabled = true;
            tsb_Pause.Enabled = false;
            tsb_Stop.Enabled = false;
         
            WorkModeManager.ToolMode = EmToolMode.Mode_TraceDrawLine;//和头控一致，都默认画线坐标
            UpdateMenuStatus();
        }

        private void tsb_Start_Click(object sender, EventArgs e)
        {
            // When registration checking is on, recording will not start without a valid
            // registration.
            if(Constant.isRegisterFlag && !SoftwareRegister.IsRegistryValid)
            {
                MessageBoxEx.Show(Properties.Resources.ResourceManager.GetString("KeyErrorTip"));
                return;
            }
            //当GPS大于1分钟未收到值，则不能开始记录测线
            if (!tsb_Pause.Enabled && !tsb_Stop.Enabled)
            {
                if (!getSateFlag)
                {
                    MessageBoxEx.Show(Properties.Resources.Tip_NoGetSate);
                    return;
                }
                formMesrStrt = new FormMesrStrt();
                // The start dialog must return OK only in measure mode. In other modes it is built
                // but never shown, and recording starts directly.
                if (tsb_Messure_Mode.Checked && formMesrStrt.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                //开始记录数据.
                try
                {
                    //切换终端时把PilingNum 设置为0，防止切换后打的标记没有弹出设置窗口
                    Constant.PilingNum = 0;
                    ProjectManager.MeasureUnit.StartRecord();
                    if (print != null && !print.IsDisposed)
                    {
                        print.RecordOperation = 1;
                    }

                    string systemParameter = GetParametersSendAP100("1");
                    if (Constant.ApGpsCommunicateFlag == 1)
                    {
                        SendParametersMessage(systemParameter);
                    }
                    else if (Constant.ApGpsCommunicateFlag == 2)
                    {
                        ProjectManager.SendCommand(Encoding.Default.GetBytes(systemParameter));
                        System.Threading.Thread.Sleep(100);
                    }

                    // Each fresh start adds one subscription of each handler, and tsb_Stop_Click
                    // removes one of each, so starts and stops must stay paired.
                    ProjectManager.MeasureUnit.Piling += new NodeHandler(SendPilingMessage);
                    ProjectManager.MeasureUnit.Piling += new NodeHandler(PilingRecord);
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message);
                    return;
                }
                tsb_Start.Enabled = false;
                tsb_Pause.Enabled = true;
                tsb_Stop.Enabled = true;
            }
            else
            {
                //工作状态(1:工作,2:暂停)
                if (ProjectManager.MeasureUnit.SuspendRecord() == RecordState.Working)
                {
                    if (print != null && !print.IsDisposed)
                    {
                        print.RecordOperation = 2;
                    }

                    string systemParameter = GetParametersSendAP100("4");
                    if (Constant.ApGpsCommunicateFlag == 1)
                    {
                        SendParametersMessage(systemParameter);
                    }
                    else if (Constant.ApGpsCommunicateFlag == 2)
                    {
                        ProjectManager.SendCommand(Encoding.Default.GetBytes(systemParameter));
                        System.Threading.Thread.Sleep(100);
                    }
                }                  
                // The buttons are set to the recording state whether or not the switch reported
                // Working.
                tsb_Start.Enabled = false;
                tsb_Pause.Enabled = true;
                tsb_Stop.Enabled = true;
            }

            Constant.onlyGpsFlag = true;         
            WorkModeManager.ToolMode = EmToolMode.Mode_TraceDrawLine;//当工作模式中有色绘制线，点选择时，更改绘制线选择模式为点选  

            UpdateMenuStatus();
        }

      


        private void tsb_Pause_Click(object sender, EventArgs e)
        {
            // Pause acts only while Start is disabled, that is, while recording runs. Code "2"
            // goes out before SuspendRecord switches the recorder to paused.
            if (!tsb_Start.Enabled)
            {
                string systemParameter = GetParametersSendAP100("2");
                if (Constant.ApGpsCommunicateFlag == 1)
                {
                    SendParametersMessage(systemParameter);
                }
                else if (Constant.ApGpsCommunicateFlag == 2)
                {
                    ProjectManager.SendCommand(Encoding.Default.GetBytes(systemParameter));
                    System.Threading.Thread.Sleep(100);
                }
                ProjectManager.MeasureUnit.SuspendRecord();
                // Re-enabling Start is what lets the next Start click take the resume branch
                // instead of a fresh start.
                tsb_Start.Enabled = true;
                tsb_Pause.Enabled = false;
                tsb_Stop.Enabled = true;
            }            
            WorkModeManager.ToolMode = EmToolMode.Mode_TraceDrawLine;//当工作模式中有色绘制线，点选择时，更改绘制线选择模式为点选

            UpdateMenuStatus();
        }

      

      
    //---------------打印测深线报------------
        private void toolStripBtPrintWave_Click(object sender, EventArgs e)
        {
            // A new print settings form replaces the old field value on each click. The Print and
            // End buttons are swapped only if the dialog left isPrintThreadFlag set.
            print = new FormPrintSetting();
            print.StartPosition = FormStartPosition.CenterScreen;
            print.ShowDialog();
            if (Constant.isPrintThreadFlag)
            {
                tsb_PrintWave.Enabled = false;
                tsb_EndPrint.Enabled = true;
            }
        }

        private void tsb_EndPrint_Click(object sender, EventArgs e)
        {
            if (print == null || print.IsDisposed)
            {
                // With no live print form there is nothing to end.
                return;
            }
            // PrintType -1 marks the end of printing, and the pending print queue is emptied
            // before the flags drop.
            print.PrintType = -1;//设置为-1
            try
            {
                Constant.queueConstant.Clear();
                Constant.isPrintThreadFlag = false;
                tsb_PrintWave.Enabled = true;
                tsb_EndPrint.Enabled = false;
                print.PrintThreadFlag = false;

                // The buttons are already swapped before the threads are aborted, and any
                // exception from the aborts is swallowed, so the buttons show the ended state
                // either way.
                Constant.threadPrint.Abort();

                print.ListenThreadFlag = false;

                Constant.threadListen.Abort();
            }
            catch { }
        }
        //----------打印测深线报结束------------
        //---------------------ajust------------------------
        private void tsb_Change_Line_Click(object sender, EventArgs e)
        {
            // Changing line only acts while recording. The current record is stopped, the trace id
            // is advanced, and recording restarts under the new id.
            if (ProjectManager.MeasureUnit.Recording)
            {
                ProjectManager.MeasureUnit.StopRecord();
                ProjectManager.MeasureUnit.TraceID = ProjectManager.MeasureUnit.TraceIdAutoIncrease();
                
                ProjectManager.MeasureUnit.StartRecord();


                // The device gets stop code "3", then start code "1", 100 ms apart, so it also
                // sees the old line end and a new one begin.
                string systemParameter = GetParametersSendAP100("3");
                if (Constant.ApGpsCommunicateFlag == 1)
                {
                    SendParametersMessage(systemParameter);
                    System.Threading.Thread.Sleep(100);
                    systemParameter = GetParametersSendAP100("1");
                    SendParametersMessage(systemParameter);
                }
                else if (Constant.ApGpsCommunicateFlag == 2)
                {
                    ProjectManager.SendCommand(Encoding.Default.GetBytes(systemParameter));
                    System.Threading.Thread.Sleep(100);
                    systemParameter = GetParametersSendAP100("1");
                    ProjectManager.SendCommand(Encoding.Default.GetBytes(systemParameter));
                    System.Threading.Thread.Sleep(100);
                }
               
            }
            
            UpdateMenuStatus();
        }

        /// <summary>
        /// 选择上一条测线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsb_up_Click(object sender, EventArgs e)
        {
            // The chosen trace line is deselected and the entry just before it in LineLib is
            // chosen, if that entry is also a trace line. For example, a chosen trace at index 3
            // moves to index 2.
            foreach (Line ttt in ShapeDataManager.Instance.LineLib)
            {
                if (ttt.IsChosen && ttt.Type == LineType.LineTrace)
                {
                    ttt.IsChosen = false;
                    ttt.IsCurr = false;
                    var index = ShapeDataManager.Instance.LineLib.IndexOf(ttt) - 1;
                    // At index 0, or when the previous entry is not a trace line, nothing is
                    // chosen and the scan goes on over the rest of LineLib.
                    if (index >= 0)
                    {
                        if(ShapeDataManager.Instance.LineLib[index].Type == LineType.LineTrace)
                        {
                            ShapeDataManager.Instance.LineLib[index].IsChosen = true;
                            ShapeDataManager.Instance.LineLib[index].IsCurr = true;
                            break;
                        }                       
                    }
                }
            }
            WorkModeManager.ToolMode = EmToolMode.Mode_TraceDrawLine;//当工作模式中有色绘制线，点选择时，更改绘制线选择模式为点选
            UpdateMenuStatus();
        }

    }
}
