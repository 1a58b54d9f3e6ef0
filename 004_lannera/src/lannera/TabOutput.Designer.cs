namespace lannera
{
    partial class TabOutput
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOutput));
            this.panel5 = new System.Windows.Forms.Panel();
            this.labelOutputFile = new System.Windows.Forms.Label();
            this.labelDiskSpaceNumber = new System.Windows.Forms.Label();
            this.labelDiskSpace = new System.Windows.Forms.Label();
            this.checkboxStreamingServer = new System.Windows.Forms.CheckBox();
            this.estimatedSizeNumberLabel = new System.Windows.Forms.Label();
            this.checkboxProgressiveDownload = new System.Windows.Forms.CheckBox();
            this.comboOutputFile = new PersistentComboBox();
            this.estimatedSizeLabel = new System.Windows.Forms.Label();
            this.buttonCopyMetadata = new System.Windows.Forms.Button();
            this.outputBrowseButton = new System.Windows.Forms.Button();
            this.buttonDestinationToTemplate = new System.Windows.Forms.Button();
            this.buttonRemoveDestination = new System.Windows.Forms.Button();
            this.buttonEditDestination = new System.Windows.Forms.Button();
            this.buttonAddDestination = new System.Windows.Forms.Button();
            this.listviewDestinations = new System.Windows.Forms.ListView();
            this.listviewDestinations_name = new System.Windows.Forms.ColumnHeader();
            this.listviewDestinations_streamName = new System.Windows.Forms.ColumnHeader();
            this.listviewDestinations_type = new System.Windows.Forms.ColumnHeader();
            this.listviewDestinations_address = new System.Windows.Forms.ColumnHeader();
            this.listviewDestinations_port = new System.Windows.Forms.ColumnHeader();
            this.listviewDestinations_username = new System.Windows.Forms.ColumnHeader();
            this.listviewDestinations_password = new System.Windows.Forms.ColumnHeader();
            this.listviewDestinations_filename = new System.Windows.Forms.ColumnHeader();
            this.labelDestinations = new System.Windows.Forms.Label();
            this.checkboxTwoPass = new System.Windows.Forms.CheckBox();
            this.buttonAudienceToTemplate = new System.Windows.Forms.Button();
            this.buttonRemoveAudience = new System.Windows.Forms.Button();
            this.buttonEditAudience = new System.Windows.Forms.Button();
            this.buttonAddAudience = new System.Windows.Forms.Button();
            this.buttonRemoveMetadata = new System.Windows.Forms.Button();
            this.buttonEditMetadata = new System.Windows.Forms.Button();
            this.buttonAddMetadata = new System.Windows.Forms.Button();
            this.listviewEncoding = new System.Windows.Forms.ListView();
            this.listviewEncoding_name = new System.Windows.Forms.ColumnHeader();
            this.listviewEncoding_videoCodec = new System.Windows.Forms.ColumnHeader();
            this.listviewEncoding_level = new System.Windows.Forms.ColumnHeader();
            this.listviewEncoding_videoBitrate = new System.Windows.Forms.ColumnHeader();
            this.listviewEncoding_frameRate = new System.Windows.Forms.ColumnHeader();
            this.listviewEncoding_frameSize = new System.Windows.Forms.ColumnHeader();
            this.listviewEncoding_audioCodec = new System.Windows.Forms.ColumnHeader();
            this.listviewEncoding_channels = new System.Windows.Forms.ColumnHeader();
            this.listviewEncoding_audioBitrate = new System.Windows.Forms.ColumnHeader();
            this.listviewEncoding_totalRate = new System.Windows.Forms.ColumnHeader();
            this.encodedSettingsLabel = new System.Windows.Forms.Label();
            this.listviewMetadata = new System.Windows.Forms.ListView();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.labelMetadata = new System.Windows.Forms.Label();
            this.listviewOutput = new System.Windows.Forms.ListView();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.outputLabel = new System.Windows.Forms.Label();
            this.contextMenuNewOutput = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemOutputTypeRARV = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOutputType3GP_R5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOutputType3GP_R6 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOutputTypeMP3 = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonAddOutput = new System.Windows.Forms.Button();
            this.buttonRemoveOutput = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuCopyMetadata = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToPlaceholderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outputPlaceholderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel5.SuspendLayout();
            this.contextMenuNewOutput.SuspendLayout();
            this.contextMenuCopyMetadata.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.AutoScroll = true;
            this.panel5.AutoScrollMinSize = new System.Drawing.Size(815, 555);
            this.panel5.BackColor = System.Drawing.SystemColors.Control;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Controls.Add(this.labelOutputFile);
            this.panel5.Controls.Add(this.labelDiskSpaceNumber);
            this.panel5.Controls.Add(this.labelDiskSpace);
            this.panel5.Controls.Add(this.checkboxStreamingServer);
            this.panel5.Controls.Add(this.estimatedSizeNumberLabel);
            this.panel5.Controls.Add(this.checkboxProgressiveDownload);
            this.panel5.Controls.Add(this.comboOutputFile);
            this.panel5.Controls.Add(this.estimatedSizeLabel);
            this.panel5.Controls.Add(this.buttonCopyMetadata);
            this.panel5.Controls.Add(this.outputBrowseButton);
            this.panel5.Controls.Add(this.buttonDestinationToTemplate);
            this.panel5.Controls.Add(this.buttonRemoveDestination);
            this.panel5.Controls.Add(this.buttonEditDestination);
            this.panel5.Controls.Add(this.buttonAddDestination);
            this.panel5.Controls.Add(this.listviewDestinations);
            this.panel5.Controls.Add(this.labelDestinations);
            this.panel5.Controls.Add(this.checkboxTwoPass);
            this.panel5.Controls.Add(this.buttonAudienceToTemplate);
            this.panel5.Controls.Add(this.buttonRemoveAudience);
            this.panel5.Controls.Add(this.buttonEditAudience);
            this.panel5.Controls.Add(this.buttonAddAudience);
            this.panel5.Controls.Add(this.buttonRemoveMetadata);
            this.panel5.Controls.Add(this.buttonEditMetadata);
            this.panel5.Controls.Add(this.buttonAddMetadata);
            this.panel5.Controls.Add(this.listviewEncoding);
            this.panel5.Controls.Add(this.encodedSettingsLabel);
            this.panel5.Controls.Add(this.listviewMetadata);
            this.panel5.Controls.Add(this.labelMetadata);
            this.panel5.Location = new System.Drawing.Point(185, 39);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(815, 555);
            this.panel5.TabIndex = 20;
            // 
            // labelOutputFile
            // 
            this.labelOutputFile.AutoSize = true;
            this.labelOutputFile.Location = new System.Drawing.Point(3, 161);
            this.labelOutputFile.Name = "labelOutputFile";
            this.labelOutputFile.Size = new System.Drawing.Size(61, 13);
            this.labelOutputFile.TabIndex = 30;
            this.labelOutputFile.Text = "Output File:";
            // 
            // labelDiskSpaceNumber
            // 
            this.labelDiskSpaceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDiskSpaceNumber.Location = new System.Drawing.Point(721, 180);
            this.labelDiskSpaceNumber.Name = "labelDiskSpaceNumber";
            this.labelDiskSpaceNumber.Size = new System.Drawing.Size(66, 13);
            this.labelDiskSpaceNumber.TabIndex = 6;
            this.labelDiskSpaceNumber.Text = "N/A";
            this.labelDiskSpaceNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDiskSpace
            // 
            this.labelDiskSpace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDiskSpace.AutoSize = true;
            this.labelDiskSpace.Location = new System.Drawing.Point(618, 180);
            this.labelDiskSpace.Name = "labelDiskSpace";
            this.labelDiskSpace.Size = new System.Drawing.Size(106, 13);
            this.labelDiskSpace.TabIndex = 5;
            this.labelDiskSpace.Text = "Avail Space on Disk:";
            // 
            // checkboxStreamingServer
            // 
            this.checkboxStreamingServer.AutoSize = true;
            this.checkboxStreamingServer.Location = new System.Drawing.Point(223, 204);
            this.checkboxStreamingServer.Name = "checkboxStreamingServer";
            this.checkboxStreamingServer.Size = new System.Drawing.Size(147, 17);
            this.checkboxStreamingServer.TabIndex = 43;
            this.checkboxStreamingServer.Text = "Streaming Server (Hinted)";
            this.checkboxStreamingServer.UseVisualStyleBackColor = true;
            this.checkboxStreamingServer.CheckedChanged += new System.EventHandler(this.checkboxStreamingServer_CheckedChanged);
            // 
            // estimatedSizeNumberLabel
            // 
            this.estimatedSizeNumberLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.estimatedSizeNumberLabel.Enabled = false;
            this.estimatedSizeNumberLabel.Location = new System.Drawing.Point(668, 224);
            this.estimatedSizeNumberLabel.Name = "estimatedSizeNumberLabel";
            this.estimatedSizeNumberLabel.Size = new System.Drawing.Size(63, 13);
            this.estimatedSizeNumberLabel.TabIndex = 7;
            this.estimatedSizeNumberLabel.Text = "N/A";
            this.estimatedSizeNumberLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.estimatedSizeNumberLabel.Visible = false;
            // 
            // checkboxProgressiveDownload
            // 
            this.checkboxProgressiveDownload.AutoSize = true;
            this.checkboxProgressiveDownload.Location = new System.Drawing.Point(6, 204);
            this.checkboxProgressiveDownload.Name = "checkboxProgressiveDownload";
            this.checkboxProgressiveDownload.Size = new System.Drawing.Size(211, 17);
            this.checkboxProgressiveDownload.TabIndex = 42;
            this.checkboxProgressiveDownload.Text = "Progressive Download (HTTP Delivery)";
            this.checkboxProgressiveDownload.UseVisualStyleBackColor = true;
            this.checkboxProgressiveDownload.CheckedChanged += new System.EventHandler(this.checkboxProgressiveDownload_CheckedChanged);
            // 
            // comboOutputFile
            // 
            this.comboOutputFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboOutputFile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboOutputFile.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.comboOutputFile.FormattingEnabled = true;
            this.comboOutputFile.Items.AddRange(new object[] {
            "",
            "a2",
            "c:\\dl\\test.mp4",
            "c:\\dl\\test.rv",
            "s",
            "d"});
            this.comboOutputFile.Location = new System.Drawing.Point(6, 177);
            this.comboOutputFile.MaxDropDownItems = 10;
            this.comboOutputFile.MaxLength = 4096;
            this.comboOutputFile.Name = "comboOutputFile";
            this.comboOutputFile.SaveKey = "OutputFile";
            this.comboOutputFile.Size = new System.Drawing.Size(576, 21);
            this.comboOutputFile.TabIndex = 40;
            this.comboOutputFile.Leave += new System.EventHandler(this.comboOutputFile_Leave);
            this.comboOutputFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboOutputFile_KeyDown);
            this.comboOutputFile.TextChanged += new System.EventHandler(this.comboOutputFile_TextChanged);
            // 
            // estimatedSizeLabel
            // 
            this.estimatedSizeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.estimatedSizeLabel.AutoSize = true;
            this.estimatedSizeLabel.Enabled = false;
            this.estimatedSizeLabel.Location = new System.Drawing.Point(585, 224);
            this.estimatedSizeLabel.Name = "estimatedSizeLabel";
            this.estimatedSizeLabel.Size = new System.Drawing.Size(77, 13);
            this.estimatedSizeLabel.TabIndex = 4;
            this.estimatedSizeLabel.Text = "Estimated size:";
            this.estimatedSizeLabel.Visible = false;
            // 
            // buttonCopyMetadata
            // 
            this.buttonCopyMetadata.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCopyMetadata.AutoSize = true;
            this.buttonCopyMetadata.Image = global::lannera.Properties.Resources.rp_dup_norm_16;
            this.buttonCopyMetadata.Location = new System.Drawing.Point(782, 486);
            this.buttonCopyMetadata.Name = "buttonCopyMetadata";
            this.buttonCopyMetadata.Size = new System.Drawing.Size(24, 23);
            this.buttonCopyMetadata.TabIndex = 83;
            this.toolTip.SetToolTip(this.buttonCopyMetadata, "Copy to Output");
            this.buttonCopyMetadata.UseVisualStyleBackColor = true;
            this.buttonCopyMetadata.Click += new System.EventHandler(this.buttonCopyMetadata_Click);
            // 
            // outputBrowseButton
            // 
            this.outputBrowseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.outputBrowseButton.AutoSize = true;
            this.outputBrowseButton.Image = global::lannera.Properties.Resources.rp_open_norm_16;
            this.outputBrowseButton.Location = new System.Drawing.Point(588, 176);
            this.outputBrowseButton.Name = "outputBrowseButton";
            this.outputBrowseButton.Size = new System.Drawing.Size(24, 23);
            this.outputBrowseButton.TabIndex = 41;
            this.outputBrowseButton.UseVisualStyleBackColor = true;
            this.outputBrowseButton.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // buttonDestinationToTemplate
            // 
            this.buttonDestinationToTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDestinationToTemplate.AutoSize = true;
            this.buttonDestinationToTemplate.Image = global::lannera.Properties.Resources.rp_saveas_norm_162;
            this.buttonDestinationToTemplate.Location = new System.Drawing.Point(782, 311);
            this.buttonDestinationToTemplate.Name = "buttonDestinationToTemplate";
            this.buttonDestinationToTemplate.Size = new System.Drawing.Size(24, 23);
            this.buttonDestinationToTemplate.TabIndex = 63;
            this.toolTip.SetToolTip(this.buttonDestinationToTemplate, "Save Selected as Template");
            this.buttonDestinationToTemplate.UseVisualStyleBackColor = true;
            this.buttonDestinationToTemplate.Click += new System.EventHandler(this.buttonDestinationToTemplate_Click);
            // 
            // buttonRemoveDestination
            // 
            this.buttonRemoveDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemoveDestination.AutoSize = true;
            this.buttonRemoveDestination.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemoveDestination.Image")));
            this.buttonRemoveDestination.Location = new System.Drawing.Point(782, 340);
            this.buttonRemoveDestination.Name = "buttonRemoveDestination";
            this.buttonRemoveDestination.Size = new System.Drawing.Size(24, 23);
            this.buttonRemoveDestination.TabIndex = 64;
            this.toolTip.SetToolTip(this.buttonRemoveDestination, "Delete Selected");
            this.buttonRemoveDestination.UseVisualStyleBackColor = true;
            this.buttonRemoveDestination.Click += new System.EventHandler(this.buttonRemoveDestination_Click);
            // 
            // buttonEditDestination
            // 
            this.buttonEditDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditDestination.AutoSize = true;
            this.buttonEditDestination.Image = ((System.Drawing.Image)(resources.GetObject("buttonEditDestination.Image")));
            this.buttonEditDestination.Location = new System.Drawing.Point(782, 282);
            this.buttonEditDestination.Name = "buttonEditDestination";
            this.buttonEditDestination.Size = new System.Drawing.Size(24, 23);
            this.buttonEditDestination.TabIndex = 62;
            this.toolTip.SetToolTip(this.buttonEditDestination, "Edit Selected");
            this.buttonEditDestination.UseVisualStyleBackColor = true;
            this.buttonEditDestination.Click += new System.EventHandler(this.buttonEditDestination_Click);
            // 
            // buttonAddDestination
            // 
            this.buttonAddDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddDestination.AutoSize = true;
            this.buttonAddDestination.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddDestination.Image")));
            this.buttonAddDestination.Location = new System.Drawing.Point(782, 253);
            this.buttonAddDestination.Name = "buttonAddDestination";
            this.buttonAddDestination.Size = new System.Drawing.Size(24, 23);
            this.buttonAddDestination.TabIndex = 61;
            this.toolTip.SetToolTip(this.buttonAddDestination, "Add from Template");
            this.buttonAddDestination.UseVisualStyleBackColor = true;
            this.buttonAddDestination.Click += new System.EventHandler(this.buttonAddDestination_Click);
            // 
            // listviewDestinations
            // 
            this.listviewDestinations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listviewDestinations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.listviewDestinations_name,
            this.listviewDestinations_streamName,
            this.listviewDestinations_type,
            this.listviewDestinations_address,
            this.listviewDestinations_port,
            this.listviewDestinations_username,
            this.listviewDestinations_password,
            this.listviewDestinations_filename});
            this.listviewDestinations.FullRowSelect = true;
            this.listviewDestinations.GridLines = true;
            this.listviewDestinations.HideSelection = false;
            this.listviewDestinations.Location = new System.Drawing.Point(6, 253);
            this.listviewDestinations.MultiSelect = false;
            this.listviewDestinations.Name = "listviewDestinations";
            this.listviewDestinations.Size = new System.Drawing.Size(770, 141);
            this.listviewDestinations.TabIndex = 60;
            this.listviewDestinations.UseCompatibleStateImageBehavior = false;
            this.listviewDestinations.View = System.Windows.Forms.View.Details;
            this.listviewDestinations.SelectedIndexChanged += new System.EventHandler(this.listviewDestinations_SelectedIndexChanged);
            this.listviewDestinations.DoubleClick += new System.EventHandler(this.listviewDestinations_DoubleClick);
            this.listviewDestinations.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listviewDestinations_KeyDown);
            // 
            // listviewDestinations_name
            // 
            this.listviewDestinations_name.Text = "Name";
            this.listviewDestinations_name.Width = 82;
            // 
            // listviewDestinations_streamName
            // 
            this.listviewDestinations_streamName.Text = "Stream Name";
            this.listviewDestinations_streamName.Width = 82;
            // 
            // listviewDestinations_type
            // 
            this.listviewDestinations_type.Text = "Type";
            this.listviewDestinations_type.Width = 84;
            // 
            // listviewDestinations_address
            // 
            this.listviewDestinations_address.Text = "Address";
            this.listviewDestinations_address.Width = 103;
            // 
            // listviewDestinations_port
            // 
            this.listviewDestinations_port.Text = "Port";
            // 
            // listviewDestinations_username
            // 
            this.listviewDestinations_username.Text = "Username";
            this.listviewDestinations_username.Width = 87;
            // 
            // listviewDestinations_password
            // 
            this.listviewDestinations_password.Text = "Password";
            this.listviewDestinations_password.Width = 90;
            // 
            // listviewDestinations_filename
            // 
            this.listviewDestinations_filename.Text = "SDP Filename";
            this.listviewDestinations_filename.Width = 149;
            // 
            // labelDestinations
            // 
            this.labelDestinations.AutoSize = true;
            this.labelDestinations.Location = new System.Drawing.Point(3, 237);
            this.labelDestinations.Name = "labelDestinations";
            this.labelDestinations.Size = new System.Drawing.Size(81, 13);
            this.labelDestinations.TabIndex = 50;
            this.labelDestinations.Text = "Output Servers:";
            // 
            // checkboxTwoPass
            // 
            this.checkboxTwoPass.AutoSize = true;
            this.checkboxTwoPass.Location = new System.Drawing.Point(376, 204);
            this.checkboxTwoPass.Name = "checkboxTwoPass";
            this.checkboxTwoPass.Size = new System.Drawing.Size(121, 17);
            this.checkboxTwoPass.TabIndex = 44;
            this.checkboxTwoPass.Text = "Two Pass Encoding";
            this.checkboxTwoPass.UseVisualStyleBackColor = true;
            this.checkboxTwoPass.CheckedChanged += new System.EventHandler(this.checkboxTwoPass_CheckedChanged);
            // 
            // buttonAudienceToTemplate
            // 
            this.buttonAudienceToTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAudienceToTemplate.AutoSize = true;
            this.buttonAudienceToTemplate.Image = global::lannera.Properties.Resources.rp_saveas_norm_163;
            this.buttonAudienceToTemplate.Location = new System.Drawing.Point(782, 78);
            this.buttonAudienceToTemplate.Name = "buttonAudienceToTemplate";
            this.buttonAudienceToTemplate.Size = new System.Drawing.Size(24, 23);
            this.buttonAudienceToTemplate.TabIndex = 23;
            this.toolTip.SetToolTip(this.buttonAudienceToTemplate, "Save Selected as Template");
            this.buttonAudienceToTemplate.UseVisualStyleBackColor = true;
            this.buttonAudienceToTemplate.Click += new System.EventHandler(this.buttonAudienceToTemplate_Click);
            // 
            // buttonRemoveAudience
            // 
            this.buttonRemoveAudience.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemoveAudience.AutoSize = true;
            this.buttonRemoveAudience.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemoveAudience.Image")));
            this.buttonRemoveAudience.Location = new System.Drawing.Point(782, 107);
            this.buttonRemoveAudience.Name = "buttonRemoveAudience";
            this.buttonRemoveAudience.Size = new System.Drawing.Size(24, 23);
            this.buttonRemoveAudience.TabIndex = 24;
            this.toolTip.SetToolTip(this.buttonRemoveAudience, "Delete Selected");
            this.buttonRemoveAudience.UseVisualStyleBackColor = true;
            this.buttonRemoveAudience.Click += new System.EventHandler(this.buttonRemoveAudience_Click);
            // 
            // buttonEditAudience
            // 
            this.buttonEditAudience.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditAudience.AutoSize = true;
            this.buttonEditAudience.Image = ((System.Drawing.Image)(resources.GetObject("buttonEditAudience.Image")));
            this.buttonEditAudience.Location = new System.Drawing.Point(782, 49);
            this.buttonEditAudience.Name = "buttonEditAudience";
            this.buttonEditAudience.Size = new System.Drawing.Size(24, 23);
            this.buttonEditAudience.TabIndex = 22;
            this.toolTip.SetToolTip(this.buttonEditAudience, "Edit Selected");
            this.buttonEditAudience.UseVisualStyleBackColor = true;
            this.buttonEditAudience.Click += new System.EventHandler(this.buttonEditAudience_Click);
            // 
            // buttonAddAudience
            // 
            this.buttonAddAudience.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddAudience.AutoSize = true;
            this.buttonAddAudience.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddAudience.Image")));
            this.buttonAddAudience.Location = new System.Drawing.Point(782, 20);
            this.buttonAddAudience.Name = "buttonAddAudience";
            this.buttonAddAudience.Size = new System.Drawing.Size(24, 23);
            this.buttonAddAudience.TabIndex = 21;
            this.toolTip.SetToolTip(this.buttonAddAudience, "Add from Template");
            this.buttonAddAudience.UseVisualStyleBackColor = true;
            this.buttonAddAudience.Click += new System.EventHandler(this.buttonAddAudience_Click);
            // 
            // buttonRemoveMetadata
            // 
            this.buttonRemoveMetadata.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemoveMetadata.AutoSize = true;
            this.buttonRemoveMetadata.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemoveMetadata.Image")));
            this.buttonRemoveMetadata.Location = new System.Drawing.Point(782, 515);
            this.buttonRemoveMetadata.Name = "buttonRemoveMetadata";
            this.buttonRemoveMetadata.Size = new System.Drawing.Size(24, 23);
            this.buttonRemoveMetadata.TabIndex = 84;
            this.toolTip.SetToolTip(this.buttonRemoveMetadata, "Delete Selected");
            this.buttonRemoveMetadata.UseVisualStyleBackColor = true;
            this.buttonRemoveMetadata.Click += new System.EventHandler(this.buttonRemoveMetadata_Click);
            // 
            // buttonEditMetadata
            // 
            this.buttonEditMetadata.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditMetadata.AutoSize = true;
            this.buttonEditMetadata.Image = ((System.Drawing.Image)(resources.GetObject("buttonEditMetadata.Image")));
            this.buttonEditMetadata.Location = new System.Drawing.Point(782, 457);
            this.buttonEditMetadata.Name = "buttonEditMetadata";
            this.buttonEditMetadata.Size = new System.Drawing.Size(24, 23);
            this.buttonEditMetadata.TabIndex = 82;
            this.toolTip.SetToolTip(this.buttonEditMetadata, "Edit Selected");
            this.buttonEditMetadata.UseVisualStyleBackColor = true;
            this.buttonEditMetadata.Click += new System.EventHandler(this.buttonEditMetadata_Click);
            // 
            // buttonAddMetadata
            // 
            this.buttonAddMetadata.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddMetadata.AutoSize = true;
            this.buttonAddMetadata.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddMetadata.Image")));
            this.buttonAddMetadata.Location = new System.Drawing.Point(782, 428);
            this.buttonAddMetadata.Name = "buttonAddMetadata";
            this.buttonAddMetadata.Size = new System.Drawing.Size(24, 23);
            this.buttonAddMetadata.TabIndex = 81;
            this.toolTip.SetToolTip(this.buttonAddMetadata, "Add Metadata");
            this.buttonAddMetadata.UseVisualStyleBackColor = true;
            this.buttonAddMetadata.Click += new System.EventHandler(this.buttonAddMetadata_Click);
            // 
            // listviewEncoding
            // 
            this.listviewEncoding.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listviewEncoding.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.listviewEncoding_name,
            this.listviewEncoding_videoCodec,
            this.listviewEncoding_level,
            this.listviewEncoding_videoBitrate,
            this.listviewEncoding_frameRate,
            this.listviewEncoding_frameSize,
            this.listviewEncoding_audioCodec,
            this.listviewEncoding_channels,
            this.listviewEncoding_audioBitrate,
            this.listviewEncoding_totalRate});
            this.listviewEncoding.FullRowSelect = true;
            this.listviewEncoding.GridLines = true;
            this.listviewEncoding.HideSelection = false;
            this.listviewEncoding.Location = new System.Drawing.Point(6, 20);
            this.listviewEncoding.MultiSelect = false;
            this.listviewEncoding.Name = "listviewEncoding";
            this.listviewEncoding.Size = new System.Drawing.Size(770, 128);
            this.listviewEncoding.TabIndex = 20;
            this.listviewEncoding.UseCompatibleStateImageBehavior = false;
            this.listviewEncoding.View = System.Windows.Forms.View.Details;
            this.listviewEncoding.SelectedIndexChanged += new System.EventHandler(this.listviewEncoding_SelectedIndexChanged);
            this.listviewEncoding.DoubleClick += new System.EventHandler(this.listviewEncoding_DoubleClick);
            this.listviewEncoding.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listviewEncoding_KeyDown);
            // 
            // listviewEncoding_name
            // 
            this.listviewEncoding_name.Text = "Name";
            this.listviewEncoding_name.Width = 98;
            // 
            // listviewEncoding_videoCodec
            // 
            this.listviewEncoding_videoCodec.Text = "Video Codec";
            this.listviewEncoding_videoCodec.Width = 121;
            // 
            // listviewEncoding_level
            // 
            this.listviewEncoding_level.Text = "Level";
            this.listviewEncoding_level.Width = 42;
            // 
            // listviewEncoding_videoBitrate
            // 
            this.listviewEncoding_videoBitrate.Text = "Bit Rate";
            this.listviewEncoding_videoBitrate.Width = 66;
            // 
            // listviewEncoding_frameRate
            // 
            this.listviewEncoding_frameRate.Text = "Frame Rate";
            this.listviewEncoding_frameRate.Width = 72;
            // 
            // listviewEncoding_frameSize
            // 
            this.listviewEncoding_frameSize.Text = "Frame Size";
            this.listviewEncoding_frameSize.Width = 71;
            // 
            // listviewEncoding_audioCodec
            // 
            this.listviewEncoding_audioCodec.Text = "Audio Codec";
            this.listviewEncoding_audioCodec.Width = 77;
            // 
            // listviewEncoding_channels
            // 
            this.listviewEncoding_channels.Text = "Channels";
            // 
            // listviewEncoding_audioBitrate
            // 
            this.listviewEncoding_audioBitrate.Text = "Bit Rate";
            this.listviewEncoding_audioBitrate.Width = 83;
            // 
            // listviewEncoding_totalRate
            // 
            this.listviewEncoding_totalRate.Text = "Total Rate";
            this.listviewEncoding_totalRate.Width = 71;
            // 
            // encodedSettingsLabel
            // 
            this.encodedSettingsLabel.AutoSize = true;
            this.encodedSettingsLabel.Location = new System.Drawing.Point(3, 4);
            this.encodedSettingsLabel.Name = "encodedSettingsLabel";
            this.encodedSettingsLabel.Size = new System.Drawing.Size(96, 13);
            this.encodedSettingsLabel.TabIndex = 10;
            this.encodedSettingsLabel.Text = "Encoding Settings:";
            // 
            // listviewMetadata
            // 
            this.listviewMetadata.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listviewMetadata.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader14,
            this.columnHeader15});
            this.listviewMetadata.FullRowSelect = true;
            this.listviewMetadata.GridLines = true;
            this.listviewMetadata.HideSelection = false;
            this.listviewMetadata.Location = new System.Drawing.Point(6, 428);
            this.listviewMetadata.MultiSelect = false;
            this.listviewMetadata.Name = "listviewMetadata";
            this.listviewMetadata.Size = new System.Drawing.Size(770, 118);
            this.listviewMetadata.TabIndex = 80;
            this.listviewMetadata.UseCompatibleStateImageBehavior = false;
            this.listviewMetadata.View = System.Windows.Forms.View.Details;
            this.listviewMetadata.SelectedIndexChanged += new System.EventHandler(this.listView5_SelectedIndexChanged);
            this.listviewMetadata.DoubleClick += new System.EventHandler(this.listviewMetadata_DoubleClick);
            this.listviewMetadata.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listviewMetadata_KeyDown);
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Name";
            this.columnHeader14.Width = 253;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Value";
            this.columnHeader15.Width = 500;
            // 
            // labelMetadata
            // 
            this.labelMetadata.AutoSize = true;
            this.labelMetadata.Location = new System.Drawing.Point(3, 412);
            this.labelMetadata.Name = "labelMetadata";
            this.labelMetadata.Size = new System.Drawing.Size(55, 13);
            this.labelMetadata.TabIndex = 70;
            this.labelMetadata.Text = "Metadata:";
            // 
            // listviewOutput
            // 
            this.listviewOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.listviewOutput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12,
            this.columnHeader13});
            this.listviewOutput.FullRowSelect = true;
            this.listviewOutput.HideSelection = false;
            this.listviewOutput.LabelEdit = true;
            this.listviewOutput.Location = new System.Drawing.Point(11, 39);
            this.listviewOutput.MultiSelect = false;
            this.listviewOutput.Name = "listviewOutput";
            this.listviewOutput.Size = new System.Drawing.Size(168, 555);
            this.listviewOutput.TabIndex = 12;
            this.listviewOutput.UseCompatibleStateImageBehavior = false;
            this.listviewOutput.View = System.Windows.Forms.View.Details;
            this.listviewOutput.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listviewOutput_AfterLabelEdit);
            this.listviewOutput.SelectedIndexChanged += new System.EventHandler(this.listviewOutput_SelectedIndexChanged);
            this.listviewOutput.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listviewOutput_BeforeLabelEdit);
            this.listviewOutput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listviewOutput_KeyDown);
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Name";
            this.columnHeader12.Width = 84;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Type";
            this.columnHeader13.Width = 71;
            // 
            // outputLabel
            // 
            this.outputLabel.AutoSize = true;
            this.outputLabel.Location = new System.Drawing.Point(8, 15);
            this.outputLabel.Name = "outputLabel";
            this.outputLabel.Size = new System.Drawing.Size(47, 13);
            this.outputLabel.TabIndex = 6;
            this.outputLabel.Text = "Outputs:";
            // 
            // contextMenuNewOutput
            // 
            this.contextMenuNewOutput.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemOutputTypeRARV,
            this.menuItemOutputType3GP_R5,
            this.menuItemOutputType3GP_R6,
            this.menuItemOutputTypeMP3});
            this.contextMenuNewOutput.Name = "contextMenuNewOutput";
            this.contextMenuNewOutput.Size = new System.Drawing.Size(127, 92);
            // 
            // menuItemOutputTypeRARV
            // 
            this.menuItemOutputTypeRARV.Name = "menuItemOutputTypeRARV";
            this.menuItemOutputTypeRARV.Size = new System.Drawing.Size(126, 22);
            this.menuItemOutputTypeRARV.Text = "RA/RV";
            this.menuItemOutputTypeRARV.Click += new System.EventHandler(this.menuItemOutputTypeRARV_Click);
            // 
            // menuItemOutputType3GP_R5
            // 
            this.menuItemOutputType3GP_R5.Name = "menuItemOutputType3GP_R5";
            this.menuItemOutputType3GP_R5.Size = new System.Drawing.Size(126, 22);
            this.menuItemOutputType3GP_R5.Text = "3GPP R5";
            this.menuItemOutputType3GP_R5.Click += new System.EventHandler(this.menuItemOutputType3GP_R5_Click);
            // 
            // menuItemOutputType3GP_R6
            // 
            this.menuItemOutputType3GP_R6.Name = "menuItemOutputType3GP_R6";
            this.menuItemOutputType3GP_R6.Size = new System.Drawing.Size(126, 22);
            this.menuItemOutputType3GP_R6.Text = "3GPP R6";
            this.menuItemOutputType3GP_R6.Click += new System.EventHandler(this.menuItemOutputType3GP_R6_Click);
            // 
            // menuItemOutputTypeMP3
            // 
            this.menuItemOutputTypeMP3.Name = "menuItemOutputTypeMP3";
            this.menuItemOutputTypeMP3.Size = new System.Drawing.Size(126, 22);
            this.menuItemOutputTypeMP3.Text = "MP3";
            this.menuItemOutputTypeMP3.Click += new System.EventHandler(this.menuItemOutputTypeMP3_Click);
            // 
            // buttonAddOutput
            // 
            this.buttonAddOutput.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddOutput.Image")));
            this.buttonAddOutput.Location = new System.Drawing.Point(125, 10);
            this.buttonAddOutput.Name = "buttonAddOutput";
            this.buttonAddOutput.Size = new System.Drawing.Size(24, 23);
            this.buttonAddOutput.TabIndex = 10;
            this.toolTip.SetToolTip(this.buttonAddOutput, "Add Output");
            this.buttonAddOutput.UseVisualStyleBackColor = true;
            this.buttonAddOutput.Click += new System.EventHandler(this.buttonAddOutput_Click);
            // 
            // buttonRemoveOutput
            // 
            this.buttonRemoveOutput.Image = global::lannera.Properties.Resources.rp_delete_norm_16;
            this.buttonRemoveOutput.Location = new System.Drawing.Point(155, 10);
            this.buttonRemoveOutput.Name = "buttonRemoveOutput";
            this.buttonRemoveOutput.Size = new System.Drawing.Size(24, 23);
            this.buttonRemoveOutput.TabIndex = 11;
            this.toolTip.SetToolTip(this.buttonRemoveOutput, "Delete Output");
            this.buttonRemoveOutput.UseVisualStyleBackColor = true;
            this.buttonRemoveOutput.Click += new System.EventHandler(this.buttonRemoveOutput_Click);
            // 
            // contextMenuCopyMetadata
            // 
            this.contextMenuCopyMetadata.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToPlaceholderToolStripMenuItem});
            this.contextMenuCopyMetadata.Name = "contextMenuCopyMetadata";
            this.contextMenuCopyMetadata.Size = new System.Drawing.Size(122, 26);
            this.contextMenuCopyMetadata.Text = "Copy to >";
            // 
            // copyToPlaceholderToolStripMenuItem
            // 
            this.copyToPlaceholderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.outputPlaceholderToolStripMenuItem});
            this.copyToPlaceholderToolStripMenuItem.Name = "copyToPlaceholderToolStripMenuItem";
            this.copyToPlaceholderToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.copyToPlaceholderToolStripMenuItem.Text = "aaaqqq";
            // 
            // outputPlaceholderToolStripMenuItem
            // 
            this.outputPlaceholderToolStripMenuItem.Name = "outputPlaceholderToolStripMenuItem";
            this.outputPlaceholderToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.outputPlaceholderToolStripMenuItem.Text = "dsda";
            // 
            // TabOutput
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.listviewOutput);
            this.Controls.Add(this.buttonRemoveOutput);
            this.Controls.Add(this.buttonAddOutput);
            this.Controls.Add(this.outputLabel);
            this.DoubleBuffered = true;
            this.Name = "TabOutput";
            this.Size = new System.Drawing.Size(1008, 603);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.contextMenuNewOutput.ResumeLayout(false);
            this.contextMenuCopyMetadata.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ListView listviewDestinations;
        private System.Windows.Forms.ColumnHeader listviewDestinations_name;
        private System.Windows.Forms.ColumnHeader listviewDestinations_type;
        private System.Windows.Forms.ColumnHeader listviewDestinations_address;
        private System.Windows.Forms.ColumnHeader listviewDestinations_port;
        private System.Windows.Forms.ColumnHeader listviewDestinations_username;
        private System.Windows.Forms.ColumnHeader listviewDestinations_password;
        private System.Windows.Forms.ColumnHeader listviewDestinations_filename;
        private System.Windows.Forms.Label labelDestinations;
        private System.Windows.Forms.Label estimatedSizeNumberLabel;
        private System.Windows.Forms.Label estimatedSizeLabel;
        private System.Windows.Forms.CheckBox checkboxStreamingServer;
        private System.Windows.Forms.CheckBox checkboxProgressiveDownload;
        private System.Windows.Forms.Button outputBrowseButton;
        private System.Windows.Forms.CheckBox checkboxTwoPass;
        private System.Windows.Forms.Button buttonRemoveAudience;
        private System.Windows.Forms.Button buttonAudienceToTemplate;
        private System.Windows.Forms.Button buttonEditAudience;
        private System.Windows.Forms.Button buttonAddAudience;
        private System.Windows.Forms.Button buttonRemoveMetadata;
        private System.Windows.Forms.Button buttonEditMetadata;
        private System.Windows.Forms.Button buttonAddMetadata;
        private System.Windows.Forms.ListView listviewEncoding;
        private System.Windows.Forms.ColumnHeader listviewEncoding_name;
        private System.Windows.Forms.ColumnHeader listviewEncoding_videoCodec;
        private System.Windows.Forms.ColumnHeader listviewEncoding_level;
        private System.Windows.Forms.ColumnHeader listviewEncoding_videoBitrate;
        private System.Windows.Forms.ColumnHeader listviewEncoding_frameRate;
        private System.Windows.Forms.ColumnHeader listviewEncoding_frameSize;
        private System.Windows.Forms.ColumnHeader listviewEncoding_audioCodec;
        private System.Windows.Forms.ColumnHeader listviewEncoding_channels;
        private System.Windows.Forms.ColumnHeader listviewEncoding_audioBitrate;
        private System.Windows.Forms.ColumnHeader listviewEncoding_totalRate;
        private System.Windows.Forms.Label encodedSettingsLabel;
        private System.Windows.Forms.ListView listviewMetadata;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.Label labelMetadata;
        private System.Windows.Forms.Button buttonRemoveOutput;
        private System.Windows.Forms.Button buttonAddOutput;
        private System.Windows.Forms.ListView listviewOutput;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.Label outputLabel;
        private System.Windows.Forms.ContextMenuStrip contextMenuNewOutput;
        private System.Windows.Forms.ToolStripMenuItem menuItemOutputTypeRARV;
        private System.Windows.Forms.ToolStripMenuItem menuItemOutputType3GP_R5;
        private System.Windows.Forms.ToolStripMenuItem menuItemOutputType3GP_R6;
        private System.Windows.Forms.Button buttonRemoveDestination;
        private System.Windows.Forms.Button buttonEditDestination;
        private System.Windows.Forms.Button buttonAddDestination;
        private PersistentComboBox comboOutputFile;
        private System.Windows.Forms.ColumnHeader listviewDestinations_streamName;
        private System.Windows.Forms.Button buttonDestinationToTemplate;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button buttonCopyMetadata;
        private System.Windows.Forms.ContextMenuStrip contextMenuCopyMetadata;
        private System.Windows.Forms.ToolStripMenuItem copyToPlaceholderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem outputPlaceholderToolStripMenuItem;
        private System.Windows.Forms.Label labelDiskSpace;
        private System.Windows.Forms.Label labelDiskSpaceNumber;
        private System.Windows.Forms.Label labelOutputFile;
        private System.Windows.Forms.ToolStripMenuItem menuItemOutputTypeMP3;
    }
}
