namespace ImageSharpApp.AlgProcessor.Forms
{
    partial class EdgesShenCastanForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(EdgesShenCastanForm));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.numericUpDownSmooth = new System.Windows.Forms.NumericUpDown();
            this.labelSmooth = new System.Windows.Forms.Label();
            this.trackBarSmooth = new System.Windows.Forms.TrackBar();
            this.trackBarThreshHigh = new System.Windows.Forms.TrackBar();
            this.labelThreshHigh = new System.Windows.Forms.Label();
            this.numericUpDownThreshHigh = new System.Windows.Forms.NumericUpDown();
            this.trackBarThreshLow = new System.Windows.Forms.TrackBar();
            this.labelThreshLow = new System.Windows.Forms.Label();
            this.numericUpDownThreshLow = new System.Windows.Forms.NumericUpDown();
            this.trackBarThinFac = new System.Windows.Forms.TrackBar();
            this.labelThinFac = new System.Windows.Forms.Label();
            this.numericUpDownThinFac = new System.Windows.Forms.NumericUpDown();
            this.trackBarWinWidth = new System.Windows.Forms.TrackBar();
            this.labelWinWidth = new System.Windows.Forms.Label();
            this.numericUpDownWinWidth = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSmooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThreshHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThreshLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThinFac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThinFac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarWinWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWinWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(110, 267);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 16;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(263, 267);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 17;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // numericUpDownSmooth
            // 
            this.numericUpDownSmooth.DecimalPlaces = 2;
            this.numericUpDownSmooth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownSmooth.Location = new System.Drawing.Point(354, 17);
            this.numericUpDownSmooth.Name = "numericUpDownSmooth";
            this.numericUpDownSmooth.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownSmooth.TabIndex = 3;
            this.numericUpDownSmooth.ValueChanged += new System.EventHandler(this.numericUpDownSmooth_ValueChanged);
            // 
            // labelSmooth
            // 
            this.labelSmooth.AutoSize = true;
            this.labelSmooth.Location = new System.Drawing.Point(20, 19);
            this.labelSmooth.Name = "labelSmooth";
            this.labelSmooth.Size = new System.Drawing.Size(90, 13);
            this.labelSmooth.TabIndex = 1;
            this.labelSmooth.Text = "&Smoothing Factor";
            // 
            // trackBarSmooth
            // 
            this.trackBarSmooth.Location = new System.Drawing.Point(109, 12);
            this.trackBarSmooth.Name = "trackBarSmooth";
            this.trackBarSmooth.Size = new System.Drawing.Size(235, 45);
            this.trackBarSmooth.TabIndex = 2;
            this.trackBarSmooth.ValueChanged += new System.EventHandler(this.trackBarSmooth_ValueChanged);
            // 
            // trackBarThreshHigh
            // 
            this.trackBarThreshHigh.Location = new System.Drawing.Point(109, 114);
            this.trackBarThreshHigh.Name = "trackBarThreshHigh";
            this.trackBarThreshHigh.Size = new System.Drawing.Size(235, 45);
            this.trackBarThreshHigh.TabIndex = 8;
            this.trackBarThreshHigh.ValueChanged += new System.EventHandler(this.trackBarThreshHigh_ValueChanged);
            // 
            // labelThreshHigh
            // 
            this.labelThreshHigh.AutoSize = true;
            this.labelThreshHigh.Location = new System.Drawing.Point(20, 121);
            this.labelThreshHigh.Name = "labelThreshHigh";
            this.labelThreshHigh.Size = new System.Drawing.Size(79, 13);
            this.labelThreshHigh.TabIndex = 7;
            this.labelThreshHigh.Text = "&High Threshold";
            // 
            // numericUpDownThreshHigh
            // 
            this.numericUpDownThreshHigh.Location = new System.Drawing.Point(354, 119);
            this.numericUpDownThreshHigh.Name = "numericUpDownThreshHigh";
            this.numericUpDownThreshHigh.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownThreshHigh.TabIndex = 9;
            this.numericUpDownThreshHigh.ValueChanged += new System.EventHandler(this.numericUpDownThreshHigh_ValueChanged);
            // 
            // trackBarThreshLow
            // 
            this.trackBarThreshLow.Location = new System.Drawing.Point(109, 63);
            this.trackBarThreshLow.Name = "trackBarThreshLow";
            this.trackBarThreshLow.Size = new System.Drawing.Size(235, 45);
            this.trackBarThreshLow.TabIndex = 5;
            this.trackBarThreshLow.ValueChanged += new System.EventHandler(this.trackBarThreshLow_ValueChanged);
            // 
            // labelThreshLow
            // 
            this.labelThreshLow.AutoSize = true;
            this.labelThreshLow.Location = new System.Drawing.Point(20, 70);
            this.labelThreshLow.Name = "labelThreshLow";
            this.labelThreshLow.Size = new System.Drawing.Size(77, 13);
            this.labelThreshLow.TabIndex = 4;
            this.labelThreshLow.Text = "&Low Threshold";
            // 
            // numericUpDownThreshLow
            // 
            this.numericUpDownThreshLow.Location = new System.Drawing.Point(354, 68);
            this.numericUpDownThreshLow.Name = "numericUpDownThreshLow";
            this.numericUpDownThreshLow.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownThreshLow.TabIndex = 6;
            this.numericUpDownThreshLow.ValueChanged += new System.EventHandler(this.numericUpDownThreshLow_ValueChanged);
            // 
            // trackBarThinFac
            // 
            this.trackBarThinFac.Location = new System.Drawing.Point(109, 216);
            this.trackBarThinFac.Name = "trackBarThinFac";
            this.trackBarThinFac.Size = new System.Drawing.Size(235, 45);
            this.trackBarThinFac.TabIndex = 14;
            this.trackBarThinFac.ValueChanged += new System.EventHandler(this.trackBarThinFac_ValueChanged);
            // 
            // labelThinFac
            // 
            this.labelThinFac.AutoSize = true;
            this.labelThinFac.Location = new System.Drawing.Point(20, 223);
            this.labelThinFac.Name = "labelThinFac";
            this.labelThinFac.Size = new System.Drawing.Size(81, 13);
            this.labelThinFac.TabIndex = 13;
            this.labelThinFac.Text = "&Thinning Factor";
            // 
            // numericUpDownThinFac
            // 
            this.numericUpDownThinFac.Location = new System.Drawing.Point(354, 221);
            this.numericUpDownThinFac.Name = "numericUpDownThinFac";
            this.numericUpDownThinFac.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownThinFac.TabIndex = 15;
            this.numericUpDownThinFac.ValueChanged += new System.EventHandler(this.numericUpDownThinFac_ValueChanged);
            // 
            // trackBarWinWidth
            // 
            this.trackBarWinWidth.Location = new System.Drawing.Point(109, 165);
            this.trackBarWinWidth.Name = "trackBarWinWidth";
            this.trackBarWinWidth.Size = new System.Drawing.Size(235, 45);
            this.trackBarWinWidth.TabIndex = 11;
            this.trackBarWinWidth.ValueChanged += new System.EventHandler(this.trackBarWinWidth_ValueChanged);
            // 
            // labelWinWidth
            // 
            this.labelWinWidth.AutoSize = true;
            this.labelWinWidth.Location = new System.Drawing.Point(20, 172);
            this.labelWinWidth.Name = "labelWinWidth";
            this.labelWinWidth.Size = new System.Drawing.Size(77, 13);
            this.labelWinWidth.TabIndex = 10;
            this.labelWinWidth.Text = "&Window Width";
            // 
            // numericUpDownWinWidth
            // 
            this.numericUpDownWinWidth.Location = new System.Drawing.Point(354, 170);
            this.numericUpDownWinWidth.Name = "numericUpDownWinWidth";
            this.numericUpDownWinWidth.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownWinWidth.TabIndex = 12;
            this.numericUpDownWinWidth.ValueChanged += new System.EventHandler(this.numericUpDownWinWidth_ValueChanged);
            // 
            // EdgesShenCastanForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 300);
            this.Controls.Add(this.trackBarThinFac);
            this.Controls.Add(this.labelThinFac);
            this.Controls.Add(this.numericUpDownThinFac);
            this.Controls.Add(this.trackBarWinWidth);
            this.Controls.Add(this.labelWinWidth);
            this.Controls.Add(this.numericUpDownWinWidth);
            this.Controls.Add(this.trackBarThreshHigh);
            this.Controls.Add(this.labelThreshHigh);
            this.Controls.Add(this.numericUpDownSmooth);
            this.Controls.Add(this.numericUpDownThreshHigh);
            this.Controls.Add(this.labelSmooth);
            this.Controls.Add(this.trackBarThreshLow);
            this.Controls.Add(this.trackBarSmooth);
            this.Controls.Add(this.labelThreshLow);
            this.Controls.Add(this.numericUpDownThreshLow);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EdgesShenCastanForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Shen Castan Edge Detector Parameters";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSmooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThreshHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThreshLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThinFac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThinFac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarWinWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWinWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.NumericUpDown numericUpDownSmooth;
        private System.Windows.Forms.Label labelSmooth;
        private System.Windows.Forms.TrackBar trackBarSmooth;
        private System.Windows.Forms.TrackBar trackBarThreshHigh;
        private System.Windows.Forms.Label labelThreshHigh;
        private System.Windows.Forms.NumericUpDown numericUpDownThreshHigh;
        private System.Windows.Forms.TrackBar trackBarThreshLow;
        private System.Windows.Forms.Label labelThreshLow;
        private System.Windows.Forms.NumericUpDown numericUpDownThreshLow;
        private System.Windows.Forms.TrackBar trackBarThinFac;
        private System.Windows.Forms.Label labelThinFac;
        private System.Windows.Forms.NumericUpDown numericUpDownThinFac;
        private System.Windows.Forms.TrackBar trackBarWinWidth;
        private System.Windows.Forms.Label labelWinWidth;
        private System.Windows.Forms.NumericUpDown numericUpDownWinWidth;
    }
}
