using System;
using System.Windows.Forms;
using ImageSharp;

namespace ImageSharpApp.AlgProcessor.Forms
{
    /// <summary>
    /// Represents a form, which is used for setting parameters for a algorithm class.
    /// </summary>
    internal class FilterNonLinISEFForm : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.NumericUpDown numericUpDownSmoothing;
        private System.Windows.Forms.Label labelSmoothing;
        private System.Windows.Forms.TrackBar trackBarSmoothing;
        /// <summary>
        /// Stops each control's ValueChanged handler from re-entering through the other. It
        /// defaults to false, so the handlers do nothing until the parameter constructor finishes.
        /// </summary>
        private bool userChanged;

        /// <summary>
        /// The parameters, which are filled initially by the constructor. The applies parameters can be requested using the Params property.
        /// </summary>
        private FilterNonLinISEFParams pars;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterNonLinISEFForm));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.numericUpDownSmoothing = new System.Windows.Forms.NumericUpDown();
            this.labelSmoothing = new System.Windows.Forms.Label();
            this.trackBarSmoothing = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmoothing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSmoothing)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(77, 63);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(230, 63);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // numericUpDownSmoothing
            // 
            this.numericUpDownSmoothing.DecimalPlaces = 2;
            this.numericUpDownSmoothing.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownSmoothing.Location = new System.Drawing.Point(300, 17);
            this.numericUpDownSmoothing.Name = "numericUpDownSmoothing";
            this.numericUpDownSmoothing.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownSmoothing.TabIndex = 7;
            this.numericUpDownSmoothing.ValueChanged += new System.EventHandler(this.numericUpDownSmoothing_ValueChanged);
            // 
            // labelSmoothing
            // 
            this.labelSmoothing.AutoSize = true;
            this.labelSmoothing.Location = new System.Drawing.Point(11, 19);
            this.labelSmoothing.Name = "labelSmoothing";
            this.labelSmoothing.Size = new System.Drawing.Size(34, 13);
            this.labelSmoothing.TabIndex = 5;
            this.labelSmoothing.Text = "&factor";
            // 
            // trackBarSmoothing
            // 
            this.trackBarSmoothing.Location = new System.Drawing.Point(55, 12);
            this.trackBarSmoothing.Name = "trackBarSmoothing";
            this.trackBarSmoothing.Size = new System.Drawing.Size(235, 45);
            this.trackBarSmoothing.TabIndex = 6;
            this.trackBarSmoothing.ValueChanged += new System.EventHandler(this.trackBarSmoothing_ValueChanged);
            // 
            // FilterNonLinISEFForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 98);
            this.Controls.Add(this.numericUpDownSmoothing);
            this.Controls.Add(this.labelSmoothing);
            this.Controls.Add(this.trackBarSmoothing);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterNonLinISEFForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "ISEF Filter Parameters";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmoothing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSmoothing)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #region Properties

        /// <summary>
        /// Gets the filled algorithm parameters container. Hence, the methods OK and Cancel fills this, only call this after this dialog closed with DialogResult.OK.
        /// </summary>
        public FilterNonLinISEFParams Params
        {
            get
            {
                return pars;
            }
        }

        #endregion Properties


        #region Constructor

        /// <summary>
        /// Initializes a new instance of the FilterNonLinISEFForm class.
        /// </summary>
        /// <param name="pars">The filled parameters container. The values are set to trackbars and numeric up downs.</param>
        public FilterNonLinISEFForm(FilterNonLinISEFParams pars)
        {
            InitializeComponent();
            this.pars = pars.Copy();

            // Kept false during setup so that setting the controls writes nothing back into pars.
            userChanged = false;
            // The track bar works in units of the factor * DecimalPlaces * 10, which is the factor
            // * 20 with 2 decimals. 0..1 becomes 0..20, so one track bar step is 0.05.
            trackBarSmoothing.Minimum = (int)(pars.SmoothingRange.Min * numericUpDownSmoothing.DecimalPlaces * 10.0);
            trackBarSmoothing.Maximum = (int)(pars.SmoothingRange.Max * numericUpDownSmoothing.DecimalPlaces * 10.0);
            trackBarSmoothing.Value = (int)(pars.SmoothingFactor * numericUpDownSmoothing.DecimalPlaces * 10.0);
            trackBarSmoothing.TickStyle = TickStyle.None;
            // Minimum and Maximum must be set before Value, because NumericUpDown throws when
            // Value is outside its range.
            numericUpDownSmoothing.Minimum = (decimal)(float)pars.SmoothingRange.Min;
            numericUpDownSmoothing.Maximum = (decimal)(float)pars.SmoothingRange.Max;
            numericUpDownSmoothing.Value = (decimal)(float)pars.SmoothingFactor;
            userChanged = true;
        }

        /// <summary>
        /// Initializes a new instance of the FilterNonLinISEFForm class.
        /// This method is needed for the designer.
        /// </summary>
        public FilterNonLinISEFForm()
        {
            // pars stays null with this constructor. userChanged stays false, so the handlers
            // never touch it.
            InitializeComponent();
        }

        #endregion Constructor


        #region EventHandlers

        /// <summary>
        /// Updates the parameters and the numeric up down control.
        /// </summary>
        /// <param name="sender">The object, which called this event.</param>
        /// <param name="e">Some value ... ;) .</param>
        private void trackBarSmoothing_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged)
            {
                userChanged = false;
                // The inverse scaling, so track bar value 10 gives 0.5.
                float tempValue = (float)trackBarSmoothing.Value / (numericUpDownSmoothing.DecimalPlaces * 10.0f);
                pars.SmoothingFactor = tempValue;
                // Clamped because NumericUpDown.Value throws outside Minimum..Maximum.
                numericUpDownSmoothing.Value = (decimal)(float)Math.Min(pars.SmoothingRange.Max, Math.Max(pars.SmoothingRange.Min, tempValue));
                userChanged = true;
            }
        }


        /// <summary>
        /// Updates the parameters and the trackbar control.
        /// </summary>
        /// <param name="sender">The object, which called this event.</param>
        /// <param name="e">Some value ... ;) .</param>
        private void numericUpDownSmoothing_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged)
            {
                userChanged = false;
                float tempValue = (float)numericUpDownSmoothing.Value;
                pars.SmoothingFactor = tempValue;
                // Clamped in track bar units because TrackBar.Value also throws when out of range.
                // The cast truncates: 0.23 becomes 4.6 and then 4, while pars.SmoothingFactor keeps 0.23.
                trackBarSmoothing.Value = (int)Math.Min(pars.SmoothingRange.Max * numericUpDownSmoothing.DecimalPlaces * 10.0, Math.Max(pars.SmoothingRange.Min * numericUpDownSmoothing.DecimalPlaces * 10.0, tempValue * numericUpDownSmoothing.DecimalPlaces * 10.0));
                userChanged = true;
            }
        }


        /// <summary>
        /// Sets the dialog result to OK and closes the dialog.
        /// </summary>
        /// <param name="sender">The object, which called this event.</param>
        /// <param name="e">Some value ... ;) .</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // pars is the dialog's copy and is updated on every control change, so edits are
            // already in it whichever button closes the dialog. Check DialogResult before using
            // them.
            this.DialogResult = DialogResult.OK;
            this.Dispose();
        }


        /// <summary>
        /// Sets the dialog result to Cancel and closes the dialog.
        /// </summary>
        /// <param name="sender">The object, which called this event.</param>
        /// <param name="e">Some value ... ;) .</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }

        #endregion EventHandlers
    }
}
