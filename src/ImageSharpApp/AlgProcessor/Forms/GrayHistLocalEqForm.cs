/*
 * A modal dialog edits a copy of local histogram equalization parameters, whose single value, the
 * mask width, is set through a slider and a numeric box bounded by MaskWidthRange. Each control's
 * ValueChanged handler writes the width into the copy and mirrors it to the other control, and
 * userChanged suppresses both that echo and the events raised by the constructor's setup. OK and
 * Cancel record the DialogResult and dispose the form.
 */
namespace ImageSharpApp.AlgProcessor.Forms
{
	partial class GrayHistLocalEqForm
	{
		System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GrayHistLocalEqForm));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.trackBarMaskWidth = new System.Windows.Forms.TrackBar();
			this.labelMaskWidth = new System.Windows.Forms.Label();
			this.numericUpDownMaskWidth = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.trackBarMaskWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaskWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(88, 63);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 9;
			this.buttonOK.Text = "&OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(241, 63);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 10;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// trackBarMaskWidth
			// 
			this.trackBarMaskWidth.Location = new System.Drawing.Point(76, 12);
			this.trackBarMaskWidth.Name = "trackBarMaskWidth";
			this.trackBarMaskWidth.Size = new System.Drawing.Size(235, 45);
			this.trackBarMaskWidth.TabIndex = 2;
			this.trackBarMaskWidth.ValueChanged += new System.EventHandler(this.trackBarMaskWidth_ValueChanged);
			// 
			// labelMaskWidth
			// 
			this.labelMaskWidth.AutoSize = true;
			this.labelMaskWidth.Location = new System.Drawing.Point(12, 19);
			this.labelMaskWidth.Name = "labelMaskWidth";
			this.labelMaskWidth.Size = new System.Drawing.Size(61, 13);
			this.labelMaskWidth.TabIndex = 1;
			this.labelMaskWidth.Text = "&Mask width";
			// 
			// numericUpDownMaskWidth
			// 
			this.numericUpDownMaskWidth.Location = new System.Drawing.Point(321, 17);
			this.numericUpDownMaskWidth.Name = "numericUpDownMaskWidth";
			this.numericUpDownMaskWidth.Size = new System.Drawing.Size(70, 20);
			this.numericUpDownMaskWidth.TabIndex = 3;
			this.numericUpDownMaskWidth.ValueChanged += new System.EventHandler(this.numericUpDownMaskWidth_ValueChanged);
			// 
			// GrayHistLocalEqForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(405, 98);
			this.Controls.Add(this.trackBarMaskWidth);
			this.Controls.Add(this.labelMaskWidth);
			this.Controls.Add(this.numericUpDownMaskWidth);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GrayHistLocalEqForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Local Histogram Equalization Parameters";
			((System.ComponentModel.ISupportInitialize)(this.trackBarMaskWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaskWidth)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TrackBar trackBarMaskWidth;
		private System.Windows.Forms.Label labelMaskWidth;
		private System.Windows.Forms.NumericUpDown numericUpDownMaskWidth;
	}

	partial class GrayHistLocalEqForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// False during the constructor's setup and during mirroring; the handlers do nothing while
		/// it is false.
		/// </summary>
		private bool userChanged;
		private GrayHistLocalEqParams pars;

		/// <summary>
		/// Edits reach this copy as they happen, so it holds the last slider or box value even
		/// after Cancel.
		/// </summary>
		public GrayHistLocalEqParams Params{ get { return this.pars; } }

		public GrayHistLocalEqForm(GrayHistLocalEqParams pars)
		{
			this.InitializeComponent();
			this.pars = pars.Copy();

			this.userChanged = false;

			// The bounds are set before Value, because a Value outside them throws.
			this.trackBarMaskWidth.Minimum = pars.MaskWidthRange.Min;
			this.trackBarMaskWidth.Maximum = pars.MaskWidthRange.Max;
			this.trackBarMaskWidth.Value = pars.MaskWidth;
			this.trackBarMaskWidth.TickStyle = System.Windows.Forms.TickStyle.None;

			this.numericUpDownMaskWidth.Minimum = pars.MaskWidthRange.Min;
			this.numericUpDownMaskWidth.Maximum = pars.MaskWidthRange.Max;
			this.numericUpDownMaskWidth.Value = pars.MaskWidth;

			this.userChanged = true;
		}

		/// <summary>
		/// Without parameters, pars stays null and userChanged stays false, so the handlers ignore
		/// every event and Params returns null.
		/// </summary>
		public GrayHistLocalEqForm()
		{
			this.InitializeComponent();
		}

		private void trackBarMaskWidth_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.userChanged)
			{
				this.userChanged = false;
				int val = this.trackBarMaskWidth.Value;

				this.pars.MaskWidth = val;
				// Clamped to MaskWidthRange so that the box accepts it. For example, with range
				// 3..15 and the slider at 7, MaskWidth and the box both become 7.
				this.numericUpDownMaskWidth.Value = System.Math.Min(this.pars.MaskWidthRange.Max, System.Math.Max(this.pars.MaskWidthRange.Min, val));

				this.userChanged = true;
			}
		}
		
		private void numericUpDownMaskWidth_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.userChanged)
			{
				this.userChanged = false;
				// The cast truncates the decimal box value toward zero.
				int val = (int)this.numericUpDownMaskWidth.Value;

				this.pars.MaskWidth = val;
				this.trackBarMaskWidth.Value = System.Math.Min(this.pars.MaskWidthRange.Max, System.Math.Max(this.pars.MaskWidthRange.Min, val));

				this.userChanged = true;
			}
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Dispose();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Dispose();
		}
	}
}
