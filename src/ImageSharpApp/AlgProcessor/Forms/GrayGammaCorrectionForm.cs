/*
 * Dialog that edits a copy of gray gamma-correction parameters, pairing a trackbar with a numeric
 * box for both a0 and gamma. Each ValueChanged handler writes the new value into the copy and
 * mirrors it, clamped to the parameter's range, into the partner control, with the userChanged
 * flag stopping that mirrored change from echoing back. OK and Cancel set DialogResult and dispose
 * the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor.Forms
{
    partial class GrayGammaCorrectionForm : Form
    {
        /// <summary>
        /// False while code rather than the user is setting control values; the handlers then do
        /// nothing, so constructor setup and mirrored updates do not trigger each other.
        /// </summary>
        private bool userChanged;

        private GrayGammaCorrectionParams pars;

        public GrayGammaCorrectionParams Params
        {
            get { return this.pars; }
        }

        public GrayGammaCorrectionForm(GrayGammaCorrectionParams pars)
        {
            InitializeComponent();

            // Edits go to the object returned by Copy, not to the caller's argument.
            this.pars = pars.Copy();

            this.userChanged = false;

            // set the trackbars
            this.trackBarA0.Minimum = (int)pars.A0Range.Min;
            this.trackBarA0.Maximum = (int)pars.A0Range.Max;
            this.trackBarA0.Value = (int)pars.A0;

            // Gamma becomes trackbar integers by multiplying by DecimalPlaces * 10, which is 20
            // with the designer's two places, so gamma 1.5 becomes position 30.
            this.trackBarGamma.Minimum = (int)(pars.GammaRange.Min * numericUpDownGamma.DecimalPlaces * 10f);
            this.trackBarGamma.Maximum = (int)(pars.GammaRange.Max * numericUpDownGamma.DecimalPlaces * 10f);
            this.trackBarGamma.Value = (int)(pars.Gamma * numericUpDownGamma.DecimalPlaces * 10f);

            this.trackBarA0.TickStyle = TickStyle.None;
            this.trackBarGamma.TickStyle = TickStyle.None;

            // set the numericupdown
            this.numericUpDownA0.Minimum = (decimal)(pars.A0Range.Min);
            this.numericUpDownA0.Maximum = (decimal)(pars.A0Range.Max);
            this.numericUpDownA0.Value = (decimal)pars.A0;

            this.numericUpDownGamma.Minimum = (decimal)(float)(pars.GammaRange.Min);
            this.numericUpDownGamma.Maximum = (decimal)(float)(pars.GammaRange.Max);
            this.numericUpDownGamma.Value = (decimal)(float)pars.Gamma;

            // From here on, control changes count as user edits.
            this.userChanged = true;
        }

        /// <summary>
        /// Leaves pars null and userChanged false, so each value handler returns without doing
        /// anything.
        /// </summary>
        public GrayGammaCorrectionForm()
        {
            InitializeComponent();
        }

        private void trackBarA0_ValueChanged(object sender, EventArgs e)
        {
            if (this.userChanged)
            {
                this.userChanged = false;

                byte a = (byte)this.trackBarA0.Value;

                this.pars.A0 = a;
                // The partner is given a value clamped to A0Range, since out-of-range Value
                // assignments throw, while pars.A0 keeps the unclamped byte.
                this.numericUpDownA0.Value = (decimal)Math.Min(this.pars.A0Range.Max,
                    Math.Max(this.pars.A0Range.Min, a));

                this.userChanged = true;
            }
        }

        private void trackBarGamma_ValueChanged(object sender, EventArgs e)
        {
            if (this.userChanged)
            {
                this.userChanged = false;

                // Inverse of the constructor's scaling: position 31 divided by 20 gives gamma
                // 1.55.
                float a = this.trackBarGamma.Value / (numericUpDownGamma.DecimalPlaces * 10f);

                this.pars.Gamma = a;
                this.numericUpDownGamma.Value = (decimal)(float)Math.Min(this.pars.GammaRange.Max,
                    Math.Max(this.pars.GammaRange.Min, a));

                this.userChanged = true;
            }
        }

        private void numericUpDownA0_ValueChanged(object sender, EventArgs e)
        {
            if (this.userChanged)
            {
                this.userChanged = false;

                byte a = (byte)this.numericUpDownA0.Value;

                this.pars.A0 = a;
                this.trackBarA0.Value = (int)Math.Min(this.pars.A0Range.Max,
                    Math.Max(this.pars.A0Range.Min, a));

                this.userChanged = true;
            }
        }

        private void numericUpDownGamma_ValueChanged(object sender, EventArgs e)
        {
            if (this.userChanged)
            {
                this.userChanged = false;

                float a = (float)((float)this.numericUpDownGamma.Value);

                this.pars.Gamma = a;
                // Clamps in trackbar units by scaling the range bounds and the new gamma by the
                // same factor before truncating to int.
                this.trackBarGamma.Value = (int)Math.Min(this.pars.GammaRange.Max * numericUpDownGamma.DecimalPlaces * 10f,
                    Math.Max(this.pars.GammaRange.Min * numericUpDownGamma.DecimalPlaces * 10f, 
                    a * numericUpDownGamma.DecimalPlaces * 10f));

                this.userChanged = true;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Dispose so OK is the reported outcome; Params still
            // returns the edited copy afterwards.
            this.DialogResult = DialogResult.OK;
            this.Dispose();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }
    }
}
