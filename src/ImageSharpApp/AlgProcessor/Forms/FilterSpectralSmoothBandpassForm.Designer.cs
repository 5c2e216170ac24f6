namespace ImageSharpApp.AlgProcessor.Forms
{
    partial class FilterSpectralSmoothBandpassForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterSpectralSmoothBandpassForm));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelMin = new System.Windows.Forms.Label();
            this.trackBarMax = new System.Windows.Forms.TrackBar();
            this.labelMax = new System.Windows.Forms.Label();
            this.numericUpDownMax = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMin = new System.Windows.Forms.NumericUpDown();
            this.trackBarMin = new System.Windows.Forms.TrackBar();
            this.labelMinSmooth = new System.Windows.Forms.Label();
            this.trackBarMaxSmooth = new System.Windows.Forms.TrackBar();
            this.labelMaxSmooth = new System.Windows.Forms.Label();
            this.numericUpDownMaxSmooth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMinSmooth = new System.Windows.Forms.NumericUpDown();
            this.trackBarMinSmooth = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMaxSmooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxSmooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinSmooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMinSmooth)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(123, 216);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 13;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(276, 216);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelMin
            // 
            this.labelMin.AutoSize = true;
            this.labelMin.Location = new System.Drawing.Point(11, 14);
            this.labelMin.Name = "labelMin";
            this.labelMin.Size = new System.Drawing.Size(101, 13);
            this.labelMin.TabIndex = 1;
            this.labelMin.Text = "M&inimum Frequency";
            // 
            // trackBarMax
            // 
            this.trackBarMax.Location = new System.Drawing.Point(149, 114);
            this.trackBarMax.Name = "trackBarMax";
            this.trackBarMax.Size = new System.Drawing.Size(235, 45);
            this.trackBarMax.TabIndex = 8;
            this.trackBarMax.ValueChanged += new System.EventHandler(this.trackBarMax_ValueChanged);
            // 
            // labelMax
            // 
            this.labelMax.AutoSize = true;
            this.labelMax.Location = new System.Drawing.Point(11, 120);
            this.labelMax.Name = "labelMax";
            this.labelMax.Size = new System.Drawing.Size(104, 13);
            this.labelMax.TabIndex = 7;
            this.labelMax.Text = "M&aximum Frequency";
            // 
            // numericUpDownMax
            // 
            this.numericUpDownMax.Location = new System.Drawing.Point(394, 118);
            this.numericUpDownMax.Name = "numericUpDownMax";
            this.numericUpDownMax.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownMax.TabIndex = 9;
            this.numericUpDownMax.ValueChanged += new System.EventHandler(this.numericUpDownMax_ValueChanged);
            // 
            // numericUpDownMin
            // 
            this.numericUpDownMin.Location = new System.Drawing.Point(394, 12);
            this.numericUpDownMin.Name = "numericUpDownMin";
            this.numericUpDownMin.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownMin.TabIndex = 3;
            this.numericUpDownMin.ValueChanged += new System.EventHandler(this.numericUpDownMin_ValueChanged);
            // 
            // trackBarMin
            // 
            this.trackBarMin.Location = new System.Drawing.Point(149, 12);
            this.trackBarMin.Name = "trackBarMin";
            this.trackBarMin.Size = new System.Drawing.Size(235, 45);
            this.trackBarMin.TabIndex = 2;
            this.trackBarMin.ValueChanged += new System.EventHandler(this.trackBarMin_ValueChanged);
            // 
            // labelMinSmooth
            // 
            this.labelMinSmooth.AutoSize = true;
            this.labelMinSmooth.Location = new System.Drawing.Point(11, 65);
            this.labelMinSmooth.Name = "labelMinSmooth";
            this.labelMinSmooth.Size = new System.Drawing.Size(132, 13);
            this.labelMinSmooth.TabIndex = 4;
            this.labelMinSmooth.Text = "Min. Freq. &Smoothing Area";
            // 
            // trackBarMaxSmooth
            // 
            this.trackBarMaxSmooth.Location = new System.Drawing.Point(149, 165);
            this.trackBarMaxSmooth.Name = "trackBarMaxSmooth";
            this.trackBarMaxSmooth.Size = new System.Drawing.Size(235, 45);
            this.trackBarMaxSmooth.TabIndex = 11;
            this.trackBarMaxSmooth.ValueChanged += new System.EventHandler(this.trackBarMaxSmooth_ValueChanged);
            // 
            // labelMaxSmooth
            // 
            this.labelMaxSmooth.AutoSize = true;
            this.labelMaxSmooth.Location = new System.Drawing.Point(11, 171);
            this.labelMaxSmooth.Name = "labelMaxSmooth";
            this.labelMaxSmooth.Size = new System.Drawing.Size(135, 13);
            this.labelMaxSmooth.TabIndex = 10;
            this.labelMaxSmooth.Text = "Max. Freq. S&moothing Area";
            // 
            // numericUpDownMaxSmooth
            // 
            this.numericUpDownMaxSmooth.Location = new System.Drawing.Point(394, 169);
            this.numericUpDownMaxSmooth.Name = "numericUpDownMaxSmooth";
            this.numericUpDownMaxSmooth.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownMaxSmooth.TabIndex = 12;
            this.numericUpDownMaxSmooth.ValueChanged += new System.EventHandler(this.numericUpDownMaxSmooth_ValueChanged);
            // 
            // numericUpDownMinSmooth
            // 
            this.numericUpDownMinSmooth.Location = new System.Drawing.Point(394, 63);
            this.numericUpDownMinSmooth.Name = "numericUpDownMinSmooth";
            this.numericUpDownMinSmooth.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownMinSmooth.TabIndex = 6;
            this.numericUpDownMinSmooth.ValueChanged += new System.EventHandler(this.numericUpDownMinSmooth_ValueChanged);
            // 
            // trackBarMinSmooth
            // 
            this.trackBarMinSmooth.Location = new System.Drawing.Point(149, 63);
            this.trackBarMinSmooth.Name = "trackBarMinSmooth";
            this.trackBarMinSmooth.Size = new System.Drawing.Size(235, 45);
            this.trackBarMinSmooth.TabIndex = 5;
            this.trackBarMinSmooth.Scroll += new System.EventHandler(this.trackBarMinSmooth_ValueChanged);
            // 
            // FilterSpectralSmoothBandpassForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(475, 250);
            this.Controls.Add(this.labelMinSmooth);
            this.Controls.Add(this.trackBarMaxSmooth);
            this.Controls.Add(this.labelMaxSmooth);
            this.Controls.Add(this.numericUpDownMaxSmooth);
            this.Controls.Add(this.numericUpDownMinSmooth);
            this.Controls.Add(this.trackBarMinSmooth);
            this.Controls.Add(this.labelMin);
            this.Controls.Add(this.trackBarMax);
            this.Controls.Add(this.labelMax);
            this.Controls.Add(this.numericUpDownMax);
            this.Controls.Add(this.numericUpDownMin);
            this.Controls.Add(this.trackBarMin);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterSpectralSmoothBandpassForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Spectral Smooth Bandpass Filter Parameters";
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMaxSmooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxSmooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinSmooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMinSmooth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelMin;
        private System.Windows.Forms.TrackBar trackBarMax;
        private System.Windows.Forms.Label labelMax;
        private System.Windows.Forms.NumericUpDown numericUpDownMax;
        private System.Windows.Forms.NumericUpDown numericUpDownMin;
        private System.Windows.Forms.TrackBar trackBarMin;
        private System.Windows.Forms.Label labelMinSmooth;
        private System.Windows.Forms.TrackBar trackBarMaxSmooth;
        private System.Windows.Forms.Label labelMaxSmooth;
        private System.Windows.Forms.NumericUpDown numericUpDownMaxSmooth;
        private System.Windows.Forms.NumericUpDown numericUpDownMinSmooth;
        private System.Windows.Forms.TrackBar trackBarMinSmooth;
    }
}
