/*
 * A modal dialog edits a copy of contrast-stretch parameters: two points, each with an X and a Y
 * gray value, and each value set through a paired slider and numeric box. The constructor bounds
 * all eight controls by GrayRange and loads the four values. Each ValueChanged handler then writes
 * its value into the copy and mirrors it into the partner control, and the userChanged flag
 * suppresses the event that this mirroring raises. OK and Cancel record the DialogResult and
 * dispose the form; the caller then reads Params.
 */
namespace ImageSharpApp.AlgProcessor.Forms
{
	partial class GrayContrastStretchForm
	{
		System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GrayContrastStretchForm));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.trackBarLPX = new System.Windows.Forms.TrackBar();
			this.labelGrayLPY = new System.Windows.Forms.Label();
			this.labelLPX = new System.Windows.Forms.Label();
			this.labelGrayLPX = new System.Windows.Forms.Label();
			this.numericUpDownLPX = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownLPY = new System.Windows.Forms.NumericUpDown();
			this.labelLPY = new System.Windows.Forms.Label();
			this.trackBarLPY = new System.Windows.Forms.TrackBar();
			this.groupBoxLowerPoint = new System.Windows.Forms.GroupBox();
			this.groupBoxUpperPoint = new System.Windows.Forms.GroupBox();
			this.labelUPX = new System.Windows.Forms.Label();
			this.trackBarUPY = new System.Windows.Forms.TrackBar();
			this.labelUPY = new System.Windows.Forms.Label();
			this.numericUpDownUPY = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownUPX = new System.Windows.Forms.NumericUpDown();
			this.labelGrayUPX = new System.Windows.Forms.Label();
			this.labelGrayUPY = new System.Windows.Forms.Label();
			this.trackBarUPX = new System.Windows.Forms.TrackBar();
			((System.ComponentModel.ISupportInitialize)(this.trackBarLPX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLPX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLPY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarLPY)).BeginInit();
			this.groupBoxLowerPoint.SuspendLayout();
			this.groupBoxUpperPoint.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarUPY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownUPY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownUPX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarUPX)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(112, 269);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 19;
			this.buttonOK.Text = "&OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(265, 269);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 20;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// trackBarLPX
			// 
			this.trackBarLPX.Location = new System.Drawing.Point(42, 19);
			this.trackBarLPX.Name = "trackBarLPX";
			this.trackBarLPX.Size = new System.Drawing.Size(235, 45);
			this.trackBarLPX.TabIndex = 3;
			this.trackBarLPX.ValueChanged += new System.EventHandler(this.trackBarLPX_ValueChanged);
			// 
			// labelGrayLPY
			// 
			this.labelGrayLPY.AutoSize = true;
			this.labelGrayLPY.Location = new System.Drawing.Point(363, 76);
			this.labelGrayLPY.Name = "labelGrayLPY";
			this.labelGrayLPY.Size = new System.Drawing.Size(56, 13);
			this.labelGrayLPY.TabIndex = 9;
			this.labelGrayLPY.Text = "gray value";
			// 
			// labelLPX
			// 
			this.labelLPX.AutoSize = true;
			this.labelLPX.Location = new System.Drawing.Point(16, 21);
			this.labelLPX.Name = "labelLPX";
			this.labelLPX.Size = new System.Drawing.Size(14, 13);
			this.labelLPX.TabIndex = 2;
			this.labelLPX.Text = "X";
			// 
			// labelGrayLPX
			// 
			this.labelGrayLPX.AutoSize = true;
			this.labelGrayLPX.Location = new System.Drawing.Point(363, 21);
			this.labelGrayLPX.Name = "labelGrayLPX";
			this.labelGrayLPX.Size = new System.Drawing.Size(56, 13);
			this.labelGrayLPX.TabIndex = 5;
			this.labelGrayLPX.Text = "gray value";
			// 
			// numericUpDownLPX
			// 
			this.numericUpDownLPX.Location = new System.Drawing.Point(287, 19);
			this.numericUpDownLPX.Name = "numericUpDownLPX";
			this.numericUpDownLPX.Size = new System.Drawing.Size(70, 20);
			this.numericUpDownLPX.TabIndex = 4;
			this.numericUpDownLPX.ValueChanged += new System.EventHandler(this.numericUpDownLPX_ValueChanged);
			// 
			// numericUpDownLPY
			// 
			this.numericUpDownLPY.Location = new System.Drawing.Point(287, 74);
			this.numericUpDownLPY.Name = "numericUpDownLPY";
			this.numericUpDownLPY.Size = new System.Drawing.Size(70, 20);
			this.numericUpDownLPY.TabIndex = 8;
			this.numericUpDownLPY.ValueChanged += new System.EventHandler(this.numericUpDownLPY_ValueChanged);
			// 
			// labelLPY
			// 
			this.labelLPY.AutoSize = true;
			this.labelLPY.Location = new System.Drawing.Point(16, 76);
			this.labelLPY.Name = "labelLPY";
			this.labelLPY.Size = new System.Drawing.Size(14, 13);
			this.labelLPY.TabIndex = 6;
			this.labelLPY.Text = "Y";
			// 
			// trackBarLPY
			// 
			this.trackBarLPY.Location = new System.Drawing.Point(42, 70);
			this.trackBarLPY.Name = "trackBarLPY";
			this.trackBarLPY.Size = new System.Drawing.Size(235, 45);
			this.trackBarLPY.TabIndex = 7;
			this.trackBarLPY.ValueChanged += new System.EventHandler(this.trackBarLPY_ValueChanged);
			// 
			// groupBoxLowerPoint
			// 
			this.groupBoxLowerPoint.Controls.Add(this.labelLPX);
			this.groupBoxLowerPoint.Controls.Add(this.trackBarLPY);
			this.groupBoxLowerPoint.Controls.Add(this.labelLPY);
			this.groupBoxLowerPoint.Controls.Add(this.numericUpDownLPY);
			this.groupBoxLowerPoint.Controls.Add(this.numericUpDownLPX);
			this.groupBoxLowerPoint.Controls.Add(this.labelGrayLPX);
			this.groupBoxLowerPoint.Controls.Add(this.labelGrayLPY);
			this.groupBoxLowerPoint.Controls.Add(this.trackBarLPX);
			this.groupBoxLowerPoint.Location = new System.Drawing.Point(12, 8);
			this.groupBoxLowerPoint.Name = "groupBoxLowerPoint";
			this.groupBoxLowerPoint.Size = new System.Drawing.Size(427, 122);
			this.groupBoxLowerPoint.TabIndex = 1;
			this.groupBoxLowerPoint.TabStop = false;
			this.groupBoxLowerPoint.Text = "&Lower point";
			// 
			// groupBoxUpperPoint
			// 
			this.groupBoxUpperPoint.Controls.Add(this.labelUPX);
			this.groupBoxUpperPoint.Controls.Add(this.trackBarUPY);
			this.groupBoxUpperPoint.Controls.Add(this.labelUPY);
			this.groupBoxUpperPoint.Controls.Add(this.numericUpDownUPY);
			this.groupBoxUpperPoint.Controls.Add(this.numericUpDownUPX);
			this.groupBoxUpperPoint.Controls.Add(this.labelGrayUPX);
			this.groupBoxUpperPoint.Controls.Add(this.labelGrayUPY);
			this.groupBoxUpperPoint.Controls.Add(this.trackBarUPX);
			this.groupBoxUpperPoint.Location = new System.Drawing.Point(12, 136);
			this.groupBoxUpperPoint.Name = "groupBoxUpperPoint";
			this.groupBoxUpperPoint.Size = new System.Drawing.Size(427, 122);
			this.groupBoxUpperPoint.TabIndex = 10;
			this.groupBoxUpperPoint.TabStop = false;
			this.groupBoxUpperPoint.Text = "&Upper point";
			// 
			// labelUPX
			// 
			this.labelUPX.AutoSize = true;
			this.labelUPX.Location = new System.Drawing.Point(16, 21);
			this.labelUPX.Name = "labelUPX";
			this.labelUPX.Size = new System.Drawing.Size(14, 13);
			this.labelUPX.TabIndex = 11;
			this.labelUPX.Text = "X";
			// 
			// trackBarUPY
			// 
			this.trackBarUPY.Location = new System.Drawing.Point(42, 70);
			this.trackBarUPY.Name = "trackBarUPY";
			this.trackBarUPY.Size = new System.Drawing.Size(235, 45);
			this.trackBarUPY.TabIndex = 16;
			this.trackBarUPY.ValueChanged += new System.EventHandler(this.trackBarUPY_ValueChanged);
			// 
			// labelUPY
			// 
			this.labelUPY.AutoSize = true;
			this.labelUPY.Location = new System.Drawing.Point(16, 76);
			this.labelUPY.Name = "labelUPY";
			this.labelUPY.Size = new System.Drawing.Size(14, 13);
			this.labelUPY.TabIndex = 15;
			this.labelUPY.Text = "Y";
			// 
			// numericUpDownUPY
			// 
			this.numericUpDownUPY.Location = new System.Drawing.Point(287, 74);
			this.numericUpDownUPY.Name = "numericUpDownUPY";
			this.numericUpDownUPY.Size = new System.Drawing.Size(70, 20);
			this.numericUpDownUPY.TabIndex = 17;
			this.numericUpDownUPY.ValueChanged += new System.EventHandler(this.numericUpDownUPY_ValueChanged);
			// 
			// numericUpDownUPX
			// 
			this.numericUpDownUPX.Location = new System.Drawing.Point(287, 19);
			this.numericUpDownUPX.Name = "numericUpDownUPX";
			this.numericUpDownUPX.Size = new System.Drawing.Size(70, 20);
			this.numericUpDownUPX.TabIndex = 13;
			this.numericUpDownUPX.ValueChanged += new System.EventHandler(this.numericUpDownUPX_ValueChanged);
			// 
			// labelGrayUPX
			// 
			this.labelGrayUPX.AutoSize = true;
			this.labelGrayUPX.Location = new System.Drawing.Point(363, 21);
			this.labelGrayUPX.Name = "labelGrayUPX";
			this.labelGrayUPX.Size = new System.Drawing.Size(56, 13);
			this.labelGrayUPX.TabIndex = 14;
			this.labelGrayUPX.Text = "gray value";
			// 
			// labelGrayUPY
			// 
			this.labelGrayUPY.AutoSize = true;
			this.labelGrayUPY.Location = new System.Drawing.Point(363, 76);
			this.labelGrayUPY.Name = "labelGrayUPY";
			this.labelGrayUPY.Size = new System.Drawing.Size(56, 13);
			this.labelGrayUPY.TabIndex = 18;
			this.labelGrayUPY.Text = "gray value";
			// 
			// trackBarUPX
			// 
			this.trackBarUPX.Location = new System.Drawing.Point(42, 19);
			this.trackBarUPX.Name = "trackBarUPX";
			this.trackBarUPX.Size = new System.Drawing.Size(235, 45);
			this.trackBarUPX.TabIndex = 12;
			this.trackBarUPX.ValueChanged += new System.EventHandler(this.trackBarUPX_ValueChanged);
			// 
			// GrayContrastStretchForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(453, 302);
			this.Controls.Add(this.groupBoxUpperPoint);
			this.Controls.Add(this.groupBoxLowerPoint);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GrayContrastStretchForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Contrast Stretching Parameters";
			((System.ComponentModel.ISupportInitialize)(this.trackBarLPX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLPX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLPY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarLPY)).EndInit();
			this.groupBoxLowerPoint.ResumeLayout(false);
			this.groupBoxLowerPoint.PerformLayout();
			this.groupBoxUpperPoint.ResumeLayout(false);
			this.groupBoxUpperPoint.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarUPY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownUPY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownUPX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarUPX)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TrackBar trackBarLPX;
		private System.Windows.Forms.Label labelGrayLPY;
		private System.Windows.Forms.Label labelLPX;
		private System.Windows.Forms.Label labelGrayLPX;
		private System.Windows.Forms.NumericUpDown numericUpDownLPX;
		private System.Windows.Forms.NumericUpDown numericUpDownLPY;
		private System.Windows.Forms.Label labelLPY;
		private System.Windows.Forms.TrackBar trackBarLPY;
		private System.Windows.Forms.GroupBox groupBoxLowerPoint;
		private System.Windows.Forms.GroupBox groupBoxUpperPoint;
		private System.Windows.Forms.Label labelUPX;
		private System.Windows.Forms.TrackBar trackBarUPY;
		private System.Windows.Forms.Label labelUPY;
		private System.Windows.Forms.NumericUpDown numericUpDownUPY;
		private System.Windows.Forms.NumericUpDown numericUpDownUPX;
		private System.Windows.Forms.Label labelGrayUPX;
		private System.Windows.Forms.Label labelGrayUPY;
		private System.Windows.Forms.TrackBar trackBarUPX;
	}

	partial class GrayContrastStretchForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// False while code rather than the user sets control values, and every handler ignores
		/// events then. This keeps the constructor's setup from editing pars and stops a mirrored
		/// update from bouncing back.
		/// </summary>
		private bool userChanged;
		private GrayContrastStretchParams pars;

		/// <summary>
		/// Returns the copy made in the constructor, which the handlers edit in place, so changes
		/// are already in it whether the dialog ends with OK or Cancel.
		/// </summary>
		public GrayContrastStretchParams Params{ get { return pars; } }

		public GrayContrastStretchForm(GrayContrastStretchParams pars)
		{
			this.InitializeComponent();
			// The handlers edit this copy, so the object the caller passed in is never changed by
			// the dialog.
			this.pars = pars.Copy();

			// Setting Minimum, Maximum and Value below raises ValueChanged; with the flag off, the
			// handlers skip those events.
			this.userChanged = false;

			// Each control gets its Minimum and Maximum before its Value, because assigning a
			// Value outside the current bounds throws.
			this.trackBarLPX.Minimum = pars.GrayRange.Min;
			this.trackBarLPX.Maximum = pars.GrayRange.Max;
			// The lower point's X controls carry GrayOld1 and its Y controls GrayNew1; the upper
			// point uses GrayOld2 and GrayNew2 the same way.
			this.trackBarLPX.Value = pars.GrayOld1;
			this.trackBarLPY.Minimum = pars.GrayRange.Min;
			this.trackBarLPY.Maximum = pars.GrayRange.Max;
			this.trackBarLPY.Value = pars.GrayNew1;
			this.trackBarUPX.Minimum = pars.GrayRange.Min;
			this.trackBarUPX.Maximum = pars.GrayRange.Max;
			this.trackBarUPX.Value = pars.GrayOld2;
			this.trackBarUPY.Minimum = pars.GrayRange.Min;
			this.trackBarUPY.Maximum = pars.GrayRange.Max;
			this.trackBarUPY.Value = pars.GrayNew2;
			this.trackBarLPX.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarLPY.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarUPX.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarUPY.TickStyle = System.Windows.Forms.TickStyle.None;

			this.numericUpDownLPX.Minimum = pars.GrayRange.Min;
			this.numericUpDownLPX.Maximum = pars.GrayRange.Max;
			this.numericUpDownLPX.Value = pars.GrayOld1;
			this.numericUpDownLPY.Minimum = pars.GrayRange.Min;
			this.numericUpDownLPY.Maximum = pars.GrayRange.Max;
			this.numericUpDownLPY.Value = pars.GrayNew1;
			this.numericUpDownUPX.Minimum = pars.GrayRange.Min;
			this.numericUpDownUPX.Maximum = pars.GrayRange.Max;
			this.numericUpDownUPX.Value = pars.GrayOld2;
			this.numericUpDownUPY.Minimum = pars.GrayRange.Min;
			this.numericUpDownUPY.Maximum = pars.GrayRange.Max;
			this.numericUpDownUPY.Value = pars.GrayNew2;

			// Handlers react only from here on, after all the controls hold their starting values.
			this.userChanged = true;
		}

		/// <summary>
		/// Leaves pars null and userChanged false, so every handler does nothing and Params returns
		/// null.
		/// </summary>
		public GrayContrastStretchForm()
		{
			this.InitializeComponent();
		}
		
		/// <summary>
		/// Turns the flag off before touching the numeric box, so the ValueChanged event that the
		/// box raises returns at once instead of writing the slider back; the flag is turned on
		/// again at the end.
		/// </summary>
		private void trackBarLPX_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.userChanged)
			{
				this.userChanged = false;
				byte val = (byte)this.trackBarLPX.Value;

				this.pars.GrayOld1 = val;
				// Clamps to GrayRange, the bounds the box received in the constructor, so the
				// assignment stays in range. For example, with range 0..255 and the slider at 200,
				// GrayOld1 and the box both become 200.
				this.numericUpDownLPX.Value = System.Math.Min(this.pars.GrayRange.Max, System.Math.Max(this.pars.GrayRange.Min, (int)val));

				this.userChanged = true;
			}
		}

		private void trackBarLPY_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.userChanged)
			{
				this.userChanged = false;
				byte val = (byte)this.trackBarLPY.Value;

				this.pars.GrayNew1 = val;
				this.numericUpDownLPY.Value = System.Math.Min(this.pars.GrayRange.Max, System.Math.Max(this.pars.GrayRange.Min, (int)val));

				this.userChanged = true;
			}
		}

		/// <summary>
		/// Mirror of the slider handler: the box value goes into GrayOld1, and the slider follows
		/// under the same flag guard.
		/// </summary>
		private void numericUpDownLPX_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.userChanged)
			{
				this.userChanged = false;
				byte val = (byte)this.numericUpDownLPX.Value;

				this.pars.GrayOld1 = val;
				this.trackBarLPX.Value = System.Math.Min(this.pars.GrayRange.Max, System.Math.Max(this.pars.GrayRange.Min, (int)val));

				this.userChanged = true;
			}
		}

		private void numericUpDownLPY_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.userChanged)
			{
				this.userChanged = false;
				byte val = (byte)this.numericUpDownLPY.Value;

				this.pars.GrayNew1 = val;
				this.trackBarLPY.Value = System.Math.Min(this.pars.GrayRange.Max, System.Math.Max(this.pars.GrayRange.Min, (int)val));

				this.userChanged = true;
			}
		}
		
		/// <summary>
		/// The upper-point handlers repeat this pattern with GrayOld2 and GrayNew2; nothing here
		/// orders the lower point against the upper one.
		/// </summary>
		private void trackBarUPX_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.userChanged)
			{
				this.userChanged = false;
				byte val = (byte)this.trackBarUPX.Value;

				this.pars.GrayOld2 = val;
				this.numericUpDownUPX.Value = System.Math.Min(this.pars.GrayRange.Max, System.Math.Max(this.pars.GrayRange.Min, (int)val));

				this.userChanged = true;
			}
		}

		private void trackBarUPY_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.userChanged)
			{
				this.userChanged = false;
				byte val = (byte)this.trackBarUPY.Value;

				this.pars.GrayNew2 = val;
				this.numericUpDownUPY.Value = System.Math.Min(this.pars.GrayRange.Max, System.Math.Max(this.pars.GrayRange.Min, (int)val));

				this.userChanged = true;
			}
		}

		private void numericUpDownUPX_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.userChanged)
			{
				this.userChanged = false;
				byte val = (byte)this.numericUpDownUPX.Value;

				this.pars.GrayOld2 = val;
				this.trackBarUPX.Value = System.Math.Min(this.pars.GrayRange.Max, System.Math.Max(this.pars.GrayRange.Min, (int)val));

				this.userChanged = true;
			}
		}

		private void numericUpDownUPY_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.userChanged)
			{
				this.userChanged = false;
				byte val = (byte)this.numericUpDownUPY.Value;

				this.pars.GrayNew2 = val;
				this.trackBarUPY.Value = System.Math.Min(this.pars.GrayRange.Max, System.Math.Max(this.pars.GrayRange.Min, (int)val));

				this.userChanged = true;
			}
		}

        private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Records OK and disposes the form; Params still returns the edited copy afterwards,
			// since it only reads the field.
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
