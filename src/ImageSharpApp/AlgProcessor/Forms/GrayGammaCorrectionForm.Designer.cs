namespace ImageSharpApp.AlgProcessor.Forms
{
    partial class GrayGammaCorrectionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TrackBar trackBarA0;
        private System.Windows.Forms.Label labelValGamma;
        private System.Windows.Forms.Label labelA0;
        private System.Windows.Forms.Label labelValA0;
        private System.Windows.Forms.NumericUpDown numericUpDownA0;
        private System.Windows.Forms.NumericUpDown numericUpDownGamma;
        private System.Windows.Forms.Label labelGamma;
        private System.Windows.Forms.TrackBar trackBarGamma;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GrayGammaCorrectionForm));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.trackBarA0 = new System.Windows.Forms.TrackBar();
            this.labelValGamma = new System.Windows.Forms.Label();
            this.labelA0 = new System.Windows.Forms.Label();
            this.labelValA0 = new System.Windows.Forms.Label();
            this.numericUpDownA0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownGamma = new System.Windows.Forms.NumericUpDown();
            this.labelGamma = new System.Windows.Forms.Label();
            this.trackBarGamma = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarA0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownA0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGamma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGamma)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(118, 114);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(271, 114);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // trackBarA0
            // 
            this.trackBarA0.Location = new System.Drawing.Point(71, 12);
            this.trackBarA0.Name = "trackBarA0";
            this.trackBarA0.Size = new System.Drawing.Size(235, 45);
            this.trackBarA0.TabIndex = 2;
            this.trackBarA0.ValueChanged += new System.EventHandler(this.trackBarA0_ValueChanged);
            // 
            // labelValGamma
            // 
            this.labelValGamma.AutoSize = true;
            this.labelValGamma.Location = new System.Drawing.Point(400, 70);
            this.labelValGamma.Name = "labelValGamma";
            this.labelValGamma.Size = new System.Drawing.Size(56, 13);
            this.labelValGamma.TabIndex = 8;
            this.labelValGamma.Text = "float value";
            // 
            // labelA0
            // 
            this.labelA0.AutoSize = true;
            this.labelA0.Location = new System.Drawing.Point(12, 19);
            this.labelA0.Name = "labelA0";
            this.labelA0.Size = new System.Drawing.Size(19, 13);
            this.labelA0.TabIndex = 1;
            this.labelA0.Text = "&a0";
            // 
            // labelValA0
            // 
            this.labelValA0.AutoSize = true;
            this.labelValA0.Location = new System.Drawing.Point(400, 19);
            this.labelValA0.Name = "labelValA0";
            this.labelValA0.Size = new System.Drawing.Size(56, 13);
            this.labelValA0.TabIndex = 4;
            this.labelValA0.Text = "gray value";
            // 
            // numericUpDownA0
            // 
            this.numericUpDownA0.Location = new System.Drawing.Point(316, 17);
            this.numericUpDownA0.Name = "numericUpDownA0";
            this.numericUpDownA0.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownA0.TabIndex = 3;
            this.numericUpDownA0.ValueChanged += new System.EventHandler(this.numericUpDownA0_ValueChanged);
            // 
            // numericUpDownGamma
            // 
            this.numericUpDownGamma.DecimalPlaces = 2;
            this.numericUpDownGamma.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownGamma.Location = new System.Drawing.Point(316, 68);
            this.numericUpDownGamma.Name = "numericUpDownGamma";
            this.numericUpDownGamma.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownGamma.TabIndex = 7;
            this.numericUpDownGamma.ValueChanged += new System.EventHandler(this.numericUpDownGamma_ValueChanged);
            // 
            // labelGamma
            // 
            this.labelGamma.AutoSize = true;
            this.labelGamma.Location = new System.Drawing.Point(12, 70);
            this.labelGamma.Name = "labelGamma";
            this.labelGamma.Size = new System.Drawing.Size(41, 13);
            this.labelGamma.TabIndex = 5;
            this.labelGamma.Text = "&gamma";
            // 
            // trackBarGamma
            // 
            this.trackBarGamma.Location = new System.Drawing.Point(71, 63);
            this.trackBarGamma.Name = "trackBarGamma";
            this.trackBarGamma.Size = new System.Drawing.Size(235, 45);
            this.trackBarGamma.TabIndex = 6;
            this.trackBarGamma.ValueChanged += new System.EventHandler(this.trackBarGamma_ValueChanged);
            // 
            // GrayGammaCorrectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(465, 148);
            this.Controls.Add(this.trackBarA0);
            this.Controls.Add(this.labelValGamma);
            this.Controls.Add(this.labelA0);
            this.Controls.Add(this.labelValA0);
            this.Controls.Add(this.numericUpDownA0);
            this.Controls.Add(this.numericUpDownGamma);
            this.Controls.Add(this.labelGamma);
            this.Controls.Add(this.trackBarGamma);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GrayGammaCorrectionForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Gamma Correction Parameters";
            ((System.ComponentModel.ISupportInitialize)(this.trackBarA0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownA0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGamma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGamma)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
