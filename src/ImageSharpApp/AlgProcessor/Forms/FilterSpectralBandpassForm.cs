/*
 * Dialog that edits a band's minimum and maximum, each through a slider and a numeric box kept in
 * step. The constructor loads ranges and values into the controls and directs edits to the object
 * returned by Copy. The userChanged flag stops one control's programmatic update from re-entering
 * its partner's handler. Params returns the edited object once the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor.Forms
{
    partial class FilterSpectralBandpassForm : Form
    {
        /// <summary>
        /// False while code is setting control values; every handler does nothing then.
        /// </summary>
        private bool userChanged;
        private FilterSpectralBandpassParams pars;

        public FilterSpectralBandpassParams Params
        {
            get { return pars; }
        }

        public FilterSpectralBandpassForm(FilterSpectralBandpassParams pars)
        {
            InitializeComponent();

            // Edits go to this copy, which Params returns, rather than to the object passed in.
            this.pars = pars.Copy();

            userChanged = false;

            trackBarMin.Minimum = pars.MinRange.Min;
            trackBarMin.Maximum = pars.MinRange.Max;
            trackBarMin.Value = pars.Min;

            trackBarMax.Minimum = pars.MaxRange.Min;
            trackBarMax.Maximum = pars.MaxRange.Max;
            trackBarMax.Value = pars.Max;

            trackBarMin.TickStyle = TickStyle.None;
            trackBarMax.TickStyle = TickStyle.None;

            numericUpDownMin.Minimum = (decimal)pars.MinRange.Min;
            numericUpDownMin.Maximum = (decimal)pars.MinRange.Max;
            numericUpDownMin.Value = (decimal)pars.Min;

            numericUpDownMax.Minimum = (decimal)pars.MaxRange.Min;
            numericUpDownMax.Maximum = (decimal)pars.MaxRange.Max;
            numericUpDownMax.Value = (decimal)pars.Max;


            // Enabled only now, so the Value assignments above don't run the handlers.
            userChanged = true;
        }

        /// <summary>
        /// Leaves pars null and userChanged false, so every handler returns without acting.
        /// </summary>
        public FilterSpectralBandpassForm()
        {
            InitializeComponent();
        }


        private void trackBarMin_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged == true)
            {
                userChanged = false;

                // pars gets the slider's value as is, and the numeric box gets it clamped to
                // MinRange; for example, 130 with a 0..100 range becomes 100.
                int tb_val = trackBarMin.Value;
                pars.Min = tb_val;
                numericUpDownMin.Value = Math.Min(pars.MinRange.Max, Math.Max(pars.MinRange.Min, tb_val));

                userChanged = true;
            }
        }

        private void trackBarMax_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged == true)
            {
                userChanged = false;

                int tb_val = trackBarMax.Value;
                pars.Max = tb_val;
                numericUpDownMax.Value = Math.Min(pars.MaxRange.Max, Math.Max(pars.MaxRange.Min, tb_val));

                userChanged = true;
            }
        }

        private void numericUpDownMin_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged == true)
            {
                userChanged = false;

                // Casting the decimal to int drops any fraction.
                int ud_val = (int)numericUpDownMin.Value;
                pars.Min = ud_val;
                trackBarMin.Value = Math.Min(pars.MinRange.Max, Math.Max(pars.MinRange.Min, ud_val));

                userChanged = true;
            }
        }

        private void numericUpDownMax_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged == true)
            {
                userChanged = false;

                int ud_val = (int)numericUpDownMax.Value;
                pars.Max = ud_val;
                trackBarMax.Value = Math.Min(pars.MaxRange.Max, Math.Max(pars.MaxRange.Min, ud_val));

                userChanged = true;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            // Params stays readable after Dispose because pars is a plain field, not a control.
            this.Dispose();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }
    }
}
