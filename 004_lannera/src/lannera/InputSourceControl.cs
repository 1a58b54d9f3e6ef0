/*
 * Lets the user pick a job's input source on tabs for a file, a capture device or a network
 * stream, and keeps these widgets and the job's input section in step. JobFileToWidgets copies the
 * job into the widgets. The event handlers write widget edits back into the job, stop the producer
 * and sometimes ask MainForm to reset settings derived from the input. Two counters, DisableEvents
 * and DisableCheckFormValues, silence the handlers while code sets widgets itself, so every
 * increment must be paired with a decrement. The device combos start with a "None" entry, so a
 * combo index is the stored device index plus one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Timers;
using System.Text.RegularExpressions;

namespace lannera
{
	/// <summary>
	/// Control for selecting the input source.
	/// </summary>
	public class InputSourceControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// First entry of both device combos. Combo index 0 stands for no device, so the stored
		/// index is the combo index minus one: combo 2 is stored as 1, and combo 0 is stored as -1.
		/// </summary>
		const string None = "None";

		/// <summary>
		/// The last list pushed into the audio combo, including the leading None. It is compared as
		/// a joined string to skip rebuilding an unchanged list. It starts empty, so the first
		/// update always rebuilds, because the new list holds at least None.
		/// </summary>
		public List<string>		KnownAudioDevices = new List<string>();
		public List<string>		KnownVideoDevices = new List<string>();

		const string SDP_INPUT = "MPEG-4/RTP SDP File";
		const string RTSP_ANNOUNCE_INPUT = "MPEG-4/RTP via RTSP Announce";
		/// <summary>
		/// These labels serve as combo items, as switch keys in RaiseSelectedNetworkInputControl
		/// and as IndexOf lookups in JobFileToWidgets, so all three uses must share the same
		/// constant.
		/// </summary>
		const string RTSP_INPUT = "MPEG-4/RTSP";
		const string SAP_ANNOUNCE_INPUT = "MPEG-4/RTP via SAP Announce";
		const string MPTS_UNICAST_INPUT = "MPEG-1/2 Transport Stream - Unicast";
		const string MPTS_MULTICAST_INPUT = "MPEG-1/2 Transport Stream - Multicast";

		/////////////////////////////////////////////////////////////////////
		// Editor controls
		private System.Windows.Forms.TabControl tabControl;

		private System.Windows.Forms.TabPage tabFile;
		private System.Windows.Forms.TabPage tabBatch;

		private System.Windows.Forms.TabPage tabCaptureDevice;
		private System.Windows.Forms.TabPage tabNetworkCapture;

		private System.Windows.Forms.ImageList imageList;

		private PersistentComboBox comboInputFile;
        private System.Windows.Forms.MaskedTextBox maskedEndTime;
        private System.Windows.Forms.MaskedTextBox maskedStartTime;
		private System.Windows.Forms.CheckBox checkStartTimeEnabled;
        private System.Windows.Forms.CheckBox checkEndTimeEnabled;
        private System.Windows.Forms.Label label1;
		private System.Windows.Forms.MaskedTextBox maskedDuration;
		private System.Windows.Forms.CheckBox checkDuration;
		private System.Windows.Forms.Label audioLabel;
		private System.Windows.Forms.Button inputVideoDeviceBrowse;
		private System.Windows.Forms.Label videoLabel;
		private System.Windows.Forms.Button inputAudioDeviceBrowse;
		private System.Windows.Forms.ComboBox inputVideoDevice;
		private System.Windows.Forms.ComboBox inputAudioDevice;
		private System.Windows.Forms.ContextMenuStrip contextMenu;
		private System.Windows.Forms.ToolTip toolTip;

		private System.Windows.Forms.ComboBox comboInputType;
		private System.Windows.Forms.Label labelInputType;

		/// <summary>
		/// The network sub-controls share the location (0,26) and overlap.
		/// RaiseSelectedNetworkInputControl makes one of the three on the network tab visible and
		/// hides the others.
		/// </summary>
		private InputSourceNetworkMulticastMPTS controlNetworkURLMulticast;
		private InputSourceNetworkMPTS controlNetworkURLUnicast;
		private InputSourceNetworkSAP controlNetworkSAP;
		private InputSourceNetworkSDP controlNetworkSDP;
		private InputSourceNetworkRTSPAnnounce controlNetworkRTSPAnnounce;
		private InputSourceNetworkRTSP controlNetworkRTSP;
        private FileChooserButton fileChooserButton;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// While above zero, CheckFormValues returns at once, and the file-name and device-combo
		/// change handlers ignore changes. It is a counter rather than a bool so nested suppressed
		/// sections compose.
		/// </summary>
		private int DisableCheckFormValues = 0;
		/// <summary>
		/// While above zero, JobFileToWidgets returns at once, and the tab, checkbox, masked-field
		/// and input-type handlers do not write back to the job. This also stops JobFileToWidgets
		/// from re-entering itself.
		/// </summary>
		private int DisableEvents = 0;

		/// <summary>
		/// Set while a device configuration dialog is open, so that CheckFormValues keeps both
		/// browse buttons disabled.
		/// </summary>
		private bool ForceDeviceDialogDisabled = false;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputSourceControl));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabFile = new System.Windows.Forms.TabPage();
            this.fileChooserButton = new lannera.FileChooserButton();
            this.comboInputFile = new lannera.PersistentComboBox();
            this.maskedEndTime = new System.Windows.Forms.MaskedTextBox();
            this.maskedStartTime = new System.Windows.Forms.MaskedTextBox();
            this.checkStartTimeEnabled = new System.Windows.Forms.CheckBox();
            this.checkEndTimeEnabled = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabCaptureDevice = new System.Windows.Forms.TabPage();
            this.maskedDuration = new System.Windows.Forms.MaskedTextBox();
            this.checkDuration = new System.Windows.Forms.CheckBox();
            this.audioLabel = new System.Windows.Forms.Label();
            this.inputVideoDeviceBrowse = new System.Windows.Forms.Button();
            this.videoLabel = new System.Windows.Forms.Label();
            this.inputAudioDeviceBrowse = new System.Windows.Forms.Button();
            this.inputVideoDevice = new System.Windows.Forms.ComboBox();
            this.inputAudioDevice = new System.Windows.Forms.ComboBox();
            this.tabBatch = new System.Windows.Forms.TabPage();
            this.tabNetworkCapture = new System.Windows.Forms.TabPage();
            this.comboInputType = new System.Windows.Forms.ComboBox();
            this.labelInputType = new System.Windows.Forms.Label();
            this.controlNetworkRTSP = new lannera.InputSourceNetworkRTSP();
            this.controlNetworkURLMulticast = new lannera.InputSourceNetworkMulticastMPTS();
            this.controlNetworkURLUnicast = new lannera.InputSourceNetworkMPTS();
            this.controlNetworkSAP = new lannera.InputSourceNetworkSAP();
            this.controlNetworkSDP = new lannera.InputSourceNetworkSDP();
            this.controlNetworkRTSPAnnounce = new lannera.InputSourceNetworkRTSPAnnounce();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl.SuspendLayout();
            this.tabFile.SuspendLayout();
            this.tabCaptureDevice.SuspendLayout();
            this.tabNetworkCapture.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabFile);
            this.tabControl.Controls.Add(this.tabCaptureDevice);
            this.tabControl.Controls.Add(this.tabBatch);
            this.tabControl.Controls.Add(this.tabNetworkCapture);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.ImageList = this.imageList;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(410, 181);
            this.tabControl.TabIndex = 0;
            this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tabFile
            // 
            this.tabFile.BackColor = System.Drawing.Color.White;
            this.tabFile.Controls.Add(this.fileChooserButton);
            this.tabFile.Controls.Add(this.comboInputFile);
            this.tabFile.Controls.Add(this.maskedEndTime);
            this.tabFile.Controls.Add(this.maskedStartTime);
            this.tabFile.Controls.Add(this.checkStartTimeEnabled);
            this.tabFile.Controls.Add(this.checkEndTimeEnabled);
            this.tabFile.Controls.Add(this.label1);
            this.tabFile.ImageIndex = 1;
            this.tabFile.Location = new System.Drawing.Point(4, 23);
            this.tabFile.Name = "tabFile";
            this.tabFile.Padding = new System.Windows.Forms.Padding(3);
            this.tabFile.Size = new System.Drawing.Size(402, 154);
            this.tabFile.TabIndex = 0;
            this.tabFile.Text = "File";
            // 
            // fileChooserButton
            // 
            this.fileChooserButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.fileChooserButton.AutoSize = true;
            this.fileChooserButton.Filename = "";
            this.fileChooserButton.Filter = resources.GetString("fileChooserButton.Filter");
            this.fileChooserButton.Image = ((System.Drawing.Image)(resources.GetObject("fileChooserButton.Image")));
            this.fileChooserButton.InitialDirectory = null;
            this.fileChooserButton.Location = new System.Drawing.Point(372, 3);
            this.fileChooserButton.Name = "fileChooserButton";
            this.fileChooserButton.Size = new System.Drawing.Size(22, 22);
            this.fileChooserButton.TabIndex = 31;
            this.fileChooserButton.Type = lannera.FileChooserButton.TypeEnum.OPEN;
            this.fileChooserButton.UseVisualStyleBackColor = true;
            this.fileChooserButton.FilenameChosen += new lannera.FileChooserButton.FilenameChosenEvent(this.fileChooserButton_FilenameChosen);
            // 
            // comboInputFile
            // 
            this.comboInputFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboInputFile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboInputFile.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.comboInputFile.FormattingEnabled = true;
            this.comboInputFile.Location = new System.Drawing.Point(62, 3);
            this.comboInputFile.MaxDropDownItems = 10;
            this.comboInputFile.MaxLength = 4096;
            this.comboInputFile.Name = "comboInputFile";
            this.comboInputFile.SaveKey = "InputFile";
            this.comboInputFile.Size = new System.Drawing.Size(304, 21);
            this.comboInputFile.TabIndex = 30;
            this.comboInputFile.Leave += new System.EventHandler(this.comboInputFile_Leave);
            this.comboInputFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboInputFile_KeyDown);
            this.comboInputFile.TextChanged += new System.EventHandler(this.comboInputFile_TextChanged);
            // 
            // maskedEndTime
            // 
            this.maskedEndTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedEndTime.Location = new System.Drawing.Point(159, 52);
            this.maskedEndTime.Mask = "00d 00h 00m 00.000s";
            this.maskedEndTime.Name = "maskedEndTime";
            this.maskedEndTime.Size = new System.Drawing.Size(134, 20);
            this.maskedEndTime.TabIndex = 35;
            this.maskedEndTime.Text = "00000000000";
            this.maskedEndTime.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedEndTime.TextChanged += new System.EventHandler(this.maskedEndTime_TextChanged);
            // 
            // maskedStartTime
            // 
            this.maskedStartTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedStartTime.Location = new System.Drawing.Point(159, 27);
            this.maskedStartTime.Mask = "00d 00h 00m 00.000s";
            this.maskedStartTime.Name = "maskedStartTime";
            this.maskedStartTime.Size = new System.Drawing.Size(134, 20);
            this.maskedStartTime.TabIndex = 33;
            this.maskedStartTime.Text = "00000000000";
            this.maskedStartTime.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedStartTime.TextChanged += new System.EventHandler(this.maskedStartTime_TextChanged);
            // 
            // checkStartTimeEnabled
            // 
            this.checkStartTimeEnabled.AutoSize = true;
            this.checkStartTimeEnabled.Location = new System.Drawing.Point(62, 29);
            this.checkStartTimeEnabled.Name = "checkStartTimeEnabled";
            this.checkStartTimeEnabled.Size = new System.Drawing.Size(91, 17);
            this.checkStartTimeEnabled.TabIndex = 32;
            this.checkStartTimeEnabled.Text = "Start Position:";
            this.checkStartTimeEnabled.UseVisualStyleBackColor = true;
            this.checkStartTimeEnabled.CheckedChanged += new System.EventHandler(this.inputStartTimeEnabled_CheckedChanged);
            // 
            // checkEndTimeEnabled
            // 
            this.checkEndTimeEnabled.AutoSize = true;
            this.checkEndTimeEnabled.Location = new System.Drawing.Point(62, 52);
            this.checkEndTimeEnabled.Name = "checkEndTimeEnabled";
            this.checkEndTimeEnabled.Size = new System.Drawing.Size(88, 17);
            this.checkEndTimeEnabled.TabIndex = 34;
            this.checkEndTimeEnabled.Text = "End Position:";
            this.checkEndTimeEnabled.UseVisualStyleBackColor = true;
            this.checkEndTimeEnabled.CheckedChanged += new System.EventHandler(this.inputStopTimeEnabled_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "&Input File:";
            // 
            // tabCaptureDevice
            // 
            this.tabCaptureDevice.BackColor = System.Drawing.Color.White;
            this.tabCaptureDevice.Controls.Add(this.maskedDuration);
            this.tabCaptureDevice.Controls.Add(this.checkDuration);
            this.tabCaptureDevice.Controls.Add(this.audioLabel);
            this.tabCaptureDevice.Controls.Add(this.inputVideoDeviceBrowse);
            this.tabCaptureDevice.Controls.Add(this.videoLabel);
            this.tabCaptureDevice.Controls.Add(this.inputAudioDeviceBrowse);
            this.tabCaptureDevice.Controls.Add(this.inputVideoDevice);
            this.tabCaptureDevice.Controls.Add(this.inputAudioDevice);
            this.tabCaptureDevice.ImageIndex = 0;
            this.tabCaptureDevice.Location = new System.Drawing.Point(4, 23);
            this.tabCaptureDevice.Name = "tabCaptureDevice";
            this.tabCaptureDevice.Size = new System.Drawing.Size(402, 154);
            this.tabCaptureDevice.TabIndex = 2;
            this.tabCaptureDevice.Text = "USB/Capture Device";
            // 
            // maskedDuration
            // 
            this.maskedDuration.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedDuration.Location = new System.Drawing.Point(134, 52);
            this.maskedDuration.Mask = "00d 00h 00m 00s";
            this.maskedDuration.Name = "maskedDuration";
            this.maskedDuration.Size = new System.Drawing.Size(100, 20);
            this.maskedDuration.TabIndex = 26;
            this.maskedDuration.Text = "00000000";
            this.maskedDuration.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedDuration.TextChanged += new System.EventHandler(this.maskedDuration_TextChanged);
            // 
            // checkDuration
            // 
            this.checkDuration.AutoSize = true;
            this.checkDuration.Location = new System.Drawing.Point(62, 54);
            this.checkDuration.Name = "checkDuration";
            this.checkDuration.Size = new System.Drawing.Size(66, 17);
            this.checkDuration.TabIndex = 25;
            this.checkDuration.Text = "Duration";
            this.checkDuration.UseVisualStyleBackColor = true;
            this.checkDuration.CheckedChanged += new System.EventHandler(this.checkDuration_CheckedChanged);
            // 
            // audioLabel
            // 
            this.audioLabel.AutoSize = true;
            this.audioLabel.Location = new System.Drawing.Point(3, 5);
            this.audioLabel.Name = "audioLabel";
            this.audioLabel.Size = new System.Drawing.Size(37, 13);
            this.audioLabel.TabIndex = 10;
            this.audioLabel.Text = "Audio:";
            // 
            // inputVideoDeviceBrowse
            // 
            this.inputVideoDeviceBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.inputVideoDeviceBrowse.Image = global::lannera.Properties.Resources.rp_vid_norm_16;
            this.inputVideoDeviceBrowse.Location = new System.Drawing.Point(370, 26);
            this.inputVideoDeviceBrowse.Name = "inputVideoDeviceBrowse";
            this.inputVideoDeviceBrowse.Size = new System.Drawing.Size(29, 23);
            this.inputVideoDeviceBrowse.TabIndex = 24;
            this.toolTip.SetToolTip(this.inputVideoDeviceBrowse, "Video Device configuration");
            this.inputVideoDeviceBrowse.UseVisualStyleBackColor = true;
            this.inputVideoDeviceBrowse.Click += new System.EventHandler(this.inputVideoDeviceBrowse_Click);
            // 
            // videoLabel
            // 
            this.videoLabel.AutoSize = true;
            this.videoLabel.Location = new System.Drawing.Point(3, 32);
            this.videoLabel.Name = "videoLabel";
            this.videoLabel.Size = new System.Drawing.Size(37, 13);
            this.videoLabel.TabIndex = 11;
            this.videoLabel.Text = "Video:";
            // 
            // inputAudioDeviceBrowse
            // 
            this.inputAudioDeviceBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.inputAudioDeviceBrowse.Image = global::lannera.Properties.Resources.rp_sound_norm_16;
            this.inputAudioDeviceBrowse.Location = new System.Drawing.Point(370, 2);
            this.inputAudioDeviceBrowse.Name = "inputAudioDeviceBrowse";
            this.inputAudioDeviceBrowse.Size = new System.Drawing.Size(29, 23);
            this.inputAudioDeviceBrowse.TabIndex = 21;
            this.toolTip.SetToolTip(this.inputAudioDeviceBrowse, "Audio Device configuration");
            this.inputAudioDeviceBrowse.UseVisualStyleBackColor = true;
            this.inputAudioDeviceBrowse.Click += new System.EventHandler(this.inputAudioDeviceBrowse_Click);
            // 
            // inputVideoDevice
            // 
            this.inputVideoDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.inputVideoDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inputVideoDevice.FormattingEnabled = true;
            this.inputVideoDevice.Location = new System.Drawing.Point(62, 27);
            this.inputVideoDevice.Name = "inputVideoDevice";
            this.inputVideoDevice.Size = new System.Drawing.Size(304, 21);
            this.inputVideoDevice.TabIndex = 23;
            this.inputVideoDevice.SelectedIndexChanged += new System.EventHandler(this.inputVideoDevice_SelectedIndexChanged);
            // 
            // inputAudioDevice
            // 
            this.inputAudioDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.inputAudioDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inputAudioDevice.FormattingEnabled = true;
            this.inputAudioDevice.Location = new System.Drawing.Point(62, 3);
            this.inputAudioDevice.Name = "inputAudioDevice";
            this.inputAudioDevice.Size = new System.Drawing.Size(304, 21);
            this.inputAudioDevice.TabIndex = 20;
            this.inputAudioDevice.SelectedIndexChanged += new System.EventHandler(this.inputAudioDevice_SelectedIndexChanged);
            // 
            // tabBatch
            // 
            this.tabBatch.BackColor = System.Drawing.Color.White;
            this.tabBatch.ImageIndex = 0;
            this.tabBatch.Location = new System.Drawing.Point(4, 23);
            this.tabBatch.Name = "tabBatch";
            this.tabBatch.Padding = new System.Windows.Forms.Padding(3);
            this.tabBatch.Size = new System.Drawing.Size(402, 154);
            this.tabBatch.TabIndex = 1;
            this.tabBatch.Text = "Batch";
            // 
            // tabNetworkCapture
            // 
            this.tabNetworkCapture.BackColor = System.Drawing.Color.White;
            this.tabNetworkCapture.Controls.Add(this.comboInputType);
            this.tabNetworkCapture.Controls.Add(this.labelInputType);
            this.tabNetworkCapture.Controls.Add(this.controlNetworkRTSP);
            this.tabNetworkCapture.Controls.Add(this.controlNetworkURLMulticast);
            this.tabNetworkCapture.Controls.Add(this.controlNetworkURLUnicast);
            this.tabNetworkCapture.ImageIndex = 0;
            this.tabNetworkCapture.Location = new System.Drawing.Point(4, 23);
            this.tabNetworkCapture.Name = "tabNetworkCapture";
            this.tabNetworkCapture.Size = new System.Drawing.Size(402, 154);
            this.tabNetworkCapture.TabIndex = 3;
            this.tabNetworkCapture.Text = "Network";
            // 
            // comboInputType
            // 
            this.comboInputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboInputType.FormattingEnabled = true;
            this.comboInputType.Location = new System.Drawing.Point(70, 3);
            this.comboInputType.Name = "comboInputType";
            this.comboInputType.Size = new System.Drawing.Size(300, 21);
            this.comboInputType.TabIndex = 1;
            this.comboInputType.SelectedValueChanged += new System.EventHandler(this.comboInputType_SelectedValueChanged);
            // 
            // labelInputType
            // 
            this.labelInputType.AutoSize = true;
            this.labelInputType.Location = new System.Drawing.Point(3, 6);
            this.labelInputType.Name = "labelInputType";
            this.labelInputType.Size = new System.Drawing.Size(61, 13);
            this.labelInputType.TabIndex = 0;
            this.labelInputType.Text = "Input Type:";
            // 
            // controlNetworkRTSP
            // 
            this.controlNetworkRTSP.Location = new System.Drawing.Point(0, 26);
            this.controlNetworkRTSP.Name = "controlNetworkRTSP";
            this.controlNetworkRTSP.Size = new System.Drawing.Size(402, 150);
            this.controlNetworkRTSP.TabIndex = 3;
            // 
            // controlNetworkURLMulticast
            // 
            this.controlNetworkURLMulticast.Location = new System.Drawing.Point(0, 26);
            this.controlNetworkURLMulticast.Name = "controlNetworkURLMulticast";
            this.controlNetworkURLMulticast.Size = new System.Drawing.Size(402, 150);
            this.controlNetworkURLMulticast.TabIndex = 2;
            this.controlNetworkURLMulticast.Visible = false;
            // 
            // controlNetworkURLUnicast
            // 
            this.controlNetworkURLUnicast.Location = new System.Drawing.Point(0, 26);
            this.controlNetworkURLUnicast.Name = "controlNetworkURLUnicast";
            this.controlNetworkURLUnicast.Size = new System.Drawing.Size(402, 150);
            this.controlNetworkURLUnicast.TabIndex = 2;
            this.controlNetworkURLUnicast.Visible = false;
            // 
            // controlNetworkSAP
            // 
            this.controlNetworkSAP.Location = new System.Drawing.Point(0, 26);
            this.controlNetworkSAP.Name = "controlNetworkSAP";
            this.controlNetworkSAP.Size = new System.Drawing.Size(402, 150);
            this.controlNetworkSAP.TabIndex = 4;
            // 
            // controlNetworkSDP
            // 
            this.controlNetworkSDP.Location = new System.Drawing.Point(0, 26);
            this.controlNetworkSDP.Name = "controlNetworkSDP";
            this.controlNetworkSDP.Size = new System.Drawing.Size(402, 150);
            this.controlNetworkSDP.TabIndex = 8;
            // 
            // controlNetworkRTSPAnnounce
            // 
            this.controlNetworkRTSPAnnounce.Location = new System.Drawing.Point(0, 26);
            this.controlNetworkRTSPAnnounce.Name = "controlNetworkRTSPAnnounce";
            this.controlNetworkRTSPAnnounce.Size = new System.Drawing.Size(402, 150);
            this.controlNetworkRTSPAnnounce.TabIndex = 3;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "opt_unchecked.png");
            this.imageList.Images.SetKeyName(1, "opt_checked.png");
            // 
            // contextMenu
            // 
            this.contextMenu.Name = "contextAudioDialog";
            this.contextMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // InputSourceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "InputSourceControl";
            this.Size = new System.Drawing.Size(410, 181);
            this.tabControl.ResumeLayout(false);
            this.tabFile.ResumeLayout(false);
            this.tabFile.PerformLayout();
            this.tabCaptureDevice.ResumeLayout(false);
            this.tabCaptureDevice.PerformLayout();
            this.tabNetworkCapture.ResumeLayout(false);
            this.tabNetworkCapture.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		// 
		// Constructor
		//
		public InputSourceControl()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

			// Raised so that setting comboInputType.SelectedIndex below does not run
			// RaiseSelectedNetworkInputControl during construction.
			DisableEvents++;

			// The batch tab is always removed. Only the file, capture and, under the IP-ingest
			// SKU, network tabs remain.
			tabControl.TabPages.Remove(tabBatch);

			if (!SKU.EnableIPIngestGUI)
				tabControl.TabPages.Remove(tabNetworkCapture);
			else
			{
				// The network types offered depend on SKU flags. The order added decides which one
				// index 0 selects: RTSP when enabled, otherwise unicast TS.
				if (SKU.EnableRTSPInput)
					comboInputType.Items.Add(RTSP_INPUT);
				if (SKU.EnableTSInput)
				{
					comboInputType.Items.Add(MPTS_UNICAST_INPUT);
					comboInputType.Items.Add(MPTS_MULTICAST_INPUT);
				}
				comboInputType.SelectedIndex = 0;
			}

			DisableEvents--;
		}

		/// <summary>
		/// Raised by both position checkbox handlers with the current start and end enabled flags,
		/// after the job has been updated.
		/// </summary>
		public event OnPositionChanged OnPositionChangedEvent;

		/// <summary>
		/// Asks the device enumerator for the current list of devices...
		/// </summary>
		public void UpdateDeviceList()
		{
			// Each list is compared with its known list and the combo is rebuilt only on a change,
			// so calling this repeatedly keeps the user's selection.
			UpdateAudioDeviceList();
			UpdateVideoDeviceList();
		}

		/// <summary>
		/// Recomputes which widgets are enabled. While the encoder runs, the whole tab control and
		/// both position fields are disabled, and the other widgets keep their own Enabled values.
		/// Otherwise each masked field follows its checkbox, Program.DisableDurationEditField
		/// forces the position fields off, and a browse button needs a real device (combo index
		/// above 0) and no open dialog.
		/// </summary>
		public void CheckFormValues()
		{
			Console.WriteLine("INPUT_SOURCE_CHECK_FORM_VALUES");
			if (DisableCheckFormValues > 0)
			{
				Console.WriteLine("    disabled");
				return;
			}

			if (EncoderControl.IsEncoderRunning())
			{
				tabControl.Enabled = false;
				maskedStartTime.Enabled = false;
				maskedEndTime.Enabled = false;
			}
			else
			{
				tabControl.Enabled = true;

				if (Program.DisableDurationEditField)
				{
					maskedStartTime.Enabled = false;
					maskedEndTime.Enabled = false;
				}
				else
				{
					if (checkEndTimeEnabled.Checked)
						maskedEndTime.Enabled = true;
					else
						maskedEndTime.Enabled = false;
					if (checkStartTimeEnabled.Checked)
						maskedStartTime.Enabled = true;
					else
						maskedStartTime.Enabled = false;
				}

				if (checkDuration.Checked)
					maskedDuration.Enabled = true;
				else
					maskedDuration.Enabled = false;

				inputAudioDeviceBrowse.Enabled = (inputAudioDevice.SelectedIndex > 0) && !ForceDeviceDialogDisabled;
				inputVideoDeviceBrowse.Enabled = (inputVideoDevice.SelectedIndex > 0) && !ForceDeviceDialogDisabled;
			}
		}

		/// <summary>
		/// Joins items with ", ", and an empty list gives "". The result is used only as an
		/// equality key for device lists.
		/// </summary>
		private string ListToString(List<string> list)
		{
			string res = "";
			foreach (string str in list)
			{
				if (res != "")
					res += ", ";
				res += str;
			}
			return res;
		}

		/// <summary>
		/// Asks the device enumerator for the current list of devices...
		/// </summary>
		private void UpdateAudioDeviceList()
		{
			JobFile.CaptureInput capInput = JobFile.Top.Contents.InputSection.GetCaptureInput();
			List<string>	audioDevices = new List<string>();

			// Read before the combo is cleared, because clearing fires
			// inputAudioDevice_SelectedIndexChanged, which overwrites AudioDeviceIndex. With no
			// capture input this stays 0, which selects the first real device (combo index 1) if
			// one exists.
			int selectedAudioIndex = 0;
			if (capInput != null)
				selectedAudioIndex = capInput.AudioDeviceIndex;

			EncoderControl.UpdateAudioDevices();
			audioDevices.Add(None);
			audioDevices.AddRange(EncoderControl.GetAudioDevices());

			if (ListToString(audioDevices) != ListToString(KnownAudioDevices))
			{
				// Setting -1 makes the handler store -1 (None). The stored value is then restored
				// when the saved index is reselected below.
				inputAudioDevice.SelectedIndex = -1;
				inputAudioDevice.Items.Clear();
				foreach (string s in audioDevices)
					inputAudioDevice.Items.Add(s);

				KnownAudioDevices = audioDevices;

				// Example with items [None, A, B], so Count is 3. A stored index of 1 checks 3 > 2
				// and selects B. A stored index of 2 fails 3 > 3, so the combo stays at -1 and
				// falls back to None below. A stored -1 selects index 0, which is None.
				if (inputAudioDevice.Items.Count > selectedAudioIndex+1)
					inputAudioDevice.SelectedIndex = selectedAudioIndex + 1;

				if (inputAudioDevice.SelectedIndex == -1)
					inputAudioDevice.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Asks the device enumerator for the current list of devices...
		/// </summary>
		private void UpdateVideoDeviceList()
		{
			JobFile.CaptureInput capInput = JobFile.Top.Contents.InputSection.GetCaptureInput();
			List<string>	videoDevices = new List<string>();

			// Same steps as the audio list. The saved index must be read before clearing, because
			// the video handler also resets input and prefilter settings when the selection
			// changes.
			int selectedVideoIndex = 0;
			if (capInput != null)
				selectedVideoIndex = capInput.VideoDeviceIndex;

			EncoderControl.UpdateVideoDevices();
			videoDevices.Add(None);
			videoDevices.AddRange(EncoderControl.GetVideoDevices());

			// Rebuilt only when the joined device names differ from the last known list.
			if (ListToString(videoDevices) != ListToString(KnownVideoDevices))
			{
				inputVideoDevice.SelectedIndex = -1;
				inputVideoDevice.Items.Clear();
				foreach (string s in videoDevices)
					inputVideoDevice.Items.Add(s);

				KnownVideoDevices = videoDevices;

				// Same bounds rule as audio: an out-of-range stored index falls back to None.
				if (inputVideoDevice.Items.Count > selectedVideoIndex+1)
					inputVideoDevice.SelectedIndex = selectedVideoIndex + 1;

				if (inputVideoDevice.SelectedIndex == -1)
					inputVideoDevice.SelectedIndex = 0;
			}

		}

		/// <summary>
		/// The tab icons are updated before the DisableEvents check, so the checked image follows
		/// the tab even when JobFileToWidgets selects it. The network tab gets the checked image
		/// here only under the IP-ingest SKU.
		/// </summary>
		private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
		{
			tabFile.ImageIndex = 0;
			tabBatch.ImageIndex = 0;
			tabCaptureDevice.ImageIndex = 0;
			tabNetworkCapture.ImageIndex = 0;

			if (e.TabPage == tabFile)
				tabFile.ImageIndex = 1;
			else if (e.TabPage == tabCaptureDevice)
				tabCaptureDevice.ImageIndex = 1;
			else if ((e.TabPage == tabNetworkCapture) && SKU.EnableIPIngestGUI)
				tabNetworkCapture.ImageIndex = 1;

			// A selection made by JobFileToWidgets ends here. Without this check it would rewrite
			// the input type and stop the producer.
			if (DisableEvents > 0)
				return;

			MainForm.ResetFocusWorkaround();

			e.TabPage.ImageIndex = 1;

			if (e.TabPage == tabFile)
				JobFile.Top.Contents.InputSection.CurrentInputType = JobFile.InputSection.InputTypeEnum.FileInput;
			else if (e.TabPage == tabCaptureDevice)
				JobFile.Top.Contents.InputSection.CurrentInputType = JobFile.InputSection.InputTypeEnum.CaptureInput;
			else if ((e.TabPage == tabNetworkCapture) && SKU.EnableIPIngestGUI)
			{
				// LastKnownNetworkInputType is set first, then RaiseSelectedNetworkInputControl
				// overwrites CurrentInputType from the combo's selection. So the combo wins
				// whenever it holds a supported type.
				JobFile.Top.Contents.InputSection.CurrentInputType = JobFile.Top.Contents.InputSection.LastKnownNetworkInputType;
				RaiseSelectedNetworkInputControl();
			}

			// The producer is stopped on every user tab change. The widgets are then refilled from
			// the job for the newly chosen type.
			EncoderControl.ResetProducerToStopped();
			JobFileToWidgets();
		}

		/// <summary>
		/// Selects the tab for CurrentInputType and fills that tab's widgets from the job. It runs
		/// with DisableEvents raised, so the Selecting, checkbox and masked-field handlers fired by
		/// these assignments do not write back.
		/// </summary>
		public void JobFileToWidgets()
		{
			if (DisableEvents > 0)
				return;
			DisableEvents++;

			JobFile.Input Input = JobFile.Top.Contents.InputSection.CurrentInput;
			switch (JobFile.Top.Contents.InputSection.CurrentInputType)
			{
				case JobFile.InputSection.InputTypeEnum.FileInput:
				{
					tabControl.SelectedIndex = tabControl.TabPages.IndexOf(tabFile);
					JobFile.FileInput fileInput = JobFile.Top.Contents.InputSection.GetFileInput();
					// Keeps comboInputFile_TextChanged from storing the name again and resetting
					// derived settings while the job's own name is shown.
					DisableCheckFormValues++;
					comboInputFile.Text = fileInput.Filename;
					fileChooserButton.Filename = fileInput.Filename;
					DisableCheckFormValues--;
					maskedStartTime.Text = Utils.DoubleToMaskedDuration(fileInput.StartTime, false);
					checkStartTimeEnabled.Checked = fileInput.StartTimeEnabled;
					maskedEndTime.Text = Utils.DoubleToMaskedDuration(fileInput.EndTime, false);
					checkEndTimeEnabled.Checked = fileInput.EndTimeEnabled;
					break;
				}
				case JobFile.InputSection.InputTypeEnum.CaptureInput:
				{
					tabControl.SelectedIndex = tabControl.TabPages.IndexOf(tabCaptureDevice);
					JobFile.CaptureInput capInput = JobFile.Top.Contents.InputSection.GetCaptureInput();
					// Keeps the device SelectedIndexChanged handlers from storing indices,
					// stopping the producer and, for video, resetting settings.
					DisableCheckFormValues++;

					// The stored index plus one must lie in [0, Count). Example: index 3 with 3
					// items gives 4, which is out of range, so None is shown. Index -2 gives -1,
					// which is also None.
					if ((capInput.VideoDeviceIndex + 1 < inputVideoDevice.Items.Count) && (capInput.VideoDeviceIndex+1 >= 0))
						inputVideoDevice.SelectedIndex = capInput.VideoDeviceIndex + 1;
					else
						inputVideoDevice.SelectedIndex = 0;

					if ((capInput.AudioDeviceIndex + 1 < inputAudioDevice.Items.Count) && (capInput.AudioDeviceIndex + 1 >= 0))
						inputAudioDevice.SelectedIndex = capInput.AudioDeviceIndex + 1;
					else
						inputAudioDevice.SelectedIndex = 0;

					DisableCheckFormValues--;
					checkDuration.Checked = capInput.DurationEnabled;
					maskedDuration.Text = Utils.DoubleToMaskedDuration(capInput.Duration, false);
					break;
				}
				case JobFile.InputSection.InputTypeEnum.NetworkRTSPInput:
					if (SKU.EnableIPIngestGUI && SKU.EnableRTSPInput)
					{
						tabControl.SelectedIndex = tabControl.TabPages.IndexOf(tabNetworkCapture);
						// Lowered so that comboInputType_SelectedValueChanged can run. If the
						// selection changes, it shows the matching sub-control and calls this
						// method once more. That nested pass finds the combo already set, so no
						// further event fires. If the label is missing, IndexOf gives -1 and
						// clears the selection.
						DisableEvents--;
						comboInputType.SelectedIndex = comboInputType.Items.IndexOf(RTSP_INPUT);
						DisableEvents++;
						controlNetworkRTSP.JobFileToWidgets((JobFile.NetworkRTSPInput)Input);
					}
					break;
				case JobFile.InputSection.InputTypeEnum.NetworkMulticastMPTSInput:
					if (SKU.EnableIPIngestGUI && SKU.EnableTSInput)
					{
						tabControl.SelectedIndex = tabControl.TabPages.IndexOf(tabNetworkCapture);
						DisableEvents--;
						comboInputType.SelectedIndex = comboInputType.Items.IndexOf(MPTS_MULTICAST_INPUT);
						DisableEvents++;
						controlNetworkURLMulticast.JobFileToWidgets((JobFile.NetworkMulticastMPTSInput)Input);
					}
					break;
				case JobFile.InputSection.InputTypeEnum.NetworkMPTSInput:
					if (SKU.EnableIPIngestGUI && SKU.EnableTSInput)
					{
						tabControl.SelectedIndex = tabControl.TabPages.IndexOf(tabNetworkCapture);
						DisableEvents--;
						comboInputType.SelectedIndex = comboInputType.Items.IndexOf(MPTS_UNICAST_INPUT);
						DisableEvents++;
						controlNetworkURLUnicast.JobFileToWidgets((JobFile.NetworkMPTSInput)Input);
					}
					break;
				// For these three types, no tab is selected and no widget is filled.
				case JobFile.InputSection.InputTypeEnum.NetworkSDPInput:
					break;
				case JobFile.InputSection.InputTypeEnum.NetworkRTSPAnnounceInput:
					break;
				case JobFile.InputSection.InputTypeEnum.NetworkSAPInput:
					break;
			}
			// Matches the increment at the top. The temporary decrements in the network cases are
			// each undone before this point.
			DisableEvents--;
		}

		/// <summary>
		/// The dialog result is committed through ApplyInputFilename. A different file resets
		/// derived settings once here and once more inside ApplyInputFilename, since the stored
		/// name still differs at that point.
		/// </summary>
		private void inputFileNameBrowse_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFile = new OpenFileDialog();
			// Set filters for the types of windows media files allowed.
			openFile.Filter = "All Media Files|*.aif;*.aifc;*.aiff;*.avi;*.dv;*.mpg;*.mpeg;*.m1v;*.mp2;*.mp3;*.m4a;*.mpa;*.mpv2;*.m3u;*.and;*.mov;*.qt;*.au;*.wav;*.wma;*.wmv;*.3gp;*.asf;*.mp4;*.snd;*.vob;*.divx;*.ivf;*.rle;*.vwp|AIFF Files (*.aif, *.aifc, *.aiff)|*.aif;*.aifc;*.aiff|AVI Files (*.avi)|*.avi|Digital Video Files (*.dv)|*.dv|MPEG Files (*.mpg, *.mpeg, *.m1v, *.mp2, *.mp3, *.m4a; *.mpa, *.mpe, *.mpv2, *.m3u)|*.mpg;*.mpeg;*.m1v;*.mp2;*.mp3;*.m4a;*.mpa;*.mpe;*.mpv2;*.m3u|QuickTime Files (*.mov, *.qt)|*.mov;*.qt|Sun Audio Files (*.au)|*.au|WAV Files (*.wav)|*.wav|Windows Media Files (*.wma, *.wmv)|*.wma;*.wmv|All Files (*.*)|*.*" ;
			openFile.FilterIndex = 0 ;
			openFile.RestoreDirectory = true ;

			if (openFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				JobFile.FileInput fileInput = JobFile.Top.Contents.InputSection.GetFileInput();
				if (fileInput != null)
					if (fileInput.Filename != openFile.FileName)
						MainForm.MainFormInstance.ResetInputAndPrefilterSettingsToDefaults(false);
				comboInputFile.Text = openFile.FileName;				
				ApplyInputFilename();
			}

		}

		private void ApplyInputFilename()
		{
			JobFile.FileInput fileInput = JobFile.Top.Contents.InputSection.GetFileInput();
			// Without a file input in the job, nothing is stored and the producer is not stopped.
			if (fileInput == null)
				return;
			// Commits the typed path without checking that the file exists. Settings derived from
			// the input are reset only when the name changes; the producer is stopped on every
			// commit.
			if (fileInput.Filename != comboInputFile.Text)
			{
				fileInput.Filename = comboInputFile.Text;
				MainForm.MainFormInstance.ResetInputAndPrefilterSettingsToDefaults(false);
			}
			EncoderControl.ResetProducerToStopped();
		}

		/// <summary>
		/// Stores the typed name at once only when the path exists and ends with an allowed
		/// extension. Other text waits for Enter or focus loss. Because the name is already stored
		/// here, the later commit finds no change and only stops the producer.
		/// </summary>
		private void comboInputFile_TextChanged(object sender, EventArgs e)
		{
			if (DisableCheckFormValues > 0)
				return;

			JobFile.FileInput capInput = JobFile.Top.Contents.InputSection.GetFileInput();

			string filename = comboInputFile.Text;
			if (File.Exists(filename))
			{
				foreach (string allowedExt in SKU.AllowedInputExtensions)
				{
					if (filename.ToLower().EndsWith(allowedExt))
					{
						capInput.Filename = comboInputFile.Text;		
						MainForm.MainFormInstance.ResetInputAndPrefilterSettingsToDefaults(false);
						return;
					}
				}
			}
		}

		private void comboInputFile_KeyDown(object sender, KeyEventArgs e)
		{
			// Hitting return forces commit of whatever was typed
			if (e.KeyCode == Keys.Return)
				ApplyInputFilename();
		}

		private void comboInputFile_Leave(object sender, System.EventArgs e)
		{
			// By switching focus, also commit the value in the combo box
			ApplyInputFilename();
		}

		// Handle drop events...
		public void DragDrop(object sender, DragEventArgs e)
		{
			// Called by the hosting form. Only the first dropped path is used, and any exception
			// from unexpected drop data is swallowed, so a bad drop does nothing.
			try
			{
				System.Array a = (System.Array)e.Data.GetData(DataFormats.FileDrop);
				if (a != null) 
				{
					string path = ((string[])a)[0];

					// Ignore .xml - we have a different drag-drop handler for those files
					if ((!path.EndsWith(".xml")) && (!path.EndsWith(".rpjf")))
					{
						foreach (string allowedExt in SKU.AllowedInputExtensions)
						{
							// Both sides are lowercased, so extensions match whatever their case.
							if (path.ToLower().EndsWith(allowedExt.ToLower()))
							{
								tabFile.Select();
								comboInputFile.Text = path;
								ApplyInputFilename();
								break;
							}
						}
					}
				}
			}
			catch(Exception)
			{}
		}

		/// <summary>
		/// Unchecking the start position zeroes StartTime. JobFileToWidgets then shows 0 in the
		/// mask, and CheckFormValues enables or disables the mask to match the box.
		/// </summary>
		private void inputStartTimeEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			if (DisableEvents > 0)
				return;

			JobFile.FileInput fileInput = JobFile.Top.Contents.InputSection.GetFileInput();
			if (fileInput == null)
				return;

			fileInput.StartTimeEnabled = checkStartTimeEnabled.Checked;
			if (!fileInput.StartTimeEnabled)
				fileInput.StartTime = 0;

			if (OnPositionChangedEvent != null)
				OnPositionChangedEvent(fileInput.StartTimeEnabled, fileInput.EndTimeEnabled);

			JobFileToWidgets();
			CheckFormValues();
		}

		private void inputStopTimeEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			if (DisableEvents > 0)
				return;

			JobFile.FileInput fileInput = JobFile.Top.Contents.InputSection.GetFileInput();
			if (fileInput == null)
				return;

			fileInput.EndTimeEnabled = checkEndTimeEnabled.Checked;
			if (!fileInput.EndTimeEnabled)
			{
				EncoderControl.InputProperties inputProps = EncoderControl.GetInputProperties();
				// The input duration is divided by 1000 to match EndTime's units: 90500 gives
				// 90.5. If the length is not known (0 or less), the previous EndTime is kept. This
				// resets the end to the full length when unchecked.
				double duration = (double)inputProps.Duration / 1000;
				if (duration > 0)
					fileInput.EndTime = duration;
			}

			if (OnPositionChangedEvent != null)
				OnPositionChangedEvent(fileInput.StartTimeEnabled, fileInput.EndTimeEnabled);

			JobFileToWidgets();
			CheckFormValues();
		}

		/// <summary>
		/// Writes the parsed start time into the job and redraws the timeline through MainForm. The
		/// null check comes before the DisableEvents check, so both must pass before anything is
		/// written.
		/// </summary>
		private void maskedStartTime_TextChanged(object sender, System.EventArgs e)
		{
			JobFile.FileInput fileInput = JobFile.Top.Contents.InputSection.GetFileInput();
			if (fileInput == null)
				return;
			if (DisableEvents == 0)
			{
				double time = Utils.MaskedDurationToDouble(maskedStartTime.Text);
				fileInput.StartTime = time;				
				MainForm.MainFormInstance.JobFileToTimeline();
			}
		}

		/// <summary>
		/// Mirror of the start-time handler for EndTime.
		/// </summary>
		private void maskedEndTime_TextChanged(object sender, System.EventArgs e)
		{
			JobFile.FileInput fileInput = JobFile.Top.Contents.InputSection.GetFileInput();
			if (fileInput == null)
				return;
			if (DisableEvents == 0)
			{
				double time = Utils.MaskedDurationToDouble(maskedEndTime.Text);
				fileInput.EndTime = time;
				MainForm.MainFormInstance.JobFileToTimeline();
			}
		}

		/// <summary>
		/// Timeline-to-widget direction. DisableEvents stops the checkbox and masked handlers from
		/// writing back and calling JobFileToTimeline again, which would loop. CheckFormValues is
		/// not called, so the masks' enabled state is not refreshed here.
		/// </summary>
		public void TimelineChanged()
		{
			JobFile.FileInput fileInput = JobFile.Top.Contents.InputSection.GetFileInput();
			if (fileInput == null)
				return;

			DisableEvents++;

			checkStartTimeEnabled.Checked = fileInput.StartTimeEnabled;
			checkEndTimeEnabled.Checked = fileInput.EndTimeEnabled;

			maskedStartTime.Text = Utils.DoubleToMaskedDuration(fileInput.StartTime, false);
			maskedEndTime.Text = Utils.DoubleToMaskedDuration(fileInput.EndTime, false);

			DisableEvents--;
		}

		/// <summary>
		/// The clicked menu item's ToString() is passed on to pick the dialog. The browse buttons
		/// stay disabled while the dialog is open and are re-enabled afterwards.
		/// </summary>
		private void OnOpenAudioDialog(object sender, System.EventArgs e)
		{
			int audioDeviceIndex = inputAudioDevice.SelectedIndex -1;
			if (audioDeviceIndex < 0)
				return;

			ForceDeviceDialogDisabled = true;
			CheckFormValues();

			EncoderControl.LoadAudioDeviceDialog(audioDeviceIndex, sender.ToString());

			ForceDeviceDialogDisabled = false;
			CheckFormValues();
		}

		private void inputAudioDeviceBrowse_Click(object sender, System.EventArgs e)
		{
			int audioDeviceIndex = inputAudioDevice.SelectedIndex -1;
			if (audioDeviceIndex < 0)
				return;

			// The menu is cleared first, so the items and handlers of an earlier device do not
			// pile up. The device index is the combo index minus one, which skips None.
			contextMenu.Items.Clear();
			foreach (string prop in EncoderControl.GetAudioDialogs(audioDeviceIndex))
			{
				ToolStripMenuItem menuItem = new ToolStripMenuItem();
				menuItem.Text = prop;
				menuItem.Click += OnOpenAudioDialog;
				contextMenu.Items.Add(menuItem);
			}

			contextMenu.Show(Cursor.Position);
		}

		private void OnOpenVideoDialog(object sender, System.EventArgs e)
		{
			int videoDeviceIndex = inputVideoDevice.SelectedIndex -1;
			if (videoDeviceIndex < 0)
				return;

			ForceDeviceDialogDisabled = true;
			CheckFormValues();

			JobFile.CaptureInput capInput = JobFile.Top.Contents.InputSection.GetCaptureInput();
			int videoFrameWidth = 0;
			int videoFrameHeight = 0;
			if (capInput != null)
			{
				videoFrameWidth = capInput.VideoFrameWidth;
				videoFrameHeight = capInput.VideoFrameHeight;
			}


			// The dialog can change the capture frame size through the ref arguments. With no
			// capture input, 0×0 is passed in and the result is discarded.
			EncoderControl.LoadVideoDeviceDialog(videoDeviceIndex, sender.ToString(), ref videoFrameWidth, ref videoFrameHeight);

			if (capInput != null)
			{
				// Compared before storing, so the reset runs only when the size really changes,
				// for example from 640×480 to 1280×720.
				if ((capInput.VideoFrameWidth != videoFrameWidth) || (capInput.VideoFrameHeight != videoFrameHeight))
					MainForm.MainFormInstance.ResetInputAndPrefilterSettingsToDefaults(true);
				capInput.VideoFrameWidth = videoFrameWidth;
				capInput.VideoFrameHeight = videoFrameHeight;
			}

			ForceDeviceDialogDisabled = false;
			CheckFormValues();
		}

		private void inputVideoDeviceBrowse_Click(object sender, System.EventArgs e)
		{
			int videoDeviceIndex = inputVideoDevice.SelectedIndex -1;
			if (videoDeviceIndex < 0)
				return;

			contextMenu.Items.Clear();
			foreach (string prop in EncoderControl.GetVideoDialogs(videoDeviceIndex))
			{
				ToolStripMenuItem menuItem = new ToolStripMenuItem();
				menuItem.Text = prop;
				menuItem.Click += OnOpenVideoDialog;
				contextMenu.Items.Add(menuItem);
			}

			contextMenu.Show(Cursor.Position);
		}

		private void inputAudioDevice_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (DisableCheckFormValues > 0)
				return;

			JobFile.CaptureInput capInput = JobFile.Top.Contents.InputSection.GetCaptureInput();
			if (capInput == null)
				return;

			// No selection (-1) is treated as combo index 0 and stored as -1, which is None.
			// Unlike video, an audio change stops the producer but does not reset derived
			// settings.
			int audioDeviceIndex = inputAudioDevice.SelectedIndex;
			if (audioDeviceIndex < 0)
				audioDeviceIndex = 0;
			capInput.AudioDeviceIndex = audioDeviceIndex-1;
			EncoderControl.ResetProducerToStopped();
			CheckFormValues();
		}

		private void inputVideoDevice_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (DisableCheckFormValues > 0)
				return;

			JobFile.CaptureInput capInput = JobFile.Top.Contents.InputSection.GetCaptureInput();
			if (capInput == null)
				return;

			int videoDeviceIndex = inputVideoDevice.SelectedIndex;
			if (videoDeviceIndex < 0)
				videoDeviceIndex = 0;
			capInput.VideoDeviceIndex = videoDeviceIndex-1;
			EncoderControl.ResetProducerToStopped();

			// A new video device resets input and prefilter settings, since settings derived from
			// the old device may not apply.
			MainForm.MainFormInstance.ResetInputAndPrefilterSettingsToDefaults(false);
			CheckFormValues();
		}

		private void checkDuration_CheckedChanged(object sender, System.EventArgs e)
		{
			// CheckFormValues runs before the value is stored. There is no DisableEvents check, so
			// a change made by JobFileToWidgets writes back the value it just read.
			CheckFormValues();

			JobFile.CaptureInput capInput = JobFile.Top.Contents.InputSection.GetCaptureInput();
			if (capInput == null)
				return;

			capInput.DurationEnabled = checkDuration.Checked;
		}

		private void maskedDuration_TextChanged(object sender, System.EventArgs e)
		{
			JobFile.CaptureInput capInput = JobFile.Top.Contents.InputSection.GetCaptureInput();

			if (DisableEvents > 0)
				return;

			if (capInput == null)
				return;

			// The mask "00d 00h 00m 00s" yields eight digits, and Utils.MaskedDurationToDouble
			// turns them into the stored duration.
			double dur = Utils.MaskedDurationToDouble(maskedDuration.Text);

			capInput.Duration = dur;
		}

		private void RaiseSelectedNetworkInputControl()
		{
			if (!SKU.EnableIPIngestGUI)
				return;

			// SelectedItem is null when nothing is selected. A null switch value reaches the
			// default case, which returns before any visibility change.
			string Name = (string)comboInputType.SelectedItem;

			Control SelectedControl = null;

			JobFile.InputSection inputSection = JobFile.Top.Contents.InputSection;

			switch (Name)
			{
				case RTSP_INPUT:
					if (SKU.EnableRTSPInput)
					{
						SelectedControl = controlNetworkRTSP;
						inputSection.CurrentInputType = JobFile.InputSection.InputTypeEnum.NetworkRTSPInput;
					}
					else
						return;
					break;
				case MPTS_UNICAST_INPUT:
					if (SKU.EnableTSInput)
					{
						SelectedControl = controlNetworkURLUnicast;
						inputSection.CurrentInputType = JobFile.InputSection.InputTypeEnum.NetworkMPTSInput;
					}
					else
						return;
					break;
				case MPTS_MULTICAST_INPUT:
					if (SKU.EnableTSInput)
					{
						SelectedControl = controlNetworkURLMulticast;
						inputSection.CurrentInputType = JobFile.InputSection.InputTypeEnum.NetworkMulticastMPTSInput;
					}
					else
						return;
					break;
				default:
					// Unsupported - drop out now
					return;
			}

			// Make sure all controls are invisible apart from the one we want
			Control[]  ctrls = { controlNetworkURLMulticast, controlNetworkURLUnicast, controlNetworkRTSP };

			// Only the three network sub-controls listed here are shown or hidden.
			foreach (Control ctrl in ctrls)
			{
				if (ctrl != SelectedControl)
					ctrl.Visible = false;
				else
					ctrl.Visible = true;
			}

			// The input type has just changed, so the widgets are refilled. Under DisableEvents
			// this call returns at once.
			JobFileToWidgets();
		}

		private void comboInputType_SelectedValueChanged(object sender, EventArgs e)
		{
			// Selections made by code are ignored, except where JobFileToWidgets lowers the
			// counter on purpose to reach RaiseSelectedNetworkInputControl.
			if ( DisableEvents > 0 )
				return;

			RaiseSelectedNetworkInputControl();
		}

		public delegate void OnPositionChanged(bool startEnabled, bool stopEnabled);

        /// <summary>
        /// Same rule as the browse dialog: a different file resets derived settings, and
        /// ApplyInputFilename resets them again only if the stored name still differs.
        /// </summary>
        private void fileChooserButton_FilenameChosen(string filename)
        {
            JobFile.FileInput fileInput = JobFile.Top.Contents.InputSection.GetFileInput();
            if (fileInput != null)
                if (fileInput.Filename != filename)
                    MainForm.MainFormInstance.ResetInputAndPrefilterSettingsToDefaults(false);
            comboInputFile.Text = filename;
            ApplyInputFilename();
        }
	}
}
