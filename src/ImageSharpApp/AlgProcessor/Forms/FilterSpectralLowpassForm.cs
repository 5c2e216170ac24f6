/*
 * Edits the Cutoff of a copy of FilterSpectralLowpassParams through a track bar and a numeric box
 * kept in step. Both controls are limited to CutoffRange, and each ValueChanged handler writes the
 * copy and mirrors the value into the other control. The userChanged flag stops that mirrored
 * change from echoing back. OK or Cancel sets DialogResult and disposes the form, and the caller
 * then reads Params.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor.Forms
{
	/// <summary>
	/// Implements the Lowpass parameter form.
	/// </summary>
	internal class FilterSpectralLowpassForm : Form
	{
		/// <summary>
		/// Cleared while one control updates the other, and during construction, so the resulting
		/// ValueChanged event returns without doing anything.
		/// </summary>
		bool userChanged;
		/// <summary>
		/// Holds the result of pars.Copy() taken in the constructor; the handlers write Cutoff into
		/// it, and Params returns it.
		/// </summary>
		FilterSpectralLowpassParams pars;

		#region Controls

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelCutoff;
		private System.Windows.Forms.NumericUpDown numericUpDownCutoff;
		private System.Windows.Forms.TrackBar trackBarCutoff;

		#endregion

		/// <summary>
		/// Gets the Lowpass filter parameters.
		/// </summary>
		public FilterSpectralLowpassParams Params
		{
			get
			{
				return pars;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <c>FilterSpectralLowpassForm</c> class.
		/// </summary>
		/// <param name="pars">The Lowpass filter parameters.</param>
		public FilterSpectralLowpassForm(FilterSpectralLowpassParams pars)
		{
			InitializeComponent();
			this.pars = pars.Copy();
			// Setting the controls below raises their ValueChanged handlers; with the flag false
			// they skip, so nothing is written to pars until a user edit.
			userChanged = false;

			// Minimum and Maximum are set before Value on both controls, since a Value outside the
			// current range throws.
			trackBarCutoff.Minimum = pars.CutoffRange.Min;
			trackBarCutoff.Maximum = pars.CutoffRange.Max;
			trackBarCutoff.Value = pars.Cutoff;
			trackBarCutoff.TickStyle = TickStyle.None;

			numericUpDownCutoff.Minimum = pars.CutoffRange.Min;
			numericUpDownCutoff.Maximum = pars.CutoffRange.Max;
			numericUpDownCutoff.Value = pars.Cutoff;
			userChanged = true;
		}
		/// <summary>
		/// Initializes a new instance of the <c>FilterSpectralLowpassForm</c> class.
		/// </summary>
		public FilterSpectralLowpassForm()
		{
			// This constructor leaves pars null and userChanged false, so the handlers do nothing
			// and Params returns null.
			InitializeComponent();
		}



		#region Event Handlers

		private void trackBarCutoff_ValueChanged(object sender, EventArgs e)
		{
			if (userChanged)
			{
				userChanged = false;
				int value = trackBarCutoff.Value;
				// The dialog's copy is updated on every change, before OK or Cancel is pressed.
				this.pars.Cutoff = value;
				// The value is clamped to CutoffRange before it reaches the other control, whose
				// Value setter throws outside its range.
				numericUpDownCutoff.Value = Math.Min(pars.CutoffRange.Max, Math.Max(pars.CutoffRange.Min, value));
				userChanged = true;
			}
		}

		private void numericUpDownCutoff_ValueChanged(object sender, EventArgs e)
		{
			if (userChanged)
			{
				userChanged = false;
				int value = (int)numericUpDownCutoff.Value;
				this.pars.Cutoff = value;
				trackBarCutoff.Value = Math.Min(pars.CutoffRange.Max, Math.Max(pars.CutoffRange.Min, value));
				userChanged = true;
			}
		}

		/// <summary>
		/// The form is disposed right after DialogResult is set; Params stays readable because it
		/// returns a plain field.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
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

		/// <summary>
		/// Disposes the designer component container, when present, before the base form.
		/// </summary>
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

		/// <summary>
		/// Creates and lays out the five controls and attaches the Click and ValueChanged handlers;
		/// the form icon comes from the resource entry $this.Icon.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterSpectralLowpassForm));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelCutoff = new System.Windows.Forms.Label();
			this.numericUpDownCutoff = new System.Windows.Forms.NumericUpDown();
			this.trackBarCutoff = new System.Windows.Forms.TrackBar();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCutoff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarCutoff)).BeginInit();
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
			// labelCutoff
			// 
			this.labelCutoff.AutoSize = true;
			this.labelCutoff.Location = new System.Drawing.Point(11, 14);
			this.labelCutoff.Name = "labelCutoff";
			this.labelCutoff.Size = new System.Drawing.Size(88, 13);
			this.labelCutoff.TabIndex = 21;
			this.labelCutoff.Text = "&Cutoff Frequency";
			// 
			// numericUpDownCutoff
			// 
			this.numericUpDownCutoff.Location = new System.Drawing.Point(363, 12);
			this.numericUpDownCutoff.Name = "numericUpDownCutoff";
			this.numericUpDownCutoff.Size = new System.Drawing.Size(70, 20);
			this.numericUpDownCutoff.TabIndex = 23;
			this.numericUpDownCutoff.ValueChanged += new System.EventHandler(this.numericUpDownCutoff_ValueChanged);
			// 
			// trackBarCutoff
			// 
			this.trackBarCutoff.Location = new System.Drawing.Point(118, 12);
			this.trackBarCutoff.Name = "trackBarCutoff";
			this.trackBarCutoff.Size = new System.Drawing.Size(235, 45);
			this.trackBarCutoff.TabIndex = 22;
			this.trackBarCutoff.ValueChanged += new System.EventHandler(this.trackBarCutoff_ValueChanged);
			// 
			// FilterSpectralLowpassForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(446, 97);
			this.Controls.Add(this.labelCutoff);
			this.Controls.Add(this.numericUpDownCutoff);
			this.Controls.Add(this.trackBarCutoff);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FilterSpectralLowpassForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Spectral Lowpass Filter Parameters";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCutoff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarCutoff)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
