/*
 * Shows modal message dialogs on a Telerik RadForm, plus two non-modal "please wait" popups. The
 * Show overloads chain down to Show(message, title, button), which reuses one static Instance
 * (rebuilt if disposed), fills in the text, then calls SetMessageBoxButtons to pick one of four
 * button panels before ShowDialog. Each button handler sets DialogResult and closes the form, and
 * that value is what the caller gets back. ShowSpecials and ShowTriangulate each raise a static
 * flag and start a background thread that opens its own form. That thread polls a done flag on
 * PColorDataManager every 100 ms and closes the popup when the flag turns true.
 */
using GARVIVEX.HydroNav.Common;
using Telerik.WinControls.UI;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    /// <summary>
    /// 自定义消息弹窗
    /// </summary>
    public class MessageBoxEx : RadForm
    {
        private Button button_OK;
        private Button button_Cancel;
        private Panel panel_Container;

        private Button button_No;

        private Button button_Yes;

        private Button button_OKSingle;
        private Label label_Meaage;

        public Panel panel_YesOrNo;

        public Panel panel_OKCancel;
        private Panel panel_YesNoCancel;
        private Button button_YNC_Cancel;
        private Button button_YNC_Yes;
        private Button button_YNC_No;

        public Panel panel_OK;

        /// <summary>
        /// 内部资源调用
        /// </summary>
        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageBoxEx));

        /// <summary>
        /// Keeps the CreateWaitSpecials polling loop alive. ShowSpecials sets it to true, and the
        /// loop clears it once the drawing-done flag is seen.
        /// </summary>
        private static bool specialsFlag = false;
        /// <summary>
        /// Same role as specialsFlag, but for the CreateWaitTriangulate loop.
        /// </summary>
        private static bool triangulateFlag = false;
        /// <summary>
        /// Each ShowSpecials or ShowTriangulate call replaces the stored thread reference with the
        /// new thread.
        /// </summary>
        private static Thread threadSpecials;
        private static Thread threadTriangulate;

        /// <summary>
        /// 弹窗初始化
        /// </summary>
        private MessageBoxEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体Instance
        /// </summary>
        public static MessageBoxEx Instance = new MessageBoxEx();

        /// <summary>
        /// 弹窗窗体
        /// </summary>
        /// <param name="window">父窗口</param>
        /// <param name="message">message</param>
        /// <returns>是否选择</returns>
        public static DialogResult Show(IWin32Window window, string message)
        {
            // The window argument is ignored, so the dialog is not parented to it.
            return Show(message);
        }

        /// <summary>
        /// 显示弹窗
        /// </summary>
        /// <param name="message">提示信息</param>
        /// <returns>是否选择</returns>
        public static DialogResult Show(string message)
        {
            // Falls back to the resource prompt string as the title.
            return Show(message, GARVIVEX.HydroNav.Common.Properties.Resources.Tip_strPrompt);
        }

        /// <summary>
        /// 显示弹窗
        /// </summary>
        /// <param name="message">提示信息</param>
        /// <param name="title">弹窗标题</param>
        /// <returns>是否选择</returns>
        public static DialogResult Show(string message, string title)
        {
            // Defaults to MessageBoxButtons.OK, so only panel_OK is shown.
            return Show(message, title, MessageBoxButtons.OK);
        }
        public static void ShowSpecials()
        {
            // Set before the thread starts so the wait loop's condition is already true when it
            // first runs.
            specialsFlag = true;
            // Clear any leftover done signal from an earlier drawing job before the wait thread
            // starts, so a job that finishes first is still seen; otherwise the new popup would
            // close at once.
            PColorDataManager.CreateDrawOverFlag = false;
            threadSpecials = new Thread(CreateWaitSpecials);
            // As a background thread, it does not keep the process alive at exit.
            threadSpecials.IsBackground = true;
            threadSpecials.Start();

        }
        public static void ShowTriangulate()
        {
            triangulateFlag = true;
            // Clear any leftover done signal from an earlier job before the wait thread starts,
            // so a job that finishes first is still seen; otherwise the new popup would close at
            // once.
            PColorDataManager.CreateTriangOverFlag = false;
            threadTriangulate = new Thread(CreateWaitTriangulate);
            threadTriangulate.IsBackground = true;
            threadTriangulate.Start();
        }
        /// <summary>
        /// Runs on the background thread and builds its own form, so the shared Instance is not
        /// touched.
        /// </summary>
        private static void CreateWaitTriangulate()
        {
            MessageBoxEx msgBox = new MessageBoxEx();
            // Lets this thread and others use controls without the cross-thread
            // InvalidOperationException; the setting applies to every control in the process.
            Control.CheckForIllegalCrossThreadCalls = false;
            msgBox.label_Meaage.Text = GARVIVEX.HydroNav.Common.Properties.Resources.MsgWaitCreatingTrian;
            msgBox.Text = GARVIVEX.HydroNav.Common.Properties.Resources.Tip_strPrompt;
            msgBox.TopMost = true;
            msgBox.StartPosition = FormStartPosition.CenterScreen;
            // Show is non-modal, so this returns at once to the polling loop. This thread pumps no
            // messages, so Update forces the first paint now.
            msgBox.Show();
            msgBox.Update();

            // Each pass checks the done flag and then sleeps 100 ms. On seeing the flag it closes
            // the popup, resets the flag for the next job and clears triangulateFlag to leave the
            // loop. If the flag never turns true, the loop runs until the process exits.
            while (triangulateFlag)
            {
                if (PColorDataManager.CreateTriangOverFlag)
                {
                    msgBox.Close();
                    PColorDataManager.CreateTriangOverFlag = false;
                    triangulateFlag = false;
                }
                Thread.Sleep(100);
            }
        }
        /// <summary>
        /// Same pattern as CreateWaitTriangulate, but with the drawing message and the
        /// CreateDrawOverFlag / specialsFlag pair.
        /// </summary>
        private static void CreateWaitSpecials()
        {
            MessageBoxEx msgBox = new MessageBoxEx();
            Control.CheckForIllegalCrossThreadCalls = false;
            msgBox.label_Meaage.Text = GARVIVEX.HydroNav.Common.Properties.Resources.MsgWaitCreating;
            msgBox.Text = GARVIVEX.HydroNav.Common.Properties.Resources.Tip_strPrompt;
            msgBox.TopMost = true;
            msgBox.StartPosition = FormStartPosition.CenterScreen;
            msgBox.Show();
            msgBox.Update();

            while (specialsFlag)
            {
                if (PColorDataManager.CreateDrawOverFlag)
                {
                    msgBox.Close();
                    PColorDataManager.CreateDrawOverFlag = false;
                    specialsFlag = false;
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 显示弹窗
        /// </summary>
        /// <param name="message">提示信息</param>
        /// <param name="title">弹窗标题</param>
        /// <param name="button">按钮信息</param>
        /// <returns>是否选择</returns>
        public static DialogResult Show(string message, string title, MessageBoxButtons button)
        {
            // Closing a form shown with ShowDialog hides it without disposing it, so Instance is
            // normally reused. It is rebuilt only after something has disposed it.
            if (Instance == null || Instance.IsDisposed)
            {
                Instance = new MessageBoxEx();
            }
            Instance.label_Meaage.Text = message;
            // The label font is reset on every call.
            Instance.label_Meaage.Font = new Font("微软雅黑", 12f);

            Instance.Text = title;
            SetMessageBoxButtons(button);
            // If ShowDialog throws, for example because Instance is already visible, Instance is
            // hidden and a one-off form is shown instead. That form gets only the message and
            // title, not this font or the chosen button panel.
            try
            {
                return Instance.ShowDialog();
            }
            catch
            {
                Instance.Visible = false;
                MessageBoxEx msgBox = new MessageBoxEx();
                msgBox.label_Meaage.Text = message;
                msgBox.Text = title;
                return msgBox.ShowDialog();
            }
        }

        /// <summary>
        /// 显示弹窗
        /// </summary>
        /// <param name="message">提示信息</param>
        /// <param name="title">弹窗标题</param>
        /// <param name="button">按钮信息</param>
        /// <param name="topMost">是否置顶</param>
        /// <returns>是否选择</returns>
        public static DialogResult ShowDialog(string message, string title, MessageBoxButtons button, bool topMost)
        {
            if (Instance == null || Instance.IsDisposed)
            {
                Instance = new MessageBoxEx();
            }
            Instance.label_Meaage.Text = message;
            Instance.label_Meaage.Font = new Font("微软雅黑", 12f);

            Instance.Text = title;
            // This is the only difference from Show. TopMost stays on Instance afterwards, because
            // Show never resets it.
            Instance.TopMost = topMost;
            SetMessageBoxButtons(button);
            try
            {
                return Instance.ShowDialog();
            }
            catch
            {
                Instance.Visible = false;
                MessageBoxEx msgBox = new MessageBoxEx();
                msgBox.label_Meaage.Text = message;
                msgBox.Text = title;
                return msgBox.ShowDialog();
            }
        }

        /// <summary>
        /// 设置按钮类型
        /// </summary>
        /// <param name="button">类型</param>
        public static void SetMessageBoxButtons(MessageBoxButtons button)
        {
            // Leaves exactly one of the four panels visible. Values other than YesNo, OK and
            // YesNoCancel, such as RetryCancel, fall through to the OK/Cancel panel.
            if (button == MessageBoxButtons.YesNo)
            {
                Instance.panel_YesOrNo.Visible = true;
                Instance.panel_YesOrNo.Font = new Font(new FontFamily("Segoe UI"), 9f);
                Instance.panel_OKCancel.Visible = false;
                Instance.panel_OK.Visible = false;
                Instance.panel_YesNoCancel.Visible = false;
            }
            else if (button == MessageBoxButtons.OK)
            {
                Instance.panel_YesOrNo.Visible = false;
                Instance.panel_OKCancel.Visible = false;
                Instance.panel_OK.Visible = true;
                Instance.panel_OK.Font = new Font(new FontFamily("Segoe UI"), 9f);
                Instance.panel_YesNoCancel.Visible = false;
            }
            else if (button == MessageBoxButtons.YesNoCancel)
            {
                Instance.panel_YesOrNo.Visible = false;
                Instance.panel_OKCancel.Visible = false;
                Instance.panel_OK.Visible = false;
                Instance.panel_YesNoCancel.Visible = true;
                Instance.panel_YesNoCancel.Font = new Font(new FontFamily("Segoe UI"), 9f);
            }
            else
            {
                Instance.panel_YesOrNo.Visible = false;
                Instance.panel_OKCancel.Visible = true;
                Instance.panel_OKCancel.Font = new Font(new FontFamily("Segoe UI"), 9f);
                Instance.panel_OK.Visible = false;
                Instance.panel_YesNoCancel.Visible = false;
            }
        }

        /// <summary>
        /// Setting DialogResult ends ShowDialog, and Show returns that value to its caller.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Also wired to button_YNC_Cancel, so Cancel in the Yes/No/Cancel panel returns
        /// DialogResult.Cancel too.
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Handles the lone button in panel_OK.
        /// </summary>
        private void button_OKSingle_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Shared by button_Yes and button_YNC_Yes.
        /// </summary>
        private void button_Yes_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }

        /// <summary>
        /// Shared by button_No and button_YNC_No.
        /// </summary>
        private void button_No_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        private void MessageBoxEx_Load(object sender, EventArgs e)
        {
            // Reapplies the form icon from the resource key "$this.Icon" each time the form loads.
            resources.ApplyResources(this.Icon, "$this.Icon");
        }
        /// <summary>
        /// Builds the layout: text and bounds for every control come from the resource file, and
        /// the Yes/No/Cancel buttons reuse the existing handlers. The form uses a dark theme, has
        /// no title-bar control box and starts TopMost, and all four button panels are added here
        /// with their visibility left to SetMessageBoxButtons.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.panel_Container = new System.Windows.Forms.Panel();
            this.label_Meaage = new System.Windows.Forms.Label();
            this.button_No = new System.Windows.Forms.Button();
            this.button_Yes = new System.Windows.Forms.Button();
            this.panel_YesOrNo = new System.Windows.Forms.Panel();
            this.panel_OKCancel = new System.Windows.Forms.Panel();
            this.panel_OK = new System.Windows.Forms.Panel();
            this.button_OKSingle = new System.Windows.Forms.Button();
            this.panel_YesNoCancel = new System.Windows.Forms.Panel();
            this.button_YNC_Cancel = new System.Windows.Forms.Button();
            this.button_YNC_Yes = new System.Windows.Forms.Button();
            this.button_YNC_No = new System.Windows.Forms.Button();
            this.panel_Container.SuspendLayout();
            this.panel_YesOrNo.SuspendLayout();
            this.panel_OKCancel.SuspendLayout();
            this.panel_OK.SuspendLayout();
            this.panel_YesNoCancel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_OK.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = false;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Cancel.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = false;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // panel_Container
            // 
            this.panel_Container.Controls.Add(this.label_Meaage);
            resources.ApplyResources(this.panel_Container, "panel_Container");
            this.panel_Container.Name = "panel_Container";
            // 
            // label_Meaage
            // 
            resources.ApplyResources(this.label_Meaage, "label_Meaage");
            this.label_Meaage.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_Meaage.Name = "label_Meaage";
            // 
            // button_No
            // 
            this.button_No.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_No.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_No, "button_No");
            this.button_No.Name = "button_No";
            this.button_No.UseVisualStyleBackColor = false;
            this.button_No.Click += new System.EventHandler(this.button_No_Click);
            // 
            // button_Yes
            // 
            this.button_Yes.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_Yes.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_Yes, "button_Yes");
            this.button_Yes.Name = "button_Yes";
            this.button_Yes.UseVisualStyleBackColor = false;
            this.button_Yes.Click += new System.EventHandler(this.button_Yes_Click);
            // 
            // panel_YesOrNo
            // 
            this.panel_YesOrNo.Controls.Add(this.button_Yes);
            this.panel_YesOrNo.Controls.Add(this.button_No);
            resources.ApplyResources(this.panel_YesOrNo, "panel_YesOrNo");
            this.panel_YesOrNo.Name = "panel_YesOrNo";
            // 
            // panel_OKCancel
            // 
            this.panel_OKCancel.Controls.Add(this.button_Cancel);
            this.panel_OKCancel.Controls.Add(this.button_OK);
            resources.ApplyResources(this.panel_OKCancel, "panel_OKCancel");
            this.panel_OKCancel.Name = "panel_OKCancel";
            // 
            // panel_OK
            // 
            this.panel_OK.Controls.Add(this.button_OKSingle);
            resources.ApplyResources(this.panel_OK, "panel_OK");
            this.panel_OK.Name = "panel_OK";
            // 
            // button_OKSingle
            // 
            this.button_OKSingle.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_OKSingle.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_OKSingle, "button_OKSingle");
            this.button_OKSingle.Name = "button_OKSingle";
            this.button_OKSingle.UseVisualStyleBackColor = false;
            this.button_OKSingle.Click += new System.EventHandler(this.button_OKSingle_Click);
            // 
            // panel_YesNoCancel
            // 
            this.panel_YesNoCancel.Controls.Add(this.button_YNC_Cancel);
            this.panel_YesNoCancel.Controls.Add(this.button_YNC_Yes);
            this.panel_YesNoCancel.Controls.Add(this.button_YNC_No);
            resources.ApplyResources(this.panel_YesNoCancel, "panel_YesNoCancel");
            this.panel_YesNoCancel.Name = "panel_YesNoCancel";
            // 
            // button_YNC_Cancel
            // 
            this.button_YNC_Cancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_YNC_Cancel.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_YNC_Cancel, "button_YNC_Cancel");
            this.button_YNC_Cancel.Name = "button_YNC_Cancel";
            this.button_YNC_Cancel.UseVisualStyleBackColor = false;
            this.button_YNC_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_YNC_Yes
            // 
            this.button_YNC_Yes.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_YNC_Yes.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_YNC_Yes, "button_YNC_Yes");
            this.button_YNC_Yes.Name = "button_YNC_Yes";
            this.button_YNC_Yes.UseVisualStyleBackColor = false;
            this.button_YNC_Yes.Click += new System.EventHandler(this.button_Yes_Click);
            // 
            // button_YNC_No
            // 
            this.button_YNC_No.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button_YNC_No.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_YNC_No, "button_YNC_No");
            this.button_YNC_No.Name = "button_YNC_No";
            this.button_YNC_No.UseVisualStyleBackColor = false;
            this.button_YNC_No.Click += new System.EventHandler(this.button_No_Click);
            // 
            // MessageBoxEx
            // 
            this.BackColor = System.Drawing.Color.FromArgb(67, 74, 89);
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.panel_YesNoCancel);
            this.Controls.Add(this.panel_Container);
            this.Controls.Add(this.panel_OK);
            this.Controls.Add(this.panel_OKCancel);
            this.Controls.Add(this.panel_YesOrNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxEx";
            this.RootElement.ApplyShapeToControl = true;
            this.ThemeName = "VisualStudio2012Dark";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.MessageBoxEx_Load);
            this.panel_Container.ResumeLayout(false);
            this.panel_YesOrNo.ResumeLayout(false);
            this.panel_OKCancel.ResumeLayout(false);
            this.panel_OK.ResumeLayout(false);
            this.panel_YesNoCancel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
