/*
 * Dialog for the two pixel percentages used by gray contrast adaption, one for low pixels and one
 * for high pixels. Each percentage has a slider and a numeric box that share the same range and
 * are kept in step. Every user edit writes the value into pars at once. The userChanged flag stops
 * the handler of the partner control, which fires when code sets its value, from running again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ImageSharpApp.AlgProcessor;

namespace ImageSharpApp.AlgProcessor.Forms
{
    /// <summary>
    /// represents the dialog for gray-contrast-adaption.
    /// </summary>
    internal partial class GrayContrastAdaptForm : Form
    {
        /// <summary>
        /// False while code sets control values; each handler clears it before updating its partner
        /// control and sets it again afterwards.
        /// </summary>
        private bool userChanged;
        private GrayContrastAdaptParams pars;

        /// <summary>
        /// Gets the current parameters which can be fillded by dialog.
        /// </summary>
        /// <value>
        /// The parameters which can be fillded by dialog.
        /// </value>
        public GrayContrastAdaptParams Params
        {
            get { return this.pars; }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="GrayContrastAdaptForm"/> class.
        /// </summary>
        /// <param name="pars">Parameter object to complete by the dialog.</param>
        public GrayContrastAdaptForm(GrayContrastAdaptParams pars)
        {
            this.InitializeComponent();
            // The controls below are filled from the argument's values, while later edits go only
            // into the object returned by Copy.
            this.pars = pars.Copy();

            this.userChanged = false;

            this.trackBarPercLow.Minimum = pars.PxPercLowRange.Min;
            this.trackBarPercLow.Maximum = pars.PxPercLowRange.Max;
            // A PxPercLow outside PxPercLowRange makes this setter throw.
            this.trackBarPercLow.Value = pars.PxPercLow;

            this.trackBarPercHigh.Minimum = pars.PxPercHighRange.Min;
            this.trackBarPercHigh.Maximum = pars.PxPercHighRange.Max;
            this.trackBarPercHigh.Value = pars.PxPercHigh;

            this.trackBarPercLow.TickStyle = TickStyle.None;
            this.trackBarPercHigh.TickStyle = TickStyle.None;

            this.numericUpDownPercLow.Minimum = pars.PxPercLowRange.Min;
            this.numericUpDownPercLow.Maximum = pars.PxPercLowRange.Max;
            this.numericUpDownPercLow.Value = pars.PxPercLow;

            this.numericUpDownPercHigh.Minimum = pars.PxPercHighRange.Min;
            this.numericUpDownPercHigh.Maximum = pars.PxPercHighRange.Max;
            this.numericUpDownPercHigh.Value = pars.PxPercHigh;

            // From here on, value changes come from the user and are copied into pars.
            this.userChanged = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GrayContrastAdaptForm"/> class.
        /// </summary>
        public GrayContrastAdaptForm()
        {
            // Builds only the controls; pars stays at its default value.
            this.InitializeComponent();
        }

        private void trackBarPercLow_ValueChanged(object sender, EventArgs e)
        {
            if (this.userChanged)
            {
                this.userChanged = false;
                int val = this.trackBarPercLow.Value;
                this.pars.PxPercLow = val;
                // The slider and the box share the same range, so the clamp keeps a slider value
                // of, say, 5 unchanged and the box shows 5.
                this.numericUpDownPercLow.Value = Math.Min(this.pars.PxPercLowRange.Max, Math.Max(this.pars.PxPercLowRange.Min, val));
                this.userChanged = true;
            }
        }

        private void trackBarPercHigh_ValueChanged(object sender, EventArgs e)
        {
            if (this.userChanged)
            {
                this.userChanged = false;
                int val = this.trackBarPercHigh.Value;
                this.pars.PxPercHigh = val;
                this.numericUpDownPercHigh.Value = Math.Min(this.pars.PxPercHighRange.Max, Math.Max(this.pars.PxPercHighRange.Min, val));
                this.userChanged = true;
            }
        }

        private void numericUpDownPercLow_ValueChanged(object sender, EventArgs e)
        {
            if (this.userChanged)
            {
                this.userChanged = false;
                // The box's decimal value is cast to int, so any fraction is dropped before the
                // value is stored.
                int val = (int)this.numericUpDownPercLow.Value;
                this.pars.PxPercLow = val;
                // Setting the slider here raises its ValueChanged, but userChanged is false, so
                // that handler does not write pars again.
                this.trackBarPercLow.Value = Math.Min(this.pars.PxPercLowRange.Max, Math.Max(this.pars.PxPercLowRange.Min, val));
                this.userChanged = true;
            }
        }

        private void numericUpDownPercHigh_ValueChanged(object sender, EventArgs e)
        {
            if (this.userChanged)
            {
                this.userChanged = false;
                int val = (int)this.numericUpDownPercHigh.Value;
                this.pars.PxPercHigh = val;
                // The high-percentage pair works like the low one, with its own range
                // PxPercHighRange.
                this.trackBarPercHigh.Value = Math.Min(this.pars.PxPercHighRange.Max, Math.Max(this.pars.PxPercHighRange.Min, val));
                this.userChanged = true;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            // pars, the dialog's copy, is updated while the user edits, so it holds the last
            // values whichever button closes the dialog; Params returns it after disposal.
            this.Dispose();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves pars as edited; the caller decides from DialogResult whether to use
            // Params.
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }
    }
}
