/*
 * Dialog that edits four band parameters: the minimum and maximum frequency plus Omega1 and
 * Omega2, shown as the two smoothing areas. Each parameter has a slider paired with a numeric box.
 * The constructor fills all eight controls while userChanged is false and directs edits to the
 * object from Copy. Each handler clears the flag, writes the new value into pars, pushes a clamped
 * value to the partner control, then restores the flag so that update can't bounce back. OK and
 * Cancel set DialogResult and dispose the form.
 */
using System;
using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor.Forms
{
    partial class FilterSpectralSmoothBandpassForm : Form
    {
        /// <summary>
        /// Guards against re-entry: assigning a Value in code raises the partner's ValueChanged,
        /// whose handler returns at once while this is false.
        /// </summary>
        private bool userChanged;
        private FilterSpectralSmoothBandpassParams pars;

        public FilterSpectralSmoothBandpassParams Params
        {
            get { return pars; }
        }

        public FilterSpectralSmoothBandpassForm(FilterSpectralSmoothBandpassParams pars)
        {
            InitializeComponent();

            // Changes go to this copy and are exposed through Params, not to the object passed in.
            this.pars = pars.Copy();

            userChanged = false;

            trackBarMin.Minimum = pars.MinRange.Min;
            trackBarMin.Maximum = pars.MinRange.Max;
            trackBarMin.Value = pars.Min;

            trackBarMax.Minimum = pars.MaxRange.Min;
            trackBarMax.Maximum = pars.MaxRange.Max;
            trackBarMax.Value = pars.Max;

            trackBarMinSmooth.Minimum = pars.Omega1Range.Min;
            trackBarMinSmooth.Maximum = pars.Omega1Range.Max;
            trackBarMinSmooth.Value = pars.Omega1;

            trackBarMaxSmooth.Minimum = pars.Omega2Range.Min;
            trackBarMaxSmooth.Maximum = pars.Omega2Range.Max;
            trackBarMaxSmooth.Value = pars.Omega2;


            trackBarMin.TickStyle = TickStyle.None;
            trackBarMax.TickStyle = TickStyle.None;

            trackBarMinSmooth.TickStyle = TickStyle.None;
            trackBarMaxSmooth.TickStyle = TickStyle.None;


            numericUpDownMin.Minimum = (decimal)pars.MinRange.Min;
            numericUpDownMin.Maximum = (decimal)pars.MinRange.Max;
            numericUpDownMin.Value = (decimal)pars.Min;

            numericUpDownMax.Minimum = (decimal)pars.MaxRange.Min;
            numericUpDownMax.Maximum = (decimal)pars.MaxRange.Max;
            numericUpDownMax.Value = (decimal)pars.Max;

            numericUpDownMinSmooth.Minimum = (decimal)pars.Omega1Range.Min;
            numericUpDownMinSmooth.Maximum = (decimal)pars.Omega1Range.Max;
            numericUpDownMinSmooth.Value = (decimal)pars.Omega1;

            numericUpDownMaxSmooth.Minimum = (decimal)pars.Omega2Range.Min;
            numericUpDownMaxSmooth.Maximum = (decimal)pars.Omega2Range.Max;
            numericUpDownMaxSmooth.Value = (decimal)pars.Omega2;


            // Set only after all eight controls hold their initial values, so none of those
            // assignments reaches a handler.
            userChanged = true;
        }

        /// <summary>
        /// With pars null and userChanged false, no handler ever acts on a form built this way.
        /// </summary>
        public FilterSpectralSmoothBandpassForm()
        {
            InitializeComponent();
        }


        private void trackBarMin_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged == true)
            {
                userChanged = false;

                int tb_val = trackBarMin.Value;
                pars.Min = tb_val;
                // Example: with MinRange 0..50, a value of 60 would reach the box as 50.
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

                // The cast drops any fraction before the value is stored and mirrored to the
                // slider.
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
                // Same pattern for the maximum, clamped to MaxRange before reaching the slider.
                trackBarMax.Value = Math.Min(pars.MaxRange.Max, Math.Max(pars.MaxRange.Min, ud_val));

                userChanged = true;
            }
        }



        /// <summary>
        /// The designer attaches this handler to the slider's Scroll event, not ValueChanged.
        /// Scroll fires for moves made with the mouse or keyboard, not for Value set in code, so
        /// the numeric box's updates never reach here even without the flag.
        /// </summary>
        private void trackBarMinSmooth_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged == true)
            {
                userChanged = false;

                int tb_val = trackBarMinSmooth.Value;
                // Omega1 is the value behind the controls labelled as the minimum frequency's
                // smoothing area.
                pars.Omega1 = tb_val;
                numericUpDownMinSmooth.Value = Math.Min(pars.Omega1Range.Max, Math.Max(pars.Omega1Range.Min, tb_val));

                userChanged = true;
            }
        }

        private void trackBarMaxSmooth_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged == true)
            {
                userChanged = false;

                int tb_val = trackBarMaxSmooth.Value;
                // Omega2 backs the maximum frequency's smoothing controls and is clamped to
                // Omega2Range for the box.
                pars.Omega2 = tb_val;
                numericUpDownMaxSmooth.Value = Math.Min(pars.Omega2Range.Max, Math.Max(pars.Omega2Range.Min, tb_val));

                userChanged = true;
            }
        }

        private void numericUpDownMinSmooth_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged == true)
            {
                userChanged = false;

                int ud_val = (int)numericUpDownMinSmooth.Value;
                // pars takes the box's value, and the slider gets it clamped to Omega1Range; for
                // example, 12 with a 0..10 range becomes 10.
                pars.Omega1 = ud_val;
                trackBarMinSmooth.Value = Math.Min(pars.Omega1Range.Max, Math.Max(pars.Omega1Range.Min, ud_val));

                userChanged = true;
            }
        }

        private void numericUpDownMaxSmooth_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged == true)
            {
                userChanged = false;

                int ud_val = (int)numericUpDownMaxSmooth.Value;
                pars.Omega2 = ud_val;
                trackBarMaxSmooth.Value = Math.Min(pars.Omega2Range.Max, Math.Max(pars.Omega2Range.Min, ud_val));

                userChanged = true;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            // On a form shown with ShowDialog, setting DialogResult ends the dialog; Dispose then
            // frees the controls, while Params still returns pars.
            this.Dispose();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            // pars keeps any edits made before Cancel, so callers tell the outcomes apart by
            // DialogResult.
            this.Dispose();
        }
    }
}
