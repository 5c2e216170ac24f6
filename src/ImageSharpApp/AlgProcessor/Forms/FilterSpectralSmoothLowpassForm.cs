/*
 * Dialog that edits the integer cutoff and omega values of the spectral smooth lowpass filter,
 * each through a track bar and a numeric box kept in step. The constructor copies the given
 * parameters and sets the bounds and values of both controls from CutoffRange and OmegaRange. The
 * ValueChanged handlers then store each user edit in the copy and mirror it into the partner
 * control. Both values are whole numbers, so no scaling is needed between track position and
 * number. The userChanged flag blocks re-entry while one handler updates the other control, and
 * Params returns the edited copy.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

using ImageSharp.Filtering.Spectral;

namespace ImageSharpApp.AlgProcessor.Forms
{
    /// <summary>
    /// Class that implements parameters input interface for the spectral
    /// smooth lowpass filter.
    /// </summary>
    internal class FilterSpectralSmoothLowpassForm : System.Windows.Forms.Form
    {
        #region Private Variables

        /// <summary>
        /// While false, all four ValueChanged handlers return at once: during the constructor's
        /// setup, while a handler updates the partner control, and permanently when the
        /// parameterless constructor is used.
        /// </summary>
        private bool userChanged;
        /// <summary>
        /// Edited copy exposed through Params; it stays null with the parameterless constructor.
        /// </summary>
        private FilterSpectralSmoothLowpassParams pars;
        
        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the configured filter parameters.
        /// </summary>
        public FilterSpectralSmoothLowpassParams Params
        {
            get
            {
                return this.pars;
            }
        }

        #endregion

        #region Constructors

        public FilterSpectralSmoothLowpassForm(FilterSpectralSmoothLowpassParams pars)
        {
            this.InitializeComponent();

            // Later edits land in the copy; the argument supplies only the initial ranges and
            // values.
            this.pars = pars.Copy();
            userChanged = false;

            // Bounds are set before Value because TrackBar throws when Value falls outside
            // Minimum..Maximum, so Cutoff must lie within CutoffRange or this constructor throws.
            this.trackBarCutoff.Minimum = pars.CutoffRange.Min;
            this.trackBarCutoff.Maximum = pars.CutoffRange.Max;
            this.trackBarCutoff.Value = pars.Cutoff;
            
            this.trackBarCutoffSmooth.Minimum = pars.OmegaRange.Min;
            this.trackBarCutoffSmooth.Maximum = pars.OmegaRange.Max;
            this.trackBarCutoffSmooth.Value = pars.Omega;

            this.trackBarCutoff.TickStyle = TickStyle.None;
            this.trackBarCutoffSmooth.TickStyle = TickStyle.None;

            // The int bounds widen implicitly to decimal, and the same in-range rule applies to
            // the numeric box.
            this.numericUpDownCutoff.Minimum = pars.CutoffRange.Min;
            this.numericUpDownCutoff.Maximum = pars.CutoffRange.Max;
            this.numericUpDownCutoff.Value = pars.Cutoff;

            this.numericUpDownCutoffSmooth.Minimum = pars.OmegaRange.Min;
            this.numericUpDownCutoffSmooth.Maximum = pars.OmegaRange.Max;
            this.numericUpDownCutoffSmooth.Value = pars.Omega;

            userChanged = true;
            return;
        }

        public FilterSpectralSmoothLowpassForm()
        {
            InitializeComponent();
            return;
        }

        #endregion

        #region User Interface Event Handlers

        private void trackBarCutoff_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged)
            {
                this.userChanged = false;
                
                // The track bar already holds Value inside the same range, so the clamp mainly
                // keeps the numeric box assignment within its bounds.
                int val = this.trackBarCutoff.Value;
                this.pars.Cutoff = val;
                
                this.numericUpDownCutoff.Value = Math.Min(this.pars.CutoffRange.Max,
                    Math.Max(this.pars.CutoffRange.Min, val));
                
                this.userChanged = true;
            }

            return;
        }

        private void numericUpDownCutoff_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged)
            {
                this.userChanged = false;
                
                // The cast truncates any fraction toward zero; the clamp keeps the track bar from
                // throwing if the box value lies outside the stored range.
                int val = (int)this.numericUpDownCutoff.Value;
                this.pars.Cutoff = val;
                
                this.trackBarCutoff.Value = Math.Min(this.pars.CutoffRange.Max,
                    Math.Max(this.pars.CutoffRange.Min, val));
                
                this.userChanged = true;
            }

            return;
        }

        private void trackBarCutoffSmooth_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged)
            {
                this.userChanged = false;
                
                // Omega follows the same pattern as the cutoff pair, using OmegaRange as its
                // bounds.
                int val = this.trackBarCutoffSmooth.Value;
                this.pars.Omega = val;
                
                this.numericUpDownCutoffSmooth.Value = Math.Min(this.pars.OmegaRange.Max,
                    Math.Max(this.pars.OmegaRange.Min, val));
                
                this.userChanged = true;
            }

            return;
        }

        private void numericUpDownCutoffSmooth_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged)
            {
                this.userChanged = false;

                int val = (int)this.numericUpDownCutoffSmooth.Value;
                this.pars.Omega = val;
                
                this.trackBarCutoffSmooth.Value = Math.Min(this.pars.OmegaRange.Max,
                    Math.Max(this.pars.OmegaRange.Min, val));

                this.userChanged = true;
            }

            return;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Dispose, so the caller can read it afterwards, together
            // with Params.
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

        #region Visual Designer Generated Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; it must run before the constructor configures the controls, which are
        /// null until they are created here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterSpectralSmoothLowpassForm));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelCutoff = new System.Windows.Forms.Label();
            this.numericUpDownCutoff = new System.Windows.Forms.NumericUpDown();
            this.trackBarCutoff = new System.Windows.Forms.TrackBar();
            this.labelCutoffSmooth = new System.Windows.Forms.Label();
            this.numericUpDownCutoffSmooth = new System.Windows.Forms.NumericUpDown();
            this.trackBarCutoffSmooth = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCutoff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCutoff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCutoffSmooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCutoffSmooth)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(115, 114);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 13;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(268, 114);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelCutoff
            // 
            this.labelCutoff.AutoSize = true;
            this.labelCutoff.Location = new System.Drawing.Point(11, 14);
            this.labelCutoff.Name = "labelCutoff";
            this.labelCutoff.Size = new System.Drawing.Size(88, 13);
            this.labelCutoff.TabIndex = 1;
            this.labelCutoff.Text = "&Cutoff Frequency";
            // 
            // numericUpDownCutoff
            // 
            this.numericUpDownCutoff.Location = new System.Drawing.Point(375, 12);
            this.numericUpDownCutoff.Name = "numericUpDownCutoff";
            this.numericUpDownCutoff.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownCutoff.TabIndex = 3;
            this.numericUpDownCutoff.ValueChanged += new System.EventHandler(this.numericUpDownCutoff_ValueChanged);
            // 
            // trackBarCutoff
            // 
            this.trackBarCutoff.Location = new System.Drawing.Point(130, 12);
            this.trackBarCutoff.Name = "trackBarCutoff";
            this.trackBarCutoff.Size = new System.Drawing.Size(235, 45);
            this.trackBarCutoff.TabIndex = 2;
            this.trackBarCutoff.ValueChanged += new System.EventHandler(this.trackBarCutoff_ValueChanged);
            // 
            // labelCutoffSmooth
            // 
            this.labelCutoffSmooth.AutoSize = true;
            this.labelCutoffSmooth.Location = new System.Drawing.Point(11, 65);
            this.labelCutoffSmooth.Name = "labelCutoffSmooth";
            this.labelCutoffSmooth.Size = new System.Drawing.Size(113, 13);
            this.labelCutoffSmooth.TabIndex = 4;
            this.labelCutoffSmooth.Text = "Cutoff &Smoothing Area";
            // 
            // numericUpDownCutoffSmooth
            // 
            this.numericUpDownCutoffSmooth.Location = new System.Drawing.Point(375, 63);
            this.numericUpDownCutoffSmooth.Name = "numericUpDownCutoffSmooth";
            this.numericUpDownCutoffSmooth.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownCutoffSmooth.TabIndex = 6;
            this.numericUpDownCutoffSmooth.ValueChanged += new System.EventHandler(this.numericUpDownCutoffSmooth_ValueChanged);
            // 
            // trackBarCutoffSmooth
            // 
            this.trackBarCutoffSmooth.Location = new System.Drawing.Point(130, 63);
            this.trackBarCutoffSmooth.Name = "trackBarCutoffSmooth";
            this.trackBarCutoffSmooth.Size = new System.Drawing.Size(235, 45);
            this.trackBarCutoffSmooth.TabIndex = 5;
            this.trackBarCutoffSmooth.ValueChanged += new System.EventHandler(this.trackBarCutoffSmooth_ValueChanged);
            // 
            // FilterSpectralSmoothLowpassForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 148);
            this.Controls.Add(this.labelCutoffSmooth);
            this.Controls.Add(this.numericUpDownCutoffSmooth);
            this.Controls.Add(this.trackBarCutoffSmooth);
            this.Controls.Add(this.labelCutoff);
            this.Controls.Add(this.numericUpDownCutoff);
            this.Controls.Add(this.trackBarCutoff);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterSpectralSmoothLowpassForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Spectral Smooth Lowpass Filter Parameters";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCutoff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCutoff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCutoffSmooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCutoffSmooth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Private Variabels (for VDG)

        /// <summary>
        /// Not assigned in InitializeComponent, so Dispose skips it while it is null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelCutoff;
        private System.Windows.Forms.NumericUpDown numericUpDownCutoff;
        private System.Windows.Forms.TrackBar trackBarCutoff;
        private System.Windows.Forms.Label labelCutoffSmooth;
        private System.Windows.Forms.NumericUpDown numericUpDownCutoffSmooth;
        private System.Windows.Forms.TrackBar trackBarCutoffSmooth;

        #endregion
    }
}
