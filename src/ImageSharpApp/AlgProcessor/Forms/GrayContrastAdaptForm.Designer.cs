namespace ImageSharpApp.AlgProcessor.Forms
{
    partial class GrayContrastAdaptForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GrayContrastAdaptForm));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.trackBarPercLow = new System.Windows.Forms.TrackBar();
            this.labelPerc2 = new System.Windows.Forms.Label();
            this.labelPercLow = new System.Windows.Forms.Label();
            this.labelPerc1 = new System.Windows.Forms.Label();
            this.numericUpDownPercLow = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownPercHigh = new System.Windows.Forms.NumericUpDown();
            this.labelPercHigh = new System.Windows.Forms.Label();
            this.trackBarPercHigh = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPercLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPercLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPercHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPercHigh)).BeginInit();
            this.SuspendLayout();

            this.buttonOK.Location = new System.Drawing.Point(121, 114);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 11;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);

            this.buttonCancel.Location = new System.Drawing.Point(274, 114);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);

            this.trackBarPercLow.Location = new System.Drawing.Point(124, 12);
            this.trackBarPercLow.Name = "trackBarPercLow";
            this.trackBarPercLow.Size = new System.Drawing.Size(235, 45);
            this.trackBarPercLow.TabIndex = 14;
            this.trackBarPercLow.ValueChanged += new System.EventHandler(this.trackBarPercLow_ValueChanged);

            this.labelPerc2.AutoSize = true;
            this.labelPerc2.Location = new System.Drawing.Point(445, 70);
            this.labelPerc2.Name = "labelPerc2";
            this.labelPerc2.Size = new System.Drawing.Size(15, 13);
            this.labelPerc2.TabIndex = 20;
            this.labelPerc2.Text = "%";

            this.labelPercLow.AutoSize = true;
            this.labelPercLow.Location = new System.Drawing.Point(12, 19);
            this.labelPercLow.Name = "labelPercLow";
            this.labelPercLow.Size = new System.Drawing.Size(104, 13);
            this.labelPercLow.TabIndex = 13;
            this.labelPercLow.Text = "Percent of &low pixels";

            this.labelPerc1.AutoSize = true;
            this.labelPerc1.Location = new System.Drawing.Point(445, 19);
            this.labelPerc1.Name = "labelPerc1";
            this.labelPerc1.Size = new System.Drawing.Size(15, 13);
            this.labelPerc1.TabIndex = 16;
            this.labelPerc1.Text = "%";

            this.numericUpDownPercLow.Location = new System.Drawing.Point(369, 17);
            this.numericUpDownPercLow.Name = "numericUpDownPercLow";
            this.numericUpDownPercLow.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownPercLow.TabIndex = 15;
            this.numericUpDownPercLow.ValueChanged += new System.EventHandler(this.numericUpDownPercLow_ValueChanged);

            this.numericUpDownPercHigh.Location = new System.Drawing.Point(369, 68);
            this.numericUpDownPercHigh.Name = "numericUpDownPercHigh";
            this.numericUpDownPercHigh.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownPercHigh.TabIndex = 19;
            this.numericUpDownPercHigh.ValueChanged += new System.EventHandler(this.numericUpDownPercHigh_ValueChanged);

            this.labelPercHigh.AutoSize = true;
            this.labelPercHigh.Location = new System.Drawing.Point(12, 70);
            this.labelPercHigh.Name = "labelPercHigh";
            this.labelPercHigh.Size = new System.Drawing.Size(108, 13);
            this.labelPercHigh.TabIndex = 17;
            this.labelPercHigh.Text = "Percent of &high pixels";

            this.trackBarPercHigh.Location = new System.Drawing.Point(124, 63);
            this.trackBarPercHigh.Name = "trackBarPercHigh";
            this.trackBarPercHigh.Size = new System.Drawing.Size(235, 45);
            this.trackBarPercHigh.TabIndex = 18;
            this.trackBarPercHigh.ValueChanged += new System.EventHandler(this.trackBarPercHigh_ValueChanged);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 148);
            this.Controls.Add(this.trackBarPercLow);
            this.Controls.Add(this.labelPerc2);
            this.Controls.Add(this.labelPercLow);
            this.Controls.Add(this.labelPerc1);
            this.Controls.Add(this.numericUpDownPercLow);
            this.Controls.Add(this.numericUpDownPercHigh);
            this.Controls.Add(this.labelPercHigh);
            this.Controls.Add(this.trackBarPercHigh);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GrayContrastAdaptForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Contrast Adaption Parameters";
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPercLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPercLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPercHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPercHigh)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TrackBar trackBarPercLow;
        private System.Windows.Forms.Label labelPerc2;
        private System.Windows.Forms.Label labelPercLow;
        private System.Windows.Forms.Label labelPerc1;
        private System.Windows.Forms.NumericUpDown numericUpDownPercLow;
        private System.Windows.Forms.NumericUpDown numericUpDownPercHigh;
        private System.Windows.Forms.Label labelPercHigh;
        private System.Windows.Forms.TrackBar trackBarPercHigh;
    }
}
