using System;
using System.Windows.Forms;
using ImageSharp;

namespace ImageSharpApp.AlgProcessor.Forms
{
    /// <summary>
    /// Represents a form, which is used for setting parameters for a algorithm class.
    /// </summary>
    internal class FilterAdapGaussForm : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.NumericUpDown numericUpDownSigma;
        private System.Windows.Forms.Label labelSigma;
        private System.Windows.Forms.TrackBar trackBarSigma;
        /// <summary>
        /// Stops each control's ValueChanged handler from re-entering through the other. It
        /// defaults to false, so the handlers do nothing until the parameter constructor finishes.
        /// </summary>
        private bool userChanged;

        /// <summary>
        /// The parameters, which are filled initially by the constructor. The applies parameters can be requested using the Params property.
        /// </summary>
        private FilterAdapGaussParams pars;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterAdapGaussForm));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.numericUpDownSigma = new System.Windows.Forms.NumericUpDown();
            this.labelSigma = new System.Windows.Forms.Label();
            this.trackBarSigma = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSigma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSigma)).BeginInit();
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
            // numericUpDownSigma
            // 
            this.numericUpDownSigma.DecimalPlaces = 2;
            this.numericUpDownSigma.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownSigma.Location = new System.Drawing.Point(300, 17);
            this.numericUpDownSigma.Name = "numericUpDownSigma";
            this.numericUpDownSigma.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownSigma.TabIndex = 7;
            this.numericUpDownSigma.ValueChanged += new System.EventHandler(this.numericUpDownSigma_ValueChanged);
            // 
            // labelSigma
            // 
            this.labelSigma.AutoSize = true;
            this.labelSigma.Location = new System.Drawing.Point(11, 19);
            this.labelSigma.Name = "labelSigma";
            this.labelSigma.Size = new System.Drawing.Size(34, 13);
            this.labelSigma.TabIndex = 5;
            this.labelSigma.Text = "&sigma";
            // 
            // trackBarSigma
            // 
            this.trackBarSigma.Location = new System.Drawing.Point(55, 12);
            this.trackBarSigma.Name = "trackBarSigma";
            this.trackBarSigma.Size = new System.Drawing.Size(235, 45);
            this.trackBarSigma.TabIndex = 6;
            this.trackBarSigma.ValueChanged += new System.EventHandler(this.trackBarSigma_ValueChanged);
            // 
            // FilterAdapGaussForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 98);
            this.Controls.Add(this.numericUpDownSigma);
            this.Controls.Add(this.labelSigma);
            this.Controls.Add(this.trackBarSigma);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterAdapGaussForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Adaptive Gauss Filter Parameters";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSigma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSigma)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #region Properties

        /// <summary>
        /// Gets the filled algorithm parameters container. Hence, the methods OK and Cancel fills this, only call this after this dialog closed with DialogResult.OK.
        /// </summary>
        public FilterAdapGaussParams Params
        {
            get
            {
                return pars;
            }
        }

        #endregion Properties


        #region Constructor

        /// <summary>
        /// Initializes a new instance of the FilterAdapGaussForm class.
        /// </summary>
        /// <param name="pars">The filled parameters container. The values are set to trackbars and numeric up downs.</param>
        public FilterAdapGaussForm(FilterAdapGaussParams pars)
        {
            InitializeComponent();
            this.pars = pars.Copy();

            // Kept false during setup so that setting the controls writes nothing back into pars.
            userChanged = false;
            // The track bar works in units of sigma * DecimalPlaces * 10, which is sigma * 20 with
            // 2 decimals. Sigma 0..20 becomes 0..400, and 1.0 becomes 20, so one track bar step is
            // 0.05.
            trackBarSigma.Minimum = (int)(pars.SigmaRange.Min * numericUpDownSigma.DecimalPlaces * 10.0);
            trackBarSigma.Maximum = (int)(pars.SigmaRange.Max * numericUpDownSigma.DecimalPlaces * 10.0);
            trackBarSigma.Value = (int)(pars.Sigma * numericUpDownSigma.DecimalPlaces * 10.0);
            trackBarSigma.TickStyle = TickStyle.None;
            // Minimum and Maximum must be set before Value, because NumericUpDown throws when
            // Value is outside its range.
            numericUpDownSigma.Minimum = (decimal)(double)pars.SigmaRange.Min;
            numericUpDownSigma.Maximum = (decimal)(double)pars.SigmaRange.Max;
            numericUpDownSigma.Value = (decimal)(double)pars.Sigma;
            userChanged = true;
        }

        /// <summary>
        /// Initializes a new instance of the FilterAdapGaussForm class.
        /// This method is needed for the designer.
        /// </summary>
        public FilterAdapGaussForm()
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
        private void trackBarSigma_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged)
            {
                userChanged = false;
                // The inverse scaling, so track bar value 20 gives sigma 1.0.
                double tempValue = (double)trackBarSigma.Value / (numericUpDownSigma.DecimalPlaces * 10.0);
                pars.Sigma = tempValue;
                // Clamped because NumericUpDown.Value throws outside Minimum..Maximum.
                numericUpDownSigma.Value = (decimal)(double)Math.Min(pars.SigmaRange.Max, Math.Max(pars.SigmaRange.Min, tempValue));
                userChanged = true;
            }
        }


        /// <summary>
        /// Updates the parameters and the trackbar control.
        /// </summary>
        /// <param name="sender">The object, which called this event.</param>
        /// <param name="e">Some value ... ;) .</param>
        private void numericUpDownSigma_ValueChanged(object sender, EventArgs e)
        {
            if (userChanged)
            {
                userChanged = false;
                double tempValue = (double)(double)numericUpDownSigma.Value;
                pars.Sigma = tempValue;
                // Clamped in track bar units because TrackBar.Value also throws when out of range.
                // The cast truncates: 1.23 becomes 24.6 and then 24, while pars.Sigma keeps 1.23.
                trackBarSigma.Value = (int)Math.Min(pars.SigmaRange.Max * numericUpDownSigma.DecimalPlaces * 10.0, Math.Max(pars.SigmaRange.Min * numericUpDownSigma.DecimalPlaces * 10.0, tempValue * numericUpDownSigma.DecimalPlaces * 10.0));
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
