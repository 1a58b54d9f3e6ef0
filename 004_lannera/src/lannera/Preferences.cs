/*
 * Shows a modal preferences dialog that edits the static PreferencesFile.Preferences object. Its
 * tabs cover template and temporary directories, file logging, default output settings per output
 * type, audio and video signal watchdogs, and SNMP. The constructor loads the preferences from
 * disk, copies them into the controls with PreferencesToControls, and then removes the tabs that
 * the codec table or SKU disallow. Every checkbox and radio handler calls CheckFormValues, which
 * recomputes which controls are enabled from the current check states. Pressing OK runs
 * ControlsToPreferences, which copies the control values back into the same object and writes the
 * file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lannera
{

  /// <summary>
  /// Derives from LocationPersistentForm, which supplies the SaveKey property set in
  /// InitializeComponent. All settings live in PreferencesFile.Preferences, not in fields of this
  /// form, so the form can be created, shown and discarded without owning any state.
  /// </summary>
  public class Preferences : LocationPersistentForm
  {
    /// <summary>
    /// Designer component container, released in Dispose only when it is non-null.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.TabControl tabControlPrefs;
    private System.Windows.Forms.TabPage pageFileLocations;
    private System.Windows.Forms.TabPage pageFileLogging;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Label labelServer;
    private System.Windows.Forms.Label labelAudience;
    private System.Windows.Forms.Button buttonServerBrowse;
    /// <summary>
    /// Each PersistentComboBox field gets its own SaveKey in InitializeComponent, so no two combos
    /// share a key.
    /// </summary>
    private PersistentComboBox comboServerDirectory;
    private System.Windows.Forms.Button buttonAudienceBrowse;
    private PersistentComboBox comboAudienceDirectory;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Button buttonTmpBrowse;
    private PersistentComboBox comboTmp;
    private System.Windows.Forms.RadioButton radioTmpOther;
    private System.Windows.Forms.RadioButton radioTmpSame;
    private System.Windows.Forms.GroupBox groupLoggingSettings;
    private System.Windows.Forms.Label labelMessageFormat;
    private System.Windows.Forms.GroupBox groupLogFileLocations;
    private System.Windows.Forms.Button buttonLogFileBrowse;
    private PersistentComboBox comboLogFile;
    /// <summary>
    /// Holds every non-empty entry of PreferencesFile.AllFunctionalAreas in array order, filled by
    /// the constructor. Its row indices map back to that array with an offset of one.
    /// </summary>
    private System.Windows.Forms.CheckedListBox listBoxFunctionalArea;
    /// <summary>
    /// Rows 0 to 3 are tied to the category strings error, warning, info and diagnostic by position
    /// in both transfer methods, so reordering the designer items would swap their meanings.
    /// </summary>
    private System.Windows.Forms.CheckedListBox listBoxMessageSeverity;
    /// <summary>
    /// Row 0 means detailed format and row 1 means short. Both transfer methods rely on that order.
    /// </summary>
    private System.Windows.Forms.ListBox listBoxMessageFormat;
    private System.Windows.Forms.Label labelFunctionalArea;
    private System.Windows.Forms.Label labelMessageSeverity;
    private System.Windows.Forms.GroupBox groupLogFileRolling;
    /// <summary>
    /// DropDownList of roll periods. The preference stores the selected item's text, so renaming an
    /// item stops saved values from matching, and they then fall back to the first item.
    /// </summary>
    private System.Windows.Forms.ComboBox comboRollTimeLimit;
    private System.Windows.Forms.RadioButton radioTimeBasedRoll;
    private System.Windows.Forms.Label labelMB;
    private SaturatingNumericUpDown numericRollSizeLimit;
    private System.Windows.Forms.RadioButton radioSizeBasedRoll;
    private System.Windows.Forms.CheckBox checkEnableLogFileRolling;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.TabControl TabControlOutputTypes;
    private System.Windows.Forms.TabPage TabPageRARV;
    private PreferencesDefaultOutputControl preferencesDefaultRARV;
    private System.Windows.Forms.TabPage TabPageThreeGPPR5;
    private PreferencesDefaultOutputControl preferencesDefaultR5;
    private System.Windows.Forms.TabPage TabPageThreeGPPR6;
    private PreferencesDefaultOutputControl preferencesDefaultR6;
    private System.Windows.Forms.TabPage TabPageMP3;
    private PreferencesDefaultOutputControl preferencesDefaultMP3;
    private System.Windows.Forms.TabPage tabPageAVSignalDetection;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label1;
    private SaturatingNumericUpDown numericImbalanceSeconds;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private SaturatingNumericUpDown numericSilenceSeconds;
    private System.Windows.Forms.Label label2;
    /// <summary>
    /// The only signed control in the audio group. It takes -60 to 60 with one decimal place and is
    /// stored as a double threshold.
    /// </summary>
    private SaturatingNumericUpDown numericSilenceLevel;
    private System.Windows.Forms.GroupBox groupBox5;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label9;
    private SaturatingNumericUpDown numericOutOfPhaseSeconds;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label7;
    private SaturatingNumericUpDown numericClippingSeconds;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label22;
    private SaturatingNumericUpDown numericAnalyzeVideoTime;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.Label label20;
    /// <summary>
    /// Shown in minutes with one decimal place but backed by two interval preferences kept in
    /// seconds. The conversion is in PreferencesToControls and ControlsToPreferences.
    /// </summary>
    private SaturatingNumericUpDown numericSuppressMessagesTime;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.Label label18;
    private SaturatingNumericUpDown numericFrozenTime;
    private System.Windows.Forms.Label label17;
    private SaturatingNumericUpDown numericFrozenComplexity;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label label15;
    /// <summary>
    /// A plain NumericUpDown, unlike its watchdog siblings. Assigning a Value outside 0 to 3600
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    private System.Windows.Forms.NumericUpDown numericNoisyTime;
    private System.Windows.Forms.Label label14;
    private SaturatingNumericUpDown numericNoisyComplexity;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label12;
    private SaturatingNumericUpDown numericNoSignalTime;
    private System.Windows.Forms.Label label11;
    private SaturatingNumericUpDown numericNoSignalComplexity;
    private System.Windows.Forms.CheckBox checkBoxVideoWatchdogs;
    private System.Windows.Forms.CheckBox checkBoxAudioWatchdogs;
    private System.Windows.Forms.TabPage tabPage7;
    private System.Windows.Forms.GroupBox groupBox6;
    private System.Windows.Forms.Label label24;
    private PersistentComboBox comboAgentAddress;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.CheckBox checkBoxEnableSNMP;
    private System.Windows.Forms.GroupBox groupBox7;
    private System.Windows.Forms.Label label28;
    private System.Windows.Forms.NumericUpDown numericMemoryTrigger1;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.NumericUpDown numericTrapsInterval;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.CheckBox checkBoxEnableTraps;
    /// <summary>
    /// Minimum is 1, so the control never shows a port of zero.
    /// </summary>
    private SaturatingNumericUpDown numericAgentPort;
    private System.Windows.Forms.Label label34;
    private System.Windows.Forms.NumericUpDown numericMemoryTrigger3;
    private System.Windows.Forms.Label label33;
    private System.Windows.Forms.Label label32;
    private System.Windows.Forms.NumericUpDown numericMemoryTrigger2;
    private System.Windows.Forms.Label label31;
    private System.Windows.Forms.Label label30;
    /// <summary>
    /// The designer sets no Maximum, so this keeps the NumericUpDown default range of 0 to 100,
    /// which matches its percent label.
    /// </summary>
    private System.Windows.Forms.NumericUpDown numericCPUTrigger;
    private System.Windows.Forms.Label label29;
    private System.Windows.Forms.TabPage TabPageMP4;
    private PreferencesDefaultOutputControl preferencesDefaultMP4;

    /// <summary>
    /// Releases the designer container when disposing managed resources, then lets the base form
    /// release the window and its child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Creates every control and nests it in tab pages and group boxes. It also sets ranges,
    /// SaveKeys and output types, and wires the Click and CheckedChanged handlers the rest of the
    /// class depends on. Layout is suspended and each numeric control is bracketed by BeginInit and
    /// EndInit, so range and value settings are applied together instead of being validated one at
    /// a time.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Preferences));
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonOK = new System.Windows.Forms.Button();
      this.tabControlPrefs = new System.Windows.Forms.TabControl();
      this.pageFileLocations = new System.Windows.Forms.TabPage();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.buttonTmpBrowse = new System.Windows.Forms.Button();
      this.comboTmp = new lannera.PersistentComboBox();
      this.radioTmpOther = new System.Windows.Forms.RadioButton();
      this.radioTmpSame = new System.Windows.Forms.RadioButton();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.labelServer = new System.Windows.Forms.Label();
      this.labelAudience = new System.Windows.Forms.Label();
      this.buttonServerBrowse = new System.Windows.Forms.Button();
      this.comboServerDirectory = new lannera.PersistentComboBox();
      this.buttonAudienceBrowse = new System.Windows.Forms.Button();
      this.comboAudienceDirectory = new lannera.PersistentComboBox();
      this.pageFileLogging = new System.Windows.Forms.TabPage();
      this.groupLogFileRolling = new System.Windows.Forms.GroupBox();
      this.comboRollTimeLimit = new System.Windows.Forms.ComboBox();
      this.radioTimeBasedRoll = new System.Windows.Forms.RadioButton();
      this.labelMB = new System.Windows.Forms.Label();
      this.numericRollSizeLimit = new lannera.SaturatingNumericUpDown();
      this.radioSizeBasedRoll = new System.Windows.Forms.RadioButton();
      this.checkEnableLogFileRolling = new System.Windows.Forms.CheckBox();
      this.groupLoggingSettings = new System.Windows.Forms.GroupBox();
      this.listBoxFunctionalArea = new System.Windows.Forms.CheckedListBox();
      this.listBoxMessageSeverity = new System.Windows.Forms.CheckedListBox();
      this.listBoxMessageFormat = new System.Windows.Forms.ListBox();
      this.labelFunctionalArea = new System.Windows.Forms.Label();
      this.labelMessageSeverity = new System.Windows.Forms.Label();
      this.labelMessageFormat = new System.Windows.Forms.Label();
      this.groupLogFileLocations = new System.Windows.Forms.GroupBox();
      this.buttonLogFileBrowse = new System.Windows.Forms.Button();
      this.comboLogFile = new lannera.PersistentComboBox();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.TabControlOutputTypes = new System.Windows.Forms.TabControl();
      this.TabPageRARV = new System.Windows.Forms.TabPage();
      this.preferencesDefaultRARV = new lannera.PreferencesDefaultOutputControl();
      this.TabPageThreeGPPR5 = new System.Windows.Forms.TabPage();
      this.preferencesDefaultR5 = new lannera.PreferencesDefaultOutputControl();
      this.TabPageThreeGPPR6 = new System.Windows.Forms.TabPage();
      this.preferencesDefaultR6 = new lannera.PreferencesDefaultOutputControl();
      this.TabPageMP3 = new System.Windows.Forms.TabPage();
      this.preferencesDefaultMP3 = new lannera.PreferencesDefaultOutputControl();
      this.tabPageAVSignalDetection = new System.Windows.Forms.TabPage();
      this.label22 = new System.Windows.Forms.Label();
      this.label21 = new System.Windows.Forms.Label();
      this.label20 = new System.Windows.Forms.Label();
      this.label19 = new System.Windows.Forms.Label();
      this.groupBox5 = new System.Windows.Forms.GroupBox();
      this.checkBoxVideoWatchdogs = new System.Windows.Forms.CheckBox();
      this.label18 = new System.Windows.Forms.Label();
      this.numericFrozenTime = new lannera.SaturatingNumericUpDown();
      this.label17 = new System.Windows.Forms.Label();
      this.numericFrozenComplexity = new lannera.SaturatingNumericUpDown();
      this.label16 = new System.Windows.Forms.Label();
      this.label15 = new System.Windows.Forms.Label();
      this.numericNoisyTime = new System.Windows.Forms.NumericUpDown();
      this.label14 = new System.Windows.Forms.Label();
      this.numericNoisyComplexity = new lannera.SaturatingNumericUpDown();
      this.label13 = new System.Windows.Forms.Label();
      this.label12 = new System.Windows.Forms.Label();
      this.numericNoSignalTime = new lannera.SaturatingNumericUpDown();
      this.label11 = new System.Windows.Forms.Label();
      this.numericNoSignalComplexity = new lannera.SaturatingNumericUpDown();
      this.label10 = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.checkBoxAudioWatchdogs = new System.Windows.Forms.CheckBox();
      this.label9 = new System.Windows.Forms.Label();
      this.numericOutOfPhaseSeconds = new lannera.SaturatingNumericUpDown();
      this.label8 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.numericClippingSeconds = new lannera.SaturatingNumericUpDown();
      this.label6 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.numericImbalanceSeconds = new lannera.SaturatingNumericUpDown();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.numericSilenceSeconds = new lannera.SaturatingNumericUpDown();
      this.label2 = new System.Windows.Forms.Label();
      this.numericSilenceLevel = new lannera.SaturatingNumericUpDown();
      this.label1 = new System.Windows.Forms.Label();
      this.numericAnalyzeVideoTime = new lannera.SaturatingNumericUpDown();
      this.numericSuppressMessagesTime = new lannera.SaturatingNumericUpDown();
      this.tabPage7 = new System.Windows.Forms.TabPage();
      this.groupBox6 = new System.Windows.Forms.GroupBox();
      this.groupBox7 = new System.Windows.Forms.GroupBox();
      this.label34 = new System.Windows.Forms.Label();
      this.numericMemoryTrigger3 = new System.Windows.Forms.NumericUpDown();
      this.label33 = new System.Windows.Forms.Label();
      this.label32 = new System.Windows.Forms.Label();
      this.numericMemoryTrigger2 = new System.Windows.Forms.NumericUpDown();
      this.label31 = new System.Windows.Forms.Label();
      this.label30 = new System.Windows.Forms.Label();
      this.numericCPUTrigger = new System.Windows.Forms.NumericUpDown();
      this.label29 = new System.Windows.Forms.Label();
      this.label28 = new System.Windows.Forms.Label();
      this.numericMemoryTrigger1 = new System.Windows.Forms.NumericUpDown();
      this.label27 = new System.Windows.Forms.Label();
      this.label26 = new System.Windows.Forms.Label();
      this.numericTrapsInterval = new System.Windows.Forms.NumericUpDown();
      this.label25 = new System.Windows.Forms.Label();
      this.checkBoxEnableTraps = new System.Windows.Forms.CheckBox();
      this.numericAgentPort = new lannera.SaturatingNumericUpDown();
      this.label24 = new System.Windows.Forms.Label();
      this.comboAgentAddress = new lannera.PersistentComboBox();
      this.label23 = new System.Windows.Forms.Label();
      this.checkBoxEnableSNMP = new System.Windows.Forms.CheckBox();
      this.TabPageMP4 = new System.Windows.Forms.TabPage();
      this.preferencesDefaultMP4 = new lannera.PreferencesDefaultOutputControl();
      this.tabControlPrefs.SuspendLayout();
      this.pageFileLocations.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.pageFileLogging.SuspendLayout();
      this.groupLogFileRolling.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericRollSizeLimit)).BeginInit();
      this.groupLoggingSettings.SuspendLayout();
      this.groupLogFileLocations.SuspendLayout();
      this.tabPage2.SuspendLayout();
      this.groupBox4.SuspendLayout();
      this.TabControlOutputTypes.SuspendLayout();
      this.TabPageRARV.SuspendLayout();
      this.TabPageThreeGPPR5.SuspendLayout();
      this.TabPageThreeGPPR6.SuspendLayout();
      this.TabPageMP3.SuspendLayout();
      this.tabPageAVSignalDetection.SuspendLayout();
      this.groupBox5.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericFrozenTime)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericFrozenComplexity)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericNoisyTime)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericNoisyComplexity)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericNoSignalTime)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericNoSignalComplexity)).BeginInit();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericOutOfPhaseSeconds)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericClippingSeconds)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericImbalanceSeconds)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericSilenceSeconds)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericSilenceLevel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericAnalyzeVideoTime)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericSuppressMessagesTime)).BeginInit();
      this.tabPage7.SuspendLayout();
      this.groupBox6.SuspendLayout();
      this.groupBox7.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericMemoryTrigger3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericMemoryTrigger2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericCPUTrigger)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericMemoryTrigger1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericTrapsInterval)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericAgentPort)).BeginInit();
      this.TabPageMP4.SuspendLayout();
      this.SuspendLayout();
      //
      // buttonCancel
      //
      this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Location = new System.Drawing.Point(428, 479);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(75, 23);
      this.buttonCancel.TabIndex = 101;
      this.buttonCancel.Text = "&Cancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      //
      // buttonOK
      //
      this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonOK.Location = new System.Drawing.Point(347, 479);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(75, 23);
      this.buttonOK.TabIndex = 100;
      this.buttonOK.Text = "&OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      //
      // tabControlPrefs
      //
      this.tabControlPrefs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.tabControlPrefs.Controls.Add(this.pageFileLocations);
      this.tabControlPrefs.Controls.Add(this.pageFileLogging);
      this.tabControlPrefs.Controls.Add(this.tabPage2);
      this.tabControlPrefs.Controls.Add(this.tabPageAVSignalDetection);
      this.tabControlPrefs.Controls.Add(this.tabPage7);
      this.tabControlPrefs.Location = new System.Drawing.Point(3, 3);
      this.tabControlPrefs.Name = "tabControlPrefs";
      this.tabControlPrefs.SelectedIndex = 0;
      this.tabControlPrefs.Size = new System.Drawing.Size(504, 470);
      this.tabControlPrefs.TabIndex = 16;
      //
      // pageFileLocations
      //
      this.pageFileLocations.Controls.Add(this.groupBox3);
      this.pageFileLocations.Controls.Add(this.groupBox2);
      this.pageFileLocations.Location = new System.Drawing.Point(4, 22);
      this.pageFileLocations.Name = "pageFileLocations";
      this.pageFileLocations.Padding = new System.Windows.Forms.Padding(3);
      this.pageFileLocations.Size = new System.Drawing.Size(496, 444);
      this.pageFileLocations.TabIndex = 1;
      this.pageFileLocations.Text = "File Locations";
      this.pageFileLocations.UseVisualStyleBackColor = true;
      //
      // groupBox3
      //
      this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox3.Controls.Add(this.buttonTmpBrowse);
      this.groupBox3.Controls.Add(this.comboTmp);
      this.groupBox3.Controls.Add(this.radioTmpOther);
      this.groupBox3.Controls.Add(this.radioTmpSame);
      this.groupBox3.Location = new System.Drawing.Point(8, 95);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(485, 69);
      this.groupBox3.TabIndex = 30;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "Temporary File Directory";
      //
      // buttonTmpBrowse
      //
      this.buttonTmpBrowse.AutoSize = true;
      this.buttonTmpBrowse.Image = global::lannera.Properties.Resources.rp_open_norm_162;
      this.buttonTmpBrowse.Location = new System.Drawing.Point(458, 39);
      this.buttonTmpBrowse.Name = "buttonTmpBrowse";
      this.buttonTmpBrowse.Size = new System.Drawing.Size(22, 23);
      this.buttonTmpBrowse.TabIndex = 34;
      this.buttonTmpBrowse.UseVisualStyleBackColor = true;
      this.buttonTmpBrowse.Click += new System.EventHandler(this.buttonTmpBrowse_Click);
      //
      // comboTmp
      //
      this.comboTmp.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.comboTmp.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.comboTmp.FormattingEnabled = true;
      this.comboTmp.Location = new System.Drawing.Point(68, 41);
      this.comboTmp.MaxDropDownItems = 10;
      this.comboTmp.Name = "comboTmp";
      this.comboTmp.SaveKey = "PreferencesLocationsTmp";
      this.comboTmp.Size = new System.Drawing.Size(384, 21);
      this.comboTmp.TabIndex = 33;
      //
      // radioTmpOther
      //
      this.radioTmpOther.AutoSize = true;
      this.radioTmpOther.Location = new System.Drawing.Point(6, 42);
      this.radioTmpOther.Name = "radioTmpOther";
      this.radioTmpOther.Size = new System.Drawing.Size(54, 17);
      this.radioTmpOther.TabIndex = 32;
      this.radioTmpOther.TabStop = true;
      this.radioTmpOther.Text = "Other:";
      this.radioTmpOther.UseVisualStyleBackColor = true;
      this.radioTmpOther.CheckedChanged += new System.EventHandler(this.radioTmpOther_CheckedChanged);
      //
      // radioTmpSame
      //
      this.radioTmpSame.AutoSize = true;
      this.radioTmpSame.Location = new System.Drawing.Point(6, 19);
      this.radioTmpSame.Name = "radioTmpSame";
      this.radioTmpSame.Size = new System.Drawing.Size(185, 17);
      this.radioTmpSame.TabIndex = 31;
      this.radioTmpSame.TabStop = true;
      this.radioTmpSame.Text = "Same Location as Destination File";
      this.radioTmpSame.UseVisualStyleBackColor = true;
      this.radioTmpSame.CheckedChanged += new System.EventHandler(this.radioTmpSame_CheckedChanged);
      //
      // groupBox2
      //
      this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox2.Controls.Add(this.labelServer);
      this.groupBox2.Controls.Add(this.labelAudience);
      this.groupBox2.Controls.Add(this.buttonServerBrowse);
      this.groupBox2.Controls.Add(this.comboServerDirectory);
      this.groupBox2.Controls.Add(this.buttonAudienceBrowse);
      this.groupBox2.Controls.Add(this.comboAudienceDirectory);
      this.groupBox2.Location = new System.Drawing.Point(8, 12);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(485, 77);
      this.groupBox2.TabIndex = 20;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Template Directories";
      //
      // labelServer
      //
      this.labelServer.AutoSize = true;
      this.labelServer.Location = new System.Drawing.Point(7, 52);
      this.labelServer.Name = "labelServer";
      this.labelServer.Size = new System.Drawing.Size(41, 13);
      this.labelServer.TabIndex = 7;
      this.labelServer.Text = "Server:";
      //
      // labelAudience
      //
      this.labelAudience.AutoSize = true;
      this.labelAudience.Location = new System.Drawing.Point(7, 25);
      this.labelAudience.Name = "labelAudience";
      this.labelAudience.Size = new System.Drawing.Size(55, 13);
      this.labelAudience.TabIndex = 2;
      this.labelAudience.Text = "Audience:";
      //
      // buttonServerBrowse
      //
      this.buttonServerBrowse.AutoSize = true;
      this.buttonServerBrowse.Image = global::lannera.Properties.Resources.rp_open_norm_162;
      this.buttonServerBrowse.Location = new System.Drawing.Point(458, 47);
      this.buttonServerBrowse.Name = "buttonServerBrowse";
      this.buttonServerBrowse.Size = new System.Drawing.Size(22, 23);
      this.buttonServerBrowse.TabIndex = 25;
      this.buttonServerBrowse.UseVisualStyleBackColor = true;
      this.buttonServerBrowse.Click += new System.EventHandler(this.buttonServerBrowse_Click);
      //
      // comboServerDirectory
      //
      this.comboServerDirectory.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.comboServerDirectory.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.comboServerDirectory.FormattingEnabled = true;
      this.comboServerDirectory.Location = new System.Drawing.Point(68, 49);
      this.comboServerDirectory.MaxDropDownItems = 10;
      this.comboServerDirectory.Name = "comboServerDirectory";
      this.comboServerDirectory.SaveKey = "PreferencesLocationsServer";
      this.comboServerDirectory.Size = new System.Drawing.Size(384, 21);
      this.comboServerDirectory.TabIndex = 24;
      //
      // buttonAudienceBrowse
      //
      this.buttonAudienceBrowse.AutoSize = true;
      this.buttonAudienceBrowse.Image = global::lannera.Properties.Resources.rp_open_norm_162;
      this.buttonAudienceBrowse.Location = new System.Drawing.Point(458, 20);
      this.buttonAudienceBrowse.Name = "buttonAudienceBrowse";
      this.buttonAudienceBrowse.Size = new System.Drawing.Size(22, 23);
      this.buttonAudienceBrowse.TabIndex = 22;
      this.buttonAudienceBrowse.UseVisualStyleBackColor = true;
      this.buttonAudienceBrowse.Click += new System.EventHandler(this.buttonAudienceBrowse_Click);
      //
      // comboAudienceDirectory
      //
      this.comboAudienceDirectory.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.comboAudienceDirectory.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.comboAudienceDirectory.FormattingEnabled = true;
      this.comboAudienceDirectory.Location = new System.Drawing.Point(68, 22);
      this.comboAudienceDirectory.MaxDropDownItems = 10;
      this.comboAudienceDirectory.Name = "comboAudienceDirectory";
      this.comboAudienceDirectory.SaveKey = "PreferencesLocationsAudience";
      this.comboAudienceDirectory.Size = new System.Drawing.Size(384, 21);
      this.comboAudienceDirectory.TabIndex = 21;
      //
      // pageFileLogging
      //
      this.pageFileLogging.Controls.Add(this.groupLogFileRolling);
      this.pageFileLogging.Controls.Add(this.groupLoggingSettings);
      this.pageFileLogging.Controls.Add(this.groupLogFileLocations);
      this.pageFileLogging.ForeColor = System.Drawing.SystemColors.ControlText;
      this.pageFileLogging.Location = new System.Drawing.Point(4, 22);
      this.pageFileLogging.Name = "pageFileLogging";
      this.pageFileLogging.Size = new System.Drawing.Size(496, 444);
      this.pageFileLogging.TabIndex = 2;
      this.pageFileLogging.Text = "File Logging";
      this.pageFileLogging.UseVisualStyleBackColor = true;
      //
      // groupLogFileRolling
      //
      this.groupLogFileRolling.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupLogFileRolling.Controls.Add(this.comboRollTimeLimit);
      this.groupLogFileRolling.Controls.Add(this.radioTimeBasedRoll);
      this.groupLogFileRolling.Controls.Add(this.labelMB);
      this.groupLogFileRolling.Controls.Add(this.numericRollSizeLimit);
      this.groupLogFileRolling.Controls.Add(this.radioSizeBasedRoll);
      this.groupLogFileRolling.Controls.Add(this.checkEnableLogFileRolling);
      this.groupLogFileRolling.Location = new System.Drawing.Point(8, 186);
      this.groupLogFileRolling.Name = "groupLogFileRolling";
      this.groupLogFileRolling.Size = new System.Drawing.Size(484, 97);
      this.groupLogFileRolling.TabIndex = 70;
      this.groupLogFileRolling.TabStop = false;
      this.groupLogFileRolling.Text = "Log File Rolling";
      //
      // comboRollTimeLimit
      //
      this.comboRollTimeLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboRollTimeLimit.FormattingEnabled = true;
      this.comboRollTimeLimit.Items.AddRange(new object[] {
            "Hourly",
            "Daily",
            "Weekly",
            "Monthly"});
      this.comboRollTimeLimit.Location = new System.Drawing.Point(366, 41);
      this.comboRollTimeLimit.Name = "comboRollTimeLimit";
      this.comboRollTimeLimit.Size = new System.Drawing.Size(98, 21);
      this.comboRollTimeLimit.TabIndex = 75;
      //
      // radioTimeBasedRoll
      //
      this.radioTimeBasedRoll.AutoSize = true;
      this.radioTimeBasedRoll.Location = new System.Drawing.Point(238, 42);
      this.radioTimeBasedRoll.Name = "radioTimeBasedRoll";
      this.radioTimeBasedRoll.Size = new System.Drawing.Size(122, 17);
      this.radioTimeBasedRoll.TabIndex = 74;
      this.radioTimeBasedRoll.TabStop = true;
      this.radioTimeBasedRoll.Text = "Roll at End of Every:";
      this.radioTimeBasedRoll.UseVisualStyleBackColor = true;
      this.radioTimeBasedRoll.CheckedChanged += new System.EventHandler(this.radioTimeBasedRoll_CheckedChanged);
      //
      // labelMB
      //
      this.labelMB.AutoSize = true;
      this.labelMB.Location = new System.Drawing.Point(198, 44);
      this.labelMB.Name = "labelMB";
      this.labelMB.Size = new System.Drawing.Size(23, 13);
      this.labelMB.TabIndex = 6;
      this.labelMB.Text = "MB";
      //
      // numericRollSizeLimit
      //
      this.numericRollSizeLimit.Location = new System.Drawing.Point(127, 42);
      this.numericRollSizeLimit.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
      this.numericRollSizeLimit.Name = "numericRollSizeLimit";
      this.numericRollSizeLimit.Size = new System.Drawing.Size(65, 20);
      this.numericRollSizeLimit.TabIndex = 73;
      this.numericRollSizeLimit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      //
      // radioSizeBasedRoll
      //
      this.radioSizeBasedRoll.AutoSize = true;
      this.radioSizeBasedRoll.Location = new System.Drawing.Point(26, 42);
      this.radioSizeBasedRoll.Name = "radioSizeBasedRoll";
      this.radioSizeBasedRoll.Size = new System.Drawing.Size(95, 17);
      this.radioSizeBasedRoll.TabIndex = 72;
      this.radioSizeBasedRoll.TabStop = true;
      this.radioSizeBasedRoll.Text = "Roll File Every:";
      this.radioSizeBasedRoll.UseVisualStyleBackColor = true;
      this.radioSizeBasedRoll.CheckedChanged += new System.EventHandler(this.radioSizeBasedRoll_CheckedChanged);
      //
      // checkEnableLogFileRolling
      //
      this.checkEnableLogFileRolling.AutoSize = true;
      this.checkEnableLogFileRolling.Location = new System.Drawing.Point(6, 19);
      this.checkEnableLogFileRolling.Name = "checkEnableLogFileRolling";
      this.checkEnableLogFileRolling.Size = new System.Drawing.Size(134, 17);
      this.checkEnableLogFileRolling.TabIndex = 71;
      this.checkEnableLogFileRolling.Text = "Enable Log File Rolling";
      this.checkEnableLogFileRolling.UseVisualStyleBackColor = true;
      this.checkEnableLogFileRolling.CheckedChanged += new System.EventHandler(this.checkEnableLogFileRolling_CheckedChanged);
      //
      // groupLoggingSettings
      //
      this.groupLoggingSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupLoggingSettings.Controls.Add(this.listBoxFunctionalArea);
      this.groupLoggingSettings.Controls.Add(this.listBoxMessageSeverity);
      this.groupLoggingSettings.Controls.Add(this.listBoxMessageFormat);
      this.groupLoggingSettings.Controls.Add(this.labelFunctionalArea);
      this.groupLoggingSettings.Controls.Add(this.labelMessageSeverity);
      this.groupLoggingSettings.Controls.Add(this.labelMessageFormat);
      this.groupLoggingSettings.Location = new System.Drawing.Point(8, 70);
      this.groupLoggingSettings.Name = "groupLoggingSettings";
      this.groupLoggingSettings.Size = new System.Drawing.Size(484, 110);
      this.groupLoggingSettings.TabIndex = 60;
      this.groupLoggingSettings.TabStop = false;
      this.groupLoggingSettings.Text = "Logging Settings";
      //
      // listBoxFunctionalArea
      //
      this.listBoxFunctionalArea.FormattingEnabled = true;
      this.listBoxFunctionalArea.Location = new System.Drawing.Point(319, 38);
      this.listBoxFunctionalArea.Name = "listBoxFunctionalArea";
      this.listBoxFunctionalArea.Size = new System.Drawing.Size(120, 64);
      this.listBoxFunctionalArea.TabIndex = 63;
      //
      // listBoxMessageSeverity
      //
      this.listBoxMessageSeverity.FormattingEnabled = true;
      this.listBoxMessageSeverity.Items.AddRange(new object[] {
            "Errors",
            "Warnings",
            "Information",
            "Diagnostic"});
      this.listBoxMessageSeverity.Location = new System.Drawing.Point(150, 38);
      this.listBoxMessageSeverity.Name = "listBoxMessageSeverity";
      this.listBoxMessageSeverity.Size = new System.Drawing.Size(120, 64);
      this.listBoxMessageSeverity.TabIndex = 62;
      //
      // listBoxMessageFormat
      //
      this.listBoxMessageFormat.FormattingEnabled = true;
      this.listBoxMessageFormat.Items.AddRange(new object[] {
            "Detailed",
            "Short"});
      this.listBoxMessageFormat.Location = new System.Drawing.Point(9, 38);
      this.listBoxMessageFormat.Name = "listBoxMessageFormat";
      this.listBoxMessageFormat.Size = new System.Drawing.Size(120, 30);
      this.listBoxMessageFormat.TabIndex = 61;
      //
      // labelFunctionalArea
      //
      this.labelFunctionalArea.AutoSize = true;
      this.labelFunctionalArea.Location = new System.Drawing.Point(316, 22);
      this.labelFunctionalArea.Name = "labelFunctionalArea";
      this.labelFunctionalArea.Size = new System.Drawing.Size(84, 13);
      this.labelFunctionalArea.TabIndex = 2;
      this.labelFunctionalArea.Text = "Functional Area:";
      //
      // labelMessageSeverity
      //
      this.labelMessageSeverity.AutoSize = true;
      this.labelMessageSeverity.Location = new System.Drawing.Point(147, 22);
      this.labelMessageSeverity.Name = "labelMessageSeverity";
      this.labelMessageSeverity.Size = new System.Drawing.Size(94, 13);
      this.labelMessageSeverity.TabIndex = 1;
      this.labelMessageSeverity.Text = "Message Severity:";
      //
      // labelMessageFormat
      //
      this.labelMessageFormat.AutoSize = true;
      this.labelMessageFormat.Location = new System.Drawing.Point(6, 22);
      this.labelMessageFormat.Name = "labelMessageFormat";
      this.labelMessageFormat.Size = new System.Drawing.Size(88, 13);
      this.labelMessageFormat.TabIndex = 0;
      this.labelMessageFormat.Text = "Message Format:";
      //
      // groupLogFileLocations
      //
      this.groupLogFileLocations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupLogFileLocations.Controls.Add(this.buttonLogFileBrowse);
      this.groupLogFileLocations.Controls.Add(this.comboLogFile);
      this.groupLogFileLocations.Location = new System.Drawing.Point(8, 12);
      this.groupLogFileLocations.Name = "groupLogFileLocations";
      this.groupLogFileLocations.Size = new System.Drawing.Size(484, 52);
      this.groupLogFileLocations.TabIndex = 50;
      this.groupLogFileLocations.TabStop = false;
      this.groupLogFileLocations.Text = "Log File Locations";
      //
      // buttonLogFileBrowse
      //
      this.buttonLogFileBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonLogFileBrowse.AutoSize = true;
      this.buttonLogFileBrowse.Image = global::lannera.Properties.Resources.rp_open_norm_162;
      this.buttonLogFileBrowse.Location = new System.Drawing.Point(456, 19);
      this.buttonLogFileBrowse.Name = "buttonLogFileBrowse";
      this.buttonLogFileBrowse.Size = new System.Drawing.Size(22, 23);
      this.buttonLogFileBrowse.TabIndex = 52;
      this.buttonLogFileBrowse.UseVisualStyleBackColor = true;
      this.buttonLogFileBrowse.Click += new System.EventHandler(this.buttonLogFileBrowse_Click);
      //
      // comboLogFile
      //
      this.comboLogFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.comboLogFile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.comboLogFile.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
      this.comboLogFile.FormattingEnabled = true;
      this.comboLogFile.Location = new System.Drawing.Point(6, 19);
      this.comboLogFile.MaxDropDownItems = 10;
      this.comboLogFile.Name = "comboLogFile";
      this.comboLogFile.SaveKey = "PreferencesLoggingFile";
      this.comboLogFile.Size = new System.Drawing.Size(444, 21);
      this.comboLogFile.TabIndex = 51;
      //
      // tabPage2
      //
      this.tabPage2.Controls.Add(this.groupBox4);
      this.tabPage2.Location = new System.Drawing.Point(4, 22);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Size = new System.Drawing.Size(496, 444);
      this.tabPage2.TabIndex = 3;
      this.tabPage2.Text = "Output Settings";
      this.tabPage2.UseVisualStyleBackColor = true;
      //
      // groupBox4
      //
      this.groupBox4.Controls.Add(this.TabControlOutputTypes);
      this.groupBox4.Location = new System.Drawing.Point(5, 12);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.Size = new System.Drawing.Size(484, 357);
      this.groupBox4.TabIndex = 0;
      this.groupBox4.TabStop = false;
      this.groupBox4.Text = "Default Output Settings";
      //
      // TabControlOutputTypes
      //
      this.TabControlOutputTypes.Controls.Add(this.TabPageRARV);
      this.TabControlOutputTypes.Controls.Add(this.TabPageThreeGPPR5);
      this.TabControlOutputTypes.Controls.Add(this.TabPageThreeGPPR6);
      this.TabControlOutputTypes.Controls.Add(this.TabPageMP4);
      this.TabControlOutputTypes.Controls.Add(this.TabPageMP3);
      this.TabControlOutputTypes.Location = new System.Drawing.Point(6, 21);
      this.TabControlOutputTypes.Name = "TabControlOutputTypes";
      this.TabControlOutputTypes.SelectedIndex = 0;
      this.TabControlOutputTypes.Size = new System.Drawing.Size(472, 318);
      this.TabControlOutputTypes.TabIndex = 0;
      //
      // TabPageRARV
      //
      this.TabPageRARV.Controls.Add(this.preferencesDefaultRARV);
      this.TabPageRARV.Location = new System.Drawing.Point(4, 22);
      this.TabPageRARV.Name = "TabPageRARV";
      this.TabPageRARV.Padding = new System.Windows.Forms.Padding(3);
      this.TabPageRARV.Size = new System.Drawing.Size(464, 292);
      this.TabPageRARV.TabIndex = 0;
      this.TabPageRARV.Text = "RA/RV";
      this.TabPageRARV.UseVisualStyleBackColor = true;
      //
      // preferencesDefaultRARV
      //
      this.preferencesDefaultRARV.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
      this.preferencesDefaultRARV.Location = new System.Drawing.Point(0, 0);
      this.preferencesDefaultRARV.Name = "preferencesDefaultRARV";
      this.preferencesDefaultRARV.OutputType = JobFile.Output.OutputTypeEnum.RA_RV;
      this.preferencesDefaultRARV.Size = new System.Drawing.Size(465, 243);
      this.preferencesDefaultRARV.TabIndex = 0;
      //
      // TabPageThreeGPPR5
      //
      this.TabPageThreeGPPR5.Controls.Add(this.preferencesDefaultR5);
      this.TabPageThreeGPPR5.Location = new System.Drawing.Point(4, 22);
      this.TabPageThreeGPPR5.Name = "TabPageThreeGPPR5";
      this.TabPageThreeGPPR5.Padding = new System.Windows.Forms.Padding(3);
      this.TabPageThreeGPPR5.Size = new System.Drawing.Size(464, 292);
      this.TabPageThreeGPPR5.TabIndex = 1;
      this.TabPageThreeGPPR5.Text = "3GPP R5";
      this.TabPageThreeGPPR5.UseVisualStyleBackColor = true;
      //
      // preferencesDefaultR5
      //
      this.preferencesDefaultR5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
      this.preferencesDefaultR5.Location = new System.Drawing.Point(0, 0);
      this.preferencesDefaultR5.Name = "preferencesDefaultR5";
      this.preferencesDefaultR5.OutputType = JobFile.Output.OutputTypeEnum.THREEGPP_R5;
      this.preferencesDefaultR5.Size = new System.Drawing.Size(465, 243);
      this.preferencesDefaultR5.TabIndex = 1;
      //
      // TabPageThreeGPPR6
      //
      this.TabPageThreeGPPR6.Controls.Add(this.preferencesDefaultR6);
      this.TabPageThreeGPPR6.Location = new System.Drawing.Point(4, 22);
      this.TabPageThreeGPPR6.Name = "TabPageThreeGPPR6";
      this.TabPageThreeGPPR6.Size = new System.Drawing.Size(464, 292);
      this.TabPageThreeGPPR6.TabIndex = 2;
      this.TabPageThreeGPPR6.Text = "3GPP R6";
      this.TabPageThreeGPPR6.UseVisualStyleBackColor = true;
      //
      // preferencesDefaultR6
      //
      this.preferencesDefaultR6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
      this.preferencesDefaultR6.Location = new System.Drawing.Point(0, 0);
      this.preferencesDefaultR6.Name = "preferencesDefaultR6";
      this.preferencesDefaultR6.OutputType = JobFile.Output.OutputTypeEnum.THREEGPP_R6;
      this.preferencesDefaultR6.Size = new System.Drawing.Size(465, 243);
      this.preferencesDefaultR6.TabIndex = 1;
      //
      // TabPageMP3
      //
      this.TabPageMP3.Controls.Add(this.preferencesDefaultMP3);
      this.TabPageMP3.Location = new System.Drawing.Point(4, 22);
      this.TabPageMP3.Name = "TabPageMP3";
      this.TabPageMP3.Size = new System.Drawing.Size(464, 292);
      this.TabPageMP3.TabIndex = 3;
      this.TabPageMP3.Text = "MP3";
      this.TabPageMP3.UseVisualStyleBackColor = true;
      //
      // preferencesDefaultMP3
      //
      this.preferencesDefaultMP3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
      this.preferencesDefaultMP3.Location = new System.Drawing.Point(0, 0);
      this.preferencesDefaultMP3.Name = "preferencesDefaultMP3";
      this.preferencesDefaultMP3.OutputType = JobFile.Output.OutputTypeEnum.MP3;
      this.preferencesDefaultMP3.Size = new System.Drawing.Size(465, 243);
      this.preferencesDefaultMP3.TabIndex = 1;
      //
      // tabPageAVSignalDetection
      //
      this.tabPageAVSignalDetection.Controls.Add(this.label22);
      this.tabPageAVSignalDetection.Controls.Add(this.label21);
      this.tabPageAVSignalDetection.Controls.Add(this.label20);
      this.tabPageAVSignalDetection.Controls.Add(this.label19);
      this.tabPageAVSignalDetection.Controls.Add(this.groupBox5);
      this.tabPageAVSignalDetection.Controls.Add(this.groupBox1);
      this.tabPageAVSignalDetection.Controls.Add(this.numericAnalyzeVideoTime);
      this.tabPageAVSignalDetection.Controls.Add(this.numericSuppressMessagesTime);
      this.tabPageAVSignalDetection.Location = new System.Drawing.Point(4, 22);
      this.tabPageAVSignalDetection.Name = "tabPageAVSignalDetection";
      this.tabPageAVSignalDetection.Size = new System.Drawing.Size(496, 444);
      this.tabPageAVSignalDetection.TabIndex = 4;
      this.tabPageAVSignalDetection.Text = "AV Signal Detection";
      this.tabPageAVSignalDetection.UseVisualStyleBackColor = true;
      //
      // label22
      //
      this.label22.AutoSize = true;
      this.label22.Location = new System.Drawing.Point(391, 299);
      this.label22.Name = "label22";
      this.label22.Size = new System.Drawing.Size(50, 13);
      this.label22.TabIndex = 26;
      this.label22.Text = "seconds.";
      //
      // label21
      //
      this.label21.AutoSize = true;
      this.label21.Location = new System.Drawing.Point(5, 299);
      this.label21.Name = "label21";
      this.label21.Size = new System.Drawing.Size(324, 13);
      this.label21.TabIndex = 27;
      this.label21.Text = "Minimize CPU impact by analyzing video frames no more than every";
      //
      // label20
      //
      this.label20.AutoSize = true;
      this.label20.Location = new System.Drawing.Point(235, 273);
      this.label20.Name = "label20";
      this.label20.Size = new System.Drawing.Size(46, 13);
      this.label20.TabIndex = 26;
      this.label20.Text = "minutes.";
      //
      // label19
      //
      this.label19.AutoSize = true;
      this.label19.Location = new System.Drawing.Point(5, 273);
      this.label19.Name = "label19";
      this.label19.Size = new System.Drawing.Size(168, 13);
      this.label19.TabIndex = 26;
      this.label19.Text = "Suppress duplicated messages for";
      //
      // groupBox5
      //
      this.groupBox5.Controls.Add(this.checkBoxVideoWatchdogs);
      this.groupBox5.Controls.Add(this.label18);
      this.groupBox5.Controls.Add(this.numericFrozenTime);
      this.groupBox5.Controls.Add(this.label17);
      this.groupBox5.Controls.Add(this.numericFrozenComplexity);
      this.groupBox5.Controls.Add(this.label16);
      this.groupBox5.Controls.Add(this.label15);
      this.groupBox5.Controls.Add(this.numericNoisyTime);
      this.groupBox5.Controls.Add(this.label14);
      this.groupBox5.Controls.Add(this.numericNoisyComplexity);
      this.groupBox5.Controls.Add(this.label13);
      this.groupBox5.Controls.Add(this.label12);
      this.groupBox5.Controls.Add(this.numericNoSignalTime);
      this.groupBox5.Controls.Add(this.label11);
      this.groupBox5.Controls.Add(this.numericNoSignalComplexity);
      this.groupBox5.Controls.Add(this.label10);
      this.groupBox5.Location = new System.Drawing.Point(5, 157);
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.Size = new System.Drawing.Size(484, 103);
      this.groupBox5.TabIndex = 30;
      this.groupBox5.TabStop = false;
      this.groupBox5.Text = "                                                  ";
      //
      // checkBoxVideoWatchdogs
      //
      this.checkBoxVideoWatchdogs.AutoSize = true;
      this.checkBoxVideoWatchdogs.BackColor = System.Drawing.Color.Transparent;
      this.checkBoxVideoWatchdogs.Location = new System.Drawing.Point(14, 0);
      this.checkBoxVideoWatchdogs.Name = "checkBoxVideoWatchdogs";
      this.checkBoxVideoWatchdogs.Size = new System.Drawing.Size(147, 17);
      this.checkBoxVideoWatchdogs.TabIndex = 41;
      this.checkBoxVideoWatchdogs.Text = "Enable Video Watchdogs";
      this.checkBoxVideoWatchdogs.UseVisualStyleBackColor = false;
      this.checkBoxVideoWatchdogs.CheckedChanged += new System.EventHandler(this.checkBoxVideoWatchdogs_CheckedChanged);
      //
      // label18
      //
      this.label18.AutoSize = true;
      this.label18.Location = new System.Drawing.Point(379, 77);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(50, 13);
      this.label18.TabIndex = 25;
      this.label18.Text = "seconds.";
      //
      // numericFrozenTime
      //
      this.numericFrozenTime.Location = new System.Drawing.Point(323, 75);
      this.numericFrozenTime.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
      this.numericFrozenTime.Name = "numericFrozenTime";
      this.numericFrozenTime.Size = new System.Drawing.Size(50, 20);
      this.numericFrozenTime.TabIndex = 47;
      this.numericFrozenTime.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      //
      // label17
      //
      this.label17.AutoSize = true;
      this.label17.Location = new System.Drawing.Point(298, 77);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(19, 13);
      this.label17.TabIndex = 23;
      this.label17.Text = "for";
      //
      // numericFrozenComplexity
      //
      this.numericFrozenComplexity.DecimalPlaces = 1;
      this.numericFrozenComplexity.Location = new System.Drawing.Point(242, 75);
      this.numericFrozenComplexity.Name = "numericFrozenComplexity";
      this.numericFrozenComplexity.Size = new System.Drawing.Size(50, 20);
      this.numericFrozenComplexity.TabIndex = 46;
      this.numericFrozenComplexity.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      //
      // label16
      //
      this.label16.AutoSize = true;
      this.label16.Location = new System.Drawing.Point(6, 77);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(231, 13);
      this.label16.TabIndex = 21;
      this.label16.Text = "Report Frozen Signal if complexity changes less";
      //
      // label15
      //
      this.label15.AutoSize = true;
      this.label15.Location = new System.Drawing.Point(333, 51);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(50, 13);
      this.label15.TabIndex = 20;
      this.label15.Text = "seconds.";
      //
      // numericNoisyTime
      //
      this.numericNoisyTime.Location = new System.Drawing.Point(277, 49);
      this.numericNoisyTime.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
      this.numericNoisyTime.Name = "numericNoisyTime";
      this.numericNoisyTime.Size = new System.Drawing.Size(50, 20);
      this.numericNoisyTime.TabIndex = 45;
      //
      // label14
      //
      this.label14.AutoSize = true;
      this.label14.Location = new System.Drawing.Point(252, 51);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(19, 13);
      this.label14.TabIndex = 18;
      this.label14.Text = "for";
      //
      // numericNoisyComplexity
      //
      this.numericNoisyComplexity.DecimalPlaces = 1;
      this.numericNoisyComplexity.Location = new System.Drawing.Point(196, 49);
      this.numericNoisyComplexity.Name = "numericNoisyComplexity";
      this.numericNoisyComplexity.Size = new System.Drawing.Size(50, 20);
      this.numericNoisyComplexity.TabIndex = 44;
      this.numericNoisyComplexity.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      //
      // label13
      //
      this.label13.AutoSize = true;
      this.label13.Location = new System.Drawing.Point(6, 51);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(184, 13);
      this.label13.TabIndex = 16;
      this.label13.Text = "Report Noisy Signal if complexity over";
      //
      // label12
      //
      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(327, 25);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(50, 13);
      this.label12.TabIndex = 14;
      this.label12.Text = "seconds.";
      //
      // numericNoSignalTime
      //
      this.numericNoSignalTime.Location = new System.Drawing.Point(271, 23);
      this.numericNoSignalTime.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
      this.numericNoSignalTime.Name = "numericNoSignalTime";
      this.numericNoSignalTime.Size = new System.Drawing.Size(50, 20);
      this.numericNoSignalTime.TabIndex = 43;
      this.numericNoSignalTime.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      //
      // label11
      //
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(246, 25);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(19, 13);
      this.label11.TabIndex = 14;
      this.label11.Text = "for";
      //
      // numericNoSignalComplexity
      //
      this.numericNoSignalComplexity.DecimalPlaces = 1;
      this.numericNoSignalComplexity.Location = new System.Drawing.Point(190, 23);
      this.numericNoSignalComplexity.Name = "numericNoSignalComplexity";
      this.numericNoSignalComplexity.Size = new System.Drawing.Size(50, 20);
      this.numericNoSignalComplexity.TabIndex = 42;
      this.numericNoSignalComplexity.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      //
      // label10
      //
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(6, 25);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(178, 13);
      this.label10.TabIndex = 14;
      this.label10.Text = "Report No Signal if complexity under";
      //
      // groupBox1
      //
      this.groupBox1.Controls.Add(this.checkBoxAudioWatchdogs);
      this.groupBox1.Controls.Add(this.label9);
      this.groupBox1.Controls.Add(this.numericOutOfPhaseSeconds);
      this.groupBox1.Controls.Add(this.label8);
      this.groupBox1.Controls.Add(this.label7);
      this.groupBox1.Controls.Add(this.numericClippingSeconds);
      this.groupBox1.Controls.Add(this.label6);
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.Controls.Add(this.numericImbalanceSeconds);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.numericSilenceSeconds);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.numericSilenceLevel);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Location = new System.Drawing.Point(5, 12);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(484, 139);
      this.groupBox1.TabIndex = 10;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "                                                  ";
      //
      // checkBoxAudioWatchdogs
      //
      this.checkBoxAudioWatchdogs.AutoSize = true;
      this.checkBoxAudioWatchdogs.BackColor = System.Drawing.Color.Transparent;
      this.checkBoxAudioWatchdogs.Location = new System.Drawing.Point(14, 0);
      this.checkBoxAudioWatchdogs.Name = "checkBoxAudioWatchdogs";
      this.checkBoxAudioWatchdogs.Size = new System.Drawing.Size(147, 17);
      this.checkBoxAudioWatchdogs.TabIndex = 20;
      this.checkBoxAudioWatchdogs.Text = "Enable Audio Watchdogs";
      this.checkBoxAudioWatchdogs.UseVisualStyleBackColor = false;
      this.checkBoxAudioWatchdogs.CheckedChanged += new System.EventHandler(this.checkBoxAudioWatchdogs_CheckedChanged);
      //
      // label9
      //
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(332, 101);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(50, 13);
      this.label9.TabIndex = 13;
      this.label9.Text = "seconds.";
      //
      // numericOutOfPhaseSeconds
      //
      this.numericOutOfPhaseSeconds.Location = new System.Drawing.Point(276, 99);
      this.numericOutOfPhaseSeconds.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
      this.numericOutOfPhaseSeconds.Name = "numericOutOfPhaseSeconds";
      this.numericOutOfPhaseSeconds.Size = new System.Drawing.Size(50, 20);
      this.numericOutOfPhaseSeconds.TabIndex = 25;
      this.numericOutOfPhaseSeconds.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      //
      // label8
      //
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(6, 101);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(264, 13);
      this.label8.TabIndex = 11;
      this.label8.Text = "Report Out-of-Phase if left is out of phase with right for ";
      //
      // label7
      //
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(280, 75);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(50, 13);
      this.label7.TabIndex = 10;
      this.label7.Text = "seconds.";
      //
      // numericClippingSeconds
      //
      this.numericClippingSeconds.Location = new System.Drawing.Point(224, 73);
      this.numericClippingSeconds.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
      this.numericClippingSeconds.Name = "numericClippingSeconds";
      this.numericClippingSeconds.Size = new System.Drawing.Size(50, 20);
      this.numericClippingSeconds.TabIndex = 24;
      this.numericClippingSeconds.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      //
      // label6
      //
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(6, 75);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(212, 13);
      this.label6.TabIndex = 8;
      this.label6.Text = "Report Clipping if level greater than 0 dB for";
      //
      // label5
      //
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(361, 49);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(50, 13);
      this.label5.TabIndex = 7;
      this.label5.Text = "seconds.";
      //
      // numericImbalanceSeconds
      //
      this.numericImbalanceSeconds.Location = new System.Drawing.Point(305, 47);
      this.numericImbalanceSeconds.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
      this.numericImbalanceSeconds.Name = "numericImbalanceSeconds";
      this.numericImbalanceSeconds.Size = new System.Drawing.Size(50, 20);
      this.numericImbalanceSeconds.TabIndex = 23;
      this.numericImbalanceSeconds.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      //
      // label4
      //
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(6, 49);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(293, 13);
      this.label4.TabIndex = 5;
      this.label4.Text = "Report Channel Imbalance if difference of more than 6 dB for";
      //
      // label3
      //
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(317, 25);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(50, 13);
      this.label3.TabIndex = 4;
      this.label3.Text = "seconds.";
      //
      // numericSilenceSeconds
      //
      this.numericSilenceSeconds.Location = new System.Drawing.Point(264, 23);
      this.numericSilenceSeconds.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
      this.numericSilenceSeconds.Name = "numericSilenceSeconds";
      this.numericSilenceSeconds.Size = new System.Drawing.Size(50, 20);
      this.numericSilenceSeconds.TabIndex = 22;
      this.numericSilenceSeconds.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      //
      // label2
      //
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(239, 25);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(19, 13);
      this.label2.TabIndex = 2;
      this.label2.Text = "for";
      //
      // numericSilenceLevel
      //
      this.numericSilenceLevel.DecimalPlaces = 1;
      this.numericSilenceLevel.Location = new System.Drawing.Point(183, 23);
      this.numericSilenceLevel.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
      this.numericSilenceLevel.Minimum = new decimal(new int[] {
            60,
            0,
            0,
            -2147483648});
      this.numericSilenceLevel.Name = "numericSilenceLevel";
      this.numericSilenceLevel.Size = new System.Drawing.Size(50, 20);
      this.numericSilenceLevel.TabIndex = 21;
      this.numericSilenceLevel.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      //
      // label1
      //
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(6, 25);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(171, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Report Silence is audio level under";
      //
      // numericAnalyzeVideoTime
      //
      this.numericAnalyzeVideoTime.Location = new System.Drawing.Point(335, 297);
      this.numericAnalyzeVideoTime.Maximum = new decimal(new int[] {
            1800,
            0,
            0,
            0});
      this.numericAnalyzeVideoTime.Name = "numericAnalyzeVideoTime";
      this.numericAnalyzeVideoTime.Size = new System.Drawing.Size(50, 20);
      this.numericAnalyzeVideoTime.TabIndex = 61;
      this.numericAnalyzeVideoTime.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      //
      // numericSuppressMessagesTime
      //
      this.numericSuppressMessagesTime.DecimalPlaces = 1;
      this.numericSuppressMessagesTime.Location = new System.Drawing.Point(179, 271);
      this.numericSuppressMessagesTime.Name = "numericSuppressMessagesTime";
      this.numericSuppressMessagesTime.Size = new System.Drawing.Size(50, 20);
      this.numericSuppressMessagesTime.TabIndex = 60;
      this.numericSuppressMessagesTime.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      //
      // tabPage7
      //
      this.tabPage7.Controls.Add(this.groupBox6);
      this.tabPage7.Location = new System.Drawing.Point(4, 22);
      this.tabPage7.Name = "tabPage7";
      this.tabPage7.Size = new System.Drawing.Size(496, 444);
      this.tabPage7.TabIndex = 5;
      this.tabPage7.Text = "SNMP";
      this.tabPage7.UseVisualStyleBackColor = true;
      //
      // groupBox6
      //
      this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox6.Controls.Add(this.groupBox7);
      this.groupBox6.Controls.Add(this.numericAgentPort);
      this.groupBox6.Controls.Add(this.label24);
      this.groupBox6.Controls.Add(this.comboAgentAddress);
      this.groupBox6.Controls.Add(this.label23);
      this.groupBox6.Controls.Add(this.checkBoxEnableSNMP);
      this.groupBox6.Location = new System.Drawing.Point(8, 12);
      this.groupBox6.Name = "groupBox6";
      this.groupBox6.Size = new System.Drawing.Size(485, 233);
      this.groupBox6.TabIndex = 10;
      this.groupBox6.TabStop = false;
      this.groupBox6.Text = "                                 ";
      //
      // groupBox7
      //
      this.groupBox7.Controls.Add(this.label34);
      this.groupBox7.Controls.Add(this.numericMemoryTrigger3);
      this.groupBox7.Controls.Add(this.label33);
      this.groupBox7.Controls.Add(this.label32);
      this.groupBox7.Controls.Add(this.numericMemoryTrigger2);
      this.groupBox7.Controls.Add(this.label31);
      this.groupBox7.Controls.Add(this.label30);
      this.groupBox7.Controls.Add(this.numericCPUTrigger);
      this.groupBox7.Controls.Add(this.label29);
      this.groupBox7.Controls.Add(this.label28);
      this.groupBox7.Controls.Add(this.numericMemoryTrigger1);
      this.groupBox7.Controls.Add(this.label27);
      this.groupBox7.Controls.Add(this.label26);
      this.groupBox7.Controls.Add(this.numericTrapsInterval);
      this.groupBox7.Controls.Add(this.label25);
      this.groupBox7.Controls.Add(this.checkBoxEnableTraps);
      this.groupBox7.Location = new System.Drawing.Point(15, 91);
      this.groupBox7.Name = "groupBox7";
      this.groupBox7.Size = new System.Drawing.Size(456, 118);
      this.groupBox7.TabIndex = 50;
      this.groupBox7.TabStop = false;
      this.groupBox7.Text = "                                       ";
      //
      // label34
      //
      this.label34.AutoSize = true;
      this.label34.Location = new System.Drawing.Point(426, 84);
      this.label34.Name = "label34";
      this.label34.Size = new System.Drawing.Size(23, 13);
      this.label34.TabIndex = 20;
      this.label34.Text = "MB";
      //
      // numericMemoryTrigger3
      //
      this.numericMemoryTrigger3.Location = new System.Drawing.Point(362, 82);
      this.numericMemoryTrigger3.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
      this.numericMemoryTrigger3.Name = "numericMemoryTrigger3";
      this.numericMemoryTrigger3.Size = new System.Drawing.Size(58, 20);
      this.numericMemoryTrigger3.TabIndex = 74;
      //
      // label33
      //
      this.label33.AutoSize = true;
      this.label33.Location = new System.Drawing.Point(230, 84);
      this.label33.Name = "label33";
      this.label33.Size = new System.Drawing.Size(126, 13);
      this.label33.TabIndex = 18;
      this.label33.Text = "Memory Usage Trigger 3:";
      //
      // label32
      //
      this.label32.AutoSize = true;
      this.label32.Location = new System.Drawing.Point(426, 58);
      this.label32.Name = "label32";
      this.label32.Size = new System.Drawing.Size(23, 13);
      this.label32.TabIndex = 17;
      this.label32.Text = "MB";
      //
      // numericMemoryTrigger2
      //
      this.numericMemoryTrigger2.Location = new System.Drawing.Point(362, 56);
      this.numericMemoryTrigger2.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
      this.numericMemoryTrigger2.Name = "numericMemoryTrigger2";
      this.numericMemoryTrigger2.Size = new System.Drawing.Size(58, 20);
      this.numericMemoryTrigger2.TabIndex = 73;
      //
      // label31
      //
      this.label31.AutoSize = true;
      this.label31.Location = new System.Drawing.Point(230, 58);
      this.label31.Name = "label31";
      this.label31.Size = new System.Drawing.Size(126, 13);
      this.label31.TabIndex = 15;
      this.label31.Text = "Memory Usage Trigger 2:";
      //
      // label30
      //
      this.label30.AutoSize = true;
      this.label30.Location = new System.Drawing.Point(177, 58);
      this.label30.Name = "label30";
      this.label30.Size = new System.Drawing.Size(15, 13);
      this.label30.TabIndex = 14;
      this.label30.Text = "%";
      //
      // numericCPUTrigger
      //
      this.numericCPUTrigger.Location = new System.Drawing.Point(117, 56);
      this.numericCPUTrigger.Name = "numericCPUTrigger";
      this.numericCPUTrigger.Size = new System.Drawing.Size(54, 20);
      this.numericCPUTrigger.TabIndex = 72;
      //
      // label29
      //
      this.label29.AutoSize = true;
      this.label29.Location = new System.Drawing.Point(6, 58);
      this.label29.Name = "label29";
      this.label29.Size = new System.Drawing.Size(102, 13);
      this.label29.TabIndex = 12;
      this.label29.Text = "CPU Usage Trigger:";
      //
      // label28
      //
      this.label28.AutoSize = true;
      this.label28.Location = new System.Drawing.Point(426, 32);
      this.label28.Name = "label28";
      this.label28.Size = new System.Drawing.Size(23, 13);
      this.label28.TabIndex = 11;
      this.label28.Text = "MB";
      //
      // numericMemoryTrigger1
      //
      this.numericMemoryTrigger1.Location = new System.Drawing.Point(362, 30);
      this.numericMemoryTrigger1.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
      this.numericMemoryTrigger1.Name = "numericMemoryTrigger1";
      this.numericMemoryTrigger1.Size = new System.Drawing.Size(58, 20);
      this.numericMemoryTrigger1.TabIndex = 71;
      //
      // label27
      //
      this.label27.AutoSize = true;
      this.label27.Location = new System.Drawing.Point(230, 32);
      this.label27.Name = "label27";
      this.label27.Size = new System.Drawing.Size(126, 13);
      this.label27.TabIndex = 9;
      this.label27.Text = "Memory Usage Trigger 1:";
      //
      // label26
      //
      this.label26.AutoSize = true;
      this.label26.Location = new System.Drawing.Point(177, 32);
      this.label26.Name = "label26";
      this.label26.Size = new System.Drawing.Size(47, 13);
      this.label26.TabIndex = 8;
      this.label26.Text = "seconds";
      //
      // numericTrapsInterval
      //
      this.numericTrapsInterval.DecimalPlaces = 1;
      this.numericTrapsInterval.Location = new System.Drawing.Point(117, 30);
      this.numericTrapsInterval.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
      this.numericTrapsInterval.Name = "numericTrapsInterval";
      this.numericTrapsInterval.Size = new System.Drawing.Size(54, 20);
      this.numericTrapsInterval.TabIndex = 70;
      //
      // label25
      //
      this.label25.AutoSize = true;
      this.label25.Location = new System.Drawing.Point(6, 32);
      this.label25.Name = "label25";
      this.label25.Size = new System.Drawing.Size(105, 13);
      this.label25.TabIndex = 6;
      this.label25.Text = "Repeat Traps Every:";
      //
      // checkBoxEnableTraps
      //
      this.checkBoxEnableTraps.AutoSize = true;
      this.checkBoxEnableTraps.Location = new System.Drawing.Point(15, 0);
      this.checkBoxEnableTraps.Name = "checkBoxEnableTraps";
      this.checkBoxEnableTraps.Size = new System.Drawing.Size(115, 17);
      this.checkBoxEnableTraps.TabIndex = 60;
      this.checkBoxEnableTraps.Text = "Send SNMP Traps";
      this.checkBoxEnableTraps.UseVisualStyleBackColor = true;
      this.checkBoxEnableTraps.CheckedChanged += new System.EventHandler(this.checkBoxEnableTraps_CheckedChanged);
      //
      // numericAgentPort
      //
      this.numericAgentPort.Location = new System.Drawing.Point(161, 56);
      this.numericAgentPort.Maximum = new decimal(new int[] {
            63335,
            0,
            0,
            0});
      this.numericAgentPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericAgentPort.Name = "numericAgentPort";
      this.numericAgentPort.Size = new System.Drawing.Size(78, 20);
      this.numericAgentPort.TabIndex = 31;
      this.numericAgentPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      //
      // label24
      //
      this.label24.AutoSize = true;
      this.label24.Location = new System.Drawing.Point(6, 62);
      this.label24.Name = "label24";
      this.label24.Size = new System.Drawing.Size(129, 13);
      this.label24.TabIndex = 3;
      this.label24.Text = "SNMP Master Agent Port:";
      //
      // comboAgentAddress
      //
      this.comboAgentAddress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.comboAgentAddress.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.comboAgentAddress.FormattingEnabled = true;
      this.comboAgentAddress.ItemHeight = 13;
      this.comboAgentAddress.Location = new System.Drawing.Point(160, 29);
      this.comboAgentAddress.MaxDropDownItems = 10;
      this.comboAgentAddress.Name = "comboAgentAddress";
      this.comboAgentAddress.SaveKey = "PreferencesSnmpAgentAddress";
      this.comboAgentAddress.Size = new System.Drawing.Size(211, 21);
      this.comboAgentAddress.TabIndex = 30;
      //
      // label23
      //
      this.label23.AutoSize = true;
      this.label23.Location = new System.Drawing.Point(6, 32);
      this.label23.Name = "label23";
      this.label23.Size = new System.Drawing.Size(148, 13);
      this.label23.TabIndex = 1;
      this.label23.Text = "SNMP Master Agent Address:";
      //
      // checkBoxEnableSNMP
      //
      this.checkBoxEnableSNMP.AutoSize = true;
      this.checkBoxEnableSNMP.Location = new System.Drawing.Point(15, 0);
      this.checkBoxEnableSNMP.Name = "checkBoxEnableSNMP";
      this.checkBoxEnableSNMP.Size = new System.Drawing.Size(93, 17);
      this.checkBoxEnableSNMP.TabIndex = 20;
      this.checkBoxEnableSNMP.Text = "Enable SNMP";
      this.checkBoxEnableSNMP.UseVisualStyleBackColor = true;
      this.checkBoxEnableSNMP.CheckedChanged += new System.EventHandler(this.checkBoxEnableSNMP_CheckedChanged);
      //
      // TabPageMP4
      //
      this.TabPageMP4.Controls.Add(this.preferencesDefaultMP4);
      this.TabPageMP4.Location = new System.Drawing.Point(4, 22);
      this.TabPageMP4.Name = "TabPageMP4";
      this.TabPageMP4.Size = new System.Drawing.Size(464, 292);
      this.TabPageMP4.TabIndex = 4;
      this.TabPageMP4.Text = "MP4";
      this.TabPageMP4.UseVisualStyleBackColor = true;
      //
      // preferencesDefaultMP4
      //
      this.preferencesDefaultMP4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
      this.preferencesDefaultMP4.Location = new System.Drawing.Point(0, 0);
      this.preferencesDefaultMP4.Name = "preferencesDefaultMP4";
      this.preferencesDefaultMP4.OutputType = JobFile.Output.OutputTypeEnum.MP4;
      this.preferencesDefaultMP4.Size = new System.Drawing.Size(465, 243);
      this.preferencesDefaultMP4.TabIndex = 2;
      //
      // Preferences
      //
      this.AcceptButton = this.buttonOK;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(508, 507);
      this.Controls.Add(this.tabControlPrefs);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.buttonCancel);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Preferences";
      this.SaveKey = "PreferencesDialog";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Preferences";
      this.tabControlPrefs.ResumeLayout(false);
      this.pageFileLocations.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.pageFileLogging.ResumeLayout(false);
      this.groupLogFileRolling.ResumeLayout(false);
      this.groupLogFileRolling.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericRollSizeLimit)).EndInit();
      this.groupLoggingSettings.ResumeLayout(false);
      this.groupLoggingSettings.PerformLayout();
      this.groupLogFileLocations.ResumeLayout(false);
      this.groupLogFileLocations.PerformLayout();
      this.tabPage2.ResumeLayout(false);
      this.groupBox4.ResumeLayout(false);
      this.TabControlOutputTypes.ResumeLayout(false);
      this.TabPageRARV.ResumeLayout(false);
      this.TabPageThreeGPPR5.ResumeLayout(false);
      this.TabPageThreeGPPR6.ResumeLayout(false);
      this.TabPageMP3.ResumeLayout(false);
      this.tabPageAVSignalDetection.ResumeLayout(false);
      this.tabPageAVSignalDetection.PerformLayout();
      this.groupBox5.ResumeLayout(false);
      this.groupBox5.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericFrozenTime)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericFrozenComplexity)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericNoisyTime)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericNoisyComplexity)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericNoSignalTime)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericNoSignalComplexity)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericOutOfPhaseSeconds)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericClippingSeconds)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericImbalanceSeconds)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericSilenceSeconds)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericSilenceLevel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericAnalyzeVideoTime)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericSuppressMessagesTime)).EndInit();
      this.tabPage7.ResumeLayout(false);
      this.groupBox6.ResumeLayout(false);
      this.groupBox6.PerformLayout();
      this.groupBox7.ResumeLayout(false);
      this.groupBox7.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericMemoryTrigger3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericMemoryTrigger2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericCPUTrigger)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericMemoryTrigger1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericTrapsInterval)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericAgentPort)).EndInit();
      this.TabPageMP4.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    public Preferences()
    {
      InitializeComponent();
      Icon = SKU.BrandedIcon;
      // Copies the functional areas into the checked list, skipping empty names. Both transfer
      // methods later address this list as index i-1, which lines up only while the single empty
      // name is the first array entry. For example, with entries {"", x, y}, x at i = 1 lands in
      // list row 0.
      foreach (string s in PreferencesFile.AllFunctionalAreas) {
        if (s != "")
          listBoxFunctionalArea.Items.Add(s);
      }
      // Must run before PreferencesToControls, which reads PreferencesFile.Preferences directly.
      PreferencesFile.DeserializeFromFileInteractive();

      PreferencesToControls();


      // Per-output-type key prefixes. They are assigned after the Values were copied into these
      // controls.
      preferencesDefaultRARV.SaveKeyPrefix = "PreferencesRARV";
      preferencesDefaultR5.SaveKeyPrefix   = "PreferencesR5";
      preferencesDefaultMP4.SaveKeyPrefix = "PreferencesMP4";
      preferencesDefaultR6.SaveKeyPrefix   = "PreferencesR6";
      preferencesDefaultMP3.SaveKeyPrefix  = "PreferencesMP3";

      // Tabs for output types the codec table disallows are only removed from view. Their controls
      // still exist, and ControlsToPreferences still reads their Values back.
      if (!CodecTable.IsAllowedToCreateOutputType(JobFile.Output.OutputTypeEnum.MP3)) {
        TabControlOutputTypes.TabPages.Remove(TabPageMP3);
      }
      if (!CodecTable.IsAllowedToCreateOutputType(JobFile.Output.OutputTypeEnum.THREEGPP_R5)) {
        TabControlOutputTypes.TabPages.Remove(TabPageThreeGPPR5);
      }
      if (!CodecTable.IsAllowedToCreateOutputType(JobFile.Output.OutputTypeEnum.MP4)) {
        TabControlOutputTypes.TabPages.Remove(TabPageMP4);
      }
      if (!CodecTable.IsAllowedToCreateOutputType(JobFile.Output.OutputTypeEnum.THREEGPP_R6)) {
        TabControlOutputTypes.TabPages.Remove(TabPageThreeGPPR6);
      }
      if (!CodecTable.IsAllowedToCreateOutputType(JobFile.Output.OutputTypeEnum.RA_RV)) {
        TabControlOutputTypes.TabPages.Remove(TabPageRARV);
      }

      // As with the output tabs, the AV watchdog controls stay alive when their tab is removed,
      // and they are still loaded and saved.
      if (!SKU.EnableAVSignalDetection) {
        tabControlPrefs.TabPages.Remove(tabPageAVSignalDetection);
      }
    }

    /// <summary>
    /// Derives every enabled state from the current check states alone, so it is safe to call
    /// repeatedly and in any order. The end of PreferencesToControls and every checkbox and radio
    /// handler call it.
    /// </summary>
    private void CheckFormValues()
    {
      comboTmp.Enabled    = radioTmpOther.Checked;
      buttonTmpBrowse.Enabled = radioTmpOther.Checked;

      // With rolling off, both modes and both limits are disabled. With rolling on, exactly one
      // limit input is enabled, chosen by which radio is checked.
      if (checkEnableLogFileRolling.Checked) {
        radioSizeBasedRoll.Enabled = true;
        radioTimeBasedRoll.Enabled = true;
        if (radioSizeBasedRoll.Checked) {
          numericRollSizeLimit.Enabled = true;
          comboRollTimeLimit.Enabled = false;
        } else {
          numericRollSizeLimit.Enabled = false;
          comboRollTimeLimit.Enabled = true;
        }
      } else {
        radioSizeBasedRoll.Enabled = false;
        numericRollSizeLimit.Enabled = false;
        radioTimeBasedRoll.Enabled = false;
        comboRollTimeLimit.Enabled = false;
      }

      bool enableAudio = checkBoxAudioWatchdogs.Checked;
      label1.Enabled = enableAudio;
      numericSilenceLevel.Enabled = enableAudio;
      label2.Enabled = enableAudio;
      numericSilenceSeconds.Enabled = enableAudio;
      label3.Enabled = enableAudio;
      label4.Enabled = enableAudio;
      numericImbalanceSeconds.Enabled = enableAudio;
      label5.Enabled = enableAudio;
      label6.Enabled = enableAudio;
      numericClippingSeconds.Enabled = enableAudio;
      label7.Enabled = enableAudio;
      label8.Enabled = enableAudio;
      numericOutOfPhaseSeconds.Enabled = enableAudio;
      label9.Enabled = enableAudio;

      bool enableVideo = checkBoxVideoWatchdogs.Checked;
      label10.Enabled = enableVideo;
      numericNoSignalComplexity.Enabled = enableVideo;
      label11.Enabled = enableVideo;
      numericNoSignalTime.Enabled = enableVideo;
      label12.Enabled = enableVideo;
      label13.Enabled = enableVideo;
      numericNoisyComplexity.Enabled = enableVideo;
      label14.Enabled = enableVideo;
      numericNoisyTime.Enabled = enableVideo;
      label15.Enabled = enableVideo;
      label16.Enabled = enableVideo;
      numericFrozenComplexity.Enabled = enableVideo;
      label17.Enabled = enableVideo;
      numericFrozenTime.Enabled = enableVideo;
      label18.Enabled = enableVideo;

      bool enableSnmp = checkBoxEnableSNMP.Checked;
      label23.Enabled = enableSnmp;
      comboAgentAddress.Enabled = enableSnmp;
      label24.Enabled = enableSnmp;
      numericAgentPort.Enabled = enableSnmp;
      checkBoxEnableTraps.Enabled = enableSnmp;
      // Trap settings need both SNMP and traps checked. Unchecking SNMP greys them out even when
      // the traps box is still checked.
      bool enableTraps = checkBoxEnableTraps.Checked && enableSnmp;
      label25.Enabled = enableTraps;
      numericTrapsInterval.Enabled = enableTraps;
      label27.Enabled = enableTraps;
      numericMemoryTrigger1.Enabled = enableTraps;
      label28.Enabled = enableTraps;
      label29.Enabled = enableTraps;
      numericCPUTrigger.Enabled = enableTraps;
      label30.Enabled = enableTraps;
      label31.Enabled = enableTraps;
      numericMemoryTrigger2.Enabled = enableTraps;
      label32.Enabled = enableTraps;
      label33.Enabled = enableTraps;
      numericMemoryTrigger3.Enabled = enableTraps;
      label34.Enabled = enableTraps;

      // OK stays disabled while an encoder is running, so preferences cannot be saved then. The
      // check is repeated only when CheckFormValues runs again after some check state changes.
      if (EncoderControl.IsEncoderRunning()) {
        buttonOK.Enabled = false;
      } else {
        buttonOK.Enabled = true;
      }

    }

    /// <summary>
    /// Linear scan that returns the position of the first item whose ToString, lowercased, equals
    /// item, or -1 if none matches. The argument is not lowercased, so callers must pass it in
    /// lower case. For items {"Daily"}, passing "daily" gives 0 and passing "Daily" gives -1.
    /// </summary>
    public int CaseInsensitiveListBoxIndexOf(ListBox listbox, string item)
    {
      int i = 0;
      foreach(object obj in listbox.Items) {
        if (obj.ToString().ToLower() == item) return i;
        i++;
      }
      return -1;
    }
              
    public void PreferencesToControls()
    {
      comboAudienceDirectory.Text = PreferencesFile.Preferences.DefaultAudienceTemplateDirectory;
      comboServerDirectory.Text   = PreferencesFile.Preferences.DefaultDestinationTemplateDirectory;
      comboTmp.Text               = PreferencesFile.Preferences.DefaultTemporaryDirectory;
      // An empty stored temporary directory selects the same-as-destination radio.
      // ControlsToPreferences writes "" for that radio, so the two directions agree.
      if (comboTmp.Text == "") {
        radioTmpOther.Checked = false;
        radioTmpSame.Checked = true;
      } else {
        radioTmpOther.Checked = true;
        radioTmpSame.Checked = false;
      }

      comboLogFile.Text = PreferencesFile.Preferences.FileLogging.Filename;
      if (PreferencesFile.Preferences.FileLogging.LogDetailedMessageFormat)
        listBoxMessageFormat.SelectedIndex = 0;
      else
        listBoxMessageFormat.SelectedIndex = 1;
      // Category entries are matched whole, and a saved list holding either info or informational
      // checks the Information row. Rows are only ever checked here, never cleared.
      if (PreferencesFile.Preferences.FileLogging.Category.IndexOf("error") != -1)
        listBoxMessageSeverity.SetItemChecked(0, true);
      if (PreferencesFile.Preferences.FileLogging.Category.IndexOf("warning") != -1)
        listBoxMessageSeverity.SetItemChecked(1, true);
      if (PreferencesFile.Preferences.FileLogging.Category.IndexOf("info") != -1 ||
          PreferencesFile.Preferences.FileLogging.Category.IndexOf("informational") != -1
         )
        listBoxMessageSeverity.SetItemChecked(2, true);
      if (PreferencesFile.Preferences.FileLogging.Category.IndexOf("diagnostic") != -1)
        listBoxMessageSeverity.SetItemChecked(3, true);
      {
        // i counts every array entry, including the skipped empty one, so the matching list row is
        // i-1.
        int i = 0;
        foreach (string s in PreferencesFile.AllFunctionalAreas) {
          if (s != "" 
              && PreferencesFile.Preferences.FileLogging.FunctionalArea.Contains(s))
            listBoxFunctionalArea.SetItemChecked(i-1, true);
          i++;
        }
      }

      checkEnableLogFileRolling.Checked = PreferencesFile.Preferences.FileLogging.EnableRolling;
      if (PreferencesFile.Preferences.FileLogging.RollType == PreferencesFile.LogRollTypeEnum.SIZE)
        radioSizeBasedRoll.Checked = true;
      else
        radioTimeBasedRoll.Checked = true;
      numericRollSizeLimit.Value = PreferencesFile.Preferences.FileLogging.SizeLimit;
      {
        // Looks up the stored period text among the combo items. An unmatched value selects index
        // 0, which is Hourly.
        int i = comboRollTimeLimit.Items.IndexOf(PreferencesFile.Preferences.FileLogging.TimeLimit);
        if (i != -1)
          comboRollTimeLimit.SelectedIndex = i;
        else comboRollTimeLimit.SelectedIndex = 0;
      }

      // Each output control receives its own preference block, including the controls whose tabs
      // the constructor then removes.
      preferencesDefaultRARV.Values = PreferencesFile.Preferences.RARVPreferences;
      preferencesDefaultR5.Values   = PreferencesFile.Preferences.R5Preferences;
      preferencesDefaultR6.Values   = PreferencesFile.Preferences.R6Preferences;
      preferencesDefaultMP3.Values  = PreferencesFile.Preferences.MP3Preferences;
      preferencesDefaultMP4.Values  = PreferencesFile.Preferences.MP4Preferences;
      
      // The stored flags mean disabled, so each checkbox shows their negation.
      // ControlsToPreferences applies the same inversion when saving.
      checkBoxAudioWatchdogs.Checked = !PreferencesFile.Preferences.AudioSignalDetectionDisabled;
      numericSilenceLevel.Value = (decimal)PreferencesFile.Preferences.SilenceThreshold;
      numericSilenceSeconds.Value = (decimal)PreferencesFile.Preferences.SilenceThresholdDuration;
      numericImbalanceSeconds.Value = (decimal)PreferencesFile.Preferences.ChannelImbalanceThresholdDuration;
      numericClippingSeconds.Value = (decimal)PreferencesFile.Preferences.ClippingThresholdDuration;
      numericOutOfPhaseSeconds.Value = (decimal)PreferencesFile.Preferences.OutOfPhaseThresholdDuration;

      checkBoxVideoWatchdogs.Checked = !PreferencesFile.Preferences.VideoSignalDetectionDisabled;
      numericNoSignalComplexity.Value = (decimal)PreferencesFile.Preferences.NoSignalComplexityThreshold;
      numericNoSignalTime.Value  = (decimal)PreferencesFile.Preferences.NoSignalThresholdDuration;
      numericNoisyComplexity.Value  = (decimal)PreferencesFile.Preferences.NoisySignalComplexityThreshold;
      numericNoisyTime.Value  = (decimal)PreferencesFile.Preferences.NoisySignalThresholdDuration;
      numericFrozenComplexity.Value  = (decimal)PreferencesFile.Preferences.FrozenSignalComplexityChangeThreshold;
      numericFrozenTime.Value  = (decimal)PreferencesFile.Preferences.FrozenSignalThresholdDuration;
      // Shows one suppression time for two stored intervals: their average in seconds, divided by
      // 60. For example, 120 and 180 seconds average to 150, which shows as 2.5 minutes. Saving
      // then writes 150 to both intervals.
      numericSuppressMessagesTime.Value = (decimal)((float)((PreferencesFile.Preferences.NoSignalReportingInterval + PreferencesFile.Preferences.SilenceReportingInterval) / 2) / 60d);
      numericAnalyzeVideoTime.Value = (decimal)PreferencesFile.Preferences.FramePollInterval;

      checkBoxEnableSNMP.Checked = !PreferencesFile.Preferences.SnmpDisabled;
      comboAgentAddress.Text = PreferencesFile.Preferences.MasterAddress;
      numericAgentPort.Value = (decimal)PreferencesFile.Preferences.MasterPort;
      checkBoxEnableTraps.Checked = PreferencesFile.Preferences.SendTraps;
      numericTrapsInterval.Value = (decimal)PreferencesFile.Preferences.TrapRepeatInterval;
      numericCPUTrigger.Value = (decimal)PreferencesFile.Preferences.TrapCpuUsage;
      numericMemoryTrigger1.Value = (decimal)PreferencesFile.Preferences.TrapMemUsage1;
      numericMemoryTrigger2.Value = (decimal)PreferencesFile.Preferences.TrapMemUsage2;
      numericMemoryTrigger3.Value = (decimal)PreferencesFile.Preferences.TrapMemUsage3;

      // Runs last so that the enabled states reflect the check states just loaded.
      CheckFormValues();
    }
        
    public void ControlsToPreferences()
    {
      PreferencesFile.Preferences.DefaultAudienceTemplateDirectory = comboAudienceDirectory.Text;
      PreferencesFile.Preferences.DefaultDestinationTemplateDirectory   = comboServerDirectory.Text;
      // Blank template directories fall back to the built-in directories, so neither of these two
      // preferences is saved empty.
      if (PreferencesFile.Preferences.DefaultAudienceTemplateDirectory == "")
        PreferencesFile.Preferences.DefaultAudienceTemplateDirectory = PreferencesFile.BuiltinAudienceTemplateDirectory;
      if (PreferencesFile.Preferences.DefaultDestinationTemplateDirectory == "")
        PreferencesFile.Preferences.DefaultDestinationTemplateDirectory = PreferencesFile.BuiltinDestinationTemplateDirectory;

      // Writes "" for the same-as-destination choice, which is the value PreferencesToControls
      // reads back as that radio. Any text left in the disabled combo is dropped.
      if (radioTmpOther.Checked) {
        PreferencesFile.Preferences.DefaultTemporaryDirectory = comboTmp.Text;
      } else {
        PreferencesFile.Preferences.DefaultTemporaryDirectory = "";
      }

      PreferencesFile.Preferences.FileLogging.Filename = comboLogFile.Text;
      if (listBoxMessageFormat.SelectedIndex == 0)
        PreferencesFile.Preferences.FileLogging.LogDetailedMessageFormat = true;            
      else
        PreferencesFile.Preferences.FileLogging.LogDetailedMessageFormat = false;

      // Rebuilt from scratch from the checked rows, so unchecked severities drop out. The
      // Information row is saved as info, which the load path also accepts.
      List<string> categoryList = new List<string>();
      if (listBoxMessageSeverity.CheckedIndices.IndexOf(0) != -1)
        categoryList.Add("error");
      if (listBoxMessageSeverity.CheckedIndices.IndexOf(1) != -1)
        categoryList.Add("warning");
      if (listBoxMessageSeverity.CheckedIndices.IndexOf(2) != -1)
        categoryList.Add("info");
      if (listBoxMessageSeverity.CheckedIndices.IndexOf(3) != -1)
        categoryList.Add("diagnostic");
      PreferencesFile.Preferences.FileLogging.Category = categoryList;
      {
        List<string> functionalAreaList = new List<string>();
        int i = 0;
        foreach (string s in PreferencesFile.AllFunctionalAreas) {
          // Uses the same i-1 offset as the load path: the entry at array index i is kept when
          // list row i-1 is checked. The s != "" test short-circuits, so row -1 is never looked up
          // for the leading empty entry.
          if (s != "" && listBoxFunctionalArea.CheckedIndices.IndexOf(i-1)!= -1)
            functionalAreaList.Add(s);
          i++;
        }
        PreferencesFile.Preferences.FileLogging.FunctionalArea = functionalAreaList;
      }
      
      PreferencesFile.Preferences.FileLogging.EnableRolling = checkEnableLogFileRolling.Checked;
      if (radioSizeBasedRoll.Checked)
        PreferencesFile.Preferences.FileLogging.RollType = PreferencesFile.LogRollTypeEnum.SIZE;
      else
        PreferencesFile.Preferences.FileLogging.RollType = PreferencesFile.LogRollTypeEnum.TIME;      
      // The decimal-to-int cast truncates, but this control has no decimal places, so whole
      // megabytes pass through unchanged.
      PreferencesFile.Preferences.FileLogging.SizeLimit = (int)numericRollSizeLimit.Value;
      // Stores the item text. PreferencesToControls always sets SelectedIndex and a DropDownList
      // cannot be cleared by typing, so a selection is present here.
      PreferencesFile.Preferences.FileLogging.TimeLimit = (string)comboRollTimeLimit.SelectedItem;

      PreferencesFile.Preferences.RARVPreferences = preferencesDefaultRARV.Values;
      PreferencesFile.Preferences.R5Preferences = preferencesDefaultR5.Values;
      PreferencesFile.Preferences.MP4Preferences = preferencesDefaultMP4.Values;
      PreferencesFile.Preferences.R6Preferences = preferencesDefaultR6.Values;
      PreferencesFile.Preferences.MP3Preferences = preferencesDefaultMP3.Values;

      bool enableAudio = checkBoxAudioWatchdogs.Checked;
      PreferencesFile.Preferences.AudioSignalDetectionDisabled = !enableAudio;
      PreferencesFile.Preferences.SilenceThreshold = (double)numericSilenceLevel.Value;
      PreferencesFile.Preferences.SilenceThresholdDuration  = (int)numericSilenceSeconds.Value;
      PreferencesFile.Preferences.ChannelImbalanceThresholdDuration = 
      (int)numericImbalanceSeconds.Value;
      PreferencesFile.Preferences.ClippingThresholdDuration = 
      (int)numericClippingSeconds.Value;
      PreferencesFile.Preferences.OutOfPhaseThresholdDuration = 
      (int)numericOutOfPhaseSeconds.Value;

      bool enableVideo = checkBoxVideoWatchdogs.Checked;
      PreferencesFile.Preferences.VideoSignalDetectionDisabled = !enableVideo;
      PreferencesFile.Preferences.NoSignalComplexityThreshold= (double)
      numericNoSignalComplexity.Value;
      PreferencesFile.Preferences.NoSignalThresholdDuration  = (int)
      numericNoSignalTime.Value;
      PreferencesFile.Preferences.NoisySignalComplexityThreshold = (double)
      numericNoisyComplexity.Value;
      PreferencesFile.Preferences.NoisySignalThresholdDuration  = (int)
      numericNoisyTime.Value;
      PreferencesFile.Preferences.FrozenSignalComplexityChangeThreshold  = (double)
      numericFrozenComplexity.Value;
      PreferencesFile.Preferences.FrozenSignalThresholdDuration  = (int)
      numericFrozenTime.Value;
      // One minute value drives both intervals: minutes times 60, rounded to whole seconds. For
      // example, 2.5 gives 150 for both and 0.1 gives 6.
      PreferencesFile.Preferences.NoSignalReportingInterval     = 
          PreferencesFile.Preferences.SilenceReportingInterval = 
          (int)Math.Round(numericSuppressMessagesTime.Value * 60);
      PreferencesFile.Preferences.FramePollInterval = (int) numericAnalyzeVideoTime.Value;

      PreferencesFile.Preferences.SnmpDisabled = !checkBoxEnableSNMP.Checked;
      PreferencesFile.Preferences.MasterAddress = comboAgentAddress.Text;
      PreferencesFile.Preferences.MasterPort = (int) numericAgentPort.Value;
      PreferencesFile.Preferences.SendTraps = checkBoxEnableTraps.Checked;
      // The int cast drops the tenth of a second the control allows, so 12.7 is stored as 12.
      PreferencesFile.Preferences.TrapRepeatInterval = (int) numericTrapsInterval.Value;
      PreferencesFile.Preferences.TrapCpuUsage = (int) numericCPUTrigger.Value;
      PreferencesFile.Preferences.TrapMemUsage1 = (int) numericMemoryTrigger1.Value;
      PreferencesFile.Preferences.TrapMemUsage2 = (int) numericMemoryTrigger2.Value;
      PreferencesFile.Preferences.TrapMemUsage3 = (int) numericMemoryTrigger3.Value;
      
      // Writes the file only after every field has been copied, so all changes from this dialog
      // are saved in one step.
      PreferencesFile.SerializeToFileInteractive();
    }
  
    void buttonAudienceBrowse_Click(object sender, EventArgs e)
    {
      // Starts the folder browser at the current combo text and replaces that text only when the
      // user presses OK. Cancelling leaves a typed path untouched.
      FolderBrowserDialog dlg = new FolderBrowserDialog();
      dlg.Description = "Select the directory for audience templates";
      dlg.SelectedPath = comboAudienceDirectory.Text;
      if (dlg.ShowDialog() == DialogResult.OK) {
        comboAudienceDirectory.Text = dlg.SelectedPath;
      }
    }

    void buttonServerBrowse_Click(object sender, EventArgs e)
    {
      // Same pattern as the audience browser, applied to the server template combo.
      FolderBrowserDialog dlg = new FolderBrowserDialog();
      dlg.Description = "Select the directory for server templates";
      dlg.SelectedPath = comboServerDirectory.Text;
      if (dlg.ShowDialog() == DialogResult.OK) {
        comboServerDirectory.Text = dlg.SelectedPath;
      }
    }

    void buttonTmpBrowse_Click(object sender, EventArgs e)
    {
      // Same pattern for the temporary directory. Its browse button is enabled only while the
      // Other radio is checked.
      FolderBrowserDialog dlg = new FolderBrowserDialog();
      dlg.Description = "Select the directory for temporary files";
      dlg.SelectedPath = comboTmp.Text;
      if (dlg.ShowDialog() == DialogResult.OK) {
        comboTmp.Text = dlg.SelectedPath;
      }
    }
  
    /// <summary>
    /// Saves before closing. Cancel is bound to DialogResult.Cancel in the designer and never calls
    /// ControlsToPreferences or writes the file.
    /// </summary>
    void buttonOK_Click(object sender, EventArgs e)
    {
      this.ControlsToPreferences();
      DialogResult = DialogResult.OK;
      this.Close();
    }

    void comboPattern_SelectedIndexChanged(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Radio handlers only re-run CheckFormValues. CheckedChanged fires on both radios of a pair,
    /// so one click calls it twice, with the same result.
    /// </summary>
    void radioTmpSame_CheckedChanged(object sender, EventArgs e)
    {
      CheckFormValues();
    }

    void radioTmpOther_CheckedChanged(object sender, EventArgs e)
    {
      CheckFormValues();
    }

    void buttonLogFileBrowse_Click(object sender, EventArgs e)
    {
      // A save dialog lets the user name a log file that does not exist yet. It is seeded with the
      // current path, and RestoreDirectory puts the process working directory back after it
      // closes.
      SaveFileDialog saveFileDialog1 = new SaveFileDialog();
      saveFileDialog1.FileName = comboLogFile.Text;
      saveFileDialog1.Filter = "Log Files (*.log)|*.log|Text files (*.txt)|*.txt|All Files (*.*)|*.*";
      saveFileDialog1.FilterIndex = 0;
      saveFileDialog1.RestoreDirectory = true;

      if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
        comboLogFile.Text = saveFileDialog1.FileName;
      }
    }

    void checkEnableLogFileRolling_CheckedChanged(object sender, EventArgs e)
    {
      CheckFormValues();
    }

    void radioSizeBasedRoll_CheckedChanged(object sender, EventArgs e)
    {
      CheckFormValues();
    }

    void radioTimeBasedRoll_CheckedChanged(object sender, EventArgs e)
    {
      CheckFormValues();
    }

    /// <summary>
    /// Each checkbox handler defers to CheckFormValues, so the enabling rules live in one method.
    /// </summary>
    void checkBoxAudioWatchdogs_CheckedChanged(object sender, EventArgs e)
    {
      CheckFormValues();
    }

    void checkBoxVideoWatchdogs_CheckedChanged(object sender, EventArgs e)
    {
      CheckFormValues();
    }

    void checkBoxEnableSNMP_CheckedChanged(object sender, EventArgs e)
    {
      CheckFormValues();
    }

    void checkBoxEnableTraps_CheckedChanged(object sender, EventArgs e)
    {
      CheckFormValues();
    }
    
  }
}
