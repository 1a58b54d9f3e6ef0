namespace lannera
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("N/A");
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.Menubar = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStartJob = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStopJob = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCancelJob = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inputSettingsTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outputSettingsTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xmlTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.samplesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.productFeedbackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenubarControl = new System.Windows.Forms.ToolStripMenuItem();
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenubarView = new System.Windows.Forms.ToolStripMenuItem();
            this.viewLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.inputSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outputSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolbarNew = new System.Windows.Forms.ToolStripButton();
            this.toolbarOpen = new System.Windows.Forms.ToolStripButton();
            this.toolbarSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbarUndo = new System.Windows.Forms.ToolStripButton();
            this.toolbarRedo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbarStartJob = new System.Windows.Forms.ToolStripButton();
            this.toolbarStopJob = new System.Windows.Forms.ToolStripButton();
            this.toolbarCancelJob = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbarSettingsAdvisor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new ProgressBarToolStripItem();
            this.toolStripPercentage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar2 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.inputAudioDeviceBrowse = new System.Windows.Forms.Button();
            this.inputVideoDeviceBrowse = new System.Windows.Forms.Button();
            this.settingsAdvisor1 = new SettingsAdvisor();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripOpenButton = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSaveButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.tabXML = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textXml = new System.Windows.Forms.TextBox();
            this.tabMonitoring = new System.Windows.Forms.TabPage();
            this.monitoringControl = new TabPreview();
            this.tabOutput = new System.Windows.Forms.TabPage();
            this.outputTab = new TabOutput();
            this.tabInput = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.inputGroup = new System.Windows.Forms.GroupBox();
            this.labelDebugBanner = new System.Windows.Forms.Label();
            this.inputRadioButtonFile = new System.Windows.Forms.RadioButton();
            this.inputRadioButtonDevice = new System.Windows.Forms.RadioButton();
            this.avPanel = new System.Windows.Forms.Panel();
            this.maskedEndTime = new System.Windows.Forms.MaskedTextBox();
            this.maskedStartTime = new System.Windows.Forms.MaskedTextBox();
            this.comboInputFile = new PersistentComboBox();
            this.inputFileNameBrowse = new System.Windows.Forms.Button();
            this.checkStartTimeEnabled = new System.Windows.Forms.CheckBox();
            this.checkEndTimeEnabled = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.devicePanel = new System.Windows.Forms.Panel();
            this.maskedDuration = new System.Windows.Forms.MaskedTextBox();
            this.checkDuration = new System.Windows.Forms.CheckBox();
            this.audioLabel = new System.Windows.Forms.Label();
            this.videoLabel = new System.Windows.Forms.Label();
            this.inputVideoDevice = new System.Windows.Forms.ComboBox();
            this.inputAudioDevice = new System.Windows.Forms.ComboBox();
            this.audioVideoBox = new System.Windows.Forms.GroupBox();
            this.panelPrefilters = new System.Windows.Forms.FlowLayoutPanel();
            this.PanelInputAudioGain = new PanelInputAudioGainPrefilter();
            this.verticalPanelFiller5 = new VerticalPanelFiller();
            this.PanelInputAudioDelay = new PanelInputAudioDelayPrefilter();
            this.verticalPanelFiller4 = new VerticalPanelFiller();
            this.PanelInputCropping = new PanelInputCroppingPrefilter();
            this.verticalPanelFiller1 = new VerticalPanelFiller();
            this.PanelInputVideoDeinterlace = new PanelInputDeinterlacePrefilter();
            this.verticalPanelFiller2 = new VerticalPanelFiller();
            this.PanelInputVideoNoiseReduction = new PanelInputVideoNoiseReduction();
            this.verticalPanelFiller6 = new VerticalPanelFiller();
            this.PanelInputVideoResize = new PanelInputVideoResizePrefilter();
            this.verticalPanelFiller9 = new VerticalPanelFiller();
            this.PanelInputBlackLevel = new PanelInputBlackLevelPrefilter();
            this.verticalPanelFiller8 = new VerticalPanelFiller();
            this.sourceProperties = new SourcePropertiesControl();
            this.timelineMain = new TimelineControl();
            this.panelPreviewContainer = new System.Windows.Forms.Panel();
            this.inputPropertiesBox = new System.Windows.Forms.GroupBox();
            this.propertiesTree = new System.Windows.Forms.TreeView();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.Menubar.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.tabXML.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabMonitoring.SuspendLayout();
            this.tabOutput.SuspendLayout();
            this.tabInput.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.inputGroup.SuspendLayout();
            this.avPanel.SuspendLayout();
            this.devicePanel.SuspendLayout();
            this.audioVideoBox.SuspendLayout();
            this.panelPrefilters.SuspendLayout();
            this.inputPropertiesBox.SuspendLayout();
            this.TabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // Menubar
            // 
            this.Menubar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.controlToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.Menubar.Location = new System.Drawing.Point(0, 0);
            this.Menubar.Name = "Menubar";
            this.Menubar.Size = new System.Drawing.Size(792, 24);
            this.Menubar.TabIndex = 7;
            this.Menubar.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator17,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Image = lannera.Properties.Resources.rp_new_norm_16;
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.newToolStripMenuItem.Text = "New..";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = lannera.Properties.Resources.rp_open_norm_16;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.openToolStripMenuItem.Text = "Open..";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Image = lannera.Properties.Resources.rp_save_norm_16;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.saveToolStripMenuItem.Text = "Save..";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem1_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Image = lannera.Properties.Resources.rp_saveas_norm_16;
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.saveAsToolStripMenuItem.Text = "Save As..";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(156, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = lannera.Properties.Resources.rp_delete_norm_161;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItemX_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.preferencesToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // preferencesToolStripMenuItem
            // 
            this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            this.preferencesToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.preferencesToolStripMenuItem.Text = "Preferences...";
            this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.preferencesToolStripMenuItem1_Click);
            // 
            // controlToolStripMenuItem
            // 
            this.controlToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStartJob,
            this.menuStopJob,
            this.menuCancelJob});
            this.controlToolStripMenuItem.Name = "controlToolStripMenuItem";
            this.controlToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.controlToolStripMenuItem.Text = "&Control";
            // 
            // menuStartJob
            // 
            this.menuStartJob.Image = lannera.Properties.Resources.rp_start_norm_16;
            this.menuStartJob.Name = "menuStartJob";
            this.menuStartJob.Size = new System.Drawing.Size(137, 22);
            this.menuStartJob.Text = "Start Job";
            this.menuStartJob.Click += new System.EventHandler(this.menuStartJob_Click);
            // 
            // menuStopJob
            // 
            this.menuStopJob.Image = lannera.Properties.Resources.rp_stop_norm_16;
            this.menuStopJob.Name = "menuStopJob";
            this.menuStopJob.Size = new System.Drawing.Size(137, 22);
            this.menuStopJob.Text = "Stop Job";
            this.menuStopJob.Click += new System.EventHandler(this.menuStopJob_Click);
            // 
            // menuCancelJob
            // 
            this.menuCancelJob.Image = lannera.Properties.Resources.rp_cancel_norm_16;
            this.menuCancelJob.Name = "menuCancelJob";
            this.menuCancelJob.Size = new System.Drawing.Size(137, 22);
            this.menuCancelJob.Text = "Cancel Job";
            this.menuCancelJob.Click += new System.EventHandler(this.menuCancelJob_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inputSettingsTabToolStripMenuItem,
            this.outputSettingsTabToolStripMenuItem,
            this.xmlTabToolStripMenuItem,
            this.monitorTabToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // inputSettingsTabToolStripMenuItem
            // 
            this.inputSettingsTabToolStripMenuItem.Name = "inputSettingsTabToolStripMenuItem";
            this.inputSettingsTabToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D1)));
            this.inputSettingsTabToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.inputSettingsTabToolStripMenuItem.Text = "Input Settings Tab";
            this.inputSettingsTabToolStripMenuItem.Click += new System.EventHandler(this.inputSettingsTabToolStripMenuItem_Click);
            // 
            // outputSettingsTabToolStripMenuItem
            // 
            this.outputSettingsTabToolStripMenuItem.Name = "outputSettingsTabToolStripMenuItem";
            this.outputSettingsTabToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D2)));
            this.outputSettingsTabToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.outputSettingsTabToolStripMenuItem.Text = "Output Settings Tab";
            this.outputSettingsTabToolStripMenuItem.Click += new System.EventHandler(this.outputSettingsTabToolStripMenuItem_Click);
            // 
            // xmlTabToolStripMenuItem
            // 
            this.xmlTabToolStripMenuItem.Name = "xmlTabToolStripMenuItem";
            this.xmlTabToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D3)));
            this.xmlTabToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.xmlTabToolStripMenuItem.Text = "Monitoring Tab";
            this.xmlTabToolStripMenuItem.Click += new System.EventHandler(this.xmlTabToolStripMenuItem_Click);
            // 
            // monitorTabToolStripMenuItem
            // 
            this.monitorTabToolStripMenuItem.Name = "monitorTabToolStripMenuItem";
            this.monitorTabToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D4)));
            this.monitorTabToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.monitorTabToolStripMenuItem.Text = "Xml Tab";
            this.monitorTabToolStripMenuItem.Click += new System.EventHandler(this.previewTabToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.toolStripSeparator19,
            this.samplesToolStripMenuItem,
            this.toolStripSeparator21,
            this.productFeedbackToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Image = lannera.Properties.Resources.rp_help_norm_16;
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.contentsToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.contentsToolStripMenuItem.Text = "Contents..";
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(176, 6);
            // 
            // samplesToolStripMenuItem
            // 
            this.samplesToolStripMenuItem.Name = "samplesToolStripMenuItem";
            this.samplesToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.samplesToolStripMenuItem.Text = "Samples";
            this.samplesToolStripMenuItem.Click += new System.EventHandler(this.samplesToolStripMenuItem_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(176, 6);
            // 
            // productFeedbackToolStripMenuItem
            // 
            this.productFeedbackToolStripMenuItem.Name = "productFeedbackToolStripMenuItem";
            this.productFeedbackToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.productFeedbackToolStripMenuItem.Text = "Product &Feedback..";
            this.productFeedbackToolStripMenuItem.Click += new System.EventHandler(this.productFeedbackToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.aboutToolStripMenuItem.Text = "About..";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // MenubarControl
            // 
            this.MenubarControl.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolStripMenuItem,
            this.stopToolStripMenuItem});
            this.MenubarControl.Name = "MenubarControl";
            this.MenubarControl.Size = new System.Drawing.Size(54, 20);
            this.MenubarControl.Text = "Control";
            // 
            // startToolStripMenuItem
            // 
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            this.startToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.startToolStripMenuItem.Text = "Start";
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.stopToolStripMenuItem.Text = "Stop";
            // 
            // MenubarView
            // 
            this.MenubarView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewLogToolStripMenuItem,
            this.toolStripSeparator5,
            this.inputSettingsToolStripMenuItem,
            this.outputSettingsToolStripMenuItem,
            this.previewToolStripMenuItem});
            this.MenubarView.Name = "MenubarView";
            this.MenubarView.Size = new System.Drawing.Size(41, 20);
            this.MenubarView.Text = "View";
            // 
            // viewLogToolStripMenuItem
            // 
            this.viewLogToolStripMenuItem.Name = "viewLogToolStripMenuItem";
            this.viewLogToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.viewLogToolStripMenuItem.Text = "Log Viewer";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(158, 6);
            // 
            // inputSettingsToolStripMenuItem
            // 
            this.inputSettingsToolStripMenuItem.Name = "inputSettingsToolStripMenuItem";
            this.inputSettingsToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.inputSettingsToolStripMenuItem.Text = "Input Settings";
            // 
            // outputSettingsToolStripMenuItem
            // 
            this.outputSettingsToolStripMenuItem.Name = "outputSettingsToolStripMenuItem";
            this.outputSettingsToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.outputSettingsToolStripMenuItem.Text = "Output Settings";
            // 
            // previewToolStripMenuItem
            // 
            this.previewToolStripMenuItem.Name = "previewToolStripMenuItem";
            this.previewToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.previewToolStripMenuItem.Text = "Preview";
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolbarNew,
            this.toolbarOpen,
            this.toolbarSave,
            this.toolStripSeparator13,
            this.toolbarUndo,
            this.toolbarRedo,
            this.toolStripSeparator14,
            this.toolbarStartJob,
            this.toolbarStopJob,
            this.toolbarCancelJob,
            this.toolStripSeparator22,
            this.toolbarSettingsAdvisor});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(792, 25);
            this.toolStrip.TabIndex = 8;
            this.toolStrip.Text = "toolStrip1";
            this.toolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip_ItemClicked);
            // 
            // toolbarNew
            // 
            this.toolbarNew.Image = ((System.Drawing.Image)(resources.GetObject("toolbarNew.Image")));
            this.toolbarNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbarNew.Name = "toolbarNew";
            this.toolbarNew.Size = new System.Drawing.Size(48, 22);
            this.toolbarNew.Text = "New";
            this.toolbarNew.Click += new System.EventHandler(this.toolStripButton2_Click_1);
            // 
            // toolbarOpen
            // 
            this.toolbarOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolbarOpen.Image")));
            this.toolbarOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbarOpen.Name = "toolbarOpen";
            this.toolbarOpen.Size = new System.Drawing.Size(53, 22);
            this.toolbarOpen.Text = "Open";
            this.toolbarOpen.Click += new System.EventHandler(this.toolStripButton11_Click);
            // 
            // toolbarSave
            // 
            this.toolbarSave.Image = ((System.Drawing.Image)(resources.GetObject("toolbarSave.Image")));
            this.toolbarSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbarSave.Name = "toolbarSave";
            this.toolbarSave.Size = new System.Drawing.Size(51, 22);
            this.toolbarSave.Text = "Save";
            this.toolbarSave.Click += new System.EventHandler(this.toolStripButton12_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // toolbarUndo
            // 
            this.toolbarUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolbarUndo.Enabled = false;
            this.toolbarUndo.Image = ((System.Drawing.Image)(resources.GetObject("toolbarUndo.Image")));
            this.toolbarUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbarUndo.Name = "toolbarUndo";
            this.toolbarUndo.Size = new System.Drawing.Size(36, 22);
            this.toolbarUndo.Text = "Undo";
            // 
            // toolbarRedo
            // 
            this.toolbarRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolbarRedo.Enabled = false;
            this.toolbarRedo.Image = ((System.Drawing.Image)(resources.GetObject("toolbarRedo.Image")));
            this.toolbarRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbarRedo.Name = "toolbarRedo";
            this.toolbarRedo.Size = new System.Drawing.Size(36, 22);
            this.toolbarRedo.Text = "Redo";
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
            // 
            // toolbarStartJob
            // 
            this.toolbarStartJob.Image = ((System.Drawing.Image)(resources.GetObject("toolbarStartJob.Image")));
            this.toolbarStartJob.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbarStartJob.Name = "toolbarStartJob";
            this.toolbarStartJob.Size = new System.Drawing.Size(71, 22);
            this.toolbarStartJob.Text = "Start Job";
            this.toolbarStartJob.Click += new System.EventHandler(this.toolbarStartJob_Click);
            // 
            // toolbarStopJob
            // 
            this.toolbarStopJob.Image = ((System.Drawing.Image)(resources.GetObject("toolbarStopJob.Image")));
            this.toolbarStopJob.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbarStopJob.Name = "toolbarStopJob";
            this.toolbarStopJob.Size = new System.Drawing.Size(69, 22);
            this.toolbarStopJob.Text = "Stop Job";
            this.toolbarStopJob.Click += new System.EventHandler(this.toolbarStopJob_Click);
            // 
            // toolbarCancelJob
            // 
            this.toolbarCancelJob.Image = ((System.Drawing.Image)(resources.GetObject("toolbarCancelJob.Image")));
            this.toolbarCancelJob.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbarCancelJob.Name = "toolbarCancelJob";
            this.toolbarCancelJob.Size = new System.Drawing.Size(79, 22);
            this.toolbarCancelJob.Text = "Cancel Job";
            this.toolbarCancelJob.Click += new System.EventHandler(this.toolbarCancelJob_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(6, 25);
            // 
            // toolbarSettingsAdvisor
            // 
            this.toolbarSettingsAdvisor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbarSettingsAdvisor.Name = "toolbarSettingsAdvisor";
            this.toolbarSettingsAdvisor.Size = new System.Drawing.Size(89, 22);
            this.toolbarSettingsAdvisor.Text = "Settings Advisor";
            this.toolbarSettingsAdvisor.Click += new System.EventHandler(this.toolbarSettingsAdvisor_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel,
            this.toolStripProgressBar,
            this.toolStripPercentage});
            this.statusStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStrip.Location = new System.Drawing.Point(0, 494);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(792, 22);
            this.statusStrip.TabIndex = 9;
            this.statusStrip.Text = "statusStrip1";
            this.statusStrip.Resize += new System.EventHandler(this.statusStrip1_Resize);
            this.statusStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStrip1_ItemClicked);
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(50, 17);
            this.toolStripStatusLabel.Text = "Encoding";
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.BackColor = System.Drawing.Color.Transparent;
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(600, 20);
            // 
            // toolStripPercentage
            // 
            this.toolStripPercentage.Name = "toolStripPercentage";
            this.toolStripPercentage.Size = new System.Drawing.Size(30, 17);
            this.toolStripPercentage.Text = "xx%";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(97, 17);
            this.toolStripStatusLabel3.Text = "Status elapsed foo";
            // 
            // toolStripProgressBar2
            // 
            this.toolStripProgressBar2.Name = "toolStripProgressBar2";
            this.toolStripProgressBar2.Size = new System.Drawing.Size(100, 16);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(81, 17);
            this.toolStripStatusLabel1.Text = "100% 1:2/3:40";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(57, 17);
            this.toolStripStatusLabel2.Text = "Disk space";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            // 
            // contextMenu
            // 
            this.contextMenu.Name = "contextAudioDialog";
            this.contextMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // inputAudioDeviceBrowse
            // 
            this.inputAudioDeviceBrowse.Image = lannera.Properties.Resources.rp_sound_norm_16;
            this.inputAudioDeviceBrowse.Location = new System.Drawing.Point(383, 0);
            this.inputAudioDeviceBrowse.Name = "inputAudioDeviceBrowse";
            this.inputAudioDeviceBrowse.Size = new System.Drawing.Size(29, 23);
            this.inputAudioDeviceBrowse.TabIndex = 21;
            this.toolTip.SetToolTip(this.inputAudioDeviceBrowse, "Audio Device configuration");
            this.inputAudioDeviceBrowse.UseVisualStyleBackColor = true;
            this.inputAudioDeviceBrowse.Click += new System.EventHandler(this.inputAudioDeviceBrowse_Click);
            // 
            // inputVideoDeviceBrowse
            // 
            this.inputVideoDeviceBrowse.Image = lannera.Properties.Resources.rp_vid_norm_16;
            this.inputVideoDeviceBrowse.Location = new System.Drawing.Point(383, 25);
            this.inputVideoDeviceBrowse.Name = "inputVideoDeviceBrowse";
            this.inputVideoDeviceBrowse.Size = new System.Drawing.Size(29, 23);
            this.inputVideoDeviceBrowse.TabIndex = 24;
            this.toolTip.SetToolTip(this.inputVideoDeviceBrowse, "Video Device configuration");
            this.inputVideoDeviceBrowse.UseVisualStyleBackColor = true;
            this.inputVideoDeviceBrowse.Click += new System.EventHandler(this.inputVideoDeviceBrowse_Click);
            // 
            // settingsAdvisor1
            // 
            this.settingsAdvisor1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.settingsAdvisor1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.settingsAdvisor1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.settingsAdvisor1.Location = new System.Drawing.Point(0, 50);
            this.settingsAdvisor1.Name = "settingsAdvisor1";
            this.settingsAdvisor1.Size = new System.Drawing.Size(792, 80);
            this.settingsAdvisor1.TabIndex = 10;
            this.settingsAdvisor1.Visible = false;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(32, 22);
            this.toolStripButton1.Text = "New";
            // 
            // ToolStripOpenButton
            // 
            this.ToolStripOpenButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ToolStripOpenButton.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripOpenButton.Image")));
            this.ToolStripOpenButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripOpenButton.Name = "ToolStripOpenButton";
            this.ToolStripOpenButton.Size = new System.Drawing.Size(37, 22);
            this.ToolStripOpenButton.Text = "&Open";
            this.ToolStripOpenButton.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // ToolStripSaveButton
            // 
            this.ToolStripSaveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ToolStripSaveButton.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripSaveButton.Image")));
            this.ToolStripSaveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripSaveButton.Name = "ToolStripSaveButton";
            this.ToolStripSaveButton.Size = new System.Drawing.Size(35, 22);
            this.ToolStripSaveButton.Text = "Save";
            this.ToolStripSaveButton.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(36, 22);
            this.toolStripButton3.Text = "Undo";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(36, 22);
            this.toolStripButton4.Text = "Redo";
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(28, 22);
            this.toolStripButton8.Text = "Cut";
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(36, 22);
            this.toolStripButton7.Text = "Copy";
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(38, 22);
            this.toolStripButton6.Text = "Paste";
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton10.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton10.Image")));
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(35, 22);
            this.toolStripButton10.Text = "Start";
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton9.Image")));
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(33, 22);
            this.toolStripButton9.Text = "Stop";
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(38, 22);
            this.toolStripButton5.Text = "Batch";
            // 
            // tabXML
            // 
            this.tabXML.Controls.Add(this.groupBox4);
            this.tabXML.Location = new System.Drawing.Point(4, 22);
            this.tabXML.Name = "tabXML";
            this.tabXML.Size = new System.Drawing.Size(784, 409);
            this.tabXML.TabIndex = 5;
            this.tabXML.Text = "XML";
            this.tabXML.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.textXml);
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(775, 403);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Jobfile XML Contents";
            // 
            // textXml
            // 
            this.textXml.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textXml.Location = new System.Drawing.Point(6, 19);
            this.textXml.Multiline = true;
            this.textXml.Name = "textXml";
            this.textXml.ReadOnly = true;
            this.textXml.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textXml.Size = new System.Drawing.Size(763, 378);
            this.textXml.TabIndex = 2;
            this.textXml.Click += new System.EventHandler(this.textXml_Click);
            this.textXml.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textXml_KeyDown);
            // 
            // tabMonitoring
            // 
            this.tabMonitoring.Controls.Add(this.monitoringControl);
            this.tabMonitoring.Location = new System.Drawing.Point(4, 22);
            this.tabMonitoring.Name = "tabMonitoring";
            this.tabMonitoring.Size = new System.Drawing.Size(784, 409);
            this.tabMonitoring.TabIndex = 2;
            this.tabMonitoring.Text = "Monitoring";
            this.tabMonitoring.UseVisualStyleBackColor = true;
            // 
            // monitoringControl
            // 
            this.monitoringControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.monitoringControl.Location = new System.Drawing.Point(0, 0);
            this.monitoringControl.Margin = new System.Windows.Forms.Padding(0);
            this.monitoringControl.Name = "monitoringControl";
            this.monitoringControl.Size = new System.Drawing.Size(784, 414);
            this.monitoringControl.TabIndex = 0;
            // 
            // tabOutput
            // 
            this.tabOutput.Controls.Add(this.outputTab);
            this.tabOutput.Location = new System.Drawing.Point(4, 22);
            this.tabOutput.Name = "tabOutput";
            this.tabOutput.Size = new System.Drawing.Size(784, 409);
            this.tabOutput.TabIndex = 4;
            this.tabOutput.Text = "Output";
            this.tabOutput.UseVisualStyleBackColor = true;
            // 
            // outputTab
            // 
            this.outputTab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.outputTab.Location = new System.Drawing.Point(0, 0);
            this.outputTab.Name = "outputTab";
            this.outputTab.Size = new System.Drawing.Size(788, 414);
            this.outputTab.TabIndex = 1;
            this.outputTab.Load += new System.EventHandler(this.output_Load);
            this.outputTab.Resize += new System.EventHandler(this.outputTab_Resize);
            // 
            // tabInput
            // 
            this.tabInput.BackColor = System.Drawing.Color.White;
            this.tabInput.Controls.Add(this.splitContainer1);
            this.tabInput.Location = new System.Drawing.Point(4, 22);
            this.tabInput.Name = "tabInput";
            this.tabInput.Padding = new System.Windows.Forms.Padding(3);
            this.tabInput.Size = new System.Drawing.Size(784, 409);
            this.tabInput.TabIndex = 0;
            this.tabInput.Text = "Input";
            this.tabInput.UseVisualStyleBackColor = true;
            this.tabInput.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.inputGroup);
            this.splitContainer1.Panel1.Controls.Add(this.audioVideoBox);
            this.splitContainer1.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel1_Paint);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.sourceProperties);
            this.splitContainer1.Panel2.Controls.Add(this.timelineMain);
            this.splitContainer1.Panel2.Controls.Add(this.panelPreviewContainer);
            this.splitContainer1.Panel2.Controls.Add(this.inputPropertiesBox);
            this.splitContainer1.Size = new System.Drawing.Size(785, 407);
            this.splitContainer1.SplitterDistance = 434;
            this.splitContainer1.TabIndex = 13;
            this.splitContainer1.TabStop = false;
            // 
            // inputGroup
            // 
            this.inputGroup.Controls.Add(this.labelDebugBanner);
            this.inputGroup.Controls.Add(this.inputRadioButtonFile);
            this.inputGroup.Controls.Add(this.inputRadioButtonDevice);
            this.inputGroup.Controls.Add(this.avPanel);
            this.inputGroup.Controls.Add(this.devicePanel);
            this.inputGroup.Location = new System.Drawing.Point(3, 3);
            this.inputGroup.Name = "inputGroup";
            this.inputGroup.Size = new System.Drawing.Size(428, 131);
            this.inputGroup.TabIndex = 10;
            this.inputGroup.TabStop = false;
            this.inputGroup.Text = "Input Source:";
            // 
            // labelDebugBanner
            // 
            this.labelDebugBanner.BackColor = System.Drawing.Color.Red;
            this.labelDebugBanner.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDebugBanner.Location = new System.Drawing.Point(225, 10);
            this.labelDebugBanner.Name = "labelDebugBanner";
            this.labelDebugBanner.Size = new System.Drawing.Size(197, 23);
            this.labelDebugBanner.TabIndex = 18;
            this.labelDebugBanner.Text = "PHASE3 BINARY (/D GIVEN)";
            this.labelDebugBanner.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDebugBanner.Visible = false;
            // 
            // inputRadioButtonFile
            // 
            this.inputRadioButtonFile.AutoSize = true;
            this.inputRadioButtonFile.Checked = true;
            this.inputRadioButtonFile.Location = new System.Drawing.Point(6, 16);
            this.inputRadioButtonFile.Name = "inputRadioButtonFile";
            this.inputRadioButtonFile.Size = new System.Drawing.Size(41, 17);
            this.inputRadioButtonFile.TabIndex = 10;
            this.inputRadioButtonFile.TabStop = true;
            this.inputRadioButtonFile.Text = "&File";
            this.inputRadioButtonFile.UseVisualStyleBackColor = true;
            this.inputRadioButtonFile.CheckedChanged += new System.EventHandler(this.inputRadioButtonFile_CheckedChanged);
            // 
            // inputRadioButtonDevice
            // 
            this.inputRadioButtonDevice.AutoSize = true;
            this.inputRadioButtonDevice.Location = new System.Drawing.Point(53, 16);
            this.inputRadioButtonDevice.Name = "inputRadioButtonDevice";
            this.inputRadioButtonDevice.Size = new System.Drawing.Size(59, 17);
            this.inputRadioButtonDevice.TabIndex = 11;
            this.inputRadioButtonDevice.TabStop = true;
            this.inputRadioButtonDevice.Text = "&Device";
            this.inputRadioButtonDevice.UseVisualStyleBackColor = true;
            this.inputRadioButtonDevice.CheckedChanged += new System.EventHandler(this.inputRadioButtonDevice_CheckedChanged);
            // 
            // avPanel
            // 
            this.avPanel.Controls.Add(this.maskedEndTime);
            this.avPanel.Controls.Add(this.maskedStartTime);
            this.avPanel.Controls.Add(this.comboInputFile);
            this.avPanel.Controls.Add(this.inputFileNameBrowse);
            this.avPanel.Controls.Add(this.checkStartTimeEnabled);
            this.avPanel.Controls.Add(this.checkEndTimeEnabled);
            this.avPanel.Controls.Add(this.label1);
            this.avPanel.Location = new System.Drawing.Point(6, 39);
            this.avPanel.Name = "avPanel";
            this.avPanel.Size = new System.Drawing.Size(417, 78);
            this.avPanel.TabIndex = 17;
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
            // comboInputFile
            // 
            this.comboInputFile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboInputFile.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.comboInputFile.FormattingEnabled = true;
            this.comboInputFile.Items.AddRange(new object[] {
            "c:\\dl\\futurama.wmv"});
            this.comboInputFile.Location = new System.Drawing.Point(62, 3);
            this.comboInputFile.MaxDropDownItems = 10;
            this.comboInputFile.MaxLength = 4096;
            this.comboInputFile.Name = "comboInputFile";
            this.comboInputFile.SaveKey = "InputFile";
            this.comboInputFile.Size = new System.Drawing.Size(322, 21);
            this.comboInputFile.TabIndex = 30;
            this.comboInputFile.SelectedIndexChanged += new System.EventHandler(this.comboInputFile_SelectedIndexChanged);
            this.comboInputFile.Leave += new System.EventHandler(this.comboInputFile_Leave);
            this.comboInputFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboInputFile_KeyDown);
            this.comboInputFile.TextChanged += new System.EventHandler(this.comboInputFile_TextChanged);
            // 
            // inputFileNameBrowse
            // 
            this.inputFileNameBrowse.Image = lannera.Properties.Resources.rp_open_norm_161;
            this.inputFileNameBrowse.Location = new System.Drawing.Point(390, 1);
            this.inputFileNameBrowse.Name = "inputFileNameBrowse";
            this.inputFileNameBrowse.Size = new System.Drawing.Size(24, 23);
            this.inputFileNameBrowse.TabIndex = 31;
            this.inputFileNameBrowse.UseVisualStyleBackColor = true;
            this.inputFileNameBrowse.Click += new System.EventHandler(this.inputFileNameBrowse_Click);
            // 
            // checkStartTimeEnabled
            // 
            this.checkStartTimeEnabled.AutoSize = true;
            this.checkStartTimeEnabled.Enabled = true;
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
            this.checkEndTimeEnabled.Enabled = true;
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
            // devicePanel
            // 
            this.devicePanel.Controls.Add(this.maskedDuration);
            this.devicePanel.Controls.Add(this.checkDuration);
            this.devicePanel.Controls.Add(this.audioLabel);
            this.devicePanel.Controls.Add(this.inputVideoDeviceBrowse);
            this.devicePanel.Controls.Add(this.videoLabel);
            this.devicePanel.Controls.Add(this.inputAudioDeviceBrowse);
            this.devicePanel.Controls.Add(this.inputVideoDevice);
            this.devicePanel.Controls.Add(this.inputAudioDevice);
            this.devicePanel.Location = new System.Drawing.Point(6, 39);
            this.devicePanel.Name = "devicePanel";
            this.devicePanel.Size = new System.Drawing.Size(417, 78);
            this.devicePanel.TabIndex = 16;
            this.devicePanel.Visible = false;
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
            // videoLabel
            // 
            this.videoLabel.AutoSize = true;
            this.videoLabel.Location = new System.Drawing.Point(3, 32);
            this.videoLabel.Name = "videoLabel";
            this.videoLabel.Size = new System.Drawing.Size(37, 13);
            this.videoLabel.TabIndex = 11;
            this.videoLabel.Text = "Video:";
            // 
            // inputVideoDevice
            // 
            this.inputVideoDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inputVideoDevice.FormattingEnabled = true;
            this.inputVideoDevice.Location = new System.Drawing.Point(62, 27);
            this.inputVideoDevice.Name = "inputVideoDevice";
            this.inputVideoDevice.Size = new System.Drawing.Size(315, 21);
            this.inputVideoDevice.TabIndex = 23;
            this.inputVideoDevice.SelectedIndexChanged += new System.EventHandler(this.inputVideoDevice_SelectedIndexChanged);
            this.inputVideoDevice.Enter += new System.EventHandler(this.inputVideoDevice_Enter);
            // 
            // inputAudioDevice
            // 
            this.inputAudioDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inputAudioDevice.FormattingEnabled = true;
            this.inputAudioDevice.Location = new System.Drawing.Point(62, 2);
            this.inputAudioDevice.Name = "inputAudioDevice";
            this.inputAudioDevice.Size = new System.Drawing.Size(315, 21);
            this.inputAudioDevice.TabIndex = 20;
            this.inputAudioDevice.SelectedIndexChanged += new System.EventHandler(this.inputAudioDevice_SelectedIndexChanged);
            this.inputAudioDevice.Enter += new System.EventHandler(this.inputAudioDevice_Enter);
            // 
            // audioVideoBox
            // 
            this.audioVideoBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.audioVideoBox.Controls.Add(this.panelPrefilters);
            this.audioVideoBox.Location = new System.Drawing.Point(3, 140);
            this.audioVideoBox.Name = "audioVideoBox";
            this.audioVideoBox.Size = new System.Drawing.Size(428, 261);
            this.audioVideoBox.TabIndex = 12;
            this.audioVideoBox.TabStop = false;
            this.audioVideoBox.Text = "Audio/Video Preprocessing:";
            // 
            // panelPrefilters
            // 
            this.panelPrefilters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPrefilters.AutoScroll = true;
            this.panelPrefilters.BackColor = System.Drawing.Color.White;
            this.panelPrefilters.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelPrefilters.Controls.Add(this.PanelInputAudioGain);
            this.panelPrefilters.Controls.Add(this.verticalPanelFiller5);
            this.panelPrefilters.Controls.Add(this.PanelInputAudioDelay);
            this.panelPrefilters.Controls.Add(this.verticalPanelFiller4);
            this.panelPrefilters.Controls.Add(this.PanelInputCropping);
            this.panelPrefilters.Controls.Add(this.verticalPanelFiller1);
            this.panelPrefilters.Controls.Add(this.PanelInputVideoDeinterlace);
            this.panelPrefilters.Controls.Add(this.verticalPanelFiller2);
            this.panelPrefilters.Controls.Add(this.PanelInputVideoNoiseReduction);
            this.panelPrefilters.Controls.Add(this.verticalPanelFiller6);
            this.panelPrefilters.Controls.Add(this.PanelInputVideoResize);
            this.panelPrefilters.Controls.Add(this.verticalPanelFiller9);
            this.panelPrefilters.Controls.Add(this.PanelInputBlackLevel);
            this.panelPrefilters.Controls.Add(this.verticalPanelFiller8);
            this.panelPrefilters.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelPrefilters.Location = new System.Drawing.Point(6, 19);
            this.panelPrefilters.Name = "panelPrefilters";
            this.panelPrefilters.Size = new System.Drawing.Size(417, 236);
            this.panelPrefilters.TabIndex = 0;
            this.panelPrefilters.WrapContents = false;
            // 
            // PanelInputAudioGain
            // 
            this.PanelInputAudioGain.BackColor = System.Drawing.Color.White;
            this.PanelInputAudioGain.Location = new System.Drawing.Point(3, 3);
            this.PanelInputAudioGain.Name = "PanelInputAudioGain";
            this.PanelInputAudioGain.Size = new System.Drawing.Size(390, 100);
            this.PanelInputAudioGain.TabIndex = 40;
            // 
            // verticalPanelFiller5
            // 
            this.verticalPanelFiller5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.verticalPanelFiller5.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.verticalPanelFiller5.Location = new System.Drawing.Point(3, 109);
            this.verticalPanelFiller5.Name = "verticalPanelFiller5";
            this.verticalPanelFiller5.Size = new System.Drawing.Size(390, 1);
            this.verticalPanelFiller5.TabIndex = 14;
            this.verticalPanelFiller5.TabStop = false;
            // 
            // PanelInputAudioDelay
            // 
            this.PanelInputAudioDelay.BackColor = System.Drawing.Color.White;
            this.PanelInputAudioDelay.Location = new System.Drawing.Point(3, 116);
            this.PanelInputAudioDelay.Name = "PanelInputAudioDelay";
            this.PanelInputAudioDelay.Size = new System.Drawing.Size(390, 55);
            this.PanelInputAudioDelay.TabIndex = 50;
            // 
            // verticalPanelFiller4
            // 
            this.verticalPanelFiller4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.verticalPanelFiller4.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.verticalPanelFiller4.Location = new System.Drawing.Point(3, 177);
            this.verticalPanelFiller4.Name = "verticalPanelFiller4";
            this.verticalPanelFiller4.Size = new System.Drawing.Size(390, 1);
            this.verticalPanelFiller4.TabIndex = 8;
            this.verticalPanelFiller4.TabStop = false;
            // 
            // PanelInputCropping
            // 
            this.PanelInputCropping.BackColor = System.Drawing.Color.White;
            this.PanelInputCropping.Location = new System.Drawing.Point(3, 184);
            this.PanelInputCropping.Name = "PanelInputCropping";
            this.PanelInputCropping.Size = new System.Drawing.Size(390, 74);
            this.PanelInputCropping.TabIndex = 60;
            // 
            // verticalPanelFiller1
            // 
            this.verticalPanelFiller1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.verticalPanelFiller1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.verticalPanelFiller1.Location = new System.Drawing.Point(3, 264);
            this.verticalPanelFiller1.Name = "verticalPanelFiller1";
            this.verticalPanelFiller1.Size = new System.Drawing.Size(390, 1);
            this.verticalPanelFiller1.TabIndex = 1;
            this.verticalPanelFiller1.TabStop = false;
            // 
            // PanelInputVideoDeinterlace
            // 
            this.PanelInputVideoDeinterlace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelInputVideoDeinterlace.BackColor = System.Drawing.Color.White;
            this.PanelInputVideoDeinterlace.Location = new System.Drawing.Point(3, 271);
            this.PanelInputVideoDeinterlace.Name = "PanelInputVideoDeinterlace";
            this.PanelInputVideoDeinterlace.Size = new System.Drawing.Size(390, 93);
            this.PanelInputVideoDeinterlace.TabIndex = 70;
            // 
            // verticalPanelFiller2
            // 
            this.verticalPanelFiller2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.verticalPanelFiller2.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.verticalPanelFiller2.Location = new System.Drawing.Point(3, 370);
            this.verticalPanelFiller2.Name = "verticalPanelFiller2";
            this.verticalPanelFiller2.Size = new System.Drawing.Size(390, 1);
            this.verticalPanelFiller2.TabIndex = 3;
            this.verticalPanelFiller2.TabStop = false;
            // 
            // PanelInputVideoNoiseReduction
            // 
            this.PanelInputVideoNoiseReduction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelInputVideoNoiseReduction.BackColor = System.Drawing.Color.White;
            this.PanelInputVideoNoiseReduction.Location = new System.Drawing.Point(3, 377);
            this.PanelInputVideoNoiseReduction.Name = "PanelInputVideoNoiseReduction";
            this.PanelInputVideoNoiseReduction.Size = new System.Drawing.Size(390, 54);
            this.PanelInputVideoNoiseReduction.TabIndex = 80;
            // 
            // verticalPanelFiller6
            // 
            this.verticalPanelFiller6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.verticalPanelFiller6.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.verticalPanelFiller6.Location = new System.Drawing.Point(3, 437);
            this.verticalPanelFiller6.Name = "verticalPanelFiller6";
            this.verticalPanelFiller6.Size = new System.Drawing.Size(390, 1);
            this.verticalPanelFiller6.TabIndex = 15;
            this.verticalPanelFiller6.TabStop = false;
            // 
            // PanelInputVideoResize
            // 
            this.PanelInputVideoResize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelInputVideoResize.BackColor = System.Drawing.Color.White;
            this.PanelInputVideoResize.Location = new System.Drawing.Point(3, 444);
            this.PanelInputVideoResize.Name = "PanelInputVideoResize";
            this.PanelInputVideoResize.Size = new System.Drawing.Size(390, 121);
            this.PanelInputVideoResize.TabIndex = 90;
            // 
            // verticalPanelFiller9
            // 
            this.verticalPanelFiller9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.verticalPanelFiller9.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.verticalPanelFiller9.Location = new System.Drawing.Point(3, 571);
            this.verticalPanelFiller9.Name = "verticalPanelFiller9";
            this.verticalPanelFiller9.Size = new System.Drawing.Size(390, 1);
            this.verticalPanelFiller9.TabIndex = 24;
            this.verticalPanelFiller9.TabStop = false;
            // 
            // PanelInputBlackLevel
            // 
            this.PanelInputBlackLevel.BackColor = System.Drawing.Color.White;
            this.PanelInputBlackLevel.Location = new System.Drawing.Point(3, 578);
            this.PanelInputBlackLevel.Name = "PanelInputBlackLevel";
            this.PanelInputBlackLevel.Size = new System.Drawing.Size(390, 47);
            this.PanelInputBlackLevel.TabIndex = 100;
            // 
            // verticalPanelFiller8
            // 
            this.verticalPanelFiller8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.verticalPanelFiller8.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.verticalPanelFiller8.Location = new System.Drawing.Point(3, 631);
            this.verticalPanelFiller8.Name = "verticalPanelFiller8";
            this.verticalPanelFiller8.Size = new System.Drawing.Size(390, 1);
            this.verticalPanelFiller8.TabIndex = 17;
            this.verticalPanelFiller8.TabStop = false;
            // 
            // sourceProperties
            // 
            this.sourceProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sourceProperties.Location = new System.Drawing.Point(0, 243);
            this.sourceProperties.Margin = new System.Windows.Forms.Padding(0);
            this.sourceProperties.Name = "sourceProperties";
            this.sourceProperties.Size = new System.Drawing.Size(343, 158);
            this.sourceProperties.TabIndex = 17;
            // 
            // timelineMain
            // 
            this.timelineMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.timelineMain.BackColor = System.Drawing.SystemColors.InfoText;
            this.timelineMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("timelineMain.BackgroundImage")));
            this.timelineMain.ClipDuration = 0D;
            this.timelineMain.ClipTitle = "";
            this.timelineMain.CurrentFrame = 0;
            this.timelineMain.Enabled = false;
            this.timelineMain.EndEnabled = false;
            this.timelineMain.EndFrame = 0;
            this.timelineMain.Location = new System.Drawing.Point(0, 175);
            this.timelineMain.MaxFrame = 0;
            this.timelineMain.Name = "timelineMain";
            this.timelineMain.Size = new System.Drawing.Size(344, 68);
            this.timelineMain.StartEnabled = false;
            this.timelineMain.StartFrame = 0;
            this.timelineMain.TabIndex = 16;
            this.timelineMain.ThumbEnabled = true;
            this.timelineMain.TimelineChangedEvent += new TimelineControl.TimelineChangedEventHandler(this.timelineMain_TimelineChangedEvent);
            // 
            // panelPreviewContainer
            // 
            this.panelPreviewContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPreviewContainer.BackColor = System.Drawing.Color.Transparent;
            this.panelPreviewContainer.Location = new System.Drawing.Point(0, 0);
            this.panelPreviewContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelPreviewContainer.Name = "panelPreviewContainer";
            this.panelPreviewContainer.Size = new System.Drawing.Size(346, 175);
            this.panelPreviewContainer.TabIndex = 14;
            // 
            // inputPropertiesBox
            // 
            this.inputPropertiesBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.inputPropertiesBox.Controls.Add(this.propertiesTree);
            this.inputPropertiesBox.Location = new System.Drawing.Point(274, 409);
            this.inputPropertiesBox.Name = "inputPropertiesBox";
            this.inputPropertiesBox.Size = new System.Drawing.Size(202, 84);
            this.inputPropertiesBox.TabIndex = 11;
            this.inputPropertiesBox.TabStop = false;
            this.inputPropertiesBox.Text = "Input Properties:";
            this.inputPropertiesBox.Visible = false;
            // 
            // propertiesTree
            // 
            this.propertiesTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertiesTree.Location = new System.Drawing.Point(6, -7);
            this.propertiesTree.Name = "propertiesTree";
            treeNode1.Name = "Node1";
            treeNode1.Text = "N/A";
            this.propertiesTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.propertiesTree.Size = new System.Drawing.Size(190, 85);
            this.propertiesTree.TabIndex = 110;
            // 
            // TabControl
            // 
            this.TabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabControl.Controls.Add(this.tabInput);
            this.TabControl.Controls.Add(this.tabOutput);
            this.TabControl.Controls.Add(this.tabMonitoring);
            this.TabControl.Controls.Add(this.tabXML);
            this.TabControl.Location = new System.Drawing.Point(0, 56);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(792, 435);
            this.TabControl.TabIndex = 0;
            this.TabControl.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
            this.TabControl.ClientSizeChanged += new System.EventHandler(this.TabControl_ClientSizeChanged);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(792, 516);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.Menubar);
            this.Controls.Add(this.settingsAdvisor1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.Menubar;
            this.MinimumSize = new System.Drawing.Size(800, 550);
            this.Name = "MainForm";
            this.SaveKey = "MainWindow";
            this.Text = "Job window";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Menubar.ResumeLayout(false);
            this.Menubar.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.tabXML.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabMonitoring.ResumeLayout(false);
            this.tabOutput.ResumeLayout(false);
            this.tabInput.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.inputGroup.ResumeLayout(false);
            this.inputGroup.PerformLayout();
            this.avPanel.ResumeLayout(false);
            this.avPanel.PerformLayout();
            this.devicePanel.ResumeLayout(false);
            this.devicePanel.PerformLayout();
            this.audioVideoBox.ResumeLayout(false);
            this.panelPrefilters.ResumeLayout(false);
            this.inputPropertiesBox.ResumeLayout(false);
            this.TabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.MenuStrip Menubar;
        private System.Windows.Forms.ToolStripMenuItem MenubarControl;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenubarView;
        private System.Windows.Forms.ToolStripMenuItem viewLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem inputSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem outputSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previewToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton ToolStripOpenButton;
        private System.Windows.Forms.ToolStripButton ToolStripSaveButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private ProgressBarToolStripItem toolStripProgressBar;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem controlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolbarNew;
        private System.Windows.Forms.ToolStripButton toolbarOpen;
        private System.Windows.Forms.ToolStripButton toolbarSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton toolbarUndo;
        private System.Windows.Forms.ToolStripButton toolbarRedo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuStartJob;
        private System.Windows.Forms.ToolStripMenuItem menuStopJob;
        private System.Windows.Forms.ToolStripMenuItem inputSettingsTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem outputSettingsTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xmlTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monitorTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem samplesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolbarStartJob;
        private System.Windows.Forms.ToolStripButton toolbarStopJob;
        private System.Windows.Forms.ToolStripButton toolbarCancelJob;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripButton toolbarSettingsAdvisor;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripPercentage;
        private System.Windows.Forms.ToolStripMenuItem menuCancelJob;
        private System.Windows.Forms.ToolTip toolTip;
        private SettingsAdvisor settingsAdvisor1;
        private System.Windows.Forms.TabPage tabXML;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textXml;
        private System.Windows.Forms.TabPage tabMonitoring;
        private System.Windows.Forms.TabPage tabOutput;
        private TabOutput outputTab;
        private System.Windows.Forms.TabPage tabInput;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox inputGroup;
        private System.Windows.Forms.Label labelDebugBanner;
        private System.Windows.Forms.RadioButton inputRadioButtonFile;
        private System.Windows.Forms.RadioButton inputRadioButtonDevice;
        private System.Windows.Forms.Panel avPanel;
        private System.Windows.Forms.MaskedTextBox maskedEndTime;
        private System.Windows.Forms.MaskedTextBox maskedStartTime;
        private PersistentComboBox comboInputFile;
        private System.Windows.Forms.Button inputFileNameBrowse;
        private System.Windows.Forms.CheckBox checkStartTimeEnabled;
        private System.Windows.Forms.CheckBox checkEndTimeEnabled;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel devicePanel;
        private System.Windows.Forms.MaskedTextBox maskedDuration;
        private System.Windows.Forms.CheckBox checkDuration;
        private System.Windows.Forms.Label audioLabel;
        private System.Windows.Forms.Button inputVideoDeviceBrowse;
        private System.Windows.Forms.Label videoLabel;
        private System.Windows.Forms.Button inputAudioDeviceBrowse;
        private System.Windows.Forms.ComboBox inputVideoDevice;
        private System.Windows.Forms.ComboBox inputAudioDevice;
        private System.Windows.Forms.GroupBox audioVideoBox;
        private System.Windows.Forms.FlowLayoutPanel panelPrefilters;
        private PanelInputAudioGainPrefilter PanelInputAudioGain;
        private VerticalPanelFiller verticalPanelFiller5;
        private PanelInputAudioDelayPrefilter PanelInputAudioDelay;
        private VerticalPanelFiller verticalPanelFiller4;
        private PanelInputCroppingPrefilter PanelInputCropping;
        private VerticalPanelFiller verticalPanelFiller1;
        private PanelInputDeinterlacePrefilter PanelInputVideoDeinterlace;
        private VerticalPanelFiller verticalPanelFiller2;
        private PanelInputVideoNoiseReduction PanelInputVideoNoiseReduction;
        private VerticalPanelFiller verticalPanelFiller6;
        private PanelInputVideoResizePrefilter PanelInputVideoResize;
        private VerticalPanelFiller verticalPanelFiller9;
        private PanelInputBlackLevelPrefilter PanelInputBlackLevel;
        private VerticalPanelFiller verticalPanelFiller8;
        private SourcePropertiesControl sourceProperties;
        private TimelineControl timelineMain;
        private System.Windows.Forms.Panel panelPreviewContainer;
        private System.Windows.Forms.GroupBox inputPropertiesBox;
        private System.Windows.Forms.TreeView propertiesTree;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.ToolStripMenuItem productFeedbackToolStripMenuItem;
        public TabPreview monitoringControl;
    }
}
