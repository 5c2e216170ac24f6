using System;
using System.Windows.Forms;
using System.Windows;

namespace ImageSharpApp.AlgProcessor.Forms
{
    /// <summary>
    /// A dialog that defines the Marr Hildreth filter parameters. Values will be changed over the gui parameters.
    /// </summary>
    partial class EdgesMarrHildrethForm : Form
    {
        /// <summary>
        /// True, if the algorithm parameters will be changed by the user
        /// </summary>
        private bool userChanged;

        /// <summary>
        /// The reference to the parameter object
        /// </summary>
        private EdgesMarrHildrethParams pars;

        //***** Properties ******

        /// <summary>
        /// Gets the parameter settings, which were configured
        /// by this form.
        /// </summary>
        public EdgesMarrHildrethParams Params
        {
            get { return this.pars; }
        }

        /// <summary>
        /// Creates an instance of the class and initializes an parameter object with
        /// the given start parameters.
        /// </summary>
        /// <param name="pars">The pars for initializing the Marr hildreth object</param>
        public EdgesMarrHildrethForm(EdgesMarrHildrethParams pars)
        {
            // init
            this.InitializeComponent();
            // The form edits a copy, which the caller takes through Params after OK; Cancel leaves
            // the caller's object as it was.
            this.pars = pars.Copy();

            // prevent feedback
            this.userChanged = false;

            // init controls with initialized object

            // *** sigma
            this.trackBarSigma.Minimum = (int)(
                pars.SigmaRange.Min * this.numericUpDownSigma.DecimalPlaces * 10);
            // Slider ticks are sigma × DecimalPlaces × 10. With DecimalPlaces 2 the factor is 20,
            // so sigma 1.4 is tick 28. The int cast truncates.
            this.trackBarSigma.Maximum = (int)(
                pars.SigmaRange.Max * this.numericUpDownSigma.DecimalPlaces * 10);
            // Value is set after the range because both controls throw when it falls outside;
            // pars.Sigma must already lie within SigmaRange. The flag is still false, so these
            // events leave pars alone.
            this.trackBarSigma.Value = (int)(pars.Sigma *
                this.numericUpDownSigma.DecimalPlaces * 10);
            this.trackBarSigma.TickStyle = TickStyle.None;
            this.numericUpDownSigma.Minimum = (decimal)pars.SigmaRange.Min;
            this.numericUpDownSigma.Maximum = (decimal)pars.SigmaRange.Max;
            this.numericUpDownSigma.Value = (decimal)pars.Sigma;

            // free feedback
            this.userChanged = true;
        }

        /// <summary>
        /// Creates an instance of the class
        /// </summary>
        public EdgesMarrHildrethForm()
        {
            // init
            this.InitializeComponent();
        }

        private void trackBarSigma_ValueChanged(object sender, EventArgs e)
        {
            // prevent feedback
            if (this.userChanged)
            {
                // Cleared before the box is set, so the box's handler returns at once instead of
                // writing a value back.
                this.userChanged = false;

                // update algorithm object
                double val = trackBarSigma.Value / (numericUpDownSigma.DecimalPlaces * 10d);
                this.pars.Sigma = val;

                // update num up down
                this.numericUpDownSigma.Value = (decimal)Math.Min(
                    this.pars.SigmaRange.Max,
                    Math.Max(this.pars.SigmaRange.Min, val));

                // free feedback
                this.userChanged = true;
            }
        }

        /// <summary>
        /// pars keeps the box's exact value, while the slider snaps down to a tick: 1.57 gives
        /// 31.4, so tick 31. The clamp keeps the tick within the slider's range.
        /// </summary>
        private void numericUpDownSigma_ValueChanged(object sender, EventArgs e)
        {
            // prevent feedback
            if (this.userChanged)
            {
                this.userChanged = false;

                // update algorithm object
                double val = (double)this.numericUpDownSigma.Value;
                this.pars.Sigma = val;

                // update track bar
                this.trackBarSigma.Value = (int)Math.Min(
                    this.pars.SigmaRange.Max * numericUpDownSigma.DecimalPlaces * 10,
                    Math.Max(this.pars.SigmaRange.Min * numericUpDownSigma.DecimalPlaces * 10,
                    val * numericUpDownSigma.DecimalPlaces * 10));

                // free feedback
                this.userChanged = true;
            }
        }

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
