/*
 * Dialog that edits a byte threshold through a TrackBar and a NumericUpDown kept in step. The
 * constructor sizes both controls from ThreshRange with userChanged off. Each handler then writes
 * the new value into the object Copy returned and sets the partner control with the flag cleared.
 * Params exposes that object to the caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor.Forms
{
	/// <summary>
	/// Implements the thresholding parameter form.
	/// </summary>
	internal class SegThresholdingForm : Form
	{
		/// <summary>
		/// False during construction and while a handler sets the partner control, so the two
		/// ValueChanged handlers cannot trigger each other.
		/// </summary>
		bool userChanged;
		SegThreshParams pars;

		#region Controls

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelThreshold;
		private System.Windows.Forms.NumericUpDown numericUpDownThreshold;
		private System.Windows.Forms.TrackBar trackBarThreshold;

		#endregion

		/// <summary>
		/// Gets the thresholding parameters.
		/// </summary>
		public SegThreshParams Params
		{
			get
			{
				return pars;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <c>SegThresholdingForm</c> class.
		/// </summary>
		/// <param name="pars">The thresholding parameters.</param>
		public SegThresholdingForm(SegThreshParams pars)
		{
			InitializeComponent();
			// Edits go to the object Copy returns; the argument is only read below.
			this.pars = pars.Copy();
			userChanged = false;

			trackBarThreshold.Minimum = pars.ThreshRange.Min;
			trackBarThreshold.Maximum = pars.ThreshRange.Max;
			// Value is assigned after Minimum and Maximum because both controls throw for a Value
			// outside their current range.
			trackBarThreshold.Value = pars.Threshold;
			trackBarThreshold.TickStyle = TickStyle.None;

			numericUpDownThreshold.Minimum = pars.ThreshRange.Min;
			numericUpDownThreshold.Maximum = pars.ThreshRange.Max;
			numericUpDownThreshold.Value = pars.Threshold;
			userChanged = true;
		}
		/// <summary>
		/// Initializes a new instance of the <c>SegThresholdingForm</c> class.
		/// </summary>
		public SegThresholdingForm()
		{
			InitializeComponent();
		}



		#region Event Handlers

		private void trackBarThreshold_ValueChanged(object sender, EventArgs e)
		{
			if (userChanged)
			{
				userChanged = false;
				byte value = (byte)trackBarThreshold.Value;
				// The dialog's copy is updated on every change, before OK or Cancel is pressed.
				this.pars.Threshold = value;
				// Clamped to ThreshRange so that the other control never receives an out-of-range
				// value.
				numericUpDownThreshold.Value = Math.Min(pars.ThreshRange.Max, Math.Max(pars.ThreshRange.Min, value));
				userChanged = true;
			}
		}

		private void numericUpDownThreshold_ValueChanged(object sender, EventArgs e)
		{
			if (userChanged)
			{
				userChanged = false;
				// The decimal is truncated to int and then to its low eight bits; values from 0 to
				// 255 pass through unchanged.
				byte value = (byte)(int)numericUpDownThreshold.Value;
				this.pars.Threshold = value;
				trackBarThreshold.Value = Math.Min(pars.ThreshRange.Max, Math.Max(pars.ThreshRange.Min, value));
				userChanged = true;
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Both buttons leave pars as edited; only DialogResult tells the caller which one
			// closed the dialog.
			this.DialogResult = DialogResult.OK;
			this.Dispose();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Dispose();
		}

		#endregion

		#region Supporting Methods

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SegThresholdingForm));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelThreshold = new System.Windows.Forms.Label();
			this.numericUpDownThreshold = new System.Windows.Forms.NumericUpDown();
			this.trackBarThreshold = new System.Windows.Forms.TrackBar();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarThreshold)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(109, 63);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 19;
			this.buttonOK.Text = "&OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(262, 63);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 20;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// labelThreshold
			// 
			this.labelThreshold.AutoSize = true;
			this.labelThreshold.Location = new System.Drawing.Point(11, 14);
			this.labelThreshold.Name = "labelThreshold";
			this.labelThreshold.Size = new System.Drawing.Size(88, 13);
			this.labelThreshold.TabIndex = 21;
			this.labelThreshold.Text = "&Threshold";
			// 
			// numericUpDownThreshold
			// 
			this.numericUpDownThreshold.Location = new System.Drawing.Point(363, 12);
			this.numericUpDownThreshold.Name = "numericUpDownThreshold";
			this.numericUpDownThreshold.Size = new System.Drawing.Size(70, 20);
			this.numericUpDownThreshold.TabIndex = 23;
			this.numericUpDownThreshold.ValueChanged += new System.EventHandler(this.numericUpDownThreshold_ValueChanged);
			// 
			// trackBarThreshold
			// 
			this.trackBarThreshold.Location = new System.Drawing.Point(118, 12);
			this.trackBarThreshold.Name = "trackBarThreshold";
			this.trackBarThreshold.Size = new System.Drawing.Size(235, 45);
			this.trackBarThreshold.TabIndex = 22;
			this.trackBarThreshold.ValueChanged += new System.EventHandler(this.trackBarThreshold_ValueChanged);
			// 
			// SegThresholdingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(446, 97);
			this.Controls.Add(this.labelThreshold);
			this.Controls.Add(this.numericUpDownThreshold);
			this.Controls.Add(this.trackBarThreshold);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SegThresholdingForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Thresholding Parameters";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarThreshold)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
