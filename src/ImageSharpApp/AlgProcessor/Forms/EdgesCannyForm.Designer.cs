namespace ImageSharpApp.AlgProcessor.Forms
{
    partial class EdgesCannyForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EdgesCannyForm));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.numericUpDownSigma = new System.Windows.Forms.NumericUpDown();
            this.labelSigma = new System.Windows.Forms.Label();
            this.trackBarSigma = new System.Windows.Forms.TrackBar();
            this.groupBoxThresh = new System.Windows.Forms.GroupBox();
            this.trackBarThreshHigh = new System.Windows.Forms.TrackBar();
            this.labelThreshHigh = new System.Windows.Forms.Label();
            this.numericUpDownThreshHigh = new System.Windows.Forms.NumericUpDown();
            this.trackBarThreshLow = new System.Windows.Forms.TrackBar();
            this.labelThreshLow = new System.Windows.Forms.Label();
            this.numericUpDownThreshLow = new System.Windows.Forms.NumericUpDown();
            this.checkBoxThresh = new System.Windows.Forms.CheckBox();
            this.checkBoxGradOnly = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSigma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSigma)).BeginInit();
            this.groupBoxThresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThreshHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThreshLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshLow)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(108, 220);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 13;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(261, 220);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 14;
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
            this.numericUpDownSigma.Location = new System.Drawing.Point(354, 17);
            this.numericUpDownSigma.Name = "numericUpDownSigma";
            this.numericUpDownSigma.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownSigma.TabIndex = 3;
            this.numericUpDownSigma.ValueChanged += new System.EventHandler(this.numericUpDownSigma_ValueChanged);
            // 
            // labelSigma
            // 
            this.labelSigma.AutoSize = true;
            this.labelSigma.Location = new System.Drawing.Point(18, 19);
            this.labelSigma.Name = "labelSigma";
            this.labelSigma.Size = new System.Drawing.Size(34, 13);
            this.labelSigma.TabIndex = 1;
            this.labelSigma.Text = "&sigma";
            // 
            // trackBarSigma
            // 
            this.trackBarSigma.Location = new System.Drawing.Point(109, 12);
            this.trackBarSigma.Name = "trackBarSigma";
            this.trackBarSigma.Size = new System.Drawing.Size(235, 45);
            this.trackBarSigma.TabIndex = 2;
            this.trackBarSigma.ValueChanged += new System.EventHandler(this.trackBarSigma_ValueChanged);
            // 
            // groupBoxThresh
            // 
            this.groupBoxThresh.Controls.Add(this.trackBarThreshHigh);
            this.groupBoxThresh.Controls.Add(this.labelThreshHigh);
            this.groupBoxThresh.Controls.Add(this.numericUpDownThreshHigh);
            this.groupBoxThresh.Controls.Add(this.trackBarThreshLow);
            this.groupBoxThresh.Controls.Add(this.labelThreshLow);
            this.groupBoxThresh.Controls.Add(this.numericUpDownThreshLow);
            this.groupBoxThresh.Location = new System.Drawing.Point(12, 88);
            this.groupBoxThresh.Name = "groupBoxThresh";
            this.groupBoxThresh.Size = new System.Drawing.Size(420, 126);
            this.groupBoxThresh.TabIndex = 6;
            this.groupBoxThresh.TabStop = false;
            // 
            // trackBarThreshHigh
            // 
            this.trackBarThreshHigh.Location = new System.Drawing.Point(95, 74);
            this.trackBarThreshHigh.Name = "trackBarThreshHigh";
            this.trackBarThreshHigh.Size = new System.Drawing.Size(235, 45);
            this.trackBarThreshHigh.TabIndex = 11;
            this.trackBarThreshHigh.ValueChanged += new System.EventHandler(this.trackBarThreshHigh_ValueChanged);
            // 
            // labelThreshHigh
            // 
            this.labelThreshHigh.AutoSize = true;
            this.labelThreshHigh.Location = new System.Drawing.Point(6, 81);
            this.labelThreshHigh.Name = "labelThreshHigh";
            this.labelThreshHigh.Size = new System.Drawing.Size(79, 13);
            this.labelThreshHigh.TabIndex = 10;
            this.labelThreshHigh.Text = "&High Threshold";
            // 
            // numericUpDownThreshHigh
            // 
            this.numericUpDownThreshHigh.Location = new System.Drawing.Point(340, 79);
            this.numericUpDownThreshHigh.Name = "numericUpDownThreshHigh";
            this.numericUpDownThreshHigh.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownThreshHigh.TabIndex = 12;
            this.numericUpDownThreshHigh.ValueChanged += new System.EventHandler(this.numericUpDownThreshHigh_ValueChanged);
            // 
            // trackBarThreshLow
            // 
            this.trackBarThreshLow.Location = new System.Drawing.Point(95, 23);
            this.trackBarThreshLow.Name = "trackBarThreshLow";
            this.trackBarThreshLow.Size = new System.Drawing.Size(235, 45);
            this.trackBarThreshLow.TabIndex = 8;
            this.trackBarThreshLow.ValueChanged += new System.EventHandler(this.trackBarThreshLow_ValueChanged);
            // 
            // labelThreshLow
            // 
            this.labelThreshLow.AutoSize = true;
            this.labelThreshLow.Location = new System.Drawing.Point(6, 30);
            this.labelThreshLow.Name = "labelThreshLow";
            this.labelThreshLow.Size = new System.Drawing.Size(77, 13);
            this.labelThreshLow.TabIndex = 7;
            this.labelThreshLow.Text = "&Low Threshold";
            // 
            // numericUpDownThreshLow
            // 
            this.numericUpDownThreshLow.Location = new System.Drawing.Point(340, 28);
            this.numericUpDownThreshLow.Name = "numericUpDownThreshLow";
            this.numericUpDownThreshLow.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownThreshLow.TabIndex = 9;
            this.numericUpDownThreshLow.ValueChanged += new System.EventHandler(this.numericUpDownThreshLow_ValueChanged);
            // 
            // checkBoxThresh
            // 
            this.checkBoxThresh.AutoSize = true;
            this.checkBoxThresh.Location = new System.Drawing.Point(21, 87);
            this.checkBoxThresh.Name = "checkBoxThresh";
            this.checkBoxThresh.Size = new System.Drawing.Size(161, 17);
            this.checkBoxThresh.TabIndex = 5;
            this.checkBoxThresh.Text = "Find &thresholds automatically";
            this.checkBoxThresh.UseVisualStyleBackColor = true;
            this.checkBoxThresh.CheckedChanged += new System.EventHandler(this.checkBoxThresh_CheckedChanged);
            // 
            // checkBoxGradOnly
            // 
            this.checkBoxGradOnly.AutoSize = true;
            this.checkBoxGradOnly.Location = new System.Drawing.Point(21, 58);
            this.checkBoxGradOnly.Name = "checkBoxGradOnly";
            this.checkBoxGradOnly.Size = new System.Drawing.Size(164, 17);
            this.checkBoxGradOnly.TabIndex = 4;
            this.checkBoxGradOnly.Text = "Calculate &gradient image only";
            this.checkBoxGradOnly.UseVisualStyleBackColor = true;
            this.checkBoxGradOnly.CheckedChanged += new System.EventHandler(this.checkBoxGradOnly_CheckedChanged);
            // 
            // EdgesCannyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 252);
            this.Controls.Add(this.checkBoxGradOnly);
            this.Controls.Add(this.checkBoxThresh);
            this.Controls.Add(this.groupBoxThresh);
            this.Controls.Add(this.numericUpDownSigma);
            this.Controls.Add(this.labelSigma);
            this.Controls.Add(this.trackBarSigma);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EdgesCannyForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Canny Edge Detector Parameters";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSigma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSigma)).EndInit();
            this.groupBoxThresh.ResumeLayout(false);
            this.groupBoxThresh.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThreshHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThreshLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshLow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.NumericUpDown numericUpDownSigma;
        private System.Windows.Forms.Label labelSigma;
        private System.Windows.Forms.TrackBar trackBarSigma;
        private System.Windows.Forms.GroupBox groupBoxThresh;
        private System.Windows.Forms.TrackBar trackBarThreshHigh;
        private System.Windows.Forms.Label labelThreshHigh;
        private System.Windows.Forms.NumericUpDown numericUpDownThreshHigh;
        private System.Windows.Forms.TrackBar trackBarThreshLow;
        private System.Windows.Forms.Label labelThreshLow;
        private System.Windows.Forms.NumericUpDown numericUpDownThreshLow;
        private System.Windows.Forms.CheckBox checkBoxThresh;
        private System.Windows.Forms.CheckBox checkBoxGradOnly;
    }
}
