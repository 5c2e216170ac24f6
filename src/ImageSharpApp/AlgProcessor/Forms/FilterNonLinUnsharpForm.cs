/*
 * Dialog that edits the sigma and intensity values of the non-linear unsharp filter, each through
 * a track bar and a numeric box kept in step. The constructor works on a copy of the given
 * parameters and sizes every control from the parameter ranges. The ValueChanged handlers then
 * write each user edit into that copy and mirror it into the partner control. Track bars hold only
 * integers, so values are scaled by DecimalPlaces * 10, which is 20 for the two decimal places set
 * in InitializeComponent. The userChanged flag stops a change made from code in one control from
 * re-entering the other control's handler, and callers read Params once OK or Cancel closes the
 * form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

using ImageSharp.Filtering.NonLinear;

namespace ImageSharpApp.AlgProcessor.Forms
{
    /// <summary>
    /// Class that implements parameters input interface for the non linear filter.
    /// </summary>
    internal class FilterNonLinUnsharpForm : System.Windows.Forms.Form
    {
        #region Visual Designer Generated Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is not assigned in InitializeComponent, so the null check
            // lets disposal skip it.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires their events to the handlers below; it must
        /// run before the constructor touches any control, because those fields are null until this
        /// runs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterNonLinUnsharpForm));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.numericUpDownSigma = new System.Windows.Forms.NumericUpDown();
            this.labelSigma = new System.Windows.Forms.Label();
            this.trackBarSigma = new System.Windows.Forms.TrackBar();
            this.numericUpDownIntensity = new System.Windows.Forms.NumericUpDown();
            this.labelIntensity = new System.Windows.Forms.Label();
            this.trackBarIntensity = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSigma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSigma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarIntensity)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(80, 114);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(233, 114);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // numericUpDownSigma
            // 
            this.numericUpDownSigma.DecimalPlaces = 2;
            this.numericUpDownSigma.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownSigma.Location = new System.Drawing.Point(305, 17);
            this.numericUpDownSigma.Name = "numericUpDownSigma";
            this.numericUpDownSigma.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownSigma.TabIndex = 3;
            this.numericUpDownSigma.ValueChanged += new System.EventHandler(this.numericUpDownSigma_ValueChanged);
            // 
            // labelSigma
            // 
            this.labelSigma.AutoSize = true;
            this.labelSigma.Location = new System.Drawing.Point(11, 19);
            this.labelSigma.Name = "labelSigma";
            this.labelSigma.Size = new System.Drawing.Size(34, 13);
            this.labelSigma.TabIndex = 1;
            this.labelSigma.Text = "&sigma";
            // 
            // trackBarSigma
            // 
            this.trackBarSigma.Location = new System.Drawing.Point(60, 12);
            this.trackBarSigma.Name = "trackBarSigma";
            this.trackBarSigma.Size = new System.Drawing.Size(235, 45);
            this.trackBarSigma.TabIndex = 2;
            this.trackBarSigma.ValueChanged += new System.EventHandler(this.trackBarSigma_ValueChanged);
            // 
            // numericUpDownIntensity
            // 
            this.numericUpDownIntensity.DecimalPlaces = 2;
            this.numericUpDownIntensity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownIntensity.Location = new System.Drawing.Point(305, 68);
            this.numericUpDownIntensity.Name = "numericUpDownIntensity";
            this.numericUpDownIntensity.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownIntensity.TabIndex = 6;
            this.numericUpDownIntensity.ValueChanged += new System.EventHandler(this.numericUpDownIntensity_ValueChanged);
            // 
            // labelIntensity
            // 
            this.labelIntensity.AutoSize = true;
            this.labelIntensity.Location = new System.Drawing.Point(11, 70);
            this.labelIntensity.Name = "labelIntensity";
            this.labelIntensity.Size = new System.Drawing.Size(45, 13);
            this.labelIntensity.TabIndex = 4;
            this.labelIntensity.Text = "&intensity";
            // 
            // trackBarIntensity
            // 
            this.trackBarIntensity.Location = new System.Drawing.Point(60, 63);
            this.trackBarIntensity.Name = "trackBarIntensity";
            this.trackBarIntensity.Size = new System.Drawing.Size(235, 45);
            this.trackBarIntensity.TabIndex = 5;
            this.trackBarIntensity.ValueChanged += new System.EventHandler(this.trackBarIntensity_ValueChanged);
            // 
            // FilterNonLinUnsharpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 146);
            this.Controls.Add(this.numericUpDownIntensity);
            this.Controls.Add(this.labelIntensity);
            this.Controls.Add(this.trackBarIntensity);
            this.Controls.Add(this.numericUpDownSigma);
            this.Controls.Add(this.labelSigma);
            this.Controls.Add(this.trackBarSigma);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterNonLinUnsharpForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Unsharp Masking Parameters";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSigma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSigma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarIntensity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Private Variabels (for VDG)

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.NumericUpDown numericUpDownSigma;
        private System.Windows.Forms.Label labelSigma;
        private System.Windows.Forms.TrackBar trackBarSigma;
        private System.Windows.Forms.NumericUpDown numericUpDownIntensity;
        private System.Windows.Forms.Label labelIntensity;
        private System.Windows.Forms.TrackBar trackBarIntensity;
        /// <summary>
        /// While false, all four ValueChanged handlers return without doing anything; it becomes
        /// true only at the end of the parameterised constructor.
        /// </summary>
        private bool userChanged;
        /// <summary>
        /// Working copy that the handlers edit and that Params exposes; it stays null when the
        /// parameterless constructor is used.
        /// </summary>
        private FilterNonLinUnsharpParams pars;

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the configured filter parameters.
        /// </summary>
        public FilterNonLinUnsharpParams Params
        {
            get
            {
                return this.pars;
            }
        }

        #endregion

        #region Constructors

        public FilterNonLinUnsharpForm(FilterNonLinUnsharpParams pars)
        {
            this.InitializeComponent();

            // Edits go to the object returned by Copy(), so from here on the argument is only
            // read.
            this.pars = pars.Copy();
            // Setting Minimum, Maximum and Value below raises ValueChanged; with the flag false
            // those handlers do not write half-set values back.
            userChanged = false;

            // Minimum and Maximum are set before Value because TrackBar throws when Value lies
            // outside its range. With the factor 2 * 10 = 20, a sigma of 1.5 becomes position 30.
            this.trackBarSigma.Minimum = (int)(pars.SigmaRange.Min * 
                this.numericUpDownSigma.DecimalPlaces * 10);
            this.trackBarSigma.Maximum = (int)(pars.SigmaRange.Max *
                this.numericUpDownSigma.DecimalPlaces * 10);
            this.trackBarSigma.Value = (int)(pars.Sigma *
                this.numericUpDownSigma.DecimalPlaces * 10);

            this.trackBarIntensity.Minimum = (int)(pars.IntensityRange.Min * 
                this.numericUpDownIntensity.DecimalPlaces * 10);
            this.trackBarIntensity.Maximum = (int)(pars.IntensityRange.Max *
                this.numericUpDownIntensity.DecimalPlaces * 10);
            this.trackBarIntensity.Value = (int)(pars.Intensity *
                this.numericUpDownIntensity.DecimalPlaces * 10);

            this.trackBarSigma.TickStyle = TickStyle.None;
            this.trackBarIntensity.TickStyle = TickStyle.None;

            // NumericUpDown also throws on a Value outside Minimum..Maximum, so the bounds are set
            // first here as well.
            this.numericUpDownSigma.Minimum = (decimal)pars.SigmaRange.Min;
            this.numericUpDownSigma.Maximum = (decimal)pars.SigmaRange.Max;
            this.numericUpDownSigma.Value = (decimal)pars.Sigma;

            this.numericUpDownIntensity.Minimum = (decimal)pars.IntensityRange.Min;
            this.numericUpDownIntensity.Maximum = (decimal)pars.IntensityRange.Max;
            this.numericUpDownIntensity.Value = (decimal)pars.Intensity;

            // From here on every control change is handled as user input.
            userChanged = true;
            return;
        }

        public FilterNonLinUnsharpForm()
        {
            InitializeComponent();
            return;
        }

        #endregion

        #region User Interface Event Handlers

        private void trackBarSigma_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged)
            {
                this.userChanged = false;

                // Inverse of the scaling: position 30 / 20 = 1.5. The clamp keeps the numeric
                // box's Value inside its bounds.
                double val = this.trackBarSigma.Value /
                    ((double)this.numericUpDownSigma.DecimalPlaces * 10);
                this.pars.Sigma = val;

                this.numericUpDownSigma.Value = (decimal)Math.Min(this.pars.SigmaRange.Max,
                    Math.Max(this.pars.SigmaRange.Min, val));

                this.userChanged = true;
            }

            return;
        }

        private void numericUpDownSigma_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged)
            {
                this.userChanged = false;

                double val = (double)this.numericUpDownSigma.Value;
                this.pars.Sigma = val;

                // Maps the value back to a track position, clamped to the scaled range. The int
                // cast truncates, so 1.57 gives 31.4 and position 31, while pars keeps 1.57
                // because the flag stops the track bar handler from rewriting it.
                this.trackBarSigma.Value = (int)Math.Min(
                    this.pars.SigmaRange.Max * this.numericUpDownSigma.DecimalPlaces * 10,
                    Math.Max(this.pars.SigmaRange.Min * this.numericUpDownSigma.DecimalPlaces * 10, 
                        val * this.numericUpDownSigma.DecimalPlaces * 10));

                this.userChanged = true;
            }

            return;
        }

        private void trackBarIntensity_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged)
            {
                this.userChanged = false;

                // Uses the same scaling as sigma, since the intensity box also has two decimal
                // places.
                double val = this.trackBarIntensity.Value / 
                    ((double)this.numericUpDownIntensity.DecimalPlaces*10);
                this.pars.Intensity = val;

                this.numericUpDownIntensity.Value = (decimal)Math.Min(this.pars.IntensityRange.Max,
                    Math.Max(this.pars.IntensityRange.Min, val));

                this.userChanged = true;
            }

            return;
        }

        private void numericUpDownIntensity_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged)
            {
                this.userChanged = false;

                double val = (double)this.numericUpDownIntensity.Value;
                this.pars.Intensity = val;

                this.trackBarIntensity.Value = (int)Math.Min(
                    this.pars.IntensityRange.Max * this.numericUpDownIntensity.DecimalPlaces * 10,
                    Math.Max(this.pars.IntensityRange.Min * this.numericUpDownIntensity.DecimalPlaces * 10,
                        val * this.numericUpDownIntensity.DecimalPlaces * 10));

                this.userChanged = true;
            }

            return;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Dispose, so the caller can still read it, and Params,
            // afterwards.
            this.DialogResult = DialogResult.OK;
            this.Dispose();
            return;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel does not undo edits already stored in pars; only DialogResult tells the two
            // outcomes apart.
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
            return;
        }

        #endregion
    }
}
