/*
 * Edits one JobFile.HelixAdvancedPushDestination in a WinForms panel. DestinationToWidgets loads
 * the destination's fields into the controls with checking switched off, then runs CheckFormValues
 * once. WidgetsToDestination writes the controls back into that same object. OK and a change of
 * server type both write back before calling the owning TabOutputDestination, so
 * DestinationToWidgets must have run first to set Destination. The owner is taken from
 * TabOutputDestination.Current when the panel is constructed.
 */
using System;
using System.IO;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;

namespace lannera
{
    public class TabOutputDestinationAdvancedPush : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Enabled only while the FEC percent is nonzero; CheckFormValues keeps this in step.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericFecOffset;
        private System.Windows.Forms.GroupBox advancedBox;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox checkBoxAcceptResendRequests;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox comboBoxListenAddress;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Range is 0 to 3600, with the minimum left at the NumericUpDown default of 0.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericReconnectInterval;
        private System.Windows.Forms.Label reconnectLabel;
        private System.Windows.Forms.CheckBox checkBoxSavePassword;
        private System.Windows.Forms.RadioButton radioTCP;
        private System.Windows.Forms.RadioButton radioUDP;
        private CustomPasswordControl comboBoxPassword;
        private System.Windows.Forms.Label transportLabel;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.ComboBox comboBoxUsername;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Label usernameLabel;
        private System.Windows.Forms.Label serverPortLabel;
        private System.Windows.Forms.GroupBox serverSettingsLabel;
        private System.Windows.Forms.ComboBox comboBoxAddress;
        private System.Windows.Forms.Label serverAddressLabel;
        private System.Windows.Forms.ComboBox comboBoxStreamName;
        private System.Windows.Forms.Label streamNameLabel;
        private System.Windows.Forms.Label serverTypeLabel;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        public System.Windows.Forms.Button ButtonFold;
        public System.Windows.Forms.ComboBox comboBoxType;
        /// <summary>
        /// No Minimum or Maximum is set here, so the NumericUpDown defaults of 0 to 100 apply, as
        /// they do to numericFecOffset.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericFecPercent;
        private System.Windows.Forms.TextBox comboBoxName;
        private System.Windows.Forms.NumericUpDown numericPort;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            numericFecOffset = new System.Windows.Forms.NumericUpDown();
            advancedBox = new System.Windows.Forms.GroupBox();
            groupBox3 = new System.Windows.Forms.GroupBox();
            numericFecPercent = new System.Windows.Forms.NumericUpDown();
            label19 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            checkBoxAcceptResendRequests = new System.Windows.Forms.CheckBox();
            label13 = new System.Windows.Forms.Label();
            comboBoxListenAddress = new System.Windows.Forms.ComboBox();
            label12 = new System.Windows.Forms.Label();
            numericReconnectInterval = new System.Windows.Forms.NumericUpDown();
            reconnectLabel = new System.Windows.Forms.Label();
            checkBoxSavePassword = new System.Windows.Forms.CheckBox();
            radioTCP = new System.Windows.Forms.RadioButton();
            radioUDP = new System.Windows.Forms.RadioButton();
            comboBoxPassword = new lannera.CustomPasswordControl();
            transportLabel = new System.Windows.Forms.Label();
            passwordLabel = new System.Windows.Forms.Label();
            comboBoxUsername = new System.Windows.Forms.ComboBox();
            nameLabel = new System.Windows.Forms.Label();
            usernameLabel = new System.Windows.Forms.Label();
            serverPortLabel = new System.Windows.Forms.Label();
            serverSettingsLabel = new System.Windows.Forms.GroupBox();
            serverTypeLabel = new System.Windows.Forms.Label();
            comboBoxType = new System.Windows.Forms.ComboBox();
            comboBoxAddress = new System.Windows.Forms.ComboBox();
            serverAddressLabel = new System.Windows.Forms.Label();
            comboBoxStreamName = new System.Windows.Forms.ComboBox();
            streamNameLabel = new System.Windows.Forms.Label();
            numericPort = new System.Windows.Forms.NumericUpDown();
            buttonCancel = new System.Windows.Forms.Button();
            buttonOK = new System.Windows.Forms.Button();
            ButtonFold = new System.Windows.Forms.Button();
            comboBoxName = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(numericFecOffset)).BeginInit();
            advancedBox.SuspendLayout();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericFecPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericReconnectInterval)).BeginInit();
            serverSettingsLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericPort)).BeginInit();
            SuspendLayout();
            // 
            // numericFecOffset
            // 
            numericFecOffset.Location = new System.Drawing.Point(148, 50);
            numericFecOffset.Name = "numericFecOffset";
            numericFecOffset.Size = new System.Drawing.Size(70, 20);
            numericFecOffset.TabIndex = 52;
            numericFecOffset.ValueChanged += new System.EventHandler(this.numericFecOffset_ValueChanged);
            // 
            // advancedBox
            // 
            advancedBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            advancedBox.Controls.Add(groupBox3);
            advancedBox.Controls.Add(checkBoxAcceptResendRequests);
            advancedBox.Controls.Add(label13);
            advancedBox.Controls.Add(comboBoxListenAddress);
            advancedBox.Controls.Add(label12);
            advancedBox.Controls.Add(numericReconnectInterval);
            advancedBox.Controls.Add(reconnectLabel);
            advancedBox.Location = new System.Drawing.Point(15, 252);
            advancedBox.Name = "advancedBox";
            advancedBox.Size = new System.Drawing.Size(393, 193);
            advancedBox.TabIndex = 35;
            advancedBox.TabStop = false;
            advancedBox.Text = "Advanced Helix Push Settings:";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(numericFecPercent);
            groupBox3.Controls.Add(label19);
            groupBox3.Controls.Add(numericFecOffset);
            groupBox3.Controls.Add(label18);
            groupBox3.Controls.Add(label17);
            groupBox3.Controls.Add(label16);
            groupBox3.Location = new System.Drawing.Point(9, 99);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(287, 84);
            groupBox3.TabIndex = 50;
            groupBox3.TabStop = false;
            groupBox3.Text = "Forward Error Correction:";
            // 
            // numericFecPercent
            // 
            numericFecPercent.Location = new System.Drawing.Point(148, 24);
            numericFecPercent.Name = "numericFecPercent";
            numericFecPercent.Size = new System.Drawing.Size(70, 20);
            numericFecPercent.TabIndex = 51;
            numericFecPercent.ValueChanged += new System.EventHandler(this.numericFecPercent_ValueChanged);
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(224, 52);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(47, 13);
            label19.TabIndex = 28;
            label19.Text = "seconds";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(6, 52);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(136, 13);
            label18.TabIndex = 30;
            label18.Text = "Redundant Packets Offset:";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(224, 26);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(15, 13);
            label17.TabIndex = 29;
            label17.Text = "%";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(6, 26);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(123, 13);
            label16.TabIndex = 28;
            label16.Text = "Percent Error Correction:";
            // 
            // checkBoxAcceptResendRequests
            // 
            checkBoxAcceptResendRequests.AutoSize = true;
            checkBoxAcceptResendRequests.Location = new System.Drawing.Point(9, 76);
            checkBoxAcceptResendRequests.Name = "checkBoxAcceptResendRequests";
            checkBoxAcceptResendRequests.Size = new System.Drawing.Size(364, 17);
            checkBoxAcceptResendRequests.TabIndex = 44;
            checkBoxAcceptResendRequests.Text = "Accept Resend Requests  from Server (must also be enabled on server)";
            checkBoxAcceptResendRequests.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(220, 25);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(47, 13);
            label13.TabIndex = 24;
            label13.Text = "seconds";
            // 
            // comboBoxListenAddress
            // 
            comboBoxListenAddress.FormattingEnabled = true;
            comboBoxListenAddress.Location = new System.Drawing.Point(157, 49);
            comboBoxListenAddress.MaxLength = 255;
            comboBoxListenAddress.Name = "comboBoxListenAddress";
            comboBoxListenAddress.Size = new System.Drawing.Size(121, 21);
            comboBoxListenAddress.TabIndex = 43;
            comboBoxListenAddress.TextChanged += new System.EventHandler(this.comboBoxListenAddress_TextChanged);
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(6, 52);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(79, 13);
            label12.TabIndex = 22;
            label12.Text = "Listen Address:";
            // 
            // numericReconnectInterval
            // 
            numericReconnectInterval.Location = new System.Drawing.Point(157, 23);
            numericReconnectInterval.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            numericReconnectInterval.Name = "numericReconnectInterval";
            numericReconnectInterval.Size = new System.Drawing.Size(57, 20);
            numericReconnectInterval.TabIndex = 40;
            // 
            // reconnectLabel
            // 
            reconnectLabel.AutoSize = true;
            reconnectLabel.Location = new System.Drawing.Point(6, 25);
            reconnectLabel.Name = "reconnectLabel";
            reconnectLabel.Size = new System.Drawing.Size(101, 13);
            reconnectLabel.TabIndex = 16;
            reconnectLabel.Text = "Reconnect Interval:";
            // 
            // checkBoxSavePassword
            // 
            checkBoxSavePassword.AutoSize = true;
            checkBoxSavePassword.Location = new System.Drawing.Point(256, 154);
            checkBoxSavePassword.Name = "checkBoxSavePassword";
            checkBoxSavePassword.Size = new System.Drawing.Size(131, 17);
            checkBoxSavePassword.TabIndex = 28;
            checkBoxSavePassword.Text = "Save Password in Job";
            checkBoxSavePassword.UseVisualStyleBackColor = true;
            // 
            // radioTCP
            // 
            radioTCP.AutoSize = true;
            radioTCP.Location = new System.Drawing.Point(171, 153);
            radioTCP.Name = "radioTCP";
            radioTCP.Size = new System.Drawing.Size(46, 17);
            radioTCP.TabIndex = 27;
            radioTCP.TabStop = true;
            radioTCP.Text = "TCP";
            radioTCP.UseVisualStyleBackColor = true;
            // 
            // radioUDP
            // 
            radioUDP.AutoSize = true;
            radioUDP.Location = new System.Drawing.Point(117, 153);
            radioUDP.Name = "radioUDP";
            radioUDP.Size = new System.Drawing.Size(48, 17);
            radioUDP.TabIndex = 26;
            radioUDP.TabStop = true;
            radioUDP.Text = "UDP";
            radioUDP.UseVisualStyleBackColor = true;
            // 
            // comboBoxPassword
            // 
            comboBoxPassword.Location = new System.Drawing.Point(284, 126);
            comboBoxPassword.Name = "comboBoxPassword";
            comboBoxPassword.Size = new System.Drawing.Size(99, 21);
            comboBoxPassword.TabIndex = 25;
            // 
            // transportLabel
            // 
            transportLabel.AutoSize = true;
            transportLabel.Location = new System.Drawing.Point(6, 155);
            transportLabel.Name = "transportLabel";
            transportLabel.Size = new System.Drawing.Size(52, 13);
            transportLabel.TabIndex = 12;
            transportLabel.Text = "Transport";
            // 
            // passwordLabel
            // 
            passwordLabel.AutoSize = true;
            passwordLabel.Location = new System.Drawing.Point(222, 129);
            passwordLabel.Name = "passwordLabel";
            passwordLabel.Size = new System.Drawing.Size(56, 13);
            passwordLabel.TabIndex = 10;
            passwordLabel.Text = "Password:";
            // 
            // comboBoxUsername
            // 
            comboBoxUsername.Enabled = false;
            comboBoxUsername.FormattingEnabled = true;
            comboBoxUsername.Location = new System.Drawing.Point(117, 126);
            comboBoxUsername.Name = "comboBoxUsername";
            comboBoxUsername.Size = new System.Drawing.Size(99, 21);
            comboBoxUsername.TabIndex = 24;
            // 
            // nameLabel
            // 
            nameLabel.AutoSize = true;
            nameLabel.Location = new System.Drawing.Point(12, 11);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new System.Drawing.Size(38, 13);
            nameLabel.TabIndex = 10;
            nameLabel.Text = "Name:";
            // 
            // usernameLabel
            // 
            usernameLabel.AutoSize = true;
            usernameLabel.Enabled = false;
            usernameLabel.Location = new System.Drawing.Point(6, 129);
            usernameLabel.Name = "usernameLabel";
            usernameLabel.Size = new System.Drawing.Size(58, 13);
            usernameLabel.TabIndex = 8;
            usernameLabel.Text = "Username:";
            // 
            // serverPortLabel
            // 
            serverPortLabel.AutoSize = true;
            serverPortLabel.Location = new System.Drawing.Point(6, 102);
            serverPortLabel.Name = "serverPortLabel";
            serverPortLabel.Size = new System.Drawing.Size(62, 13);
            serverPortLabel.TabIndex = 6;
            serverPortLabel.Text = "Server port:";
            // 
            // serverSettingsLabel
            // 
            serverSettingsLabel.Controls.Add(serverTypeLabel);
            serverSettingsLabel.Controls.Add(comboBoxType);
            serverSettingsLabel.Controls.Add(checkBoxSavePassword);
            serverSettingsLabel.Controls.Add(radioTCP);
            serverSettingsLabel.Controls.Add(radioUDP);
            serverSettingsLabel.Controls.Add(transportLabel);
            serverSettingsLabel.Controls.Add(comboBoxPassword);
            serverSettingsLabel.Controls.Add(comboBoxUsername);
            serverSettingsLabel.Controls.Add(usernameLabel);
            serverSettingsLabel.Controls.Add(passwordLabel);
            serverSettingsLabel.Controls.Add(serverPortLabel);
            serverSettingsLabel.Controls.Add(comboBoxAddress);
            serverSettingsLabel.Controls.Add(serverAddressLabel);
            serverSettingsLabel.Controls.Add(comboBoxStreamName);
            serverSettingsLabel.Controls.Add(streamNameLabel);
            serverSettingsLabel.Controls.Add(numericPort);
            serverSettingsLabel.Location = new System.Drawing.Point(15, 34);
            serverSettingsLabel.Name = "serverSettingsLabel";
            serverSettingsLabel.Size = new System.Drawing.Size(393, 183);
            serverSettingsLabel.TabIndex = 19;
            serverSettingsLabel.TabStop = false;
            serverSettingsLabel.Text = "Server Settings:";
            // 
            // serverTypeLabel
            // 
            serverTypeLabel.AutoSize = true;
            serverTypeLabel.Location = new System.Drawing.Point(6, 22);
            serverTypeLabel.Name = "serverTypeLabel";
            serverTypeLabel.Size = new System.Drawing.Size(68, 13);
            serverTypeLabel.TabIndex = 17;
            serverTypeLabel.Text = "Server Type:";
            // 
            // comboBoxType
            // 
            comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxType.FormattingEnabled = true;
            comboBoxType.Location = new System.Drawing.Point(117, 19);
            comboBoxType.MaxLength = 255;
            comboBoxType.Name = "comboBoxType";
            comboBoxType.Size = new System.Drawing.Size(198, 21);
            comboBoxType.TabIndex = 20;
            comboBoxType.SelectedIndexChanged += new System.EventHandler(comboBoxType_SelectedIndexChanged);
            // 
            // comboBoxAddress
            // 
            comboBoxAddress.FormattingEnabled = true;
            comboBoxAddress.Location = new System.Drawing.Point(117, 73);
            comboBoxAddress.MaxLength = 255;
            comboBoxAddress.Name = "comboBoxAddress";
            comboBoxAddress.Size = new System.Drawing.Size(198, 21);
            comboBoxAddress.TabIndex = 22;
            comboBoxAddress.TextChanged += new System.EventHandler(this.comboBoxAddress_TextChanged);
            // 
            // serverAddressLabel
            // 
            serverAddressLabel.AutoSize = true;
            serverAddressLabel.Location = new System.Drawing.Point(6, 76);
            serverAddressLabel.Name = "serverAddressLabel";
            serverAddressLabel.Size = new System.Drawing.Size(84, 13);
            serverAddressLabel.TabIndex = 4;
            serverAddressLabel.Text = "Stream Address:";
            // 
            // comboBoxStreamName
            // 
            comboBoxStreamName.FormattingEnabled = true;
            comboBoxStreamName.Location = new System.Drawing.Point(117, 46);
            comboBoxStreamName.MaxLength = 255;
            comboBoxStreamName.Name = "comboBoxStreamName";
            comboBoxStreamName.Size = new System.Drawing.Size(198, 21);
            comboBoxStreamName.TabIndex = 21;
            // 
            // streamNameLabel
            // 
            streamNameLabel.AutoSize = true;
            streamNameLabel.Location = new System.Drawing.Point(6, 49);
            streamNameLabel.Name = "streamNameLabel";
            streamNameLabel.Size = new System.Drawing.Size(74, 13);
            streamNameLabel.TabIndex = 2;
            streamNameLabel.Text = "Stream Name:";
            // 
            // numericPort
            // 
            numericPort.Location = new System.Drawing.Point(117, 100);
            numericPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numericPort.Name = "numericPort";
            numericPort.Size = new System.Drawing.Size(62, 20);
            numericPort.TabIndex = 23;
            // 
            // buttonCancel
            // 
            buttonCancel.AutoSize = true;
            buttonCancel.Location = new System.Drawing.Point(359, 223);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(50, 23);
            buttonCancel.TabIndex = 32;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            buttonOK.Location = new System.Drawing.Point(303, 223);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(50, 23);
            buttonOK.TabIndex = 31;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // ButtonFold
            // 
            ButtonFold.Location = new System.Drawing.Point(15, 223);
            ButtonFold.Name = "ButtonFold";
            ButtonFold.Size = new System.Drawing.Size(133, 23);
            ButtonFold.TabIndex = 30;
            ButtonFold.Text = "Advanced Settings >>";
            ButtonFold.UseVisualStyleBackColor = true;
            ButtonFold.Click += new System.EventHandler(this.ButtonFold_Click);
            // 
            // comboBoxName
            // 
            comboBoxName.Location = new System.Drawing.Point(56, 8);
            comboBoxName.MaxLength = 255;
            comboBoxName.Name = "comboBoxName";
            comboBoxName.Size = new System.Drawing.Size(207, 21);
            comboBoxName.TabIndex = 1;
            // 
            // TabOutputDestinationAdvancedPush
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            Controls.Add(comboBoxName);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOK);
            Controls.Add(ButtonFold);
            Controls.Add(advancedBox);
            Controls.Add(nameLabel);
            Controls.Add(serverSettingsLabel);
            Name = "TabOutputDestinationAdvancedPush";
            Size = new System.Drawing.Size(420, 454);
            ((System.ComponentModel.ISupportInitialize)(numericFecOffset)).EndInit();
            advancedBox.ResumeLayout(false);
            advancedBox.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(numericFecPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericReconnectInterval)).EndInit();
            serverSettingsLabel.ResumeLayout(false);
            serverSettingsLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(numericPort)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        /// <summary>
        /// This field hides the inherited Control.Parent, so inside this class Parent means the
        /// owning TabOutputDestination, not the containing control.
        /// </summary>
        private TabOutputDestination Parent;
        /// <summary>
        /// Set by DestinationToWidgets and changed in place by WidgetsToDestination; the same
        /// object is passed to Parent.OnOK.
        /// </summary>
        private JobFile.HelixAdvancedPushDestination Destination;

        public TabOutputDestinationAdvancedPush()
        {
            // Read once from the static Current, so the panel stays bound to whichever
            // TabOutputDestination was current when it was constructed.
            this.Parent = TabOutputDestination.Current;
            InitializeComponent();
        }

        /// <summary>
        /// While true, both CheckFormValues and the type-change handler return at once, so filling
        /// the controls does not fire them part-way through.
        /// </summary>
        private bool DisableCheckFormValues = false;

        /// <summary>
        /// Example: FEC percent 0 with address "x" disables the offset field and enables OK; FEC
        /// percent 10 with an empty address enables the offset field and disables OK.
        /// </summary>
        private void CheckFormValues()
        {
            if (DisableCheckFormValues == true) {
                return;
            }

            if ((int)numericFecPercent.Value == 0) {
                numericFecOffset.Enabled = false;
            } else {
                numericFecOffset.Enabled = true;
            }

            if (comboBoxAddress.Text == "") {
                buttonOK.Enabled = false;
            } else {
                buttonOK.Enabled = true;
            }
        }

        private void comboBoxListenAddress_TextChanged(object sender, System.EventArgs e)
        {
            CheckFormValues();
        }

        public void
        DestinationToWidgets(JobFile.HelixAdvancedPushDestination destination)
        {
            // Each assignment below can raise TextChanged, ValueChanged or SelectedIndexChanged,
            // and this flag makes those handlers do nothing.
            DisableCheckFormValues = true;

            this.Destination = destination;

            comboBoxName.Text = destination.Name;

            // The list is refilled from the licensed server types, and this editor's own type is
            // then selected. The flag stops that selection from reaching OnChangeType.
            comboBoxType.SelectedIndex = -1;
            comboBoxType.Items.Clear();
            comboBoxType.Items.AddRange(SKU.GetLicensedServerTypes());
            comboBoxType.SelectedItem = "Helix Advanced Push";

            comboBoxStreamName.Text = destination.Streamname;
            comboBoxAddress.Text = destination.Address;

            // NumericUpDown throws ArgumentOutOfRangeException for a value outside its range, so
            // Port must be 0 to 65535, ReconnectInterval 0 to 3600, and each FEC value 0 to 100.
            numericPort.Value = destination.Port;

            comboBoxPassword.Text = destination.Password;
            checkBoxSavePassword.Checked = destination.SavePassword;

            // Every transport other than TCP is shown as UDP.
            if (destination.Transport == JobFile.Destination.TransportEnum.TCP) {
                radioTCP.Checked = true;
                radioUDP.Checked = false;
            } else {
                radioTCP.Checked = false;
                radioUDP.Checked = true;
            }

            numericReconnectInterval.Value = destination.ReconnectInterval;

            comboBoxListenAddress.Text = destination.ResendListenAddress;
            checkBoxAcceptResendRequests.Checked = destination.AcceptResends;

            numericFecPercent.Value = destination.FecPercent;
            numericFecOffset.Value = destination.FecOffset;

            // Hands this panel's buttons to the owner as its accept and cancel buttons.
            Parent.CancelButton = buttonCancel;
            Parent.AcceptButton = buttonOK;

            // One check after loading sets the enabled states from the loaded values.
            DisableCheckFormValues = false;
            CheckFormValues();
        }


        /// <summary>
        /// The decimal control values are cast to int, and each field overwrites the stored
        /// Destination.
        /// </summary>
        private void
        WidgetsToDestination()
        {
            Destination.Name = comboBoxName.Text;
            Destination.Streamname = comboBoxStreamName.Text;
            Destination.Address = comboBoxAddress.Text;
            Destination.Port = (int)numericPort.Value;

            Destination.Password = comboBoxPassword.Text;
            Destination.SavePassword = checkBoxSavePassword.Checked;

            // UDP is written whenever TCP is not checked, including when neither radio button is
            // set.
            if (radioTCP.Checked) {
                Destination.Transport = JobFile.Destination.TransportEnum.TCP;
            } else {
                Destination.Transport = JobFile.Destination.TransportEnum.UDP;
            }

            Destination.ReconnectInterval = (int)numericReconnectInterval.Value;

            Destination.ResendListenAddress = comboBoxListenAddress.Text;
            Destination.AcceptResends = checkBoxAcceptResendRequests.Checked;

            Destination.FecPercent = (int)numericFecPercent.Value;
            Destination.FecOffset = (int)numericFecOffset.Value;
        }


        private void
        ButtonFold_Click(object sender, System.EventArgs e)
        {
            Parent.ToggleFold();
        }

        private void comboBoxType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (DisableCheckFormValues == true) {
                return;
            }

            // Selecting this editor's own type changes nothing. Any other type first writes the
            // edits into Destination, then the owner is told the new type name.
            if ((string)comboBoxType.SelectedItem == "Helix Advanced Push") {
                return;
            }

            WidgetsToDestination();
            Parent.OnChangeType((string)comboBoxType.SelectedItem);
        }

        private void numericFecOffset_ValueChanged(object sender, System.EventArgs e)
        {
        }

        private void numericFecPercent_ValueChanged(object sender, System.EventArgs e)
        {
            CheckFormValues();
        }

        private void comboBoxAddress_TextChanged(object sender, System.EventArgs e)
        {
            CheckFormValues();
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // The password must be confirmed first. The address is then checked again even though
            // CheckFormValues disables OK when it is empty. Nothing is written back unless both
            // checks pass.
            if (comboBoxPassword.ConfirmPassword() == false) {
                return;
            }

            if (comboBoxAddress.Text == "") {
                MessageBox.Show("Stream address must be set before continueing",
                                "Missing values",
                                MessageBoxButtons.OK);

                return;
            }

            WidgetsToDestination();
            Parent.OnOK(Destination);
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel also needs the password confirmed. It writes nothing back, so Destination
            // keeps whatever it last held.
            if (comboBoxPassword.ConfirmPassword() == false) {
                return;
            }

            Parent.OnCancel();
        }
    }
}
