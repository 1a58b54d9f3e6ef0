/*
 * Edits one Helix RTP push destination inside an owning TabOutputDestination. DestinationToWidgets
 * stores the destination object and copies its fields into the controls. WidgetsToDestination
 * writes the controls back into that same object, so it relies on DestinationToWidgets having run
 * first. OK, Cancel, the fold button and choosing another server type are passed to the owning
 * tab; before OK or a type change, the current edits are first saved into the destination. A flag
 * set during loading stops the type combo's change handler from acting while its list is rebuilt.
 */
using System.Windows.Forms;

namespace lannera
{
    public class TabOutputDestinationRtp : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Owning tab, which receives the OK, cancel, fold and type-change calls; inside this class
        /// the field hides the inherited Control.Parent.
        /// </summary>
        private TabOutputDestination Parent;
        /// <summary>
        /// Set by DestinationToWidgets and later updated in place by WidgetsToDestination.
        /// </summary>
        private JobFile.HelixRTPPushDestination Destination;
        /// <summary>
        /// True only while DestinationToWidgets fills the controls.
        /// </summary>
        private bool DisableCheckFormValues = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox advancedSettingsBox;
        private System.Windows.Forms.CheckBox checkAcceptResends;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private PersistentComboBox comboSDPFilename;
        private System.Windows.Forms.Label filenameLabel;
        private System.Windows.Forms.NumericUpDown numericStatisticsUpdateInterval;
        private System.Windows.Forms.Label statLabel;
        private System.Windows.Forms.NumericUpDown numericReconnectInterval;
        private System.Windows.Forms.Label reconnectLabel;
        private System.Windows.Forms.CheckBox checkSavePassword;
        private System.Windows.Forms.RadioButton radioTCP;
        private System.Windows.Forms.RadioButton radioUDP;
        private System.Windows.Forms.Label transportLabel;
        private CustomPasswordControl comboBoxPassword;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.GroupBox serverSettingsLabel;
        private System.Windows.Forms.ComboBox comboBoxUsername;
        private System.Windows.Forms.Label usernameLabel;
        private System.Windows.Forms.Label serverPortLabel;
        private System.Windows.Forms.ComboBox comboBoxServerAddress;
        private System.Windows.Forms.Label serverAddressLabel;
        private System.Windows.Forms.ComboBox comboBoxStreamName;
        private System.Windows.Forms.Label streamNameLabel;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Label serverTypeLabel;
        private System.Windows.Forms.Button buttonOK;
        public System.Windows.Forms.Button buttonCancel;
        public System.Windows.Forms.Button ButtonFold;
        public System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.TextBox comboBoxName;
        private SaturatingNumericUpDown numericPortStart;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.Label labelPortEnd;

        public TabOutputDestinationRtp()
        {
            // Read once at construction, so a later change to TabOutputDestination.Current does
            // not retarget this control.
            this.Parent = TabOutputDestination.Current;

            InitializeComponent();
        }

        public void CheckFormValues()
        {
            // Whitespace counts as an address; only a completely empty box disables OK.
            buttonOK.Enabled = (this.comboBoxServerAddress.Text != "") ? true : false;
        }

        public void DestinationToWidgets(JobFile.HelixRTPPushDestination destination)
        {
            // Clearing and reselecting the type list raises SelectedIndexChanged, which this flag
            // tells the handler to ignore.
            DisableCheckFormValues = true;

            Destination = destination;

            this.comboBoxName.Text = destination.Name;
            this.comboBoxStreamName.Text = destination.Streamname;

            // The list is rebuilt from the licensed server types, then "RTP Push" is selected to
            // match this destination's kind.
            this.comboBoxType.SelectedIndex = -1;
            this.comboBoxType.Items.Clear();
            this.comboBoxType.Items.AddRange(SKU.GetLicensedServerTypes());
            this.comboBoxType.SelectedItem = "RTP Push";

            this.comboBoxServerAddress.Text = destination.Address;
            // Setting the start port runs numericPortStart_ValueChanged, which rounds an odd port
            // up and refreshes the end label.
            this.numericPortStart.Value = destination.Port;
            // No Maximum is set for these two boxes, so the NumericUpDown default of 100 applies
            // and a larger stored value throws ArgumentOutOfRangeException.
            this.numericReconnectInterval.Value = destination.ReconnectInterval;
            this.numericStatisticsUpdateInterval.Value = destination.StatisticsUpdateInterval;
            this.checkAcceptResends.Checked = destination.AcceptResends;
            this.comboSDPFilename.Text = destination.SDPFilename;

            // Makes the parent's default accept and cancel actions go through this control's
            // buttons.
            Parent.CancelButton = this.buttonCancel;
            Parent.AcceptButton = this.buttonOK;

            DisableCheckFormValues = false;
        }

        public void WidgetsToDestination()
        {
            Destination.Name = this.comboBoxName.Text;
            Destination.Streamname = this.comboBoxStreamName.Text;
            Destination.Address = this.comboBoxServerAddress.Text;
            Destination.Port = (int)this.numericPortStart.Value;
            Destination.ReconnectInterval = (int)this.numericReconnectInterval.Value;
            Destination.StatisticsUpdateInterval = (int)this.numericStatisticsUpdateInterval.Value;
            Destination.AcceptResends = this.checkAcceptResends.Checked;
            Destination.SDPFilename = this.comboSDPFilename.Text;
        }

        private void ButtonFold_Click(object sender, System.EventArgs e)
        {
            Parent.ToggleFold();
        }

        private void comboBoxType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Reselecting "RTP Push" is not a change; any other type saves the current edits
            // before the parent switches.
            if (DisableCheckFormValues) return;

            if ((string)(this.comboBoxType.SelectedItem) == "RTP Push") return;

            WidgetsToDestination();

            Parent.OnChangeType((string)(this.comboBoxType.SelectedItem));
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            this.WidgetsToDestination();

            this.Parent.OnOK(this.Destination);
        }

        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            Parent.OnCancel();
        }

        private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Keeps the start port even and shows a block of four ports. Example: typing 5001 gives
        /// 5002, the end label shows 5005, and setting Value runs this handler again with the even
        /// value.
        /// </summary>
        private void numericPortStart_ValueChanged(object sender, System.EventArgs e)
        {
            int startingPort = (int)numericPortStart.Value;
            bool startPortIsOdd = ((startingPort & 0x1) == 0x1);
            if (startPortIsOdd)
            {
                startingPort += 1;
                numericPortStart.Value = startingPort;
            }

            labelPortEnd.Text = (startingPort + 3).ToString();
        }

        private void buttonBrowse_Click(object sender, System.EventArgs e)
        {
            // Only picks a path for the SDP file; nothing is written here. RestoreDirectory puts
            // the current directory back afterwards.
            System.Windows.Forms.SaveFileDialog fd = new System.Windows.Forms.SaveFileDialog()
            {
                Filter = "SDP Files (*.sdp)|*.sdp",
                FilterIndex = 0,
                RestoreDirectory = true
            };

            // Cancelling the dialog leaves the filename text unchanged.
            if (fd.ShowDialog() == DialogResult.OK)
                comboSDPFilename.Text = fd.FileName;
        }

        private void comboBoxServerAddress_TextChanged(object sender, System.EventArgs e)
        {
            // Runs on every edit, including the text set by DestinationToWidgets, so OK reflects
            // the loaded address.
            CheckFormValues();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with layout suspended until all children are added. The advanced
        /// group, username, password and transport controls start hidden or disabled, as do
        /// ButtonFold and the stream name.
        /// </summary>
        private void InitializeComponent()
        {
            this.advancedSettingsBox = new System.Windows.Forms.GroupBox();
            this.checkAcceptResends = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.numericStatisticsUpdateInterval = new System.Windows.Forms.NumericUpDown();
            this.statLabel = new System.Windows.Forms.Label();
            this.numericReconnectInterval = new System.Windows.Forms.NumericUpDown();
            this.reconnectLabel = new System.Windows.Forms.Label();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.usernameLabel = new System.Windows.Forms.Label();
            this.comboBoxUsername = new System.Windows.Forms.ComboBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.filenameLabel = new System.Windows.Forms.Label();
            this.checkSavePassword = new System.Windows.Forms.CheckBox();
            this.radioTCP = new System.Windows.Forms.RadioButton();
            this.radioUDP = new System.Windows.Forms.RadioButton();
            this.transportLabel = new System.Windows.Forms.Label();
            this.serverSettingsLabel = new System.Windows.Forms.GroupBox();
            this.labelPortEnd = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.serverTypeLabel = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.serverPortLabel = new System.Windows.Forms.Label();
            this.comboBoxServerAddress = new System.Windows.Forms.ComboBox();
            this.serverAddressLabel = new System.Windows.Forms.Label();
            this.comboBoxStreamName = new System.Windows.Forms.ComboBox();
            this.streamNameLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.ButtonFold = new System.Windows.Forms.Button();
            this.comboBoxName = new System.Windows.Forms.TextBox();
            this.comboBoxPassword = new CustomPasswordControl();
            this.numericPortStart = new SaturatingNumericUpDown();
            this.comboSDPFilename = new PersistentComboBox();
            this.advancedSettingsBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericStatisticsUpdateInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericReconnectInterval)).BeginInit();
            this.serverSettingsLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPortStart)).BeginInit();
            this.SuspendLayout();
            // 
            // advancedSettingsBox
            // 
            this.advancedSettingsBox.Controls.Add(this.checkAcceptResends);
            this.advancedSettingsBox.Controls.Add(this.label15);
            this.advancedSettingsBox.Controls.Add(this.label13);
            this.advancedSettingsBox.Controls.Add(this.numericStatisticsUpdateInterval);
            this.advancedSettingsBox.Controls.Add(this.statLabel);
            this.advancedSettingsBox.Controls.Add(this.numericReconnectInterval);
            this.advancedSettingsBox.Controls.Add(this.comboBoxPassword);
            this.advancedSettingsBox.Controls.Add(this.reconnectLabel);
            this.advancedSettingsBox.Controls.Add(this.passwordLabel);
            this.advancedSettingsBox.Controls.Add(this.usernameLabel);
            this.advancedSettingsBox.Controls.Add(this.comboBoxUsername);
            this.advancedSettingsBox.Location = new System.Drawing.Point(15, 252);
            this.advancedSettingsBox.Name = "advancedSettingsBox";
            this.advancedSettingsBox.Size = new System.Drawing.Size(393, 94);
            this.advancedSettingsBox.TabIndex = 39;
            this.advancedSettingsBox.TabStop = false;
            this.advancedSettingsBox.Text = "Advanced Helix RTP Push Settings:";
            // 
            // checkAcceptResends
            // 
            this.checkAcceptResends.AutoSize = true;
            this.checkAcceptResends.Location = new System.Drawing.Point(9, 71);
            this.checkAcceptResends.Name = "checkAcceptResends";
            this.checkAcceptResends.Size = new System.Drawing.Size(364, 17);
            this.checkAcceptResends.TabIndex = 44;
            this.checkAcceptResends.Text = "Accept Resend Requests  from Server (must also be enabled on server)";
            this.checkAcceptResends.UseVisualStyleBackColor = true;
            this.checkAcceptResends.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(209, 47);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(47, 13);
            this.label15.TabIndex = 26;
            this.label15.Text = "seconds";
            this.label15.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(209, 21);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 13);
            this.label13.TabIndex = 24;
            this.label13.Text = "seconds";
            this.label13.Visible = false;
            // 
            // numericStatisticsUpdateInterval
            // 
            this.numericStatisticsUpdateInterval.Location = new System.Drawing.Point(146, 45);
            this.numericStatisticsUpdateInterval.Name = "numericStatisticsUpdateInterval";
            this.numericStatisticsUpdateInterval.Size = new System.Drawing.Size(57, 20);
            this.numericStatisticsUpdateInterval.TabIndex = 43;
            this.numericStatisticsUpdateInterval.Visible = false;
            // 
            // statLabel
            // 
            this.statLabel.AutoSize = true;
            this.statLabel.Location = new System.Drawing.Point(6, 47);
            this.statLabel.Name = "statLabel";
            this.statLabel.Size = new System.Drawing.Size(128, 13);
            this.statLabel.TabIndex = 20;
            this.statLabel.Text = "Statistics Update Interval:";
            this.statLabel.Visible = false;
            // 
            // numericReconnectInterval
            // 
            this.numericReconnectInterval.Location = new System.Drawing.Point(146, 19);
            this.numericReconnectInterval.Name = "numericReconnectInterval";
            this.numericReconnectInterval.Size = new System.Drawing.Size(57, 20);
            this.numericReconnectInterval.TabIndex = 42;
            this.numericReconnectInterval.Visible = false;
            this.numericReconnectInterval.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // reconnectLabel
            // 
            this.reconnectLabel.AutoSize = true;
            this.reconnectLabel.Location = new System.Drawing.Point(6, 21);
            this.reconnectLabel.Name = "reconnectLabel";
            this.reconnectLabel.Size = new System.Drawing.Size(101, 13);
            this.reconnectLabel.TabIndex = 16;
            this.reconnectLabel.Text = "Reconnect Interval:";
            this.reconnectLabel.Visible = false;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Enabled = false;
            this.passwordLabel.Location = new System.Drawing.Point(297, 66);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(56, 13);
            this.passwordLabel.TabIndex = 10;
            this.passwordLabel.Text = "Password:";
            this.passwordLabel.Visible = false;
            // 
            // usernameLabel
            // 
            this.usernameLabel.AutoSize = true;
            this.usernameLabel.Location = new System.Drawing.Point(295, 66);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.Size = new System.Drawing.Size(58, 13);
            this.usernameLabel.TabIndex = 8;
            this.usernameLabel.Text = "Username:";
            this.usernameLabel.Visible = false;
            // 
            // comboBoxUsername
            // 
            this.comboBoxUsername.Enabled = false;
            this.comboBoxUsername.FormattingEnabled = true;
            this.comboBoxUsername.Location = new System.Drawing.Point(284, 58);
            this.comboBoxUsername.Name = "comboBoxUsername";
            this.comboBoxUsername.Size = new System.Drawing.Size(99, 21);
            this.comboBoxUsername.TabIndex = 16;
            this.comboBoxUsername.Visible = false;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.AutoSize = true;
            this.buttonBrowse.Image = lannera.Properties.Resources.rp_saveas_norm_16;
            this.buttonBrowse.Location = new System.Drawing.Point(315, 125);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(24, 23);
            this.buttonBrowse.TabIndex = 16;
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // filenameLabel
            // 
            this.filenameLabel.AutoSize = true;
            this.filenameLabel.Location = new System.Drawing.Point(6, 129);
            this.filenameLabel.Name = "filenameLabel";
            this.filenameLabel.Size = new System.Drawing.Size(77, 13);
            this.filenameLabel.TabIndex = 22;
            this.filenameLabel.Text = "SDP Filename:";
            // 
            // checkSavePassword
            // 
            this.checkSavePassword.AutoSize = true;
            this.checkSavePassword.Enabled = false;
            this.checkSavePassword.Location = new System.Drawing.Point(256, 154);
            this.checkSavePassword.Name = "checkSavePassword";
            this.checkSavePassword.Size = new System.Drawing.Size(131, 17);
            this.checkSavePassword.TabIndex = 21;
            this.checkSavePassword.Text = "Save Password in Job";
            this.checkSavePassword.UseVisualStyleBackColor = true;
            this.checkSavePassword.Visible = false;
            // 
            // radioTCP
            // 
            this.radioTCP.AutoSize = true;
            this.radioTCP.Enabled = false;
            this.radioTCP.Location = new System.Drawing.Point(171, 153);
            this.radioTCP.Name = "radioTCP";
            this.radioTCP.Size = new System.Drawing.Size(46, 17);
            this.radioTCP.TabIndex = 20;
            this.radioTCP.Text = "TCP";
            this.radioTCP.UseVisualStyleBackColor = true;
            // 
            // radioUDP
            // 
            this.radioUDP.AutoSize = true;
            this.radioUDP.Checked = true;
            this.radioUDP.Enabled = false;
            this.radioUDP.Location = new System.Drawing.Point(117, 153);
            this.radioUDP.Name = "radioUDP";
            this.radioUDP.Size = new System.Drawing.Size(48, 17);
            this.radioUDP.TabIndex = 19;
            this.radioUDP.TabStop = true;
            this.radioUDP.Text = "UDP";
            this.radioUDP.UseVisualStyleBackColor = true;
            // 
            // transportLabel
            // 
            this.transportLabel.AutoSize = true;
            this.transportLabel.Enabled = false;
            this.transportLabel.Location = new System.Drawing.Point(6, 155);
            this.transportLabel.Name = "transportLabel";
            this.transportLabel.Size = new System.Drawing.Size(52, 13);
            this.transportLabel.TabIndex = 12;
            this.transportLabel.Text = "Transport";
            // 
            // serverSettingsLabel
            // 
            this.serverSettingsLabel.Controls.Add(this.buttonBrowse);
            this.serverSettingsLabel.Controls.Add(this.labelPortEnd);
            this.serverSettingsLabel.Controls.Add(this.label10);
            this.serverSettingsLabel.Controls.Add(this.numericPortStart);
            this.serverSettingsLabel.Controls.Add(this.serverTypeLabel);
            this.serverSettingsLabel.Controls.Add(this.comboSDPFilename);
            this.serverSettingsLabel.Controls.Add(this.comboBoxType);
            this.serverSettingsLabel.Controls.Add(this.filenameLabel);
            this.serverSettingsLabel.Controls.Add(this.checkSavePassword);
            this.serverSettingsLabel.Controls.Add(this.radioTCP);
            this.serverSettingsLabel.Controls.Add(this.radioUDP);
            this.serverSettingsLabel.Controls.Add(this.transportLabel);
            this.serverSettingsLabel.Controls.Add(this.serverPortLabel);
            this.serverSettingsLabel.Controls.Add(this.comboBoxServerAddress);
            this.serverSettingsLabel.Controls.Add(this.serverAddressLabel);
            this.serverSettingsLabel.Controls.Add(this.comboBoxStreamName);
            this.serverSettingsLabel.Controls.Add(this.streamNameLabel);
            this.serverSettingsLabel.Location = new System.Drawing.Point(15, 34);
            this.serverSettingsLabel.Name = "serverSettingsLabel";
            this.serverSettingsLabel.Size = new System.Drawing.Size(393, 183);
            this.serverSettingsLabel.TabIndex = 10;
            this.serverSettingsLabel.TabStop = false;
            this.serverSettingsLabel.Text = "Server Settings:";
            // 
            // labelPortEnd
            // 
            this.labelPortEnd.AutoSize = true;
            this.labelPortEnd.Location = new System.Drawing.Point(201, 102);
            this.labelPortEnd.Name = "labelPortEnd";
            this.labelPortEnd.Size = new System.Drawing.Size(35, 13);
            this.labelPortEnd.TabIndex = 30;
            this.labelPortEnd.Text = "label1";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(185, 102);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(10, 13);
            this.label10.TabIndex = 29;
            this.label10.Text = "-";
            // 
            // serverTypeLabel
            // 
            this.serverTypeLabel.AutoSize = true;
            this.serverTypeLabel.Location = new System.Drawing.Point(6, 22);
            this.serverTypeLabel.Name = "serverTypeLabel";
            this.serverTypeLabel.Size = new System.Drawing.Size(68, 13);
            this.serverTypeLabel.TabIndex = 19;
            this.serverTypeLabel.Text = "Server Type:";
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Location = new System.Drawing.Point(117, 19);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(198, 21);
            this.comboBoxType.TabIndex = 11;
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
            // 
            // serverPortLabel
            // 
            this.serverPortLabel.AutoSize = true;
            this.serverPortLabel.Location = new System.Drawing.Point(6, 102);
            this.serverPortLabel.Name = "serverPortLabel";
            this.serverPortLabel.Size = new System.Drawing.Size(63, 13);
            this.serverPortLabel.TabIndex = 6;
            this.serverPortLabel.Text = "Server Port:";
            // 
            // comboBoxServerAddress
            // 
            this.comboBoxServerAddress.FormattingEnabled = true;
            this.comboBoxServerAddress.Location = new System.Drawing.Point(117, 73);
            this.comboBoxServerAddress.MaxLength = 255;
            this.comboBoxServerAddress.Name = "comboBoxServerAddress";
            this.comboBoxServerAddress.Size = new System.Drawing.Size(198, 21);
            this.comboBoxServerAddress.TabIndex = 13;
            this.comboBoxServerAddress.TextChanged += new System.EventHandler(this.comboBoxServerAddress_TextChanged);
            // 
            // serverAddressLabel
            // 
            this.serverAddressLabel.AutoSize = true;
            this.serverAddressLabel.Location = new System.Drawing.Point(6, 76);
            this.serverAddressLabel.Name = "serverAddressLabel";
            this.serverAddressLabel.Size = new System.Drawing.Size(82, 13);
            this.serverAddressLabel.TabIndex = 4;
            this.serverAddressLabel.Text = "Server Address:";
            // 
            // comboBoxStreamName
            // 
            this.comboBoxStreamName.Enabled = false;
            this.comboBoxStreamName.FormattingEnabled = true;
            this.comboBoxStreamName.Location = new System.Drawing.Point(117, 46);
            this.comboBoxStreamName.MaxLength = 255;
            this.comboBoxStreamName.Name = "comboBoxStreamName";
            this.comboBoxStreamName.Size = new System.Drawing.Size(198, 21);
            this.comboBoxStreamName.TabIndex = 12;
            // 
            // streamNameLabel
            // 
            this.streamNameLabel.AutoSize = true;
            this.streamNameLabel.Enabled = false;
            this.streamNameLabel.Location = new System.Drawing.Point(6, 49);
            this.streamNameLabel.Name = "streamNameLabel";
            this.streamNameLabel.Size = new System.Drawing.Size(74, 13);
            this.streamNameLabel.TabIndex = 2;
            this.streamNameLabel.Text = "Stream Name:";
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(12, 11);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(38, 13);
            this.nameLabel.TabIndex = 10;
            this.nameLabel.Text = "Name:";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Location = new System.Drawing.Point(359, 223);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(50, 23);
            this.buttonCancel.TabIndex = 32;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(303, 223);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(50, 23);
            this.buttonOK.TabIndex = 31;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // ButtonFold
            // 
            this.ButtonFold.Enabled = false;
            this.ButtonFold.Location = new System.Drawing.Point(15, 223);
            this.ButtonFold.Name = "ButtonFold";
            this.ButtonFold.Size = new System.Drawing.Size(133, 23);
            this.ButtonFold.TabIndex = 30;
            this.ButtonFold.Text = "Advanced Settings >>";
            this.ButtonFold.UseVisualStyleBackColor = true;
            this.ButtonFold.Click += new System.EventHandler(this.ButtonFold_Click);
            // 
            // comboBoxName
            // 
            this.comboBoxName.Location = new System.Drawing.Point(56, 8);
            this.comboBoxName.MaxLength = 255;
            this.comboBoxName.Name = "comboBoxName";
            this.comboBoxName.Size = new System.Drawing.Size(207, 21);
            this.comboBoxName.TabIndex = 1;
            // 
            // comboBoxPassword
            // 
            this.comboBoxPassword.Enabled = false;
            this.comboBoxPassword.Location = new System.Drawing.Point(284, 51);
            this.comboBoxPassword.Name = "comboBoxPassword";
            this.comboBoxPassword.OriginalPassword = null;
            this.comboBoxPassword.PasswordChar = '*';
            this.comboBoxPassword.Size = new System.Drawing.Size(99, 20);
            this.comboBoxPassword.TabIndex = 17;
            this.comboBoxPassword.Visible = false;
            // 
            // numericPortStart
            // 
            this.numericPortStart.Location = new System.Drawing.Point(117, 100);
            this.numericPortStart.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericPortStart.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericPortStart.Name = "numericPortStart";
            this.numericPortStart.Size = new System.Drawing.Size(62, 20);
            this.numericPortStart.TabIndex = 14;
            this.numericPortStart.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericPortStart.ValueChanged += new System.EventHandler(this.numericPortStart_ValueChanged);
            // 
            // comboSDPFilename
            // 
            this.comboSDPFilename.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboSDPFilename.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboSDPFilename.FormattingEnabled = true;
            this.comboSDPFilename.Location = new System.Drawing.Point(117, 126);
            this.comboSDPFilename.MaxDropDownItems = 10;
            this.comboSDPFilename.Name = "comboSDPFilename";
            this.comboSDPFilename.SaveKey = "RtpSDPFilename";
            this.comboSDPFilename.Size = new System.Drawing.Size(192, 21);
            this.comboSDPFilename.TabIndex = 15;
            // 
            // TabOutputDestinationRtp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.comboBoxName);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ButtonFold);
            this.Controls.Add(this.advancedSettingsBox);
            this.Controls.Add(this.serverSettingsLabel);
            this.Controls.Add(this.nameLabel);
            this.Name = "TabOutputDestinationRtp";
            this.Size = new System.Drawing.Size(420, 356);
            this.advancedSettingsBox.ResumeLayout(false);
            this.advancedSettingsBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericStatisticsUpdateInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericReconnectInterval)).EndInit();
            this.serverSettingsLabel.ResumeLayout(false);
            this.serverSettingsLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPortStart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
