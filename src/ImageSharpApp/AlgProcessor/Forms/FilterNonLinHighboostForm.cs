/*
 * Dialog that edits the sigma of the highboost filter through a track bar and a numeric box that
 * are kept in step. The constructor works on a copy of the given parameters and sets both
 * controls' ranges from SigmaRange. Each control's change handler writes Sigma into that copy and
 * mirrors the value into the other control, while the userChanged flag stops the mirrored change
 * from echoing back. Params exposes the copy, and both buttons set DialogResult and dispose the
 * form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ImageSharpApp.AlgProcessor.Forms
{
    class FilterNonLinHighboostForm : Form
    {
        private IContainer components;
        private Button buttonOK;
        private Button buttonCancel;
        private NumericUpDown numericUpDownSigma;
        private Label labelSigma;
        private TrackBar trackBarSigma;
        private bool userChanged;
        private FilterNonLinHighboostParams pars;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager( typeof( FilterNonLinHighboostForm ) );
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.numericUpDownSigma = new NumericUpDown();
            this.labelSigma = new Label();
            this.trackBarSigma = new TrackBar();
            ( (ISupportInitialize) ( this.numericUpDownSigma ) ).BeginInit();
            ( (ISupportInitialize) ( this.trackBarSigma ) ).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point( 77, 63 );
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size( 75, 23 );
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler( this.buttonOK_Click );
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point( 230, 63 );
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size( 75, 23 );
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler( this.buttonCancel_Click );
            // 
            // numericUpDownSigma
            // 
            this.numericUpDownSigma.DecimalPlaces = 2;
            this.numericUpDownSigma.Increment = new decimal( new int[] {
            1,
            0,
            0,
            131072} );
            this.numericUpDownSigma.Location = new System.Drawing.Point( 300, 17 );
            this.numericUpDownSigma.Name = "numericUpDownSigma";
            this.numericUpDownSigma.Size = new System.Drawing.Size( 70, 20 );
            this.numericUpDownSigma.TabIndex = 7;
            this.numericUpDownSigma.ValueChanged += new System.EventHandler( this.numericUpDownSigma_ValueChanged );
            // 
            // labelSigma
            // 
            this.labelSigma.AutoSize = true;
            this.labelSigma.Location = new System.Drawing.Point( 11, 19 );
            this.labelSigma.Name = "labelSigma";
            this.labelSigma.Size = new System.Drawing.Size( 34, 13 );
            this.labelSigma.TabIndex = 5;
            this.labelSigma.Text = "&sigma";
            // 
            // trackBarSigma
            // 
            this.trackBarSigma.Location = new System.Drawing.Point( 55, 12 );
            this.trackBarSigma.Name = "trackBarSigma";
            this.trackBarSigma.Size = new System.Drawing.Size( 235, 45 );
            this.trackBarSigma.TabIndex = 6;
            this.trackBarSigma.ValueChanged += new System.EventHandler( this.trackBarSigma_ValueChanged );
            // 
            // FilterNonLinHighboostForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 383, 98 );
            this.Controls.Add( this.numericUpDownSigma );
            this.Controls.Add( this.labelSigma );
            this.Controls.Add( this.trackBarSigma );
            this.Controls.Add( this.buttonCancel );
            this.Controls.Add( this.buttonOK );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ( (Icon) ( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterNonLinHighboostForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Highboost Filter Parameters";
            ( (ISupportInitialize) ( this.numericUpDownSigma ) ).EndInit();
            ( (ISupportInitialize) ( this.trackBarSigma ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        public FilterNonLinHighboostParams Params
        {
            get { return pars; }
        }

        public FilterNonLinHighboostForm( FilterNonLinHighboostParams pars )
        {
            InitializeComponent();

            this.pars = pars.Copy();

            // Cleared so that the ValueChanged events raised while the controls are set up do not
            // run the handlers.
            userChanged = false;
            // The track bar holds sigma times DecimalPlaces*10, which is 20 with two decimal
            // places, so one step is 0.05 and sigma 1.5 maps to 30.
            trackBarSigma.Minimum = (int) ( pars.SigmaRange.Min * ( numericUpDownSigma.DecimalPlaces ) * 10 );
            trackBarSigma.Maximum = (int) ( pars.SigmaRange.Max * ( numericUpDownSigma.DecimalPlaces ) * 10 );
            trackBarSigma.Value = (int)( pars.Sigma * ( numericUpDownSigma.DecimalPlaces ) * 10 );
            trackBarSigma.TickStyle = TickStyle.None;

            numericUpDownSigma.Minimum = (decimal) pars.SigmaRange.Min;
            numericUpDownSigma.Maximum = (decimal) pars.SigmaRange.Max;
            numericUpDownSigma.Value = (decimal)pars.Sigma;
            userChanged = true;
        }

        public FilterNonLinHighboostForm()
        {
            InitializeComponent();
        }

        private void trackBarSigma_ValueChanged( object sender, EventArgs e )
        {
            if ( userChanged )
            {
                userChanged = false;
                // Converts back by the same factor, so track value 31 gives 1.55.
                double val = trackBarSigma.Value / ( numericUpDownSigma.DecimalPlaces * 10d );
                // pars, the dialog's copy, changes on every move; the caller takes it only after
                // OK.
                pars.Sigma = val;
                // Clamped to SigmaRange first, since NumericUpDown throws for a Value outside its
                // Minimum and Maximum.
                numericUpDownSigma.Value = (decimal) Math.Min( pars.SigmaRange.Max, Math.Max( pars.SigmaRange.Min, val ) );
                userChanged = true;
            }
        }

        private void numericUpDownSigma_ValueChanged( object sender, EventArgs e )
        {
            if ( userChanged )
            {
                userChanged = false;
                double val = (double)numericUpDownSigma.Value;
                pars.Sigma = val;
                // Scales, clamps to the track range and truncates, so 1.23 becomes 24.6 and then
                // 24, the track position for 1.2.
                trackBarSigma.Value = (int) Math.Min( pars.SigmaRange.Max * ( numericUpDownSigma.DecimalPlaces ) * 10, Math.Max( pars.SigmaRange.Min * ( numericUpDownSigma.DecimalPlaces ) * 10, val * ( numericUpDownSigma.DecimalPlaces ) * 10 ) );
                userChanged = true;
            }
        }

        /// <summary>
        /// Sets DialogResult to OK and disposes the form; the edited copy remains reachable through
        /// Params.
        /// </summary>
        private void buttonOK_Click( object sender, EventArgs e )
        {
            DialogResult = DialogResult.OK;
            this.Dispose();
        }

        private void buttonCancel_Click( object sender, EventArgs e )
        {
            DialogResult = DialogResult.Cancel;
            this.Dispose();
        }


    }
}
