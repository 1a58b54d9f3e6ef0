/*
 * Edits the audio and video encoding settings of one JobFile.Audience belonging to an output. Most
 * user edits write straight into the audience's streams and then call
 * UpdateControlOptionsBasedOnConstraints. That method rebuilds every combo list, numeric range and
 * enabled state from CodecTable for the output type. A reentrancy counter keeps the control
 * changes made during a rebuild from triggering further rebuilds. Outside expert mode the streams
 * are first forced into their constraints, and the video pass checks macroblock limits, listing
 * any breach in an advisor strip that pushes the other controls down. OK accepts the dialog only
 * when the name is unique within the output and valid as a filename.
 */
namespace lannera {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.Windows.Forms;

	public class TabOutputAudience2 : LocationPersistentForm {
		//If this is ever TRUE, set prioritizeFrameRateConstraintsOverResolution = FALSE
		//Explanation:
		//A user might set framerate and data rate to something high so they can compress a smaller file.
		//That will cause resolution to change.
		//If they then change resolution second, setting prioritizeFrameRateConstraintsOverResolution to TRUE
		//might cause their framerate to change.
		private bool prioritizeFrameRateConstraintsOverResolution = true;
		/// <summary>
		/// Macroblock errors found by the last non-expert video pass.
		/// ApplyErrorsToAudienceSettingsAdvisor copies them into the advisor strip.
		/// </summary>
		private List<AudienceSettingsAdvisorError> errors = new List<AudienceSettingsAdvisorError>();

		/// <summary>
		/// One advisor entry, passed field by field to audienceSettingsAdvisor.AddError.
		/// </summary>
		private struct AudienceSettingsAdvisorError {
			public int Code;
			public string Title;
			public string Message;

			public AudienceSettingsAdvisorError(int code, string title, string message) {
				Code = code;
				Title = title;
				Message = message;
			}
		}

		/// <summary>
		/// Designer container; it owns toolTip1 and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox audioSettingsBox;
		private System.Windows.Forms.Label audiokHzLabel;
		private System.Windows.Forms.Label bpsLabel;
		private System.Windows.Forms.ComboBox comboBoxAudioSampleRate;
		private System.Windows.Forms.ComboBox comboBoxAudioBitrate;
		private System.Windows.Forms.Label audioSampleRateLabel;
		private System.Windows.Forms.Label audioAvgBitRateLabel;
		private System.Windows.Forms.ComboBox comboBoxAudioChannels;
		private System.Windows.Forms.ComboBox comboBoxAudioCodec;
		private System.Windows.Forms.Label channelsLabel;
		private System.Windows.Forms.Label audioCodecLabel;
		private System.Windows.Forms.GroupBox videoSettingsBox;
		private System.Windows.Forms.Label complexityLabel;
		private System.Windows.Forms.ComboBox comboBoxFrameRateMode;
		private System.Windows.Forms.ComboBox comboBoxEncodingComplexity;
		private System.Windows.Forms.ComboBox comboBoxVideoLevel;
		private System.Windows.Forms.Label levelLabel;
		private System.Windows.Forms.ComboBox comboBoxVideoCodec;
		private System.Windows.Forms.Label videoCodecLabel;
		private System.Windows.Forms.CheckBox checkBoxUseHighQualityResize;
		private System.Windows.Forms.Label videokHzLabel;
		private System.Windows.Forms.Label kbpsLabel;
		private System.Windows.Forms.Label frameRateLabel;
		private System.Windows.Forms.Label frameRateModeLabel;
		private System.Windows.Forms.GroupBox advancedSettingsBox;
		private System.Windows.Forms.Label maxVideoLabel;
		private System.Windows.Forms.Label percentLabel;
		private System.Windows.Forms.Label kbpsAdvancedLabel;
		private SaturatingNumericUpDown numericTargetQuality;
		private SaturatingNumericUpDown numericMaxBitrate;
		private System.Windows.Forms.RadioButton radioTargetQuality;
		private System.Windows.Forms.RadioButton radioMaxBitrate;
		private System.Windows.Forms.Label secLabel2;
		private SaturatingNumericUpDown numericMaxKeyFrameInterval;
		private System.Windows.Forms.Label secLabel1;
		private SaturatingNumericUpDown numericMaxVideoBufferPreRoll;
		private System.Windows.Forms.Label maxFrameLabel;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.GroupBox frameSizeBox;
		private SaturatingNumericUpDown numericVideoFrameRate;
		private SaturatingNumericUpDown numericAvgBitrate;
		private System.Windows.Forms.TextBox textAudienceName;
		private System.Windows.Forms.CheckBox checkBoxPerformVBR;
		private System.Windows.Forms.Label videoAvgBitRateLabel;
		private FrameSizeControl controlFrameSize;
		private System.Windows.Forms.TextBox textDebug;
		private TabOutputAudienceAdvisor audienceSettingsAdvisor;

		/// <summary>
		/// Disposes the designer container only on explicit disposal, then lets the base form
		/// release the rest.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Each handler is attached after its control's initial value is set, so
		/// those values raise no events here. The key-frame interval minimum is built with decimal
		/// scale 1, which makes it 0.1 s. The client height of 376 leaves textDebug, placed at y
		/// 377, out of view.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOutputAudience2));
			this.audioSettingsBox = new System.Windows.Forms.GroupBox();
			this.audiokHzLabel = new System.Windows.Forms.Label();
			this.bpsLabel = new System.Windows.Forms.Label();
			this.comboBoxAudioSampleRate = new System.Windows.Forms.ComboBox();
			this.comboBoxAudioBitrate = new System.Windows.Forms.ComboBox();
			this.audioSampleRateLabel = new System.Windows.Forms.Label();
			this.audioAvgBitRateLabel = new System.Windows.Forms.Label();
			this.comboBoxAudioChannels = new System.Windows.Forms.ComboBox();
			this.comboBoxAudioCodec = new System.Windows.Forms.ComboBox();
			this.channelsLabel = new System.Windows.Forms.Label();
			this.audioCodecLabel = new System.Windows.Forms.Label();
			this.videoSettingsBox = new System.Windows.Forms.GroupBox();
			this.videoAvgBitRateLabel = new System.Windows.Forms.Label();
			this.numericVideoFrameRate = new SaturatingNumericUpDown();
			this.videokHzLabel = new System.Windows.Forms.Label();
			this.numericAvgBitrate = new SaturatingNumericUpDown();
			this.frameSizeBox = new System.Windows.Forms.GroupBox();
			this.checkBoxUseHighQualityResize = new System.Windows.Forms.CheckBox();
			this.controlFrameSize = new FrameSizeControl();
			this.comboBoxFrameRateMode = new System.Windows.Forms.ComboBox();
			this.kbpsLabel = new System.Windows.Forms.Label();
			this.comboBoxEncodingComplexity = new System.Windows.Forms.ComboBox();
			this.complexityLabel = new System.Windows.Forms.Label();
			this.frameRateModeLabel = new System.Windows.Forms.Label();
			this.comboBoxVideoLevel = new System.Windows.Forms.ComboBox();
			this.frameRateLabel = new System.Windows.Forms.Label();
			this.levelLabel = new System.Windows.Forms.Label();
			this.comboBoxVideoCodec = new System.Windows.Forms.ComboBox();
			this.videoCodecLabel = new System.Windows.Forms.Label();
			this.radioTargetQuality = new System.Windows.Forms.RadioButton();
			this.percentLabel = new System.Windows.Forms.Label();
			this.kbpsAdvancedLabel = new System.Windows.Forms.Label();
			this.radioMaxBitrate = new System.Windows.Forms.RadioButton();
			this.advancedSettingsBox = new System.Windows.Forms.GroupBox();
			this.checkBoxPerformVBR = new System.Windows.Forms.CheckBox();
			this.secLabel2 = new System.Windows.Forms.Label();
			this.numericMaxKeyFrameInterval = new SaturatingNumericUpDown();
			this.secLabel1 = new System.Windows.Forms.Label();
			this.numericMaxVideoBufferPreRoll = new SaturatingNumericUpDown();
			this.maxFrameLabel = new System.Windows.Forms.Label();
			this.maxVideoLabel = new System.Windows.Forms.Label();
			this.numericMaxBitrate = new SaturatingNumericUpDown();
			this.numericTargetQuality = new SaturatingNumericUpDown();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.nameLabel = new System.Windows.Forms.Label();
			this.textDebug = new System.Windows.Forms.TextBox();
			this.audienceSettingsAdvisor = new TabOutputAudienceAdvisor();
			this.textAudienceName = new System.Windows.Forms.TextBox();
			this.audioSettingsBox.SuspendLayout();
			this.videoSettingsBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericVideoFrameRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericAvgBitrate)).BeginInit();
			this.frameSizeBox.SuspendLayout();
			this.advancedSettingsBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericMaxKeyFrameInterval)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericMaxVideoBufferPreRoll)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericMaxBitrate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericTargetQuality)).BeginInit();
			this.SuspendLayout();
			// 
			// audioSettingsBox
			// 
			this.audioSettingsBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.audioSettingsBox.Controls.Add(this.audiokHzLabel);
			this.audioSettingsBox.Controls.Add(this.bpsLabel);
			this.audioSettingsBox.Controls.Add(this.comboBoxAudioSampleRate);
			this.audioSettingsBox.Controls.Add(this.comboBoxAudioBitrate);
			this.audioSettingsBox.Controls.Add(this.audioSampleRateLabel);
			this.audioSettingsBox.Controls.Add(this.audioAvgBitRateLabel);
			this.audioSettingsBox.Controls.Add(this.comboBoxAudioChannels);
			this.audioSettingsBox.Controls.Add(this.comboBoxAudioCodec);
			this.audioSettingsBox.Controls.Add(this.channelsLabel);
			this.audioSettingsBox.Controls.Add(this.audioCodecLabel);
			this.audioSettingsBox.Location = new System.Drawing.Point(250, 32);
			this.audioSettingsBox.Name = "audioSettingsBox";
			this.audioSettingsBox.Size = new System.Drawing.Size(241, 136);
			this.audioSettingsBox.TabIndex = 30;
			this.audioSettingsBox.TabStop = false;
			this.audioSettingsBox.Text = "Audio:";
			// 
			// audiokHzLabel
			// 
			this.audiokHzLabel.AutoSize = true;
			this.audiokHzLabel.Location = new System.Drawing.Point(202, 109);
			this.audiokHzLabel.Name = "audiokHzLabel";
			this.audiokHzLabel.Size = new System.Drawing.Size(20, 13);
			this.audiokHzLabel.TabIndex = 9;
			this.audiokHzLabel.Text = "Hz";
			// 
			// bpsLabel
			// 
			this.bpsLabel.AutoSize = true;
			this.bpsLabel.Location = new System.Drawing.Point(202, 82);
			this.bpsLabel.Name = "bpsLabel";
			this.bpsLabel.Size = new System.Drawing.Size(30, 13);
			this.bpsLabel.TabIndex = 8;
			this.bpsLabel.Text = "kbps";
			// 
			// comboBoxAudioSampleRate
			// 
			this.comboBoxAudioSampleRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAudioSampleRate.FormattingEnabled = true;
			this.comboBoxAudioSampleRate.Location = new System.Drawing.Point(97, 106);
			this.comboBoxAudioSampleRate.Name = "comboBoxAudioSampleRate";
			this.comboBoxAudioSampleRate.Size = new System.Drawing.Size(99, 21);
			this.comboBoxAudioSampleRate.TabIndex = 34;
			this.comboBoxAudioSampleRate.SelectedIndexChanged += new System.EventHandler(this.comboBoxAudioSampleRate_SelectedIndexChanged);
			// 
			// comboBoxAudioBitrate
			// 
			this.comboBoxAudioBitrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAudioBitrate.FormattingEnabled = true;
			this.comboBoxAudioBitrate.Location = new System.Drawing.Point(97, 79);
			this.comboBoxAudioBitrate.Name = "comboBoxAudioBitrate";
			this.comboBoxAudioBitrate.Size = new System.Drawing.Size(99, 21);
			this.comboBoxAudioBitrate.TabIndex = 33;
			this.comboBoxAudioBitrate.SelectedIndexChanged += new System.EventHandler(this.comboBoxAudioBitrate_SelectedIndexChanged);
			// 
			// audioSampleRateLabel
			// 
			this.audioSampleRateLabel.AutoSize = true;
			this.audioSampleRateLabel.Location = new System.Drawing.Point(18, 109);
			this.audioSampleRateLabel.Name = "audioSampleRateLabel";
			this.audioSampleRateLabel.Size = new System.Drawing.Size(71, 13);
			this.audioSampleRateLabel.TabIndex = 5;
			this.audioSampleRateLabel.Text = "Sample Rate:";
			// 
			// audioAvgBitRateLabel
			// 
			this.audioAvgBitRateLabel.AutoSize = true;
			this.audioAvgBitRateLabel.Location = new System.Drawing.Point(18, 82);
			this.audioAvgBitRateLabel.Name = "audioAvgBitRateLabel";
			this.audioAvgBitRateLabel.Size = new System.Drawing.Size(73, 13);
			this.audioAvgBitRateLabel.TabIndex = 4;
			this.audioAvgBitRateLabel.Text = "Avg. Bit Rate:";
			// 
			// comboBoxAudioChannels
			// 
			this.comboBoxAudioChannels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAudioChannels.FormattingEnabled = true;
			this.comboBoxAudioChannels.Location = new System.Drawing.Point(66, 49);
			this.comboBoxAudioChannels.Name = "comboBoxAudioChannels";
			this.comboBoxAudioChannels.Size = new System.Drawing.Size(139, 21);
			this.comboBoxAudioChannels.TabIndex = 32;
			this.comboBoxAudioChannels.SelectedIndexChanged += new System.EventHandler(this.comboBoxAudioChannels_SelectedIndexChanged);
			// 
			// comboBoxAudioCodec
			// 
			this.comboBoxAudioCodec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAudioCodec.FormattingEnabled = true;
			this.comboBoxAudioCodec.Location = new System.Drawing.Point(66, 22);
			this.comboBoxAudioCodec.Name = "comboBoxAudioCodec";
			this.comboBoxAudioCodec.Size = new System.Drawing.Size(139, 21);
			this.comboBoxAudioCodec.TabIndex = 31;
			this.comboBoxAudioCodec.SelectedIndexChanged += new System.EventHandler(this.comboBoxAudioCodec_SelectedIndexChanged);
			// 
			// channelsLabel
			// 
			this.channelsLabel.AutoSize = true;
			this.channelsLabel.Location = new System.Drawing.Point(6, 52);
			this.channelsLabel.Name = "channelsLabel";
			this.channelsLabel.Size = new System.Drawing.Size(54, 13);
			this.channelsLabel.TabIndex = 1;
			this.channelsLabel.Text = "Channels:";
			// 
			// audioCodecLabel
			// 
			this.audioCodecLabel.AutoSize = true;
			this.audioCodecLabel.Location = new System.Drawing.Point(6, 25);
			this.audioCodecLabel.Name = "audioCodecLabel";
			this.audioCodecLabel.Size = new System.Drawing.Size(41, 13);
			this.audioCodecLabel.TabIndex = 0;
			this.audioCodecLabel.Text = "Codec:";
			// 
			// videoSettingsBox
			// 
			this.videoSettingsBox.Controls.Add(this.videoAvgBitRateLabel);
			this.videoSettingsBox.Controls.Add(this.numericVideoFrameRate);
			this.videoSettingsBox.Controls.Add(this.videokHzLabel);
			this.videoSettingsBox.Controls.Add(this.numericAvgBitrate);
			this.videoSettingsBox.Controls.Add(this.frameSizeBox);
			this.videoSettingsBox.Controls.Add(this.comboBoxFrameRateMode);
			this.videoSettingsBox.Controls.Add(this.kbpsLabel);
			this.videoSettingsBox.Controls.Add(this.comboBoxEncodingComplexity);
			this.videoSettingsBox.Controls.Add(this.complexityLabel);
			this.videoSettingsBox.Controls.Add(this.frameRateModeLabel);
			this.videoSettingsBox.Controls.Add(this.comboBoxVideoLevel);
			this.videoSettingsBox.Controls.Add(this.frameRateLabel);
			this.videoSettingsBox.Controls.Add(this.levelLabel);
			this.videoSettingsBox.Controls.Add(this.comboBoxVideoCodec);
			this.videoSettingsBox.Controls.Add(this.videoCodecLabel);
			this.videoSettingsBox.Location = new System.Drawing.Point(6, 30);
			this.videoSettingsBox.Name = "videoSettingsBox";
			this.videoSettingsBox.Size = new System.Drawing.Size(238, 312);
			this.videoSettingsBox.TabIndex = 1;
			this.videoSettingsBox.TabStop = false;
			this.videoSettingsBox.Text = "Video:";
			// 
			// videoAvgBitRateLabel
			// 
			this.videoAvgBitRateLabel.AutoSize = true;
			this.videoAvgBitRateLabel.Location = new System.Drawing.Point(16, 79);
			this.videoAvgBitRateLabel.Name = "videoAvgBitRateLabel";
			this.videoAvgBitRateLabel.Size = new System.Drawing.Size(73, 13);
			this.videoAvgBitRateLabel.TabIndex = 27;
			this.videoAvgBitRateLabel.Text = "Avg. Bit Rate:";
			// 
			// numericVideoFrameRate
			// 
			this.numericVideoFrameRate.DecimalPlaces = 3;
			this.numericVideoFrameRate.Location = new System.Drawing.Point(95, 103);
			this.numericVideoFrameRate.Maximum = new decimal(new int[] { 20000000, 0, 0, 0 });
			this.numericVideoFrameRate.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericVideoFrameRate.Name = "numericVideoFrameRate";
			this.numericVideoFrameRate.Size = new System.Drawing.Size(66, 20);
			this.numericVideoFrameRate.TabIndex = 5;
			this.numericVideoFrameRate.Value = new decimal(new int[] { 15, 0, 0, 0 });
			this.numericVideoFrameRate.ValueChanged += new System.EventHandler(this.numericVideoFrameRate_ValueChanged);
			// 
			// videokHzLabel
			// 
			this.videokHzLabel.AutoSize = true;
			this.videokHzLabel.Location = new System.Drawing.Point(167, 105);
			this.videokHzLabel.Name = "videokHzLabel";
			this.videokHzLabel.Size = new System.Drawing.Size(21, 13);
			this.videokHzLabel.TabIndex = 10;
			this.videokHzLabel.Text = "fps";
			// 
			// numericAvgBitrate
			// 
			this.numericAvgBitrate.Location = new System.Drawing.Point(95, 77);
			this.numericAvgBitrate.Maximum = new decimal(new int[] { 20000000, 0, 0, 0 });
			this.numericAvgBitrate.Name = "numericAvgBitrate";
			this.numericAvgBitrate.Size = new System.Drawing.Size(65, 20);
			this.numericAvgBitrate.TabIndex = 4;
			this.numericAvgBitrate.Value = new decimal(new int[] { 64, 0, 0, 0 });
			this.numericAvgBitrate.ValueChanged += new System.EventHandler(this.numericAvgBitrate_ValueChanged);
			// 
			// frameSizeBox
			// 
			this.frameSizeBox.Controls.Add(this.checkBoxUseHighQualityResize);
			this.frameSizeBox.Controls.Add(this.controlFrameSize);
			this.frameSizeBox.Location = new System.Drawing.Point(19, 129);
			this.frameSizeBox.Name = "frameSizeBox";
			this.frameSizeBox.Size = new System.Drawing.Size(205, 113);
			this.frameSizeBox.TabIndex = 10;
			this.frameSizeBox.TabStop = false;
			this.frameSizeBox.Text = "Frame Size:";
			// 
			// checkBoxUseHighQualityResize
			// 
			this.checkBoxUseHighQualityResize.AutoSize = true;
			this.checkBoxUseHighQualityResize.Location = new System.Drawing.Point(10, 68);
			this.checkBoxUseHighQualityResize.Name = "checkBoxUseHighQualityResize";
			this.checkBoxUseHighQualityResize.Size = new System.Drawing.Size(140, 17);
			this.checkBoxUseHighQualityResize.TabIndex = 24;
			this.checkBoxUseHighQualityResize.Text = "Use High Quality Resize";
			this.checkBoxUseHighQualityResize.UseVisualStyleBackColor = true;
			this.checkBoxUseHighQualityResize.CheckedChanged += new System.EventHandler(this.checkBoxUseHighQualityResize_CheckedChanged);
			// 
			// controlFrameSize
			// 
			this.controlFrameSize.Location = new System.Drawing.Point(10, 16);
			this.controlFrameSize.MaintainAspectRatio = false;
			this.controlFrameSize.Margin = new System.Windows.Forms.Padding(0);
			this.controlFrameSize.Name = "controlFrameSize";
			this.controlFrameSize.Size = new System.Drawing.Size(165, 45);
			this.controlFrameSize.TabIndex = 11;
			this.controlFrameSize.FrameSizeChanged += new FrameSizeControl.FrameSizeChangedEvent(this.controlFrameSize_FrameSizeChanged);
			// 
			// comboBoxFrameRateMode
			// 
			this.comboBoxFrameRateMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFrameRateMode.FormattingEnabled = true;
			this.comboBoxFrameRateMode.Items.AddRange(new object[] {
			"Sharp",
			"Normal",
			"Smooth",
			"Slideshow"});
			this.comboBoxFrameRateMode.Location = new System.Drawing.Point(112, 282);
			this.comboBoxFrameRateMode.Name = "comboBoxFrameRateMode";
			this.comboBoxFrameRateMode.Size = new System.Drawing.Size(120, 21);
			this.comboBoxFrameRateMode.TabIndex = 16;
			this.comboBoxFrameRateMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxFrameRateMode_SelectedIndexChanged);
			// 
			// kbpsLabel
			// 
			this.kbpsLabel.AutoSize = true;
			this.kbpsLabel.Location = new System.Drawing.Point(166, 79);
			this.kbpsLabel.Name = "kbpsLabel";
			this.kbpsLabel.Size = new System.Drawing.Size(30, 13);
			this.kbpsLabel.TabIndex = 10;
			this.kbpsLabel.Text = "kbps";
			// 
			// comboBoxEncodingComplexity
			// 
			this.comboBoxEncodingComplexity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxEncodingComplexity.FormattingEnabled = true;
			this.comboBoxEncodingComplexity.Items.AddRange(new object[] {
			"Very Low (Fastest)",
			"Low (Faster)",
			"Medium",
			"High (Slower)",
			"Very High (Slowest)"});
			this.comboBoxEncodingComplexity.Location = new System.Drawing.Point(112, 252);
			this.comboBoxEncodingComplexity.Name = "comboBoxEncodingComplexity";
			this.comboBoxEncodingComplexity.Size = new System.Drawing.Size(120, 21);
			this.comboBoxEncodingComplexity.TabIndex = 15;
			this.comboBoxEncodingComplexity.SelectedIndexChanged += new System.EventHandler(this.comboBoxEncodingComplexity_SelectedIndexChanged);
			// 
			// complexityLabel
			// 
			this.complexityLabel.AutoSize = true;
			this.complexityLabel.Location = new System.Drawing.Point(6, 255);
			this.complexityLabel.Name = "complexityLabel";
			this.complexityLabel.Size = new System.Drawing.Size(108, 13);
			this.complexityLabel.TabIndex = 17;
			this.complexityLabel.Text = "Encoding Complexity:";
			// 
			// frameRateModeLabel
			// 
			this.frameRateModeLabel.AutoSize = true;
			this.frameRateModeLabel.Location = new System.Drawing.Point(6, 285);
			this.frameRateModeLabel.Name = "frameRateModeLabel";
			this.frameRateModeLabel.Size = new System.Drawing.Size(95, 13);
			this.frameRateModeLabel.TabIndex = 18;
			this.frameRateModeLabel.Text = "Frame Rate Mode:";
			// 
			// comboBoxVideoLevel
			// 
			this.comboBoxVideoLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxVideoLevel.FormattingEnabled = true;
			this.comboBoxVideoLevel.Location = new System.Drawing.Point(76, 49);
			this.comboBoxVideoLevel.Name = "comboBoxVideoLevel";
			this.comboBoxVideoLevel.Size = new System.Drawing.Size(131, 21);
			this.comboBoxVideoLevel.TabIndex = 3;
			this.comboBoxVideoLevel.SelectedIndexChanged += new System.EventHandler(this.comboBoxVideoLevel_SelectedIndexChanged);
			// 
			// frameRateLabel
			// 
			this.frameRateLabel.AutoSize = true;
			this.frameRateLabel.Location = new System.Drawing.Point(16, 105);
			this.frameRateLabel.Name = "frameRateLabel";
			this.frameRateLabel.Size = new System.Drawing.Size(65, 13);
			this.frameRateLabel.TabIndex = 19;
			this.frameRateLabel.Text = "Frame Rate:";
			// 
			// levelLabel
			// 
			this.levelLabel.AutoSize = true;
			this.levelLabel.Location = new System.Drawing.Point(6, 52);
			this.levelLabel.Name = "levelLabel";
			this.levelLabel.Size = new System.Drawing.Size(36, 13);
			this.levelLabel.TabIndex = 13;
			this.levelLabel.Text = "Level:";
			// 
			// comboBoxVideoCodec
			// 
			this.comboBoxVideoCodec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxVideoCodec.FormattingEnabled = true;
			this.comboBoxVideoCodec.Location = new System.Drawing.Point(76, 22);
			this.comboBoxVideoCodec.Name = "comboBoxVideoCodec";
			this.comboBoxVideoCodec.Size = new System.Drawing.Size(131, 21);
			this.comboBoxVideoCodec.TabIndex = 2;
			this.comboBoxVideoCodec.SelectedIndexChanged += new System.EventHandler(this.comboBoxVideoCodec_SelectedIndexChanged);
			// 
			// videoCodecLabel
			// 
			this.videoCodecLabel.AutoSize = true;
			this.videoCodecLabel.Location = new System.Drawing.Point(6, 25);
			this.videoCodecLabel.Name = "videoCodecLabel";
			this.videoCodecLabel.Size = new System.Drawing.Size(41, 13);
			this.videoCodecLabel.TabIndex = 10;
			this.videoCodecLabel.Text = "Codec:";
			// 
			// radioTargetQuality
			// 
			this.radioTargetQuality.AutoSize = true;
			this.radioTargetQuality.Location = new System.Drawing.Point(21, 69);
			this.radioTargetQuality.Name = "radioTargetQuality";
			this.radioTargetQuality.Size = new System.Drawing.Size(94, 17);
			this.radioTargetQuality.TabIndex = 53;
			this.radioTargetQuality.Text = "Target Quality:";
			this.radioTargetQuality.UseVisualStyleBackColor = true;
			this.radioTargetQuality.CheckedChanged += new System.EventHandler(this.radioTargetQuality_CheckedChanged);
			// 
			// percentLabel
			// 
			this.percentLabel.AutoSize = true;
			this.percentLabel.Location = new System.Drawing.Point(205, 71);
			this.percentLabel.Name = "percentLabel";
			this.percentLabel.Size = new System.Drawing.Size(15, 13);
			this.percentLabel.TabIndex = 32;
			this.percentLabel.Text = "%";
			// 
			// kbpsAdvancedLabel
			// 
			this.kbpsAdvancedLabel.AutoSize = true;
			this.kbpsAdvancedLabel.Location = new System.Drawing.Point(205, 45);
			this.kbpsAdvancedLabel.Name = "kbpsAdvancedLabel";
			this.kbpsAdvancedLabel.Size = new System.Drawing.Size(30, 13);
			this.kbpsAdvancedLabel.TabIndex = 30;
			this.kbpsAdvancedLabel.Text = "kbps";
			// 
			// radioMaxBitrate
			// 
			this.radioMaxBitrate.AutoSize = true;
			this.radioMaxBitrate.Checked = true;
			this.radioMaxBitrate.Location = new System.Drawing.Point(21, 43);
			this.radioMaxBitrate.Name = "radioMaxBitrate";
			this.radioMaxBitrate.Size = new System.Drawing.Size(81, 17);
			this.radioMaxBitrate.TabIndex = 52;
			this.radioMaxBitrate.TabStop = true;
			this.radioMaxBitrate.Text = "Max Bitrate:";
			this.radioMaxBitrate.UseVisualStyleBackColor = true;
			this.radioMaxBitrate.CheckedChanged += new System.EventHandler(this.radioMaxBitrate_CheckedChanged);
			// 
			// advancedSettingsBox
			// 
			this.advancedSettingsBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.advancedSettingsBox.Controls.Add(this.checkBoxPerformVBR);
			this.advancedSettingsBox.Controls.Add(this.secLabel2);
			this.advancedSettingsBox.Controls.Add(this.numericMaxKeyFrameInterval);
			this.advancedSettingsBox.Controls.Add(this.secLabel1);
			this.advancedSettingsBox.Controls.Add(this.numericMaxVideoBufferPreRoll);
			this.advancedSettingsBox.Controls.Add(this.maxFrameLabel);
			this.advancedSettingsBox.Controls.Add(this.radioTargetQuality);
			this.advancedSettingsBox.Controls.Add(this.maxVideoLabel);
			this.advancedSettingsBox.Controls.Add(this.radioMaxBitrate);
			this.advancedSettingsBox.Controls.Add(this.percentLabel);
			this.advancedSettingsBox.Controls.Add(this.numericMaxBitrate);
			this.advancedSettingsBox.Controls.Add(this.numericTargetQuality);
			this.advancedSettingsBox.Controls.Add(this.kbpsAdvancedLabel);
			this.advancedSettingsBox.Location = new System.Drawing.Point(250, 174);
			this.advancedSettingsBox.Name = "advancedSettingsBox";
			this.advancedSettingsBox.Size = new System.Drawing.Size(241, 168);
			this.advancedSettingsBox.TabIndex = 50;
			this.advancedSettingsBox.TabStop = false;
			this.advancedSettingsBox.Text = "Advanced Video Settings:";
			// 
			// checkBoxPerformVBR
			// 
			this.checkBoxPerformVBR.AutoSize = true;
			this.checkBoxPerformVBR.Location = new System.Drawing.Point(9, 20);
			this.checkBoxPerformVBR.Name = "checkBoxPerformVBR";
			this.checkBoxPerformVBR.Size = new System.Drawing.Size(215, 17);
			this.checkBoxPerformVBR.TabIndex = 51;
			this.checkBoxPerformVBR.Text = "Perform Variable Bitrate Encoding (VBR)";
			this.checkBoxPerformVBR.UseVisualStyleBackColor = true;
			this.checkBoxPerformVBR.CheckedChanged += new System.EventHandler(this.checkBoxPerformVBR_CheckedChanged);
			// 
			// secLabel2
			// 
			this.secLabel2.AutoSize = true;
			this.secLabel2.Location = new System.Drawing.Point(205, 132);
			this.secLabel2.Name = "secLabel2";
			this.secLabel2.Size = new System.Drawing.Size(24, 13);
			this.secLabel2.TabIndex = 38;
			this.secLabel2.Text = "sec";
			// 
			// numericMaxKeyFrameInterval
			// 
			this.numericMaxKeyFrameInterval.DecimalPlaces = 1;
			this.numericMaxKeyFrameInterval.Location = new System.Drawing.Point(152, 130);
			this.numericMaxKeyFrameInterval.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
			this.numericMaxKeyFrameInterval.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numericMaxKeyFrameInterval.Name = "numericMaxKeyFrameInterval";
			this.numericMaxKeyFrameInterval.Size = new System.Drawing.Size(49, 20);
			this.numericMaxKeyFrameInterval.TabIndex = 57;
			this.numericMaxKeyFrameInterval.Value = new decimal(new int[] { 5, 0, 0, 0 });
			this.numericMaxKeyFrameInterval.ValueChanged += new System.EventHandler(this.numericMaxKeyFrameInterval_ValueChanged);
			// 
			// secLabel1
			// 
			this.secLabel1.AutoSize = true;
			this.secLabel1.Location = new System.Drawing.Point(207, 106);
			this.secLabel1.Name = "secLabel1";
			this.secLabel1.Size = new System.Drawing.Size(24, 13);
			this.secLabel1.TabIndex = 36;
			this.secLabel1.Text = "sec";
			// 
			// numericMaxVideoBufferPreRoll
			// 
			this.numericMaxVideoBufferPreRoll.DecimalPlaces = 2;
			this.numericMaxVideoBufferPreRoll.Location = new System.Drawing.Point(152, 104);
			this.numericMaxVideoBufferPreRoll.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
			this.numericMaxVideoBufferPreRoll.Name = "numericMaxVideoBufferPreRoll";
			this.numericMaxVideoBufferPreRoll.Size = new System.Drawing.Size(49, 20);
			this.numericMaxVideoBufferPreRoll.TabIndex = 56;
			this.numericMaxVideoBufferPreRoll.Value = new decimal(new int[] { 20, 0, 0, 0 });
			this.numericMaxVideoBufferPreRoll.ValueChanged += new System.EventHandler(this.numericMaxVideoBufferPreRoll_ValueChanged);
			// 
			// maxFrameLabel
			// 
			this.maxFrameLabel.AutoSize = true;
			this.maxFrameLabel.Location = new System.Drawing.Point(8, 132);
			this.maxFrameLabel.Name = "maxFrameLabel";
			this.maxFrameLabel.Size = new System.Drawing.Size(121, 13);
			this.maxFrameLabel.TabIndex = 34;
			this.maxFrameLabel.Text = "Max Key Frame Interval:";
			// 
			// maxVideoLabel
			// 
			this.maxVideoLabel.AutoSize = true;
			this.maxVideoLabel.Location = new System.Drawing.Point(8, 106);
			this.maxVideoLabel.Name = "maxVideoLabel";
			this.maxVideoLabel.Size = new System.Drawing.Size(131, 13);
			this.maxVideoLabel.TabIndex = 33;
			this.maxVideoLabel.Text = "Max Video Buffer (pre-roll):";
			// 
			// numericMaxBitrate
			// 
			this.numericMaxBitrate.Location = new System.Drawing.Point(134, 43);
			this.numericMaxBitrate.Maximum = new decimal(new int[] { 20000000, 0, 0, 0 });
			this.numericMaxBitrate.Name = "numericMaxBitrate";
			this.numericMaxBitrate.Size = new System.Drawing.Size(65, 20);
			this.numericMaxBitrate.TabIndex = 54;
			this.numericMaxBitrate.Value = new decimal(new int[] { 64, 0, 0, 0 });
			this.numericMaxBitrate.ValueChanged += new System.EventHandler(this.numericMaxBitrate_ValueChanged);
			// 
			// numericTargetQuality
			// 
			this.numericTargetQuality.Location = new System.Drawing.Point(152, 69);
			this.numericTargetQuality.Name = "numericTargetQuality";
			this.numericTargetQuality.Size = new System.Drawing.Size(47, 20);
			this.numericTargetQuality.TabIndex = 55;
			this.numericTargetQuality.Value = new decimal(new int[] { 90, 0, 0, 0 });
			this.numericTargetQuality.ValueChanged += new System.EventHandler(this.numericTargetQuality_ValueChanged);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.AutoSize = true;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(438, 348);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(50, 23);
			this.buttonCancel.TabIndex = 101;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(382, 348);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(50, 23);
			this.buttonOK.TabIndex = 100;
			this.buttonOK.Text = "&OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// nameLabel
			// 
			this.nameLabel.AutoSize = true;
			this.nameLabel.Location = new System.Drawing.Point(3, 9);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(38, 13);
			this.nameLabel.TabIndex = 5;
			this.nameLabel.Text = "Name:";
			// 
			// textDebug
			// 
			this.textDebug.Location = new System.Drawing.Point(6, 377);
			this.textDebug.Multiline = true;
			this.textDebug.Name = "textDebug";
			this.textDebug.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textDebug.Size = new System.Drawing.Size(485, 211);
			this.textDebug.TabIndex = 102;
			// 
			// audienceSettingsAdvisor
			// 
			this.audienceSettingsAdvisor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(228)))));
			this.audienceSettingsAdvisor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.audienceSettingsAdvisor.Location = new System.Drawing.Point(0, 0);
			this.audienceSettingsAdvisor.Name = "audienceSettingsAdvisor";
			this.audienceSettingsAdvisor.Size = new System.Drawing.Size(498, 37);
			this.audienceSettingsAdvisor.TabIndex = 103;
			this.audienceSettingsAdvisor.Visible = false;
			this.audienceSettingsAdvisor.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.audienceSettingsAdvisor_ControlRemoved);
			// 
			// textAudienceName
			// 
			this.textAudienceName.Location = new System.Drawing.Point(47, 6);
			this.textAudienceName.MaxLength = 255;
			this.textAudienceName.Name = "textAudienceName";
			this.textAudienceName.Size = new System.Drawing.Size(435, 21);
			this.textAudienceName.TabIndex = 1;
			this.textAudienceName.TextChanged += new System.EventHandler(this.textAudienceName_TextChanged);
			// 
			// TabOutputAudience2
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(499, 376);
			this.Controls.Add(this.audienceSettingsAdvisor);
			this.Controls.Add(this.textDebug);
			this.Controls.Add(this.textAudienceName);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.advancedSettingsBox);
			this.Controls.Add(this.videoSettingsBox);
			this.Controls.Add(this.audioSettingsBox);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TabOutputAudience2";
			this.SaveKey = "AudienceDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Encoding Settings";
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabOutputAudience2_MouseDown);
			this.audioSettingsBox.ResumeLayout(false);
			this.audioSettingsBox.PerformLayout();
			this.videoSettingsBox.ResumeLayout(false);
			this.videoSettingsBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericVideoFrameRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericAvgBitrate)).EndInit();
			this.frameSizeBox.ResumeLayout(false);
			this.frameSizeBox.PerformLayout();
			this.advancedSettingsBox.ResumeLayout(false);
			this.advancedSettingsBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericMaxKeyFrameInterval)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericMaxVideoBufferPreRoll)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericMaxBitrate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericTargetQuality)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Output and Audience must be assigned before the first rebuild, because every pass and
		/// handler reads them.
		/// </summary>
		public TabOutputAudience2(JobFile.Output output, JobFile.Audience audience) {
			this.Output = output;
			this.OutputType = output.OutputType;
			this.Audience = audience;
			InitializeComponent();
			this.Icon = SKU.BrandedIcon;
			// This flag is copied back into the audience only when OK is pressed.
			this.controlFrameSize.MaintainAspectRatio = audience.MaintainAspectRatio;
			// Initial fill of every control from the audience, with the counter blocking handler
			// feedback.
			this.UpdateControlOptionsBasedOnConstraints();

			//Special case since 3GPP can't support more than 1 second of pre-buffering
			if (output.OutputType == JobFile.Output.OutputTypeEnum.THREEGPP_R5 ||
				output.OutputType == JobFile.Output.OutputTypeEnum.THREEGPP_R6) {
				// The 1-second cap is applied only after the first rebuild, so that rebuild still
				// ran against the designer maximum of 60.
				this.numericMaxVideoBufferPreRoll.Maximum = 1;
			}
		}

		/// <summary>
		/// The output whose Audiences list is searched for duplicate names on OK.
		/// </summary>
		public JobFile.Output Output;
		/// <summary>
		/// Selects which codec tables CodecTable returns for every list in this dialog.
		/// </summary>
		public JobFile.Output.OutputTypeEnum OutputType;
		/// <summary>
		/// The object edited in place; handlers write into its AudioStream and VideoStream as the
		/// user changes controls.
		/// </summary>
		public JobFile.Audience Audience = null;

		/// <summary>
		/// Reentrancy counter, above zero while a rebuild runs. Guarded handlers return at once
		/// while it is raised, and UpdateControlOptionsBasedOnConstraints itself does nothing.
		/// </summary>
		private int DisableCheckFormValues = 0;
		/// <summary>
		/// Raised only around frame-rate range and value assignments, so
		/// numericVideoFrameRate_ValueChanged skips the intermediate, clamped values.
		/// </summary>
		private int DisableEvents = 0;

		/// <summary>
		/// Display strings shared by combo lists and handlers: None disables a stream, Auto stands
		/// for a sample rate of 0, and NA for a bitrate of 0.
		/// </summary>
		private const string None = "None";
		private const string Custom = "Custom";
		private const string NA = "N/A";
		private const string Auto = "Auto";

		/// <summary>
		/// Rebuilds the item list only when it differs in count or order, so an unchanged list
		/// keeps its selection. Clearing sets SelectedIndex to -1 first, which raises the change
		/// handlers with a null item, and they return on null. Duplicate items are dropped.
		/// Afterwards the combo is disabled when it is empty or holds a single "na" item, in any
		/// case.
		/// </summary>
		public void SetComboBoxItems(ComboBox comboBox, List<string> items, bool setCurrentIfNotSet, string newValueIfNotNull) {
			bool diffItems = false;
			string oldStr = (string)comboBox.SelectedItem;
			if (items.Count != comboBox.Items.Count) {
				diffItems = true;
			}
			else {
				for (int i = 0; i < items.Count; i++) {
					if (items[i] != (string)comboBox.Items[i]) {
						diffItems = true;
						break;
					}
				}
			}

			if (diffItems) {
				// Clearing the selection before the items means the handlers see -1 once, rather
				// than a stale index into a list that is being rebuilt.
				comboBox.SelectedIndex = -1;
				comboBox.Items.Clear();
				foreach (string item in items) {
					if (comboBox.Items.IndexOf(item) == -1) {
						comboBox.Items.Add(item);
					}
				}
			}

			// Restores the previous selection by its text when it survived the rebuild; otherwise
			// falls back to the first item.
			if (setCurrentIfNotSet) {
				if (oldStr != null && comboBox.Items.IndexOf(oldStr) != -1) {
					comboBox.SelectedIndex = comboBox.Items.IndexOf(oldStr);
				}
				if (comboBox.SelectedIndex == -1 && comboBox.Items.Count > 0) {
					comboBox.SelectedIndex = 0;
				}
			}

			// If the requested value is missing, the current selection stays; only when nothing is
			// selected does index 0 get picked. For example, asking for "96" in a rebuilt list
			// "32,64" selects "32".
			if (newValueIfNotNull != null) {
				int newIndex = comboBox.Items.IndexOf(newValueIfNotNull);
				if (newIndex != -1) {
					comboBox.SelectedIndex = newIndex;
				}
				if (comboBox.SelectedIndex == -1 && comboBox.Items.Count > 0) {
					comboBox.SelectedIndex = 0;
				}
			}

			if (comboBox.Items.Count <= 0) {
				comboBox.Enabled = false;
			} else if (comboBox.Items.Count == 1 && comboBox.Items[0].ToString().ToLower() == "na") {
				comboBox.Enabled = false;
			} else {
				comboBox.Enabled = true;
			}
		}

		/// <summary>
		/// Shows bits per second as kbps text with three decimals, e.g. 44100 becomes "44.100"
		/// before Utils.StripUnnecessaryDecimals. A bitrate of 0 is shown as NA.
		/// </summary>
		private string BitrateToPretty(int bitrate) {
			if (bitrate == 0) return NA;
			string result = string.Format("{0:F3}", (((double)bitrate) / 1000.0));
			result = Utils.StripUnnecessaryDecimals(result);
			// Debug-only check that the shortened text parses back to the same bits per second.
			System.Diagnostics.Debug.Assert((int)(double.Parse(result) * 1000) == bitrate);
			return result;
		}

		/// <summary>
		/// Inverse of BitrateToPretty: "128" becomes 128000, and NA becomes 0. The result is
		/// truncated by the int cast.
		/// </summary>
		private int PrettyToBitrate(string shortBitrate) {
			if (shortBitrate == NA) return 0;
			return (int)(double.Parse(shortBitrate) * 1000);
		}

		/// <summary>
		/// Custom maps to 0x0, the same size the video pass appends as the custom frame-size entry.
		/// </summary>
		private Size TextToResolution(string s) {
			if (s == Custom) {
				return new Size(0, 0);
			}
			else {
				// Expects the width and height as the first two pieces after splitting on 'x' or
				// space, e.g. "640x480" gives 640 and 480.
				string[] arr = s.Split('x', ' ');
				return new Size(int.Parse(arr[0]), int.Parse(arr[1]));
			}
		}

		private string ResolutionToText(Size size) {
			// Prefers CodecTable's display name for a known frame size; otherwise falls back to
			// plain "WxH" text.
			CodecTable.FrameSize fs = CodecTable.FindFrameSizeBySize(size.Width, size.Height);
			if (fs != null) return fs.DisplayedName;
			return string.Format("{0}x{1}", size.Width, size.Height);
		}

		/// <summary>
		/// Hides the advisor, moves every other control up by its height and shrinks the form by
		/// the same amount. The Visible guard keeps repeated calls from shifting the controls
		/// twice.
		/// </summary>
		private void CloseAudienceSettingsAdvisor() {
			if (!this.audienceSettingsAdvisor.Visible) {
				return;
			}
			this.SuspendLayout();
			int height = this.audienceSettingsAdvisor.Size.Height;
			this.Height -= height;
			foreach (Control c in this.Controls) {
				if (c != this.audienceSettingsAdvisor) {
					c.Location = new Point(c.Location.X, c.Location.Y - height);
				}
			}
			this.audienceSettingsAdvisor.Visible = false;
			this.ResumeLayout();
		}

		/// <summary>
		/// Shows the advisor strip and shifts every other control down by its height; the reverse
		/// of CloseAudienceSettingsAdvisor.
		/// </summary>
		private void OpenAudienceSettingsAdvisor() {
			// Without this guard, a second open would push the controls down a second time.
			if (this.audienceSettingsAdvisor.Visible) {
				return;
			}
			this.SuspendLayout();
			int height = this.audienceSettingsAdvisor.Size.Height;
			this.Height += height;
			foreach (Control c in this.Controls) {
				if (c != this.audienceSettingsAdvisor) {
					c.Location = new Point(c.Location.X, c.Location.Y + height);
				}
			}
			this.audienceSettingsAdvisor.Visible = true;
			this.ResumeLayout();
		}

		/// <summary>
		/// The advisor is cleared and refilled from the list on each call, so entries never
		/// accumulate across rebuilds. An empty list collapses the strip instead.
		/// </summary>
		private void ApplyErrorsToAudienceSettingsAdvisor() {
			this.audienceSettingsAdvisor.ClearErrors();
			if (this.errors.Count == 0) {
				this.CloseAudienceSettingsAdvisor();
				return;
			}

			foreach (AudienceSettingsAdvisorError error in this.errors) {
				this.audienceSettingsAdvisor.AddError(error.Code, error.Title, error.Message);
			}
			this.OpenAudienceSettingsAdvisor();
		}


		/// <summary>
		/// Runs the three passes in order. Advanced must come last, because the video pass sets
		/// numericMaxBitrate's range before the advanced pass assigns its value. The counter makes
		/// nested calls from handlers that fire during the passes return at once.
		/// </summary>
		public void UpdateControlOptionsBasedOnConstraints() {
			if (this.DisableCheckFormValues > 0) {
				return;
			}
			this.DisableCheckFormValues++;

			// Writing the name raises textAudienceName_TextChanged, which stores the same text
			// back.
			this.textAudienceName.Text = this.Audience.Name;
			// The debug log is rebuilt on every pass, so it shows only the latest rebuild.
			this.textDebug.Text = "";
			this._UpdateAudioControlOptionsBasedOnConstraints();
			this._UpdateVideoControlOptionsBasedOnConstraints();
			this._UpdateAdvancedVideoControlOptionsBasedOnConstraints();

			this.DisableCheckFormValues--;
		}

		/// <summary>
		/// The multiline TextBox needs CRLF line breaks, so bare newlines are converted before
		/// appending.
		/// </summary>
		private void Debug(string s) {
			s = s.Replace("\n", "\r\n");
			this.textDebug.Text += s;
		}

		/// <summary>
		/// Audio pass. Outside expert mode the stream is first fitted to its constraints. Each list
		/// is then built from the value chosen above it: codec, then channels, then bitrates for
		/// those channels, then sample rates for that bitrate. In expert mode a current value
		/// missing from a list is appended so it can still be displayed.
		/// </summary>
		public void _UpdateAudioControlOptionsBasedOnConstraints() {
			JobFile.AudioStream astream = this.Audience.AudioStream;
			if (!JobFile.Top.Contents.ExpertMode) {
				astream.ToConstraints(true);
			}

			List<string> audioCodecs = CodecTable.GetAudioCodecs(OutputType, JobFile.Top.Contents.ExpertMode);
			audioCodecs.Insert(0, None);
			if (JobFile.Top.Contents.ExpertMode && audioCodecs.IndexOf(astream.CodecName) == -1) {
				audioCodecs.Add(astream.CodecName);
			}
			// A disabled stream shows None and greys out every dependent control, leaving their
			// lists as they were.
			if (!astream.Enabled) {
				this.SetComboBoxItems(this.comboBoxAudioCodec, audioCodecs, false, None);
				this.comboBoxAudioChannels.Enabled = false;
				this.comboBoxAudioBitrate.Enabled = false;
				this.comboBoxAudioSampleRate.Enabled = false;
				this.channelsLabel.Enabled = false;
				this.audioAvgBitRateLabel.Enabled = false;
				this.bpsLabel.Enabled = false;
				this.audioSampleRateLabel.Enabled = false;
				this.audiokHzLabel.Enabled = false;
				return;
			}
			this.Debug("audioCodecs: ");
			foreach (string o in audioCodecs) { this.Debug(o + " "); }
			this.Debug("\n");
			this.SetComboBoxItems(this.comboBoxAudioCodec, audioCodecs, false, astream.CodecName);
			this.comboBoxAudioChannels.Enabled = true;
			this.comboBoxAudioBitrate.Enabled = true;
			this.comboBoxAudioSampleRate.Enabled = true;
			this.channelsLabel.Enabled = true;
			this.audioAvgBitRateLabel.Enabled = true;
			this.bpsLabel.Enabled = true;
			this.audioSampleRateLabel.Enabled = true;
			this.audiokHzLabel.Enabled = true;

			List<string> audioChannels = CodecTable.GetAudioChannels(OutputType, astream.CodecName, JobFile.Top.Contents.ExpertMode);
			if (JobFile.Top.Contents.ExpertMode && audioChannels.IndexOf(astream.Channels) == -1) {
				audioChannels.Add(astream.Channels);
			}
			// The channel, bitrate and sample-rate handlers are not guarded by the counter. A
			// fallback selection made here is therefore written into the stream, while their
			// nested rebuild call returns at once.
			this.SetComboBoxItems(this.comboBoxAudioChannels, audioChannels, false, astream.Channels);
			this.Debug("Channels: ");
			foreach (string o in audioChannels) { this.Debug(o + " "); }
			this.Debug("\n");
			string channelCount = astream.Channels;

			List<string> audioBitrates = new List<string>();
			foreach (int i in CodecTable.GetAudioBitrates(OutputType, astream.CodecName, channelCount, JobFile.Top.Contents.ExpertMode)) {
				audioBitrates.Add(this.BitrateToPretty(i));
			}
			if (JobFile.Top.Contents.ExpertMode && audioBitrates.IndexOf(BitrateToPretty(astream.Bitrate)) == -1) {
				audioBitrates.Add(this.BitrateToPretty(astream.Bitrate));
			}
			this.SetComboBoxItems(this.comboBoxAudioBitrate, audioBitrates, false, this.BitrateToPretty(astream.Bitrate));
			this.Debug("Bitrates: ");
			foreach (int bitrate in CodecTable.GetAudioBitrates(OutputType, astream.CodecName, channelCount, JobFile.Top.Contents.ExpertMode))
			{ this.Debug(bitrate.ToString() + " "); }
			this.Debug("\n");

			// The sample-rate list depends on astream.Bitrate, which may just have been replaced
			// by the bitrate combo's fallback selection.
			List<string> audioSamplerates = CodecTable.GetAudioSamplerateIds(OutputType, astream.CodecName, channelCount, astream.Bitrate, JobFile.Top.Contents.ExpertMode);
			for (int i = 0; i < audioSamplerates.Count; i++) {
				// CodecTable lists rate 0 as "0"; it is shown as Auto, matching astream.Samplerate
				// == 0 below.
				if (audioSamplerates[i] == "0") {
					audioSamplerates[i] = Auto;
				}
			}

			string newSRate;
			if (astream.Samplerate == 0) {
				newSRate = Auto;
			} else {
				newSRate = astream.Samplerate.ToString();
			}
			if (JobFile.Top.Contents.ExpertMode && audioSamplerates.IndexOf(newSRate)==-1) {
				audioSamplerates.Add(newSRate);
			}

			// setCurrentIfNotSet is true here so some rate is always selected when the list is
			// non-empty, which the assertion relies on.
			this.SetComboBoxItems(this.comboBoxAudioSampleRate, audioSamplerates, true, newSRate);
			System.Diagnostics.Debug.Assert(this.comboBoxAudioSampleRate.SelectedItem != null);
			this.Debug("Samplerates: ");
			foreach (string o in audioSamplerates) { this.Debug(o + " "); }
			this.Debug("\n");
		}

		/// <summary>
		/// Video pass. The priority flag tells ToConstraints which of frame rate or resolution to
		/// keep. Expert mode opens the ranges wide; otherwise the ranges come from the selected
		/// level's options, and the macroblock checks fill the advisor.
		/// </summary>
		public void _UpdateVideoControlOptionsBasedOnConstraints() {
			JobFile.VideoStream vstream = this.Audience.VideoStream;
			if (!JobFile.Top.Contents.ExpertMode) {
				vstream.ToConstraints(true, this.prioritizeFrameRateConstraintsOverResolution);
			}
			CodecTable.FindOutput(OutputType);

			List<string> videoCodecs = CodecTable.GetVideoCodecs(OutputType, JobFile.Top.Contents.ExpertMode);
			videoCodecs.Insert(0, None);
			if (JobFile.Top.Contents.ExpertMode && videoCodecs.IndexOf(vstream.DisplayedName) == -1) {
				videoCodecs.Add(vstream.DisplayedName);
			}
			// None disables the stream and greys out the frame-size and advanced boxes. The
			// advanced pass disables its own inputs for the same case.
			if (!vstream.Enabled) {
				this.SetComboBoxItems(this.comboBoxVideoCodec, videoCodecs, false, None);
				this.comboBoxVideoLevel.Enabled = false;
				this.numericAvgBitrate.Enabled = false;
				this.numericVideoFrameRate.Enabled = false;
				this.controlFrameSize.Enabled = false;
				this.checkBoxUseHighQualityResize.Enabled = false;
				this.comboBoxEncodingComplexity.Enabled = false;
				this.comboBoxFrameRateMode.Enabled = false;
				this.frameSizeBox.Enabled = false;
				this.advancedSettingsBox.Enabled = false;

				this.levelLabel.Enabled = false;
				this.videoAvgBitRateLabel.Enabled = false;
				this.kbpsLabel.Enabled = false;
				this.frameRateLabel.Enabled = false;
				this.videokHzLabel.Enabled = false;
				this.complexityLabel.Enabled = false;
				this.frameRateModeLabel.Enabled = false;
				this.maxVideoLabel.Enabled = false;
				this.maxFrameLabel.Enabled = false;
				this.kbpsAdvancedLabel.Enabled = false;
				this.percentLabel.Enabled = false;
				this.secLabel1.Enabled = false;
				this.secLabel2.Enabled = false;
				return;
			}
			this.SetComboBoxItems(this.comboBoxVideoCodec, videoCodecs, false, vstream.DisplayedName);
			this.Debug("VideoCodecs: ");
			foreach (string o in videoCodecs) { this.Debug(o + " "); }
			this.Debug("\n");
			this.comboBoxVideoLevel.Enabled = true;
			this.numericAvgBitrate.Enabled = true;
			this.numericVideoFrameRate.Enabled = true;
			this.controlFrameSize.Enabled = true;
			this.checkBoxUseHighQualityResize.Enabled = true;
			this.comboBoxEncodingComplexity.Enabled = true;
			// Frame rate mode is editable only for the RA_RV output type, even when video is
			// enabled.
			this.comboBoxFrameRateMode.Enabled = (this.OutputType == JobFile.Output.OutputTypeEnum.RA_RV);
			this.checkBoxPerformVBR.Enabled = true;
			this.frameSizeBox.Enabled = true;
			this.advancedSettingsBox.Enabled = true;
			this.levelLabel.Enabled = true;
			this.videoAvgBitRateLabel.Enabled = true;
			this.kbpsLabel.Enabled = true;
			this.frameRateLabel.Enabled = true;
			this.videokHzLabel.Enabled = true;
			this.complexityLabel.Enabled = true;
			this.frameRateModeLabel.Enabled = true;
			this.maxVideoLabel.Enabled = true;
			this.maxFrameLabel.Enabled = true;
			this.kbpsAdvancedLabel.Enabled = true;
			this.percentLabel.Enabled = true;
			this.secLabel1.Enabled = true;
			this.secLabel2.Enabled = true;

			// Levels depend on the codec just selected, so this must come after the codec combo is
			// set.
			List<string> videoLevels = CodecTable.GetVideoLevels(OutputType, vstream.DisplayedName, JobFile.Top.Contents.ExpertMode);
			if (JobFile.Top.Contents.ExpertMode && videoLevels.IndexOf(vstream.Level) == -1) {
				videoLevels.Add(vstream.Level);
			}
			this.SetComboBoxItems(this.comboBoxVideoLevel, videoLevels, false, vstream.Level);
			this.Debug("Levels:: ");
			foreach (string vl in CodecTable.GetVideoLevels(OutputType, vstream.DisplayedName, JobFile.Top.Contents.ExpertMode)) {
				this.Debug(vl + " ");
			}
			this.Debug("\n");

			if (JobFile.Top.Contents.ExpertMode) {
				// Expert mode allows any size up to 10000x10000, with no preset list.
				this.controlFrameSize.SetFrameSizeAndLimits(new Size(vstream.OutputWidth, vstream.OutputHeight), true, 10000, 10000, new List<Size>());
				this.numericAvgBitrate.Minimum = 1;
				this.numericAvgBitrate.Maximum = 1000;
				// The bitrate spinners hold kbps, so stream values are divided with truncation,
				// e.g. 64500 bps shows as 64.
				this.numericAvgBitrate.Value = vstream.AvgBitrate / 1000;
				this.numericMaxBitrate.Minimum = 1;
				this.numericMaxBitrate.Maximum = 1000;
				this.numericMaxBitrate.Value = vstream.MaxBitrate / 1000;
				// Changing Minimum and Maximum can clamp the old value and raise ValueChanged. The
				// counter keeps that clamped value from being stored as MaxFramerate.
				DisableEvents++;
				this.numericVideoFrameRate.Minimum = 0;
				this.numericVideoFrameRate.Maximum = 1000;
				this.numericVideoFrameRate.Value = (decimal)vstream.MaxFramerate;
				DisableEvents--;
			} else {
				List<CodecTable.VideoLevelOption> levelOptions = CodecTable.GetVideoLevelOptions(OutputType, vstream.DisplayedName, vstream.Level, JobFile.Top.Contents.ExpertMode);
				System.Diagnostics.Debug.Assert(levelOptions.Count > 0);

				double minFrameRate = 0.0;
				double maxFrameRate = 0.0;
				int maxKbpsBitrate = 1;
				List<Size> frameSizes = new List<Size>();
				bool unconstrainedResolution = false;
				int maxWidth = 0, maxHeight = 0;
				int maxMacroBlocksPerSecond = 0, maxMacroBlocksPerFrame = 0;

				this.Debug("VideoLevelOption:\n");
				// Merges all options of the level into one set of limits. Fixed resolutions become
				// preset sizes, and a max-resolution option makes the size free-form. Width,
				// height, frame rate and bitrate take the largest value found, and a macroblock
				// limit of 0 counts as no limit. For example, a fixed 176x144 option at 15 fps and
				// 64000 bps plus a fixed 352x288 option at 30 fps and 384000 bps give presets
				// 176x144 and 352x288, a 1–30 fps range and a 384 kbps cap.
				foreach (CodecTable.VideoLevelOption vlo in levelOptions) {
					this.Debug("  bitrate: " + vlo.Bitrate + "\n");
					this.Debug("  frameRate" + vlo.Framerate + "\n");
					switch (vlo.FrameSizeConstraint) {
						case CodecTable.VideoLevelOption.FrameSizeConstraintEnum.FIXED_RESOLUTION:
							this.Debug("  constraint: fixed\n");
							break;
						case CodecTable.VideoLevelOption.FrameSizeConstraintEnum.MAX_RESOLUTION:
							this.Debug("  constraint: max\n");
							break;
						default:
							this.Debug("macroblocks\n");
							break;
					}
					this.Debug("  width" + vlo.Width + "\n");
					this.Debug("  height" + vlo.Height + "\n");
					this.Debug("\n");

					if (vlo.MacroBlocksPerFrame != 0) {
						if (maxMacroBlocksPerFrame == 0 || maxMacroBlocksPerFrame < vlo.MacroBlocksPerFrame) {
							maxMacroBlocksPerFrame = vlo.MacroBlocksPerFrame;
						}
					}
					if (vlo.MacroBlocksPerSecond != 0) {
						if (maxMacroBlocksPerSecond == 0 || maxMacroBlocksPerSecond < vlo.MacroBlocksPerSecond) {
							maxMacroBlocksPerSecond = vlo.MacroBlocksPerSecond;
						}
					}

					switch (vlo.FrameSizeConstraint) {
						case CodecTable.VideoLevelOption.FrameSizeConstraintEnum.FIXED_RESOLUTION:
							frameSizes.Add(new Size(vlo.Width, vlo.Height));
							if (maxWidth < vlo.Width) {
								maxWidth = vlo.Width;
							}
							if (maxHeight < vlo.Height) {
								maxHeight = vlo.Height;
							}
							break;
						case CodecTable.VideoLevelOption.FrameSizeConstraintEnum.MAX_RESOLUTION:
							unconstrainedResolution = true;
							if (maxWidth < vlo.Width) {
								maxWidth = vlo.Width;
							}
							if (maxHeight < vlo.Height) {
								maxHeight = vlo.Height;
							}
							break;
					}

					if (maxFrameRate < vlo.Framerate) {
						maxFrameRate = vlo.Framerate;
						// The frame-rate minimum stays 0 until some option has a positive frame
						// rate, after which it is 1.
						minFrameRate = 1;
					}
					// maxKbpsBitrate starts at 1, so the spinner's Maximum never falls below its
					// Minimum of 1.
					if (maxKbpsBitrate < vlo.Bitrate / 1000) {
						maxKbpsBitrate = vlo.Bitrate / 1000;
					}
				}
				// The 0x0 custom entry is added only alongside fixed presets; a level with only
				// max-resolution options gets an empty list.
				if (frameSizes.Count > 0) {
					// Add the custom size option as an option in the drop-down menu
					frameSizes.Add(new Size(0, 0));
				}
				this.controlFrameSize.SetFrameSizeAndLimits(new Size(vstream.OutputWidth, vstream.OutputHeight), unconstrainedResolution, maxWidth, maxHeight, frameSizes);

				this.numericAvgBitrate.Minimum = 1;
				this.numericAvgBitrate.Maximum = maxKbpsBitrate;
				this.numericAvgBitrate.Value = vstream.AvgBitrate / 1000;
				this.numericMaxBitrate.Minimum = 1;
				this.numericMaxBitrate.Maximum = maxKbpsBitrate;
				this.numericMaxBitrate.Value = vstream.MaxBitrate / 1000;
				DisableEvents++;
				this.numericVideoFrameRate.Minimum = (decimal)minFrameRate;
				this.numericVideoFrameRate.Maximum = (decimal)maxFrameRate;
				this.numericVideoFrameRate.Value = (decimal)vstream.MaxFramerate;

				// Counts 16x16 blocks with integer division before multiplying by the frame rate.
				// For example, 352x288 gives 396 per frame, and at 30 fps 11880 per second.
				int macroblocksPerSecond = (int)(vstream.OutputWidth * vstream.OutputHeight / 16 / 16 * vstream.MaxFramerate);
				int macroblocksPerFrame = vstream.OutputWidth * vstream.OutputHeight / 16 / 16;

				// The error list is cleared and applied only on this branch, so in expert mode the
				// list and the advisor keep what the last non-expert pass left.
				this.errors.Clear();
				if (maxMacroBlocksPerSecond != 0 && maxMacroBlocksPerSecond < macroblocksPerSecond) {
					int code = 9999;
					string title = "Your current settings exceed Macroblocks per second constraint for this Codec/Level";
					string message = string.Format("Your current settings exceed Macroblocks per second constraint for this Codec/Level (calculated macroblocks per second is {0}, max allowed is {1})", macroblocksPerSecond, maxMacroBlocksPerSecond);
					this.errors.Add(new AudienceSettingsAdvisorError(code, title, message));
				}
				if (maxMacroBlocksPerFrame != 0 && maxMacroBlocksPerFrame < macroblocksPerFrame) {
					int code = 9999;
					string title = "Your current settings exceed Macroblocks per frame constraint for this Codec/Level";
					string message = string.Format("Your current settings exceed Macroblocks per frame constraint for this Codec/Level (calculated macroblocks per frame is {0}, max allowed is {1})", macroblocksPerFrame, maxMacroBlocksPerFrame);
					this.errors.Add(new AudienceSettingsAdvisorError(code, title, message));
				}
				this.ApplyErrorsToAudienceSettingsAdvisor();
				DisableEvents--;
			}

			// These assignments run in both modes. Their handlers are unguarded, so each writes
			// the same value straight back to the stream.
			this.checkBoxUseHighQualityResize.Checked = vstream.ResizeQuality;
			this.numericMaxVideoBufferPreRoll.Value = (decimal)vstream.MaxVideoBufferTime;
			this.numericMaxKeyFrameInterval.Value = (decimal)vstream.MaxKeyFrameInterval;
			// The enum values are used as indexes into the designer item order: five complexity
			// levels and four frame rate modes.
			this.comboBoxEncodingComplexity.SelectedIndex = (int)vstream.EncodingComplexity;
			this.comboBoxFrameRateMode.SelectedIndex = (int)vstream.FrameRateMode;
		}

		/// <summary>
		/// Loads the max bitrate and quality values, then maps the stream's rate control method
		/// onto the VBR check box and radios. Checking a radio here raises its handler, which
		/// returns because of the counter. This keeps loaded unconstrained variants from being
		/// rewritten.
		/// </summary>
		public void _UpdateAdvancedVideoControlOptionsBasedOnConstraints() {
			JobFile.VideoStream vstream = this.Audience.VideoStream;
			this.numericMaxBitrate.Value = vstream.MaxBitrate / 1000;
			this.numericTargetQuality.Value = vstream.Quality;
			if (!vstream.Enabled) {
				this.checkBoxPerformVBR.Enabled = false;
				this.radioMaxBitrate.Enabled = false;
				this.numericMaxBitrate.Enabled = false;
				this.radioTargetQuality.Enabled = false;
				this.numericTargetQuality.Enabled = false;
				this.numericMaxVideoBufferPreRoll.Enabled = false;
				this.numericMaxKeyFrameInterval.Enabled = false;
				return;
			}
			this.checkBoxPerformVBR.Enabled = true;
			this.numericMaxVideoBufferPreRoll.Enabled = true;
			this.numericMaxKeyFrameInterval.Enabled = true;
			switch (vstream.RateControlMethod) {
				case JobFile.VideoStream.RateControlMethodEnum.CBR:
					this.checkBoxPerformVBR.Checked = false;
					this.radioMaxBitrate.Enabled = false;
					this.numericMaxBitrate.Enabled = false;
					this.radioTargetQuality.Enabled = false;
					this.numericTargetQuality.Enabled = false;
					break;
				case JobFile.VideoStream.RateControlMethodEnum.VBR_BITRATE:
				case JobFile.VideoStream.RateControlMethodEnum.VBR_UNCONSTRAINED_QUALITY:
					this.checkBoxPerformVBR.Checked = true;
					this.radioMaxBitrate.Enabled = true;
					this.numericMaxBitrate.Enabled = true;
					// In bitrate mode the quality radio stays enabled while its spinner is off, so
					// the user can still switch modes.
					this.radioTargetQuality.Enabled = true;
					this.numericTargetQuality.Enabled = false;
					this.radioMaxBitrate.Checked = true;
					break;
				case JobFile.VideoStream.RateControlMethodEnum.VBR_QUALITY:
				case JobFile.VideoStream.RateControlMethodEnum.VBR_UNCONSTRAINED_BITRATE:
					this.checkBoxPerformVBR.Checked = true;
					this.radioMaxBitrate.Enabled = true;
					this.numericMaxBitrate.Enabled = false;
					this.radioTargetQuality.Enabled = true;
					this.numericTargetQuality.Enabled = true;
					this.radioTargetQuality.Checked = true;
					break;
			}

		}

	    /// <summary>
	    /// A null item comes from SetComboBoxItems clearing the list and is ignored. Choosing None
	    /// only disables the stream and keeps the previous codec name.
	    /// </summary>
	    private void comboBoxVideoCodec_SelectedIndexChanged(object sender, EventArgs e) {
			if (this.DisableCheckFormValues > 0) return;

			string s = (string)(this.comboBoxVideoCodec.SelectedItem);
			if (s == null) return;

			JobFile.VideoStream vstream = this.Audience.VideoStream;
			if (s == None) {
				vstream.Enabled = false;
			}
			else {
				vstream.Enabled = true;
				vstream.DisplayedName = (string)(this.comboBoxVideoCodec.SelectedItem);
			}
			this.UpdateControlOptionsBasedOnConstraints();
		}

		/// <summary>
		/// A new level changes the ranges, so the whole form is rebuilt.
		/// </summary>
		private void comboBoxVideoLevel_SelectedIndexChanged(object sender, EventArgs e) {
			if (this.DisableCheckFormValues > 0) return;

			string s = (string)(this.comboBoxVideoLevel.SelectedItem);
			if (s == null) return;

			JobFile.VideoStream vstream = this.Audience.VideoStream;
			vstream.Level = s;
			this.UpdateControlOptionsBasedOnConstraints();
		}

		/// <summary>
		/// Converts kbps to bps and raises the max bitrate so it is never below the average. For
		/// example, average 500 with max 400 makes max 500000. No rebuild follows.
		/// </summary>
		private void numericAvgBitrate_ValueChanged(object sender, EventArgs e) {
			if (this.DisableCheckFormValues > 0) return;

			JobFile.VideoStream vstream = this.Audience.VideoStream;
			vstream.AvgBitrate = (int)this.numericAvgBitrate.Value * 1000;
			if (vstream.AvgBitrate > vstream.MaxBitrate) {
				vstream.MaxBitrate = vstream.AvgBitrate;
				this.numericMaxBitrate.Value = vstream.MaxBitrate / 1000;
			}
		}

		/// <summary>
		/// Guarded by DisableEvents rather than the counter. Only an edit made outside a rebuild
		/// switches the constraint priority back to frame rate.
		/// </summary>
		private void numericVideoFrameRate_ValueChanged(object sender, EventArgs e) {
			if (this.DisableEvents > 0) return;

			JobFile.VideoStream vstream = this.Audience.VideoStream;
			vstream.MaxFramerate = (double)(this.numericVideoFrameRate.Value);
			if (this.DisableCheckFormValues == 0) {
				this.prioritizeFrameRateConstraintsOverResolution = true;
			}
			this.UpdateControlOptionsBasedOnConstraints();
		}

		/// <summary>
		/// Same pattern as the video codec handler: null is ignored, and None disables the audio
		/// stream.
		/// </summary>
		private void comboBoxAudioCodec_SelectedIndexChanged(object sender, EventArgs e) {
			if (this.DisableCheckFormValues > 0) return;

			string s = (string)(this.comboBoxAudioCodec.SelectedItem);
			if (s == null) return;

			JobFile.AudioStream astream = this.Audience.AudioStream;
			if (s == None) {
				astream.Enabled = false;
			}
			else {
				astream.Enabled = true;
				astream.CodecName = (string)(this.comboBoxAudioCodec.SelectedItem);
			}
			this.UpdateControlOptionsBasedOnConstraints();
		}

		/// <summary>
		/// Unguarded by the counter. When it fires during a rebuild, only the stream write takes
		/// effect, because the nested rebuild returns.
		/// </summary>
		private void comboBoxAudioChannels_SelectedIndexChanged(object sender, EventArgs e) {
			JobFile.AudioStream astream = this.Audience.AudioStream;
			string s = (string)(this.comboBoxAudioChannels.SelectedItem);
			if (s == null) return;

			astream.Channels = s;
			this.UpdateControlOptionsBasedOnConstraints();
		}

		/// <summary>
		/// "N/A" maps back to a bitrate of 0 through PrettyToBitrate.
		/// </summary>
		private void comboBoxAudioBitrate_SelectedIndexChanged(object sender, EventArgs e) {
			JobFile.AudioStream astream = this.Audience.AudioStream;
			string s = (string)(this.comboBoxAudioBitrate.SelectedItem);
			if (s == null) return;

			astream.Bitrate = PrettyToBitrate(s);
			this.UpdateControlOptionsBasedOnConstraints();
		}

		/// <summary>
		/// Auto is stored as 0; any other item is parsed as an integer rate.
		/// </summary>
		private void comboBoxAudioSampleRate_SelectedIndexChanged(object sender, EventArgs e) {
			JobFile.AudioStream astream = this.Audience.AudioStream;
			string s = (string)(this.comboBoxAudioSampleRate.SelectedItem);
			if (s == null) return;

			if (s == Auto) {
				astream.Samplerate = 0;
			}
			else {
				astream.Samplerate = int.Parse(s);
			}
			this.UpdateControlOptionsBasedOnConstraints();
		}

		/// <summary>
		/// Stores the selected index directly as the enum value; no rebuild, since nothing else
		/// depends on it.
		/// </summary>
		private void comboBoxEncodingComplexity_SelectedIndexChanged(object sender, EventArgs e) {
			JobFile.VideoStream vstream = this.Audience.VideoStream;
			vstream.EncodingComplexity = (JobFile.VideoStream.EncodingComplexityEnum)this.comboBoxEncodingComplexity.SelectedIndex;
		}

		private void comboBoxFrameRateMode_SelectedIndexChanged(object sender, EventArgs e) {
			JobFile.VideoStream vstream = this.Audience.VideoStream;
			vstream.FrameRateMode = (JobFile.VideoStream.FrameRateModeEnum)this.comboBoxFrameRateMode.SelectedIndex;
		}

		/// <summary>
		/// Derives the method from the check box and the max-bitrate radio, and can produce only
		/// CBR, VBR_BITRATE or VBR_QUALITY. A loaded unconstrained variant is therefore replaced as
		/// soon as the user touches any of these controls.
		/// </summary>
		private void ApplyRateControlChange() {
			JobFile.VideoStream vstream = this.Audience.VideoStream;
			if (!this.checkBoxPerformVBR.Checked) {
				vstream.RateControlMethod = JobFile.VideoStream.RateControlMethodEnum.CBR;
			}
			else {
				if (this.radioMaxBitrate.Checked) {
					vstream.RateControlMethod = JobFile.VideoStream.RateControlMethodEnum.VBR_BITRATE;
				}
				else {
					vstream.RateControlMethod = JobFile.VideoStream.RateControlMethodEnum.VBR_QUALITY;
				}
			}
		}

		/// <summary>
		/// Setting the check box during a rebuild also fires this handler, which then returns at
		/// once so the loaded method is kept.
		/// </summary>
		private void checkBoxPerformVBR_CheckedChanged(object sender, EventArgs e) {
			if (this.DisableCheckFormValues > 0) return;
			this.ApplyRateControlChange();
			this.UpdateControlOptionsBasedOnConstraints();
		}

		/// <summary>
		/// Both radio handlers store the method implied by the current check states, then rebuild
		/// so the spinners' enabled states follow.
		/// </summary>
		private void radioTargetQuality_CheckedChanged(object sender, EventArgs e) {
			if (this.DisableCheckFormValues > 0) return;
			this.ApplyRateControlChange();
			this.UpdateControlOptionsBasedOnConstraints();
		}

		private void radioMaxBitrate_CheckedChanged(object sender, EventArgs e) {
			if (this.DisableCheckFormValues > 0) return;
			this.ApplyRateControlChange();
			this.UpdateControlOptionsBasedOnConstraints();
		}

		/// <summary>
		/// The mirror of numericAvgBitrate_ValueChanged: lowering the max pulls the average down to
		/// it. For example, max 300 with average 500 makes the average 300000.
		/// </summary>
		private void numericMaxBitrate_ValueChanged(object sender, EventArgs e) {
			if (this.DisableCheckFormValues > 0) return;

			JobFile.VideoStream vstream = this.Audience.VideoStream;
			vstream.MaxBitrate = (int)this.numericMaxBitrate.Value * 1000;
			if (vstream.AvgBitrate > vstream.MaxBitrate) {
				vstream.AvgBitrate = vstream.MaxBitrate;
				this.numericAvgBitrate.Value = vstream.AvgBitrate / 1000;
			}
		}

		/// <summary>
		/// Written directly with no rebuild. Quality affects only the encoder setting, not the
		/// control ranges.
		/// </summary>
		private void numericTargetQuality_ValueChanged(object sender, EventArgs e) {
			JobFile.VideoStream vstream = this.Audience.VideoStream;
			vstream.Quality = (int)this.numericTargetQuality.Value;
		}

		private void numericMaxVideoBufferPreRoll_ValueChanged(object sender, EventArgs e) {
			JobFile.VideoStream vstream = this.Audience.VideoStream;
			vstream.MaxVideoBufferTime = (double)this.numericMaxVideoBufferPreRoll.Value;
		}

		private void numericMaxKeyFrameInterval_ValueChanged(object sender, EventArgs e) {
			JobFile.VideoStream vstream = this.Audience.VideoStream;
			vstream.MaxKeyFrameInterval = (double)this.numericMaxKeyFrameInterval.Value;
		}

		/// <summary>
		/// Checks run against Audience.Name, which the name box has kept current. Edits are already
		/// in Audience as they happen, and nothing in this class restores earlier values when the
		/// dialog is cancelled.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e) {
			// Enforce uniqueness
			foreach (JobFile.Audience a in this.Output.Audiences) {
				// Matches on UniqueID so the audience being edited is not compared with itself.
				// The name comparison is exact and case-sensitive.
				if (a.UniqueID != this.Audience.UniqueID) {
					if (a.Name == this.Audience.Name) {
						MessageBox.Show("Encoding name must be unique.", "Encoding inconsistency found");
						return;
					}
				}
			}

			// Check that there are no invalid characters in the name.
			if (this.Audience.Name != Utils._TextToValidFilename(this.Audience.Name)) {
				MessageBox.Show("Encoding name contains invalid characters", "Encoding name is invalid");
				return;
			}

			this.Audience.MaintainAspectRatio = this.controlFrameSize.MaintainAspectRatio;
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// A user resize switches the priority to resolution, so the next ToConstraints call
		/// receives false and keeps the new size.
		/// </summary>
		private void controlFrameSize_FrameSizeChanged(FrameSizeControl.FrameSizeChangedEventArgs ev) {
			JobFile.VideoStream vstream = this.Audience.VideoStream;

			if (this.DisableCheckFormValues == 0) {
				this.prioritizeFrameRateConstraintsOverResolution = false;
			}
			vstream.OutputWidth = ev.NewSize.Width;
			vstream.OutputHeight = ev.NewSize.Height;
			this.UpdateControlOptionsBasedOnConstraints();
		}

		private void checkBoxUseHighQualityResize_CheckedChanged(object sender, EventArgs e) {
			JobFile.VideoStream vstream = this.Audience.VideoStream;
			vstream.ResizeQuality = this.checkBoxUseHighQualityResize.Checked;
		}

		/// <summary>
		/// Copied on every keystroke; uniqueness and validity are checked only on OK.
		/// </summary>
		private void textAudienceName_TextChanged(object sender, EventArgs e) {
			this.Audience.Name = this.textAudienceName.Text;
		}

		/// <summary>
		/// Starts hidden, matching the designer height that leaves textDebug below the visible
		/// area.
		/// </summary>
		private bool DebugHidden = true;
		/// <summary>
		/// Only when Program.DebugDialogs is set: a right-click within 10 px of the top-left corner
		/// toggles the form between 407 and 632 pixels tall. The 225-pixel difference shows or
		/// hides textDebug.
		/// </summary>
		private void TabOutputAudience2_MouseDown(object sender, MouseEventArgs e) {
			if (!Program.DebugDialogs) return;

			if (e.Button == MouseButtons.Right && e.X < 10 && e.Y < 10) {
				this.DebugHidden = !this.DebugHidden;
				if (this.DebugHidden) {
					this.Size = new Size(505, 407);
				}
				else {
					this.Size = new Size(505, 632);
				}
			}
		}


		/// <summary>
		/// When a control is removed from the advisor and HasErrors reports none left, the strip
		/// closes and the form shrinks back.
		/// </summary>
		private void audienceSettingsAdvisor_ControlRemoved(object sender, ControlEventArgs e) {
			if (!this.audienceSettingsAdvisor.HasErrors()) {
				this.CloseAudienceSettingsAdvisor();
			}
		}
	}
}
