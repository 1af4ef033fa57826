/*
 * Shows the sensor tree's recording settings in the dialog; on OK it parses and checks the four
 * numbers, writes every setting back to the tree and saves the project, while Cancel closes
 * without touching the tree.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.Common.Properties;
using Telerik.WinControls.UI;

namespace FormMain
{
    /// <summary>
    /// How the sensor tree records: by distance, time or space, the intervals, the minimum fix
    /// quality and the precision filter.
    /// </summary>
    public partial class FormRecordCtrl : RadForm
    {
        /// <summary>
        /// The fix qualities of comboBoxFix, in item order; a point is recorded only when its fix
        /// is at least the chosen one.
        /// </summary>
        private static readonly PosState[] fixStates = { PosState.None, PosState.Single, PosState.RTD, PosState.Float, PosState.Fixed };

        /// <summary>
        /// The project's device tree, read when the dialog opens and written only after OK's checks
        /// pass.
        /// </summary>
        private SensorTree tree;

        public FormRecordCtrl()
        {
            InitializeComponent();
            tree = ProjectManager.HydroNavProject.DeviceTree;
            // The enum values serve directly as item indices, so the combo's items must follow the
            // enum's order; the same holds for comboBoxStd.
            comboBoxWay.SelectedIndex = (int)tree.RecordWay;
            textBoxTime.Text = tree.RecordTimeInterval.ToString(CultureInfo.CurrentCulture);
            textBoxDistance.Text = tree.RecordDistanceInterval.ToString(CultureInfo.CurrentCulture);
            // A mode missing from fixStates gives -1, which shows as the first item, None, and OK
            // would then store None.
            int fix = Array.IndexOf(fixStates, tree.RecordCtrlMode);
            comboBoxFix.SelectedIndex = fix < 0 ? 0 : fix;
            comboBoxStd.SelectedIndex = (int)tree.RecordStd;
            textBoxStdp.Text = tree.RecordStdp.ToString(CultureInfo.CurrentCulture);
            textBoxStdh.Text = tree.RecordStdh.ToString(CultureInfo.CurrentCulture);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            double time, distance, stdp, stdh;
            // TryParse reads with the current culture, the one the constructor formatted with, so
            // an unchanged field parses back.
            if (!double.TryParse(textBoxTime.Text.Trim(), out time) || !double.TryParse(textBoxDistance.Text.Trim(), out distance)
                || !double.TryParse(textBoxStdp.Text.Trim(), out stdp) || !double.TryParse(textBoxStdh.Text.Trim(), out stdh))
            {
                MessageBoxEx.Show(Resources.MsgInvalidNumeral);
                return;
            }
            // Intervals must be above zero, while the precision limits may be zero; both checks
            // run before any write, so a rejected entry leaves the tree as it was.
            if (time <= 0 || distance <= 0 || stdp < 0 || stdh < 0)
            {
                MessageBoxEx.Show(Resources.MsgInvalidValue);
                return;
            }
            tree.RecordWay = (RecordBy)comboBoxWay.SelectedIndex;
            tree.RecordTimeInterval = time;
            tree.RecordDistanceInterval = distance;
            tree.RecordCtrlMode = fixStates[comboBoxFix.SelectedIndex];
            tree.RecordStd = (STDState)comboBoxStd.SelectedIndex;
            tree.RecordStdp = stdp;
            tree.RecordStdh = stdh;
            ProjectManager.HydroNavProject.SavePro();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
