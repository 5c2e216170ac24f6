using System;
using System.Windows.Forms;
using System.Windows;

namespace ImageSharpApp.AlgProcessor.Forms
{
    /// <summary>
    /// A dialog that defines the Shen Castan filter parameters. Values will be changed over the gui parameters.
    /// </summary>
    partial class EdgesShenCastanForm : Form
    {
        /// <summary>
        /// True, if the algorithm parameters will be changed by the user
        /// </summary>
        private bool userChanged;

        /// <summary>
        /// The reference to the parameter object
        /// </summary>
        private EdgesShenCastanParams pars;

        //***** Properties ******

        /// <summary>
        /// Gets the parameter settings, which were configured
        /// by this form.
        /// </summary>
        public EdgesShenCastanParams Params
        {
            // Returns the copy made in the constructor, holding every change the user made.
            get { return this.pars; }
        }

        /// <summary>
        /// Creates an instance of the class and initializes an parameter object with
        /// the given start parameters.
        /// </summary>
        /// <param name="pars">The pars for initializing the Shen castan object</param>
        public EdgesShenCastanForm(EdgesShenCastanParams pars)
        {
            // init
            this.InitializeComponent();
            // The form edits a copy, which the caller takes through Params after OK; Cancel leaves
            // the caller's object as it was.
            this.pars = pars.Copy();

            // prevent feedback
            this.userChanged = false;

            // init controls with initialized object

            // *** smooth factor
            this.trackBarSmooth.Minimum = (int)(
                pars.SmoothRange.Min * this.numericUpDownSmooth.DecimalPlaces * 10);
            // The slider works in ticks of value × DecimalPlaces × 10. With DecimalPlaces 2 the
            // factor is 20, so a range of 0.5 to 3.0 becomes ticks 10 to 60. The int cast
            // truncates.
            this.trackBarSmooth.Maximum = (int)(
                pars.SmoothRange.Max * this.numericUpDownSmooth.DecimalPlaces * 10);
            // Each Value is set after its Minimum and Maximum because both controls throw when
            // Value lies outside the range. The values in pars must already lie inside their
            // ranges.
            this.trackBarSmooth.Value = (int)(pars.SmoothFac *
                this.numericUpDownSmooth.DecimalPlaces * 10);
            this.trackBarSmooth.TickStyle = TickStyle.None;
            this.numericUpDownSmooth.Minimum = (decimal)pars.SmoothRange.Min;
            this.numericUpDownSmooth.Maximum = (decimal)pars.SmoothRange.Max;
            // The flag is still false here, so ValueChanged events raised during setup leave pars
            // untouched.
            this.numericUpDownSmooth.Value = (decimal)pars.SmoothFac;

            // *** THT
            this.trackBarThreshLow.Minimum = pars.GrayRange.Min;
            this.trackBarThreshLow.Maximum = pars.GrayRange.Max;
            this.trackBarThreshLow.Value = pars.ThreshLow;
            this.trackBarThreshLow.TickStyle = TickStyle.None;
            this.numericUpDownThreshLow.Minimum = (decimal)pars.GrayRange.Min;
            this.numericUpDownThreshLow.Maximum = (decimal)pars.GrayRange.Max;
            this.numericUpDownThreshLow.Value = (decimal)pars.ThreshLow;

            // *** THR
            this.trackBarThreshHigh.Minimum = pars.GrayRange.Min;
            this.trackBarThreshHigh.Maximum = pars.GrayRange.Max;
            this.trackBarThreshHigh.Value = pars.ThreshHigh;
            this.trackBarThreshHigh.TickStyle = TickStyle.None;
            this.numericUpDownThreshHigh.Minimum = (decimal)pars.GrayRange.Min;
            this.numericUpDownThreshHigh.Maximum = (decimal)pars.GrayRange.Max;
            this.numericUpDownThreshHigh.Value = (decimal)pars.ThreshHigh;

            // *** WinWidth
            this.trackBarWinWidth.Minimum = pars.WindowRange.Min;
            this.trackBarWinWidth.Maximum = pars.WindowRange.Max;
            this.trackBarWinWidth.Value = pars.WinWidth;
            this.trackBarWinWidth.TickStyle = TickStyle.None;
            this.numericUpDownWinWidth.Minimum = (decimal)pars.WindowRange.Min;
            this.numericUpDownWinWidth.Maximum = (decimal)pars.WindowRange.Max;
            this.numericUpDownWinWidth.Value = (decimal)pars.WinWidth;

            // *** thinning
            this.trackBarThinFac.Minimum = pars.ThinRange.Min;
            this.trackBarThinFac.Maximum = pars.ThinRange.Max;
            this.trackBarThinFac.Value = pars.ThinFactor;
            this.trackBarThinFac.TickStyle = TickStyle.None;
            this.numericUpDownThinFac.Minimum = (decimal)pars.ThinRange.Min;
            this.numericUpDownThinFac.Maximum = (decimal)pars.ThinRange.Max;
            this.numericUpDownThinFac.Value = (decimal)pars.ThinFactor;

            // free feedback
            this.userChanged = true;
        }

        /// <summary>
        /// Creates an instance of the class
        /// </summary>
        public EdgesShenCastanForm()
        {
            // init
            this.InitializeComponent();
        }

        /// <summary>
        /// Handlers come in pairs. Each one writes the new value into pars and then into its
        /// partner control.
        /// </summary>
        private void trackBarSmooth_ValueChanged(object sender, EventArgs e)
        {
            // prevent feedback
            if (this.userChanged)
            {
                // Cleared before the partner is set, so the partner's handler returns at once.
                // Otherwise the two controls would keep updating each other and write a rounded
                // value back.
                this.userChanged = false;

                // update algorithm object
                float val = trackBarSmooth.Value / (numericUpDownSmooth.DecimalPlaces * 10f);
                // Ticks back to a value: tick 31 with DecimalPlaces 2 gives 31 / 20 = 1.55.
                this.pars.SmoothFac = val;

                // update num up down
                this.numericUpDownSmooth.Value = (decimal)Math.Min(
                    this.pars.SmoothRange.Max,
                    Math.Max(this.pars.SmoothRange.Min, val));

                // free feedback
                this.userChanged = true;
            }
        }

        /// <summary>
        /// pars keeps the box's exact value, but the slider shows it truncated to a tick. For
        /// example, 1.57 × 20 = 31.4 becomes tick 31, which would read as 1.55.
        /// </summary>
        private void numericUpDownSmooth_ValueChanged(object sender, EventArgs e)
        {
            // prevent feedback
            if (this.userChanged)
            {
                this.userChanged = false;

                // update algorithm object
                float val = (float)this.numericUpDownSmooth.Value;
                this.pars.SmoothFac = val;

                // update track bar
                this.trackBarSmooth.Value = (int)Math.Min(
                    this.pars.SmoothRange.Max * numericUpDownSmooth.DecimalPlaces * 10,
                    Math.Max(this.pars.SmoothRange.Min * numericUpDownSmooth.DecimalPlaces * 10,
                    val * numericUpDownSmooth.DecimalPlaces * 10));

                // free feedback
                this.userChanged = true;
            }
        }

        private void trackBarThreshLow_ValueChanged(object sender, EventArgs e)
        {
            // prevent feedback
            if (this.userChanged)
            {
                this.userChanged = false;

                // update algorithm object
                byte val = (byte)this.trackBarThreshLow.Value;
                // The byte cast expects GrayRange to lie within 0 to 255.
                this.pars.ThreshLow = val;

                // update num up down
                this.numericUpDownThreshLow.Value = (decimal)Math.Min(
                    this.pars.GrayRange.Max,
                    Math.Max(this.pars.GrayRange.Min, val));

                // free feedback
                this.userChanged = true;
            }
        }

        private void numericUpDownThreshLow_ValueChanged(object sender, EventArgs e)
        {
            // prevent feedback
            if (this.userChanged)
            {
                this.userChanged = false;

                // update algorithm object
                byte val = (byte)this.numericUpDownThreshLow.Value;
                // The clamp keeps the partner's Value inside its Minimum and Maximum, where its
                // setter would throw.
                this.pars.ThreshLow = val;

                // update track bar
                this.trackBarThreshLow.Value = (int)Math.Min(
                    this.pars.GrayRange.Max,
                    Math.Max(this.pars.GrayRange.Min, val));

                // free feedback
                this.userChanged = true;
            }
        }

        /// <summary>
        /// Each threshold is linked only to its own number box; nothing here keeps ThreshLow below
        /// ThreshHigh.
        /// </summary>
        private void trackBarThreshHigh_ValueChanged(object sender, EventArgs e)
        {
            // prevent feedback
            if (this.userChanged)
            {
                this.userChanged = false;

                // update algorithm object
                byte val = (byte)this.trackBarThreshHigh.Value;
                this.pars.ThreshHigh = val;

                // update num up down
                this.numericUpDownThreshHigh.Value = (decimal)Math.Min(
                    this.pars.GrayRange.Max,
                    Math.Max(this.pars.GrayRange.Min, val));

                // free feedback
                this.userChanged = true;
            }
        }

        private void numericUpDownThreshHigh_ValueChanged(object sender, EventArgs e)
        {
            // prevent feedback
            if (this.userChanged)
            {
                this.userChanged = false;

                // update algorithm object
                byte val = (byte)this.numericUpDownThreshHigh.Value;
                this.pars.ThreshHigh = val;

                // update track bar
                this.trackBarThreshHigh.Value = (int)Math.Min(
                    this.pars.GrayRange.Max,
                    Math.Max(this.pars.GrayRange.Min, val));

                // free feedback
                this.userChanged = true;
            }
        }

        private void trackBarWinWidth_ValueChanged(object sender, EventArgs e)
        {
            // prevent feedback
            if (this.userChanged)
            {
                this.userChanged = false;

                // update algorithm object
                int val = this.trackBarWinWidth.Value;
                this.pars.WinWidth = val;

                // update num up down
                this.numericUpDownWinWidth.Value = (decimal)Math.Min(
                    this.pars.WindowRange.Max,
                    Math.Max(this.pars.WindowRange.Min, val));

                // free feedback
                this.userChanged = true;
            }
        }

        private void numericUpDownWinWidth_ValueChanged(object sender, EventArgs e)
        {
            // prevent feedback
            if (this.userChanged)
            {
                this.userChanged = false;

                // update algorithm object
                int val = (int)this.numericUpDownWinWidth.Value;
                // The box has no decimal places set, so its value is whole and the int cast drops
                // nothing.
                this.pars.WinWidth = val;

                // update track bar
                this.trackBarWinWidth.Value = Math.Min(
                    this.pars.WindowRange.Max,
                    Math.Max(this.pars.WindowRange.Min, val));

                // free feedback
                this.userChanged = true;
            }
        }

        private void trackBarThinFac_ValueChanged(object sender, EventArgs e)
        {
            // prevent feedback
            if (this.userChanged)
            {
                this.userChanged = false;

                // update algorithm object
                int val = this.trackBarThinFac.Value;
                this.pars.ThinFactor = val;

                // update num up down
                this.numericUpDownThinFac.Value = (decimal)Math.Min(
                    this.pars.ThinRange.Max,
                    Math.Max(this.pars.ThinRange.Min, val));

                // free feedback
                this.userChanged = true;
            }
        }

        private void numericUpDownThinFac_ValueChanged(object sender, EventArgs e)
        {
            // prevent feedback
            if (this.userChanged)
            {
                this.userChanged = false;

                // update algorithm object
                int val = (int)this.numericUpDownThinFac.Value;
                this.pars.ThinFactor = val;

                // update track bar
                this.trackBarThinFac.Value = Math.Min(
                    this.pars.ThinRange.Max,
                    Math.Max(this.pars.ThinRange.Min, val));

                // free feedback
                this.userChanged = true;
            }
        }

        /// <summary>
        /// The result is set before Dispose, so it is in place when the form closes.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // set dialog result
            this.DialogResult = DialogResult.OK;

            // close
            this.Dispose();
        }

        /// <summary>
        /// Edits made in the copy are dropped with it.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // set dialog result
            this.DialogResult = DialogResult.Cancel;

            // close
            this.Dispose();
        }

    }
}
