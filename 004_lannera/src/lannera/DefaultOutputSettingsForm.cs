/*
 * A single, non-modal window for editing default output settings, with an "All" tab and one tab
 * for each output type. The constructor removes the tabs for output types that the codec table
 * does not allow. It then loads every control from the shared preferences object. OK writes each
 * control back into that same object, saves the file and closes the window. Cancel closes without
 * writing anything. Closing the window clears the static instance, so the next ShowForm call
 * builds a new window.
 */
namespace lannera
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;
    using System.Text;


	public class DefaultOutputSettingsForm : LocationPersistentForm
	{
        /// <summary>
        /// Holds the window that is currently open, or null when none is open; ShowForm sets it and
        /// the Closing handler clears it.
        /// </summary>
        private static DefaultOutputSettingsForm Instance;

		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TextBox textHeader;
        private System.Windows.Forms.TabPage tabAll;
        private System.Windows.Forms.TabPage tabRARV;
        private System.Windows.Forms.TabPage tab3GPPR5;
        private System.Windows.Forms.TabPage tab3GPPR6;
        private lannera.DefaultOutputSettingsAllControl controlAll;
        private System.Windows.Forms.TabPage tabISMA1;
        private System.Windows.Forms.TabPage tabISMA2;
        private System.Windows.Forms.TabPage tabMP3;
        private System.Windows.Forms.TabPage tabMP4;
        private lannera.PreferencesDefaultOutputControl controlRARV;
		private lannera.PreferencesDefaultOutputControl control3GPPR5;
		private lannera.PreferencesDefaultOutputControl control3GPPR6;
		private lannera.PreferencesDefaultOutputControl controlISMA1;
        private lannera.PreferencesDefaultOutputControl controlISMA2;
        private lannera.PreferencesDefaultOutputControl controlMP3;
        private lannera.PreferencesDefaultOutputControl controlMP4;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

		public DefaultOutputSettingsForm()
		{
			InitializeComponent();

            this.Icon = SKU.BrandedIcon;

            this.Closing += new CancelEventHandler( DefaultOutputSettingsForm_Closing );

            // Each per-type control gets its own prefix string, so no two controls share one.
            controlRARV.SaveKeyPrefix = "RARVDefaults";
            control3GPPR5.SaveKeyPrefix = "3GPPR5Defaults";
            control3GPPR6.SaveKeyPrefix = "3GPPR6Defaults";
            controlISMA1.SaveKeyPrefix = "ISMA1Defaults";
            controlISMA2.SaveKeyPrefix = "ISMA2Defaults";
            controlMP3.SaveKeyPrefix = "MP3Defaults";
            controlMP4.SaveKeyPrefix = "MP4Defaults";


            // Pages whose first control is not a PreferencesDefaultOutputControl, such as the
            // "All" page, cast to null and are kept. After RemoveAt, the later pages shift down by
            // one, and i-- makes the loop recheck the same index. For example, removing page 3
            // moves page 4 to index 3; i goes back to 2 and the loop increment brings it to 3
            // again. Without this, page 4 would be skipped.
            for( int i = 0; i < tabControl.TabPages.Count; i++ )
            {
                PreferencesDefaultOutputControl controlRemove = tabControl.TabPages[i].Controls[0] as
                    PreferencesDefaultOutputControl;

                if( controlRemove != null && !CodecTable.IsAllowedToCreateOutputType( controlRemove.OutputType ) )
                {
                    tabControl.TabPages.RemoveAt( i );
                    i--;
                }
            }

            // deserialize

            this.controlAll.Deserialize();


            // Controls whose tabs were removed above still load here, because their fields keep
            // them.
            this.controlRARV.Deserialize( PreferencesFile.Preferences.RARVPreferences );
            this.control3GPPR5.Deserialize( PreferencesFile.Preferences.R5Preferences );
            this.control3GPPR6.Deserialize( PreferencesFile.Preferences.R6Preferences );
            this.controlISMA1.Deserialize( PreferencesFile.Preferences.ISMA1Preferences );
            this.controlISMA2.Deserialize( PreferencesFile.Preferences.ISMA2Preferences );
            this.controlMP3.Deserialize( PreferencesFile.Preferences.MP3Preferences );
            this.controlMP4.Deserialize( PreferencesFile.Preferences.MP4Preferences );
		}

        /// <summary>
        /// Clearing the instance makes ShowForm build a new window next time instead of activating
        /// this closed one.
        /// </summary>
        private void DefaultOutputSettingsForm_Closing( object sender, CancelEventArgs e)
        {
            Instance = null;
        }

        /// <summary>
        /// If a window is already open, it is brought to the front rather than duplicated. Show
        /// opens the window without blocking the caller.
        /// </summary>
        public static void ShowForm()
        {
            if( Instance != null )
            {
                Instance.Activate();
                return;
            }

            Instance = new DefaultOutputSettingsForm();
            Instance.Show();
        }

        /// <summary>
        /// Writes every control back, including those whose tabs were removed, before the
        /// preferences file is saved. Close then raises Closing, which clears Instance.
        /// </summary>
        private void buttonOK_Click( object sender, EventArgs e)
        {
            this.controlAll.Serialize();


            this.controlRARV.Serialize( PreferencesFile.Preferences.RARVPreferences );
            this.control3GPPR5.Serialize( PreferencesFile.Preferences.R5Preferences );
            this.control3GPPR6.Serialize( PreferencesFile.Preferences.R6Preferences );
            this.controlISMA1.Serialize( PreferencesFile.Preferences.ISMA1Preferences );
            this.controlISMA2.Serialize( PreferencesFile.Preferences.ISMA2Preferences );
            this.controlMP3.Serialize( PreferencesFile.Preferences.MP3Preferences );
            this.controlMP4.Serialize( PreferencesFile.Preferences.MP4Preferences );

            PreferencesFile.SerializeToFileInteractive();

            this.Close();
        }

        /// <summary>
        /// Nothing is serialized, so edits made in the controls are discarded.
        /// </summary>
        private void buttonCancel_Click( object sender, EventArgs e)
        {
            this.Close();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer components container only for explicit disposal, not during
			// finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( 

            typeof( DefaultOutputSettingsForm ) );
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabAll = new System.Windows.Forms.TabPage();
            this.controlAll = new lannera.DefaultOutputSettingsAllControl();
            this.tabRARV = new System.Windows.Forms.TabPage();
            this.controlRARV = new lannera.PreferencesDefaultOutputControl();
            this.tab3GPPR5 = new System.Windows.Forms.TabPage();
            this.control3GPPR5 = new lannera.PreferencesDefaultOutputControl();
            this.tab3GPPR6 = new System.Windows.Forms.TabPage();
            this.control3GPPR6 = new lannera.PreferencesDefaultOutputControl();
            this.tabISMA1 = new System.Windows.Forms.TabPage();
            this.controlISMA1 = new lannera.PreferencesDefaultOutputControl();
            this.tabISMA2 = new System.Windows.Forms.TabPage();
            this.controlISMA2 = new lannera.PreferencesDefaultOutputControl();
            this.tabMP3 = new System.Windows.Forms.TabPage();
            this.controlMP3 = new lannera.PreferencesDefaultOutputControl();
            this.tabMP4 = new System.Windows.Forms.TabPage();
            this.controlMP4 = new lannera.PreferencesDefaultOutputControl();
            this.textHeader = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabAll.SuspendLayout();
            this.tabRARV.SuspendLayout();
            this.tab3GPPR5.SuspendLayout();
            this.tab3GPPR6.SuspendLayout();
            this.tabISMA1.SuspendLayout();
            this.tabISMA2.SuspendLayout();
            this.tabMP3.SuspendLayout();
            this.tabMP4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.tabControl.Controls.Add( this.tabAll );
            this.tabControl.Controls.Add( this.tabRARV );
            this.tabControl.Controls.Add( this.tab3GPPR5 );
            this.tabControl.Controls.Add( this.tab3GPPR6 );
            this.tabControl.Controls.Add( this.tabISMA1 );
            this.tabControl.Controls.Add( this.tabISMA2 );
            this.tabControl.Controls.Add( this.tabMP3 );
            this.tabControl.Controls.Add( this.tabMP4 );
            this.tabControl.Location = new System.Drawing.Point( 12, 90 );
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size( 468, 335 );
            this.tabControl.TabIndex = 0;
            // 
            // tabAll
            // 
            this.tabAll.Controls.Add( this.controlAll );
            this.tabAll.Location = new System.Drawing.Point( 4, 22 );
            this.tabAll.Name = "tabAll";
            this.tabAll.Size = new System.Drawing.Size( 460, 309 );
            this.tabAll.TabIndex = 0;
            this.tabAll.Text = "All";
            this.tabAll.UseVisualStyleBackColor = true;
            // 
            // controlAll
            // 
            this.controlAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlAll.Location = new System.Drawing.Point( 0, 0 );
            this.controlAll.Margin = new System.Windows.Forms.Padding( 0 );
            this.controlAll.Name = "controlAll";
            this.controlAll.Size = new System.Drawing.Size( 460, 309 );
            this.controlAll.TabIndex = 0;
            // 
            // tabRARV
            // 
            this.tabRARV.Controls.Add( this.controlRARV );
            this.tabRARV.Location = new System.Drawing.Point(4, 22);
            this.tabRARV.Margin = new System.Windows.Forms.Padding(0);
            this.tabRARV.Name = "tabRARV";
            this.tabRARV.Size = new System.Drawing.Size(537, 309);
            this.tabRARV.TabIndex = 1;
            this.tabRARV.Text = "RA/RV";
            this.tabRARV.UseVisualStyleBackColor = true;
            // 
            // controlRARV
            // 
            this.controlRARV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlRARV.Font = new System.Drawing.Font( "Microsoft Sans Serif", 11F,
            System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
            this.controlRARV.Location = new System.Drawing.Point(0, 0);
            this.controlRARV.Name = "controlRARV";
            this.controlRARV.OutputType = JobFile.Output.OutputTypeEnum.RA_RV;
            this.controlRARV.ShowMetadataValues = false;
            this.controlRARV.Size = new System.Drawing.Size(537, 309);
            this.controlRARV.TabIndex = 0;
            // 
            // tab3GPPR5
            // 
            this.tab3GPPR5.Controls.Add( this.control3GPPR5 );
            this.tab3GPPR5.Location = new System.Drawing.Point(4, 22);
            this.tab3GPPR5.Margin = new System.Windows.Forms.Padding(0);
            this.tab3GPPR5.Name = "tab3GPPR5";
            this.tab3GPPR5.Size = new System.Drawing.Size(537, 309);
            this.tab3GPPR5.TabIndex = 2;
            this.tab3GPPR5.Text = "3GPP Release 5";
            this.tab3GPPR5.UseVisualStyleBackColor = true;
            // 
            // control3GPPR5
            // 
            this.control3GPPR5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control3GPPR5.Font = new System.Drawing.Font( "Microsoft Sans Serif", 11F,
            System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
            this.control3GPPR5.Location = new System.Drawing.Point(0, 0);
            this.control3GPPR5.Name = "control3GPPR5";
            this.control3GPPR5.OutputType = JobFile.Output.OutputTypeEnum.THREEGPP_R5;
            this.control3GPPR5.ShowMetadataValues = false;
            this.control3GPPR5.Size = new System.Drawing.Size(537, 309);
            this.control3GPPR5.TabIndex = 0;
            // 
            // tab3GPPR6
            // 
            this.tab3GPPR6.Controls.Add( this.control3GPPR6 );
            this.tab3GPPR6.Location = new System.Drawing.Point(4, 22);
            this.tab3GPPR6.Margin = new System.Windows.Forms.Padding(0);
            this.tab3GPPR6.Name = "tab3GPPR6";
            this.tab3GPPR6.Size = new System.Drawing.Size(537, 309);
            this.tab3GPPR6.TabIndex = 3;
            this.tab3GPPR6.Text = "3GPP Release 6";
            this.tab3GPPR6.UseVisualStyleBackColor = true;
            // 
            // control3GPPR6
            // 
            this.control3GPPR6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control3GPPR6.Font = new System.Drawing.Font( "Microsoft Sans Serif", 11F,
            System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
            this.control3GPPR6.Location = new System.Drawing.Point(0, 0);
            this.control3GPPR6.Name = "control3GPPR6";
            this.control3GPPR6.OutputType = JobFile.Output.OutputTypeEnum.THREEGPP_R6;
            this.control3GPPR6.ShowMetadataValues = false;
            this.control3GPPR6.Size = new System.Drawing.Size(537, 309);
            this.control3GPPR6.TabIndex = 0;
            // 
            // tabISMA1
            // 
            this.tabISMA1.Controls.Add( this.controlISMA1 );
            this.tabISMA1.Location = new System.Drawing.Point(4, 22);
            this.tabISMA1.Margin = new System.Windows.Forms.Padding(0);
            this.tabISMA1.Name = "tabISMA1";
            this.tabISMA1.Size = new System.Drawing.Size(537, 309);
            this.tabISMA1.TabIndex = 4;
            this.tabISMA1.Text = "ISMA 1.0";
            this.tabISMA1.UseVisualStyleBackColor = true;
            // 
            // controlISMA1
            // 
            this.controlISMA1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlISMA1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 11F,
            System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
            this.controlISMA1.Location = new System.Drawing.Point(0, 0);
            this.controlISMA1.Name = "controlISMA1";
            this.controlISMA1.OutputType = JobFile.Output.OutputTypeEnum.ISMA1;
            this.controlISMA1.ShowMetadataValues = false;
            this.controlISMA1.Size = new System.Drawing.Size(537, 309);
            this.controlISMA1.TabIndex = 0;
            // 
            // tabISMA2
            // 
            this.tabISMA2.Controls.Add( this.controlISMA2 );
            this.tabISMA2.Location = new System.Drawing.Point(4, 22);
            this.tabISMA2.Margin = new System.Windows.Forms.Padding(0);
            this.tabISMA2.Name = "tabISMA2";
            this.tabISMA2.Size = new System.Drawing.Size(537, 309);
            this.tabISMA2.TabIndex = 5;
            this.tabISMA2.Text = "ISMA 2.0";
            this.tabISMA2.UseVisualStyleBackColor = true;
            // 
            // controlISMA2
            // 
            this.controlISMA2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlISMA2.Font = new System.Drawing.Font( "Microsoft Sans Serif", 11F,
            System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
            this.controlISMA2.Location = new System.Drawing.Point(0, 0);
            this.controlISMA2.Name = "controlISMA2";
            this.controlISMA2.OutputType = JobFile.Output.OutputTypeEnum.ISMA2;
            this.controlISMA2.ShowMetadataValues = false;
            this.controlISMA2.Size = new System.Drawing.Size(537, 309);
            this.controlISMA2.TabIndex = 0;
            // 
            // tabMP3
            // 
            this.tabMP3.Controls.Add( this.controlMP3 );
            this.tabMP3.Location = new System.Drawing.Point(4, 22);
            this.tabMP3.Margin = new System.Windows.Forms.Padding(0);
            this.tabMP3.Name = "tabMP3";
            this.tabMP3.Size = new System.Drawing.Size(537, 309);
            this.tabMP3.TabIndex = 6;
            this.tabMP3.Text = "MP3";
            this.tabMP3.UseVisualStyleBackColor = true;
            // 
            // controlMP3
            // 
            this.controlMP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlMP3.Font = new System.Drawing.Font( "Microsoft Sans Serif", 11F,
            System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
            this.controlMP3.Location = new System.Drawing.Point(0, 0);
            this.controlMP3.Name = "controlMP3";
            this.controlMP3.OutputType = JobFile.Output.OutputTypeEnum.MP3;
            this.controlMP3.ShowMetadataValues = false;
            this.controlMP3.Size = new System.Drawing.Size(537, 309);
            this.controlMP3.TabIndex = 0;
            // 
            // tabMP4
            // 
            this.tabMP4.Controls.Add( this.controlMP4 );
            this.tabMP4.Location = new System.Drawing.Point(4, 22);
            this.tabMP4.Margin = new System.Windows.Forms.Padding(0);
            this.tabMP4.Name = "tabMP4";
            this.tabMP4.Size = new System.Drawing.Size(537, 309);
            this.tabMP4.TabIndex = 7;
            this.tabMP4.Text = "MP4";
            this.tabMP4.UseVisualStyleBackColor = true;
            // 
            // controlMP4
            // 
            this.controlMP4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlMP4.Font = new System.Drawing.Font( "Microsoft Sans Serif", 11F,
            System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
            this.controlMP4.Location = new System.Drawing.Point(0, 0);
            this.controlMP4.Name = "controlMP4";
            this.controlMP4.OutputType = JobFile.Output.OutputTypeEnum.MP4;
            this.controlMP4.ShowMetadataValues = false;
            this.controlMP4.Size = new System.Drawing.Size(537, 309);
            this.controlMP4.TabIndex = 0;
            // 
            // textHeader
            // 
            this.textHeader.Anchor = ( (System.Windows.Forms.AnchorStyles)


            ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.textHeader.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textHeader.Location = new System.Drawing.Point(12, 12);
            this.textHeader.Multiline = true;
            this.textHeader.Name = "textHeader";
            this.textHeader.ReadOnly = true;
            this.textHeader.Size = new System.Drawing.Size(468, 72);
            this.textHeader.TabIndex = 1;
            this.textHeader.TabStop = false;
            this.textHeader.Text = resources.GetString("textHeader.Text");
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.buttonOK.Location = new System.Drawing.Point(320, 431);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 40;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(401, 431);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 50;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // DefaultOutputSettingsForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Font = new System.Drawing.Font( "Microsoft Sans Serif", 11F,
            System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(492, 466);
            this.Controls.Add( this.buttonCancel );
            this.Controls.Add( this.buttonOK );
            this.Controls.Add( this.textHeader );
            this.Controls.Add( this.tabControl );
            this.MaximumSize = new System.Drawing.Size(3000, 500);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 500);
            this.Name = "DefaultOutputSettingsForm";
            this.SaveKey = "DefaultOutputSettingsForm";
            this.Text = "Default Output Settings";
            this.tabControl.ResumeLayout( false );
            this.tabAll.ResumeLayout( false );
            this.tabRARV.ResumeLayout( false );
            this.tab3GPPR5.ResumeLayout( false );
            this.tab3GPPR6.ResumeLayout( false );
            this.tabISMA1.ResumeLayout( false );
            this.tabISMA2.ResumeLayout( false );
            this.tabMP3.ResumeLayout( false );
            this.tabMP4.ResumeLayout( false );
            this.ResumeLayout( false );
            this.PerformLayout();
        }
		#endregion


	}
}
