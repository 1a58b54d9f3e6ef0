/*
 * Edits one HelixMulticastDestination inside a host TabOutputDestination. DestinationToWidgets
 * copies the destination into the controls, and WidgetsToDestination copies the controls back into
 * the same object. The host is read from TabOutputDestination.Current when the control is
 * constructed, so it must be set before then. OK, Cancel, fold and server-type changes are passed
 * on to the host. A guard flag stops validation and type switching while the widgets are being
 * filled.
 */
using System;
using System.Windows.Forms;
using JobFile;
using System.Drawing;

namespace lannera
{
    public class TabOutputDestinationMulticast : UserControl
    {
        /// <summary>
        /// Host tab that receives the OK, Cancel, fold and type-change calls. Inside this class the
        /// name refers to this field, not the inherited Control.Parent.
        /// </summary>
        private TabOutputDestination Parent;
        /// <summary>
        /// Object being edited. It is set only by DestinationToWidgets, so WidgetsToDestination and
        /// ButtonOK_Click rely on that call having happened first.
        /// </summary>
        private HelixMulticastDestination Destination;
        /// <summary>
        /// True while DestinationToWidgets assigns control values. The change events those
        /// assignments raise then return early instead of validating or switching type.
        /// </summary>
        private bool DisableCheckFormValues;

        private System.ComponentModel.IContainer components;
        private NumericUpDown numericFecOffset;
        private GroupBox advancedBox;
        private GroupBox errorCorrectionGroupbox;
        private Label secondsLabel3;
        private Label redundantLabel;
        private Label percentLabel;
        private Label errorCorrectionLabel;
        private Label secondsLabel1;
        private Label hopsLabel;
        private NumericUpDown numericUDPReconnectInterval;
        private NumericUpDown numericTTL;
        private Label reconnectLabel;
        private Label multicastLabel;
        private CheckBox checkBoxSavePassword;
        private RadioButton radioTCP;
        private RadioButton radioUDP;
        private Label transportLabel;
        private Label passwordLabel;
        private ComboBox comboBoxUsername;
        private GroupBox serverSettingsLabel;
        private Label usernameLabel;
        private Label serverPortLabel;
        private ComboBox comboBoxAddress;
        private Label serverAddressLabel;
        private ComboBox comboBoxStreamName;
        private Label streamNameLabel;
        private Label nameLabel;
        private Label serverTypeLabel;
        private Button buttonCancel;
        private Button buttonOK;
        public Button ButtonFold;
        private CustomPasswordControl comboBoxPassword;
        public ComboBox comboBoxType;
        private NumericUpDown numericPort;
        private TextBox comboBoxName;
        private NumericUpDown numericFecPercent;

        public TabOutputDestinationMulticast()
        {
            Parent = TabOutputDestination.Current;
            InitializeComponent();
        }

        /// <summary>
        /// The offset only matters when the percent is nonzero: percent 0 disables the offset, and
        /// percent 10 enables it. OK is disabled only for an empty address, so an address of spaces
        /// still enables it.
        /// </summary>
        private void CheckFormValues()
        {
            if (DisableCheckFormValues)
                return;
            if (numericFecPercent.Value == 0)
                numericFecOffset.Enabled = false;
            else
                numericFecOffset.Enabled = true;
            buttonOK.Enabled = comboBoxAddress.Text != "";
        }

        public void DestinationToWidgets(HelixMulticastDestination destination)
        {
            DisableCheckFormValues = true;
            Destination = destination;
            comboBoxName.Text = destination.Name;
            // The selection is cleared before the list is rebuilt. The push type is added when it
            // is not licensed, so the selection below always finds it.
            comboBoxType.SelectedIndex = -1;
            comboBoxType.Items.Clear();
            comboBoxType.Items.AddRange(SKU.GetLicensedServerTypes());
            if (comboBoxType.Items.IndexOf("Helix Multicast Push") == -1)
                comboBoxType.Items.Add("Helix Multicast Push");
            comboBoxType.SelectedItem = "Helix Multicast Push";
            comboBoxStreamName.Text = destination.Streamname;
            comboBoxAddress.Text = destination.MulticastAddress;
            // NumericUpDown.Value throws when a value is outside Minimum and Maximum. Here that
            // means port 0 to 65535, TTL 0 to 255, reconnect 0 to 3600, and FEC values 0 to 100 by
            // default.
            numericPort.Value = destination.MulticastPort;
            checkBoxSavePassword.Checked = destination.SavePassword;
            comboBoxPassword.Text = destination.Password;
            numericTTL.Value = destination.MulticastTTL;
            numericUDPReconnectInterval.Value = destination.ReconnectInterval;
            numericFecPercent.Value = destination.FecPercent;
            numericFecOffset.Value = destination.FecOffset;

            // Enter and Escape in the host now press this control's OK and Cancel buttons.
            Parent.CancelButton = this.buttonCancel;
            Parent.AcceptButton = this.buttonOK;
            DisableCheckFormValues = false;
            // Validation runs once here, because the guarded events skipped it.
            CheckFormValues();

        }

        /// <summary>
        /// The decimal-to-int casts lose nothing, because the controls keep the default of zero
        /// decimal places.
        /// </summary>
        public void WidgetsToDestination()
        {
            Destination.Name = comboBoxName.Text;
            Destination.Streamname = comboBoxStreamName.Text;
            Destination.MulticastAddress = comboBoxAddress.Text;
            Destination.MulticastPort = (int)numericPort.Value;
            Destination.SavePassword = checkBoxSavePassword.Checked;
            Destination.Password = comboBoxPassword.Text;
            Destination.MulticastTTL = (int) numericTTL.Value;
            Destination.ReconnectInterval = (int) numericUDPReconnectInterval.Value;
            Destination.FecPercent = (int) numericFecPercent.Value;
            Destination.FecOffset = (int) numericFecOffset.Value;
        }

        private void ButtonFold_Click(object sender, EventArgs e)
        {
            Parent.ToggleFold();
        }

        private void label11_Click(object sender, EventArgs e)
        {

        }

        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DisableCheckFormValues)
                return;
            // Choosing the current type is not a change. For any other type, the edits are saved
            // into Destination before the host is told the new type.
            if ((string)comboBoxType.SelectedItem == "Helix Multicast Push")
                return;
            WidgetsToDestination();
            Parent.OnChangeType((string)comboBoxType.SelectedItem);
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // If ConfirmPassword returns false, nothing is saved and the host is not called.
            // Cancel applies the same check.
            if (!comboBoxPassword.ConfirmPassword())
                return;
            WidgetsToDestination();
            Parent.OnOK(Destination);
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            if (!comboBoxPassword.ConfirmPassword())
                return;
            Parent.OnCancel();
        }

        private void numericFecPercent_ValueChanged(object sender, EventArgs e)
        {
            CheckFormValues();
        }

        private void comboBoxAddress_TextChanged(object sender, EventArgs e)
        {
            CheckFormValues();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each BeginInit and SuspendLayout here is matched by an EndInit or ResumeLayout at the
        /// end. The Maximum values set here limit what DestinationToWidgets can load.
        /// </summary>
        private void InitializeComponent()
        {
            numericFecOffset = new NumericUpDown();
            advancedBox = new GroupBox();
            errorCorrectionGroupbox = new GroupBox();
            numericFecPercent = new NumericUpDown();
            secondsLabel3 = new Label();
            redundantLabel = new Label();
            percentLabel = new Label();
            errorCorrectionLabel = new Label();
            secondsLabel1 = new Label();
            hopsLabel = new Label();
            numericUDPReconnectInterval = new NumericUpDown();
            numericTTL = new NumericUpDown();
            reconnectLabel = new Label();
            multicastLabel = new Label();
            checkBoxSavePassword = new CheckBox();
            radioTCP = new RadioButton();
            radioUDP = new RadioButton();
            transportLabel = new Label();
            passwordLabel = new Label();
            comboBoxUsername = new ComboBox();
            serverSettingsLabel = new GroupBox();
            numericPort = new NumericUpDown();
            comboBoxPassword = new CustomPasswordControl();
            serverTypeLabel = new Label();
            comboBoxType = new ComboBox();
            usernameLabel = new Label();
            serverPortLabel = new Label();
            comboBoxAddress = new ComboBox();
            serverAddressLabel = new Label();
            comboBoxStreamName = new ComboBox();
            streamNameLabel = new Label();
            nameLabel = new Label();
            buttonCancel = new Button();
            buttonOK = new Button();
            ButtonFold = new Button();
            comboBoxName = new TextBox();
            ((System.ComponentModel.ISupportInitialize)numericFecOffset).BeginInit();
            advancedBox.SuspendLayout();
            errorCorrectionGroupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericFecPercent).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUDPReconnectInterval).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericTTL).BeginInit();
            serverSettingsLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericPort).BeginInit();
            this.SuspendLayout();
            // 
            // numericFecOffset
            // 
            numericFecOffset.Location = new Point(148, 50);
            numericFecOffset.Name = "numericFecOffset";
            numericFecOffset.Size = new Size(70, 20);
            numericFecOffset.TabIndex = 52;
            // 
            // advancedBox
            // 
            advancedBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            advancedBox.Controls.Add(errorCorrectionGroupbox);
            advancedBox.Controls.Add(secondsLabel1);
            advancedBox.Controls.Add(hopsLabel);
            advancedBox.Controls.Add(numericUDPReconnectInterval);
            advancedBox.Controls.Add(numericTTL);
            advancedBox.Controls.Add(reconnectLabel);
            advancedBox.Controls.Add(multicastLabel);
            advancedBox.Location = new Point(15, 252);
            advancedBox.Name = "advancedBox";
            advancedBox.Size = new Size(393, 168);
            advancedBox.TabIndex = 39;
            advancedBox.TabStop = false;
            advancedBox.Text = "Advanced Helix Multicast Settings:";
            // 
            // errorCorrectionGroupbox
            // 
            errorCorrectionGroupbox.Controls.Add(numericFecPercent);
            errorCorrectionGroupbox.Controls.Add(secondsLabel3);
            errorCorrectionGroupbox.Controls.Add(numericFecOffset);
            errorCorrectionGroupbox.Controls.Add(redundantLabel);
            errorCorrectionGroupbox.Controls.Add(percentLabel);
            errorCorrectionGroupbox.Controls.Add(errorCorrectionLabel);
            errorCorrectionGroupbox.Location = new Point(9, 75);
            errorCorrectionGroupbox.Name = "errorCorrectionGroupbox";
            errorCorrectionGroupbox.Size = new Size(287, 84);
            errorCorrectionGroupbox.TabIndex = 50;
            errorCorrectionGroupbox.TabStop = false;
            errorCorrectionGroupbox.Text = "Forward Error Correction:";
            // 
            // numericFecPercent
            // 
            numericFecPercent.Location = new Point(148, 24);
            numericFecPercent.Name = "numericFecPercent";
            numericFecPercent.Size = new Size(70, 20);
            numericFecPercent.TabIndex = 51;
            numericFecPercent.ValueChanged += new EventHandler(numericFecPercent_ValueChanged);
            // 
            // secondsLabel3
            // 
            secondsLabel3.AutoSize = true;
            secondsLabel3.Location = new Point(224, 52);
            secondsLabel3.Name = "secondsLabel3";
            secondsLabel3.Size = new Size(47, 13);
            secondsLabel3.TabIndex = 28;
            secondsLabel3.Text = "seconds";
            // 
            // redundantLabel
            // 
            redundantLabel.AutoSize = true;
            redundantLabel.Location = new Point(6, 52);
            redundantLabel.Name = "redundantLabel";
            redundantLabel.Size = new Size(136, 13);
            redundantLabel.TabIndex = 30;
            redundantLabel.Text = "Redundant Packets Offset:";
            // 
            // percentLabel
            // 
            percentLabel.AutoSize = true;
            percentLabel.Location = new Point(224, 26);
            percentLabel.Name = "percentLabel";
            percentLabel.Size = new Size(15, 13);
            percentLabel.TabIndex = 29;
            percentLabel.Text = "%";
            // 
            // errorCorrectionLabel
            // 
            errorCorrectionLabel.AutoSize = true;
            errorCorrectionLabel.Location = new Point(6, 26);
            errorCorrectionLabel.Name = "errorCorrectionLabel";
            errorCorrectionLabel.Size = new Size(123, 13);
            errorCorrectionLabel.TabIndex = 28;
            errorCorrectionLabel.Text = "Percent Error Correction:";
            // 
            // secondsLabel1
            // 
            secondsLabel1.AutoSize = true;
            secondsLabel1.Location = new Point(220, 51);
            secondsLabel1.Name = "secondsLabel1";
            secondsLabel1.Size = new Size(47, 13);
            secondsLabel1.TabIndex = 25;
            secondsLabel1.Text = "seconds";
            // 
            // hopsLabel
            // 
            hopsLabel.AutoSize = true;
            hopsLabel.Location = new Point(220, 25);
            hopsLabel.Name = "hopsLabel";
            hopsLabel.Size = new Size(30, 13);
            hopsLabel.TabIndex = 24;
            hopsLabel.Text = "hops";
            // 
            // numericUDPReconnectInterval
            // 
            numericUDPReconnectInterval.Location = new Point(157, 49);
            numericUDPReconnectInterval.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            numericUDPReconnectInterval.Name = "numericUDPReconnectInterval";
            numericUDPReconnectInterval.Size = new Size(57, 20);
            numericUDPReconnectInterval.TabIndex = 41;
            // 
            // numericTTL
            // 
            numericTTL.Location = new Point(157, 23);
            numericTTL.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            numericTTL.Name = "numericTTL";
            numericTTL.Size = new Size(57, 20);
            numericTTL.TabIndex = 40;
            // 
            // reconnectLabel
            // 
            reconnectLabel.AutoSize = true;
            reconnectLabel.Location = new Point(5, 51);
            reconnectLabel.Name = "reconnectLabel";
            reconnectLabel.Size = new Size(101, 13);
            reconnectLabel.TabIndex = 17;
            reconnectLabel.Text = "Reconnect Interval:";
            // 
            // multicastLabel
            // 
            multicastLabel.AutoSize = true;
            multicastLabel.Location = new Point(6, 25);
            multicastLabel.Name = "multicastLabel";
            multicastLabel.Size = new Size(75, 13);
            multicastLabel.TabIndex = 16;
            multicastLabel.Text = "Multicast TTL:";
            // 
            // checkBoxSavePassword
            // 
            checkBoxSavePassword.AutoSize = true;
            checkBoxSavePassword.Location = new Point(256, 154);
            checkBoxSavePassword.Name = "checkBoxSavePassword";
            checkBoxSavePassword.Size = new Size(131, 17);
            checkBoxSavePassword.TabIndex = 18;
            checkBoxSavePassword.Text = "Save Password in Job";
            checkBoxSavePassword.UseVisualStyleBackColor = true;
            // 
            // radioTCP
            // 
            radioTCP.AutoSize = true;
            radioTCP.Enabled = false;
            radioTCP.Location = new Point(171, 153);
            radioTCP.Name = "radioTCP";
            radioTCP.Size = new Size(46, 17);
            radioTCP.TabIndex = 17;
            radioTCP.Text = "TCP";
            radioTCP.UseVisualStyleBackColor = true;
            // 
            // radioUDP
            // 
            radioUDP.AutoSize = true;
            radioUDP.Checked = true;
            radioUDP.Enabled = false;
            radioUDP.Location = new Point(117, 153);
            radioUDP.Name = "radioUDP";
            radioUDP.Size = new Size(48, 17);
            radioUDP.TabIndex = 16;
            radioUDP.TabStop = true;
            radioUDP.Text = "UDP";
            radioUDP.UseVisualStyleBackColor = true;
            // 
            // transportLabel
            // 
            transportLabel.AutoSize = true;
            transportLabel.Enabled = false;
            transportLabel.Location = new Point(6, 155);
            transportLabel.Name = "transportLabel";
            transportLabel.Size = new Size(52, 13);
            transportLabel.TabIndex = 12;
            transportLabel.Text = "Transport";
            // 
            // passwordLabel
            // 
            passwordLabel.AutoSize = true;
            passwordLabel.Location = new Point(222, 129);
            passwordLabel.Name = "passwordLabel";
            passwordLabel.Size = new Size(56, 13);
            passwordLabel.TabIndex = 10;
            passwordLabel.Text = "Password:";
            // 
            // comboBoxUsername
            // 
            comboBoxUsername.Enabled = false;
            comboBoxUsername.FormattingEnabled = true;
            comboBoxUsername.Location = new Point(117, 126);
            comboBoxUsername.Name = "comboBoxUsername";
            comboBoxUsername.Size = new Size(99, 21);
            comboBoxUsername.TabIndex = 14;
            // 
            // serverSettingsLabel
            // 
            serverSettingsLabel.Controls.Add(numericPort);
            serverSettingsLabel.Controls.Add(comboBoxPassword);
            serverSettingsLabel.Controls.Add(serverTypeLabel);
            serverSettingsLabel.Controls.Add(comboBoxType);
            serverSettingsLabel.Controls.Add(checkBoxSavePassword);
            serverSettingsLabel.Controls.Add(radioTCP);
            serverSettingsLabel.Controls.Add(radioUDP);
            serverSettingsLabel.Controls.Add(transportLabel);
            serverSettingsLabel.Controls.Add(passwordLabel);
            serverSettingsLabel.Controls.Add(comboBoxUsername);
            serverSettingsLabel.Controls.Add(usernameLabel);
            serverSettingsLabel.Controls.Add(serverPortLabel);
            serverSettingsLabel.Controls.Add(comboBoxAddress);
            serverSettingsLabel.Controls.Add(serverAddressLabel);
            serverSettingsLabel.Controls.Add(comboBoxStreamName);
            serverSettingsLabel.Controls.Add(streamNameLabel);
            serverSettingsLabel.Location = new Point(15, 34);
            serverSettingsLabel.Name = "serverSettingsLabel";
            serverSettingsLabel.Size = new Size(393, 183);
            serverSettingsLabel.TabIndex = 2;
            serverSettingsLabel.TabStop = false;
            serverSettingsLabel.Text = "Server Settings:";
            // 
            // numericPort
            // 
            numericPort.Location = new Point(117, 100);
            numericPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numericPort.Name = "numericPort";
            numericPort.Size = new Size(62, 20);
            numericPort.TabIndex = 13;
            // 
            // comboBoxPassword
            // 
            comboBoxPassword.Location = new Point(284, 126);
            comboBoxPassword.Name = "comboBoxPassword";
            comboBoxPassword.Size = new Size(99, 21);
            comboBoxPassword.TabIndex = 15;
            // 
            // serverTypeLabel
            // 
            serverTypeLabel.AutoSize = true;
            serverTypeLabel.Location = new Point(6, 22);
            serverTypeLabel.Name = "serverTypeLabel";
            serverTypeLabel.Size = new Size(68, 13);
            serverTypeLabel.TabIndex = 19;
            serverTypeLabel.Text = "Server Type:";
            // 
            // comboBoxType
            // 
            comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxType.FormattingEnabled = true;
            comboBoxType.Location = new Point(117, 19);
            comboBoxType.MaxLength = 255;
            comboBoxType.Name = "comboBoxType";
            comboBoxType.Size = new Size(198, 21);
            comboBoxType.TabIndex = 10;
            comboBoxType.SelectedIndexChanged += new EventHandler(comboBoxType_SelectedIndexChanged);
            // 
            // usernameLabel
            // 
            usernameLabel.AutoSize = true;
            usernameLabel.Enabled = false;
            usernameLabel.Location = new Point(6, 129);
            usernameLabel.Name = "usernameLabel";
            usernameLabel.Size = new Size(58, 13);
            usernameLabel.TabIndex = 8;
            usernameLabel.Text = "Username:";
            // 
            // serverPortLabel
            // 
            serverPortLabel.AutoSize = true;
            serverPortLabel.Location = new Point(6, 102);
            serverPortLabel.Name = "serverPortLabel";
            serverPortLabel.Size = new Size(74, 13);
            serverPortLabel.TabIndex = 6;
            serverPortLabel.Text = "Multicast Port:";
            // 
            // comboBoxAddress
            // 
            comboBoxAddress.FormattingEnabled = true;
            comboBoxAddress.Location = new Point(117, 73);
            comboBoxAddress.MaxLength = 255;
            comboBoxAddress.Name = "comboBoxAddress";
            comboBoxAddress.Size = new Size(198, 21);
            comboBoxAddress.TabIndex = 12;
            comboBoxAddress.TextChanged += new EventHandler(comboBoxAddress_TextChanged);
            // 
            // serverAddressLabel
            // 
            serverAddressLabel.AutoSize = true;
            serverAddressLabel.Location = new Point(6, 76);
            serverAddressLabel.Name = "serverAddressLabel";
            serverAddressLabel.Size = new Size(93, 13);
            serverAddressLabel.TabIndex = 4;
            serverAddressLabel.Text = "Multicast Address:";
            // 
            // comboBoxStreamName
            // 
            comboBoxStreamName.FormattingEnabled = true;
            comboBoxStreamName.Location = new Point(117, 46);
            comboBoxStreamName.MaxLength = 255;
            comboBoxStreamName.Name = "comboBoxStreamName";
            comboBoxStreamName.Size = new Size(198, 21);
            comboBoxStreamName.TabIndex = 11;
            // 
            // streamNameLabel
            // 
            streamNameLabel.AutoSize = true;
            streamNameLabel.Location = new Point(6, 49);
            streamNameLabel.Name = "streamNameLabel";
            streamNameLabel.Size = new Size(74, 13);
            streamNameLabel.TabIndex = 2;
            streamNameLabel.Text = "Stream Name:";
            // 
            // nameLabel
            // 
            nameLabel.AutoSize = true;
            nameLabel.Location = new Point(12, 11);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new Size(38, 13);
            nameLabel.TabIndex = 10;
            nameLabel.Text = "Name:";
            // 
            // buttonCancel
            // 
            buttonCancel.AutoSize = true;
            buttonCancel.Location = new Point(359, 223);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(50, 23);
            buttonCancel.TabIndex = 32;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(ButtonCancel_Click);
            // 
            // buttonOK
            // 
            buttonOK.Location = new Point(303, 223);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(50, 23);
            buttonOK.TabIndex = 31;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(ButtonOK_Click);
            // 
            // ButtonFold
            // 
            ButtonFold.Location = new Point(15, 223);
            ButtonFold.Name = "ButtonFold";
            ButtonFold.Size = new Size(133, 23);
            ButtonFold.TabIndex = 30;
            ButtonFold.Text = "Advanced Settings >>";
            ButtonFold.UseVisualStyleBackColor = true;
            ButtonFold.Click += new EventHandler(ButtonFold_Click);
            // 
            // comboBoxName
            // 
            comboBoxName.Location = new Point(56, 8);
            comboBoxName.MaxLength = 255;
            comboBoxName.Name = "comboBoxName";
            comboBoxName.Size = new Size(207, 21);
            comboBoxName.TabIndex = 1;
            // 
            // TabOutputDestinationMulticast
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(comboBoxName);
            this.Controls.Add(buttonCancel);
            this.Controls.Add(buttonOK);
            this.Controls.Add(ButtonFold);
            this.Controls.Add(advancedBox);
            this.Controls.Add(serverSettingsLabel);
            this.Controls.Add(nameLabel);
            this.Name = "TabOutputDestinationMulticast";
            this.Size = new Size(420, 427);
            ((System.ComponentModel.ISupportInitialize)numericFecOffset).EndInit();
            advancedBox.ResumeLayout(false);
            advancedBox.PerformLayout();
            errorCorrectionGroupbox.ResumeLayout(false);
            errorCorrectionGroupbox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericFecPercent).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUDPReconnectInterval).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericTTL).EndInit();
            serverSettingsLabel.ResumeLayout(false);
            serverSettingsLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericPort).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
