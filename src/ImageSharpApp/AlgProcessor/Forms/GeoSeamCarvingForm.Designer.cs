namespace ImageSharpApp.AlgProcessor.Forms
{
    partial class GeoSeamCarvingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeoSeamCarvingForm));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelWidth = new System.Windows.Forms.Label();
            this.trackBarWidth = new System.Windows.Forms.TrackBar();
            this.numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
            this.trackBarHeight = new System.Windows.Forms.TrackBar();
            this.labelHeight = new System.Windows.Forms.Label();
            this.labelPx2 = new System.Windows.Forms.Label();
            this.labelPx1 = new System.Windows.Forms.Label();
            this.groupBoxParams = new System.Windows.Forms.GroupBox();
            this.checkBoxAspectRatio = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarHeight)).BeginInit();
            this.groupBoxParams.SuspendLayout();
            this.SuspendLayout();

            this.buttonOK.Location = new System.Drawing.Point(110, 165);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 11;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);

            this.buttonCancel.Location = new System.Drawing.Point(263, 165);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);

            this.labelWidth.AutoSize = true;
            this.labelWidth.Location = new System.Drawing.Point(6, 24);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(57, 13);
            this.labelWidth.TabIndex = 1;
            this.labelWidth.Text = "New &width";

            this.trackBarWidth.Location = new System.Drawing.Point(78, 17);
            this.trackBarWidth.Name = "trackBarWidth";
            this.trackBarWidth.Size = new System.Drawing.Size(235, 45);
            this.trackBarWidth.TabIndex = 2;
            this.trackBarWidth.ValueChanged += new System.EventHandler(this.trackBarWidth_ValueChanged);

            this.numericUpDownWidth.Location = new System.Drawing.Point(323, 22);
            this.numericUpDownWidth.Name = "numericUpDownWidth";
            this.numericUpDownWidth.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownWidth.TabIndex = 4;
            this.numericUpDownWidth.ValueChanged += new System.EventHandler(this.numericUpDownWidth_ValueChanged);

            this.numericUpDownHeight.Location = new System.Drawing.Point(323, 73);
            this.numericUpDownHeight.Name = "numericUpDownHeight";
            this.numericUpDownHeight.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownHeight.TabIndex = 9;
            this.numericUpDownHeight.ValueChanged += new System.EventHandler(this.numericUpDownHeight_ValueChanged);

            this.trackBarHeight.Location = new System.Drawing.Point(78, 68);
            this.trackBarHeight.Name = "trackBarHeight";
            this.trackBarHeight.Size = new System.Drawing.Size(235, 45);
            this.trackBarHeight.TabIndex = 7;
            this.trackBarHeight.ValueChanged += new System.EventHandler(this.trackBarHeight_ValueChanged);

            this.labelHeight.AutoSize = true;
            this.labelHeight.Location = new System.Drawing.Point(6, 75);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(61, 13);
            this.labelHeight.TabIndex = 6;
            this.labelHeight.Text = "New &height";

            this.labelPx2.AutoSize = true;
            this.labelPx2.Location = new System.Drawing.Point(399, 75);
            this.labelPx2.Name = "labelPx2";
            this.labelPx2.Size = new System.Drawing.Size(18, 13);
            this.labelPx2.TabIndex = 10;
            this.labelPx2.Text = "px";

            this.labelPx1.AutoSize = true;
            this.labelPx1.Location = new System.Drawing.Point(399, 24);
            this.labelPx1.Name = "labelPx1";
            this.labelPx1.Size = new System.Drawing.Size(18, 13);
            this.labelPx1.TabIndex = 5;
            this.labelPx1.Text = "px";

            this.groupBoxParams.Controls.Add(this.checkBoxAspectRatio);
            this.groupBoxParams.Controls.Add(this.trackBarWidth);
            this.groupBoxParams.Controls.Add(this.labelPx2);
            this.groupBoxParams.Controls.Add(this.labelWidth);
            this.groupBoxParams.Controls.Add(this.labelPx1);
            this.groupBoxParams.Controls.Add(this.numericUpDownWidth);
            this.groupBoxParams.Controls.Add(this.numericUpDownHeight);
            this.groupBoxParams.Controls.Add(this.labelHeight);
            this.groupBoxParams.Controls.Add(this.trackBarHeight);
            this.groupBoxParams.Location = new System.Drawing.Point(12, 12);
            this.groupBoxParams.Name = "groupBoxParams";
            this.groupBoxParams.Size = new System.Drawing.Size(424, 144);
            this.groupBoxParams.TabIndex = 13;
            this.groupBoxParams.TabStop = false;
            this.groupBoxParams.Text = "Rescale image (original: 0 x 0 px)";

            this.checkBoxAspectRatio.AutoSize = true;
            this.checkBoxAspectRatio.Location = new System.Drawing.Point(9, 119);
            this.checkBoxAspectRatio.Name = "checkBoxAspectRatio";
            this.checkBoxAspectRatio.Size = new System.Drawing.Size(115, 17);
            this.checkBoxAspectRatio.TabIndex = 11;
            this.checkBoxAspectRatio.Text = "&Retain aspect ratio";
            this.checkBoxAspectRatio.UseVisualStyleBackColor = true;
            this.checkBoxAspectRatio.CheckedChanged += new System.EventHandler(this.checkBoxAspectRatio_CheckedChanged);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 198);
            this.Controls.Add(this.groupBoxParams);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GeoSeamCarvingForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Seam Carving Parameters";
            ((System.ComponentModel.ISupportInitialize)(this.trackBarWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarHeight)).EndInit();
            this.groupBoxParams.ResumeLayout(false);
            this.groupBoxParams.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelWidth;
        private System.Windows.Forms.TrackBar trackBarWidth;
        private System.Windows.Forms.NumericUpDown numericUpDownWidth;
        private System.Windows.Forms.NumericUpDown numericUpDownHeight;
        private System.Windows.Forms.TrackBar trackBarHeight;
        private System.Windows.Forms.Label labelHeight;
        private System.Windows.Forms.Label labelPx2;
        private System.Windows.Forms.Label labelPx1;
        private System.Windows.Forms.GroupBox groupBoxParams;
        private System.Windows.Forms.CheckBox checkBoxAspectRatio;
    }
}
