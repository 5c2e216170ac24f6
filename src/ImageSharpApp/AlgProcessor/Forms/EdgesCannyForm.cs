/*
 * A parameter dialog for a Canny edge detector that edits a private copy of the caller's
 * parameters. Each numeric value has a track bar and a spin box, and every change handler writes
 * into that copy and mirrors the value to its partner control. The shared userChanged flag stops
 * those mirrored writes from echoing back. The two check boxes decide whether the threshold group
 * and the automatic-threshold box are enabled. After OK or Cancel, the caller reads Params.
 */
using System;
using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor.Forms
{
    internal partial class EdgesCannyForm : Form
    {
        /// <summary>
        /// When false, every ValueChanged and CheckedChanged handler does nothing. It is cleared
        /// while controls are filled in code.
        /// </summary>
        private bool userChanged;
        private EdgesCannyParams pars;
        public EdgesCannyParams Params { get { return pars; } }

        public EdgesCannyForm(EdgesCannyParams pars)
        {
            InitializeComponent();

            // Edits go to this copy, so the caller's object stays unchanged even if the dialog is
            // cancelled.
            this.pars = pars.Copy();
            userChanged = false;
            // The track bar only holds integers, so sigma is scaled by DecimalPlaces * 10 = 20.
            // For example, sigma 1.5 gives track value 30, and 30 / 20 gives 1.5 back.
            trackBarSigma.Minimum = (int)(pars.SigmaRange.Min * numericUpDownSigma.DecimalPlaces * 10);
            trackBarSigma.Maximum = (int)(pars.SigmaRange.Max * numericUpDownSigma.DecimalPlaces * 10);
            trackBarSigma.Value = (int)(pars.Sigma * numericUpDownSigma.DecimalPlaces * 10);
            trackBarSigma.TickStyle = TickStyle.None;
            numericUpDownSigma.Minimum = (decimal)pars.SigmaRange.Min;
            numericUpDownSigma.Maximum = (decimal)pars.SigmaRange.Max;
            numericUpDownSigma.Value = (decimal)pars.Sigma;

            trackBarThreshLow.Minimum = (int)pars.GrayRange.Min;
            trackBarThreshLow.Maximum = (int)pars.GrayRange.Max;
            trackBarThreshLow.Value = (int)pars.ThreshLow;
            trackBarThreshLow.TickStyle = TickStyle.None;
            numericUpDownThreshLow.Minimum = (decimal)pars.GrayRange.Min;
            numericUpDownThreshLow.Maximum = (decimal)pars.GrayRange.Max;
            numericUpDownThreshLow.Value = (decimal)pars.ThreshLow;
            trackBarThreshHigh.Minimum = (int)pars.GrayRange.Min;
            trackBarThreshHigh.Maximum = (int)pars.GrayRange.Max;
            trackBarThreshHigh.Value = (int)pars.ThreshHigh;
            trackBarThreshHigh.TickStyle = TickStyle.None;
            numericUpDownThreshHigh.Minimum = (decimal)pars.GrayRange.Min;
            numericUpDownThreshHigh.Maximum = (decimal)pars.GrayRange.Max;
            numericUpDownThreshHigh.Value = (decimal)pars.ThreshHigh;
            // The flag is set again before the check boxes are loaded, so their handlers run and
            // set the enabled states. Assigning the same value they already hold raises no event,
            // and the designer defaults are already enabled.
            userChanged = true;
            checkBoxGradOnly.Checked = pars.GradOnly;
            checkBoxThresh.Checked = pars.AutoThresh;
        }

        /// <summary>
        /// With this constructor pars stays null and userChanged stays false, so the value handlers
        /// never run.
        /// </summary>
        public EdgesCannyForm()
        {
            InitializeComponent();
        }

        private void trackBarSigma_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged)
            {
                // Clearing the flag first makes the spin box's own ValueChanged handler return at
                // once instead of writing back into this track bar.
                userChanged = false;
                float v = (float)trackBarSigma.Value / (numericUpDownSigma.DecimalPlaces * 10.0f);
                pars.Sigma = v;
                // The value is clamped because a spin box throws on a value outside
                // Minimum..Maximum.
                numericUpDownSigma.Value = (decimal)Math.Min(pars.SigmaRange.Max, Math.Max(pars.SigmaRange.Min, v));
                userChanged = true;
            }
        }

        private void numericUpDownSigma_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged)
            {
                userChanged = false;
                float v = (float)numericUpDownSigma.Value;
                pars.Sigma = v;
                // The sigma scale is reversed here: a spin value of 2.35 becomes 2.35 * 20 = 47.0,
                // which is clamped to the scaled range and then truncated to an int.
                trackBarSigma.Value = (int)Math.Min(pars.SigmaRange.Max * numericUpDownSigma.DecimalPlaces * 10.0f,
                    Math.Max(pars.SigmaRange.Min * numericUpDownSigma.DecimalPlaces * 10.0f, v * numericUpDownSigma.DecimalPlaces * 10.0f));
                userChanged = true;
            }
        }

        private void trackBarThreshLow_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged)
            {
                userChanged = false;
                // Thresholds are stored as bytes. The control's int or decimal value is cast down
                // before the clamp into GrayRange.
                byte v = (byte)trackBarThreshLow.Value;
                pars.ThreshLow = v;
                numericUpDownThreshLow.Value = (decimal)Math.Min(pars.GrayRange.Max, Math.Max(pars.GrayRange.Min, v));
                userChanged = true;
            }
        }

        private void numericUpDownThreshLow_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged)
            {
                userChanged = false;
                byte v = (byte)numericUpDownThreshLow.Value;
                pars.ThreshLow = v;
                trackBarThreshLow.Value = (int)Math.Min(pars.GrayRange.Max, Math.Max(pars.GrayRange.Min, v));
                userChanged = true;
            }
        }

        private void trackBarThreshHigh_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged)
            {
                userChanged = false;
                byte v = (byte)trackBarThreshHigh.Value;
                pars.ThreshHigh = v;
                numericUpDownThreshHigh.Value = (decimal)Math.Min(pars.GrayRange.Max, Math.Max(pars.GrayRange.Min, v));
                userChanged = true;
            }
        }

        private void numericUpDownThreshHigh_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged)
            {
                userChanged = false;
                byte v = (byte)numericUpDownThreshHigh.Value;
                pars.ThreshHigh = v;
                trackBarThreshHigh.Value = (int)Math.Min(pars.GrayRange.Max, Math.Max(pars.GrayRange.Min, v));
                userChanged = true;
            }
        }

        private void checkBoxThresh_CheckedChanged(object sender, EventArgs e)
        {
            if (userChanged)
            {
                // Automatic thresholds turn off manual threshold entry.
                groupBoxThresh.Enabled = !checkBoxThresh.Checked;
                pars.AutoThresh = checkBoxThresh.Checked;
            }
        }

        private void checkBoxGradOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (userChanged)
            {
                // The threshold group is usable only when neither box is checked. Gradient-only
                // mode also locks the automatic-threshold choice.
                groupBoxThresh.Enabled = !checkBoxThresh.Checked && !checkBoxGradOnly.Checked;
                checkBoxThresh.Enabled = !checkBoxGradOnly.Checked;
                pars.GradOnly = checkBoxGradOnly.Checked;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // AutoThresh is set again from the box state as OK is pressed.
            if (checkBoxThresh.Checked)
            {
                pars.AutoThresh = true;
            }
            DialogResult = DialogResult.OK;
            // Disposing the form leaves the pars field readable through Params.
            Dispose();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Dispose();
        }
    }
}
