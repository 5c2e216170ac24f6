/*
 * Dialog for choosing the target size of a seam-carving resize, where each dimension is shown
 * twice: as a percent of the original size on a slider and as pixels in a numeric box. Each change
 * handler writes the new pixel value into pars and mirrors it into the partner control. While code
 * is setting a control, the userChanged flag is cleared so the handlers that fire as a result
 * return at once. When "Retain aspect ratio" is checked, adaptRatio lets one dimension's percent
 * be pushed once to the other dimension's slider without being echoed back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ImageSharpApp.AlgProcessor;

namespace ImageSharpApp.AlgProcessor.Forms
{
    internal partial class GeoSeamCarvingForm : Form
    {
        /// <summary>
        /// False while code sets control values, so the ValueChanged handlers raised by those sets
        /// do nothing; each handler clears it before updating its partner control and restores it
        /// afterwards.
        /// </summary>
        private bool userChanged;
        private GeoSeamCarvingParams pars;
        /// <summary>
        /// Original image size, the base for every percent: percent = pixels * 100 / size, using
        /// integer division.
        /// </summary>
        private int oheight, owidth;
        /// <summary>
        /// Cleared around the cross-dimension update, so the other dimension's handler applies the
        /// percent without sending it back again.
        /// </summary>
        private bool adaptRatio = true;

        public GeoSeamCarvingParams Params
        {
            get { return this.pars; }
        }

        /// <summary>
        /// Sliders get percent bounds derived from the pixel ranges, e.g. NWidthRange 200..1600
        /// with width 800 gives 25..200; the boxes get the pixel ranges directly.
        /// </summary>
        public GeoSeamCarvingForm(GeoSeamCarvingParams pars, int width, int height)
        {
            this.InitializeComponent();
            this.pars = pars;

            this.owidth = width;
            this.oheight = height;

            this.userChanged = false;

            this.groupBoxParams.Text = "Rescale image (original: " + width.ToString() + " x " + height.ToString() + " px)";

            this.trackBarWidth.Minimum = (pars.NWidthRange.Min * 100) / width;
            this.trackBarWidth.Maximum = (pars.NWidthRange.Max * 100) / width;
            // 100 percent means the original width, so the slider range must include it or the
            // setter throws.
            this.trackBarWidth.Value = 100;

            this.trackBarHeight.Minimum = (pars.NHeightRange.Min * 100) / height;
            this.trackBarHeight.Maximum = (pars.NHeightRange.Max * 100) / height;
            this.trackBarHeight.Value = 100;

            this.trackBarWidth.TickStyle = TickStyle.None;
            this.trackBarHeight.TickStyle = TickStyle.None;

            this.numericUpDownWidth.Minimum = pars.NWidthRange.Min;
            this.numericUpDownWidth.Maximum = pars.NWidthRange.Max;
            this.numericUpDownWidth.Value = width;

            this.numericUpDownHeight.Minimum = pars.NHeightRange.Min;
            this.numericUpDownHeight.Maximum = pars.NHeightRange.Max;
            this.numericUpDownHeight.Value = height;

            // Set only after all controls are filled, so the handlers raised during setup leave
            // pars untouched.
            this.userChanged = true;
        }

        /// <summary>
        /// Builds only the controls; pars and the original size keep their default values.
        /// </summary>
        public GeoSeamCarvingForm()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// The value within the slider's range: the two sliders' percent ranges differ when width
        /// and height do, and a value outside the range throws.
        /// </summary>
        private static int inRange(TrackBar bar, int value)
        {
            return Math.Min(bar.Maximum, Math.Max(bar.Minimum, value));
        }

        private void trackBarWidth_ValueChanged(object sender, EventArgs e)
        {
            if (this.userChanged)
            {
                this.userChanged = false;
                int val = this.trackBarWidth.Value;
                // Percent back to pixels, e.g. 800 * 75 / 100 = 600, kept inside the range.
                int setVal = Math.Min(this.pars.NWidthRange.Max, Math.Max(this.pars.NWidthRange.Min, this.owidth * val / 100));
                this.pars.NWidth = setVal;
                this.numericUpDownWidth.Value = setVal;
                // Restored before the ratio step so that the height slider's handler runs and
                // updates NHeight and the height box.
                this.userChanged = true;

                if (this.adaptRatio && this.checkBoxAspectRatio.Checked)
                {
                    this.adaptRatio = false;
                    // The height follows by percent rather than by pixel count, e.g. 75% of a 600
                    // px height gives 450 px.
                    this.trackBarHeight.Value = inRange(this.trackBarHeight, val);
                    this.adaptRatio = true;
                }
            }
        }

        private void trackBarHeight_ValueChanged(object sender, EventArgs e)
        {
            if (this.userChanged)
            {
                this.userChanged = false;
                int val = this.trackBarHeight.Value;
                // Percent back to pixels for the height, e.g. 600 * 50 / 100 = 300, clamped to
                // NHeightRange.
                int setVal = Math.Min(this.pars.NHeightRange.Max, Math.Max(this.pars.NHeightRange.Min, this.oheight * val / 100));
                this.pars.NHeight = setVal;
                this.numericUpDownHeight.Value = setVal;
                this.userChanged = true;

                if (this.adaptRatio && this.checkBoxAspectRatio.Checked)
                {
                    this.adaptRatio = false;
                    this.trackBarWidth.Value = inRange(this.trackBarWidth, val);
                    this.adaptRatio = true;
                }
            }
        }

        private void numericUpDownWidth_ValueChanged(object sender, EventArgs e)
        {
            if (this.userChanged)
            {
                this.userChanged = false;
                int val = (int)this.numericUpDownWidth.Value;
                // Pixels to percent, e.g. 600 * 100 / 800 = 75; integer division truncates, so 601
                // px also gives 75.
                int valp = (int)(val * 100) / this.owidth;

                // NWidth keeps the exact pixel value typed; the slider update below is suppressed,
                // so the truncated percent never rounds it.
                this.pars.NWidth = val;

                int min = this.pars.NWidthRange.Min * 100 / this.owidth;
                int max = this.pars.NWidthRange.Max * 100 / this.owidth;

                // Clamped to the same bounds the constructor gave the slider, since a value
                // outside them throws.
                this.trackBarWidth.Value = Math.Min(max, Math.Max(min, valp));
                this.userChanged = true;



                if (this.adaptRatio && this.checkBoxAspectRatio.Checked)
                {
                    this.adaptRatio = false;
                    // The height follows by percent, within its slider's range; its handler
                    // derives NHeight from oheight.
                    this.trackBarHeight.Value = inRange(this.trackBarHeight, valp);
                    this.adaptRatio = true;
                }
            }
        }

        private void numericUpDownHeight_ValueChanged(object sender, EventArgs e)
        {
            if (this.userChanged)
            {
                this.userChanged = false;
                int val = (int)this.numericUpDownHeight.Value;
                // Same conversion for the height, e.g. 450 * 100 / 600 = 75.
                int valp = (int)(val * 100) / this.oheight;

                this.pars.NHeight = val;

                int min = this.pars.NHeightRange.Min * 100 / this.oheight;
                int max = this.pars.NHeightRange.Max * 100 / this.oheight;

                this.trackBarHeight.Value = Math.Min(max, Math.Max(min, valp));
                this.userChanged = true;

                if (this.adaptRatio && this.checkBoxAspectRatio.Checked)
                {
                    this.adaptRatio = false;
                    this.trackBarWidth.Value = inRange(this.trackBarWidth, valp);
                    this.adaptRatio = true;
                }
            }
        }

        /// <summary>
        /// Only checking the box acts: the height slider jumps to the width's current percent, and
        /// unchecking changes nothing.
        /// </summary>
        private void checkBoxAspectRatio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.userChanged && this.checkBoxAspectRatio.Checked)
            {
                this.userChanged = false;
                int val = (int)this.numericUpDownWidth.Value;
                int valp = ((int)(val * 100) / this.owidth);
                // Restored before setting the slider, so the height handler runs, sets NHeight,
                // and with the box checked passes the percent on to the width slider.
                this.userChanged = true;
                this.trackBarHeight.Value = inRange(this.trackBarHeight, valp);
            }

        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Dispose so the caller can tell OK from Cancel.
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
