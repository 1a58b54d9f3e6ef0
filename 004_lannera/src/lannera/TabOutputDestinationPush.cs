/*
 * Provides the editing panel for a Helix Push output destination, moving values between a
 * JobFile.HelixPushDestination and its controls. DestinationToWidgets must run first: it stores
 * the destination object, loads every control from it and registers OK and Cancel with the owning
 * TabOutputDestination. WidgetsToDestination writes the controls back into that same object, and
 * this happens on OK and before a server type change is passed to the parent. CheckFormValues
 * keeps dependent controls enabled or disabled, and the DisableCheckFormValues flag silences it
 * and the type handler during bulk loading.
 */
using System;
using System.Windows.Forms;

namespace lannera
{
	public class TabOutputDestinationPush : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Parent here is the private field declared below, not the control's container, and it
		/// captures whatever TabOutputDestination.Current holds at construction time.
		/// </summary>
		public TabOutputDestinationPush()
		{
			//
			// Required for Windows Form Designer support
			//
			Parent = TabOutputDestination.Current;
			InitializeComponent();
		}

		/// 
			/// Update form based on settings
			/// 
			private void CheckFormValues()
		{
			// Skipped while DestinationToWidgets is filling controls, because each assignment
			// raises TextChanged or ValueChanged on a half-loaded form.
			if(DisableCheckFormValues)
				return;

			// The offset matters only when correction is on: a percent of 0 disables it, and any
			// nonzero value such as 5 enables it.
			if((int)numericFecPercent.Value == 0)
				numericFecOffset.Enabled = false;
			else
				numericFecOffset.Enabled = true;

			// OK stays disabled while the server address is empty.
			buttonOK.Enabled = comboBoxAddress.Text != "";
		}

		/// 
			/// Update form based on destination
			/// 
			public void DestinationToWidgets(JobFile.HelixPushDestination destination)
		{
			Destination = destination;

			comboBoxName.Text = destination.Name;

			// The flag also stops comboBoxType_SelectedIndexChanged from treating the list rebuild
			// below as a user choice of another server type.
			DisableCheckFormValues = true;

			// Clearing the selection before replacing the items lets the list be rebuilt from the
			// licensed server types and then set to Helix Push.
			comboBoxType.SelectedIndex = -1;
			comboBoxType.Items.Clear();
			comboBoxType.Items.AddRange(SKU.GetLicensedServerTypes());
			comboBoxType.SelectedItem = "Helix Push";
			comboBoxStreamName.Text = destination.Streamname;

			comboBoxAddress.Text = destination.Address;
			// NumericUpDown.Value throws ArgumentOutOfRangeException outside its Minimum and
			// Maximum, such as a port above 65535 or a reconnect interval above 3600.
			numericPort.Value = destination.HTTPPort;
			comboBoxUsername.Text = destination.Username;
			comboBoxPassword.Text = destination.Password;
			checkBoxSavePassword.Checked = destination.SavePassword;

			// Any transport other than TCP is shown as UDP.
			if(destination.Transport == JobFile.Destination.TransportEnum.TCP)
			{
				radioTCP.Checked = true;
				radioUDP.Checked = false;
			}
			else
			{
				radioTCP.Checked = false;
				radioUDP.Checked = true;
			}

			numericReconnectInterval.Value = destination.ReconnectInterval;
			numericStatisticsInterval.Value = destination.StatisticsUpdateInterval;
			comboBoxListenAddress.Text = destination.ResendListenAddress;
			checkBoxAcceptResendRequests.Checked = destination.AcceptResends;
			numericFecPercent.Value = destination.FecPercent;
			numericFecOffset.Value = destination.FecOffset;

			// The parent receives this control's own OK and Cancel buttons.
			Parent.CancelButton = buttonCancel;
			Parent.AcceptButton = buttonOK;

			// The flag is cleared before the single check, so enabled states match the loaded
			// values.
			DisableCheckFormValues = false;
			CheckFormValues();
		}

		/// 
			/// Update destination based on form
			/// 
			public void WidgetsToDestination()
		{
			// Writes into the object stored by DestinationToWidgets, so that method must have run
			// first.
			Destination.Name = comboBoxName.Text;
			Destination.Streamname = comboBoxStreamName.Text;
			Destination.Address = comboBoxAddress.Text;
			Destination.HTTPPort = (int)numericPort.Value;
			Destination.Username = comboBoxUsername.Text;
			Destination.Password = comboBoxPassword.Text;
			Destination.SavePassword = checkBoxSavePassword.Checked;

			if(radioTCP.Checked == true)
				Destination.Transport = JobFile.Destination.TransportEnum.TCP;
			else
				Destination.Transport = JobFile.Destination.TransportEnum.UDP;

			Destination.ReconnectInterval = (int)numericReconnectInterval.Value;
			Destination.StatisticsUpdateInterval = (int)numericStatisticsInterval.Value;
			Destination.ResendListenAddress = comboBoxListenAddress.Text;
			Destination.AcceptResends = checkBoxAcceptResendRequests.Checked;
			// The decimal control values are cast to int.
			Destination.FecPercent = (int)numericFecPercent.Value;
			Destination.FecOffset = (int)numericFecOffset.Value;
		}

		private void ButtonFold_Click(object sender, System.EventArgs e)
		{
			Parent.ToggleFold();
		}

		private void comboBoxType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(DisableCheckFormValues == true)
				return;

			// Reselecting Helix Push is ignored. Any other type saves the current entries first,
			// so the parent can carry them into the new editor.
			if((string)comboBoxType.SelectedItem == "Helix Push")
				return;

			WidgetsToDestination();
			Parent.OnChangeType((string)comboBoxType.SelectedItem);
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// OK does nothing unless the password control confirms.
			if(comboBoxPassword.ConfirmPassword() == false)
				return;

			WidgetsToDestination();
			Parent.OnOK(Destination);
		}

		private void ButtonCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel has the same password confirmation gate as OK.
			if(comboBoxPassword.ConfirmPassword() == false)
				return;

			Parent.OnCancel();
		}

		private void numericFecPercent_ValueChanged(object sender, System.EventArgs e)
		{
			CheckFormValues();
		}

		private void label5_Click(object sender, System.EventArgs e)
		{
		
		}

		private void comboBoxAddress_TextChanged(object sender, System.EventArgs e)
		{
			CheckFormValues();
		}

		/// 
			/// Clean up any resources being used.
			/// 
			protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// 
			/// Required method for Designer support - do not modify
			/// the contents of this method with the code editor.
			/// 
			private void InitializeComponent()
		{
			this.comboBoxAddress = new System.Windows.Forms.ComboBox();
			this.serverAddressLabel = new System.Windows.Forms.Label();
			this.serverSettingsLabel = new System.Windows.Forms.GroupBox();
			this.numericPort = new System.Windows.Forms.NumericUpDown();
			this.serverTypeLabel = new System.Windows.Forms.Label();
			this.comboBoxType = new System.Windows.Forms.ComboBox();
			this.checkBoxSavePassword = new System.Windows.Forms.CheckBox();
			this.radioTCP = new System.Windows.Forms.RadioButton();
			this.radioUDP = new System.Windows.Forms.RadioButton();
			this.transportLabel = new System.Windows.Forms.Label();
			this.comboBoxPassword = new CustomPasswordControl();
			this.comboBoxUsername = new System.Windows.Forms.ComboBox();
			this.serverPortLabel = new System.Windows.Forms.Label();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.comboBoxStreamName = new System.Windows.Forms.ComboBox();
			this.usernameLabel = new System.Windows.Forms.Label();
			this.streamNameLabel = new System.Windows.Forms.Label();
			this.nameLabel = new System.Windows.Forms.Label();
			this.advancedBox = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.numericFecPercent = new System.Windows.Forms.NumericUpDown();
			this.secondsLabel3 = new System.Windows.Forms.Label();
			this.numericFecOffset = new System.Windows.Forms.NumericUpDown();
			this.redundantLabel = new System.Windows.Forms.Label();
			this.percentLabel = new System.Windows.Forms.Label();
			this.errorCorrectionLabel = new System.Windows.Forms.Label();
			this.checkBoxAcceptResendRequests = new System.Windows.Forms.CheckBox();
			this.secondsLabel2 = new System.Windows.Forms.Label();
			this.secondsLabel1 = new System.Windows.Forms.Label();
			this.comboBoxListenAddress = new System.Windows.Forms.ComboBox();
			this.listenLabel = new System.Windows.Forms.Label();
			this.numericStatisticsInterval = new System.Windows.Forms.NumericUpDown();
			this.statLabel = new System.Windows.Forms.Label();
			this.numericReconnectInterval = new System.Windows.Forms.NumericUpDown();
			this.reconnectLabel = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.ButtonFold = new System.Windows.Forms.Button();
			this.comboBoxName = new System.Windows.Forms.TextBox();
			this.serverSettingsLabel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericPort)).BeginInit();
			this.advancedBox.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericFecPercent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericFecOffset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericStatisticsInterval)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericReconnectInterval)).BeginInit();
			this.SuspendLayout();
			// 
			// comboBoxAddress
			// 
			this.comboBoxAddress.FormattingEnabled = true;
			this.comboBoxAddress.Location = new System.Drawing.Point(117, 73);
			this.comboBoxAddress.MaxLength = 255;
			this.comboBoxAddress.Name = "comboBoxAddress";
			this.comboBoxAddress.Size = new System.Drawing.Size(198, 21);
			this.comboBoxAddress.TabIndex = 12;
			this.comboBoxAddress.TextChanged += new System.EventHandler(this.comboBoxAddress_TextChanged);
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
			// serverSettingsLabel
			// 
			this.serverSettingsLabel.Controls.Add(this.numericPort);
			this.serverSettingsLabel.Controls.Add(this.serverTypeLabel);
			this.serverSettingsLabel.Controls.Add(this.comboBoxType);
			this.serverSettingsLabel.Controls.Add(this.checkBoxSavePassword);
			this.serverSettingsLabel.Controls.Add(this.radioTCP);
			this.serverSettingsLabel.Controls.Add(this.radioUDP);
			this.serverSettingsLabel.Controls.Add(this.transportLabel);
			this.serverSettingsLabel.Controls.Add(this.comboBoxPassword);
			this.serverSettingsLabel.Controls.Add(this.comboBoxUsername);
			this.serverSettingsLabel.Controls.Add(this.serverPortLabel);
			this.serverSettingsLabel.Controls.Add(this.passwordLabel);
			this.serverSettingsLabel.Controls.Add(this.comboBoxAddress);
			this.serverSettingsLabel.Controls.Add(this.serverAddressLabel);
			this.serverSettingsLabel.Controls.Add(this.comboBoxStreamName);
			this.serverSettingsLabel.Controls.Add(this.usernameLabel);
			this.serverSettingsLabel.Controls.Add(this.streamNameLabel);
			this.serverSettingsLabel.Location = new System.Drawing.Point(15, 34);
			this.serverSettingsLabel.Name = "serverSettingsLabel";
			this.serverSettingsLabel.Size = new System.Drawing.Size(393, 183);
			this.serverSettingsLabel.TabIndex = 2;
			this.serverSettingsLabel.TabStop = false;
			this.serverSettingsLabel.Text = "Server Settings:";
			// 
			// numericPort
			// 
			this.numericPort.Location = new System.Drawing.Point(117, 100);
			this.numericPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.numericPort.Name = "numericPort";
			this.numericPort.Size = new System.Drawing.Size(57, 20);
			this.numericPort.TabIndex = 13;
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
			this.comboBoxType.MaxLength = 255;
			this.comboBoxType.Name = "comboBoxType";
			this.comboBoxType.Size = new System.Drawing.Size(198, 21);
			this.comboBoxType.TabIndex = 10;
			this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
			// 
			// checkBoxSavePassword
			// 
			this.checkBoxSavePassword.AutoSize = true;
			this.checkBoxSavePassword.Location = new System.Drawing.Point(256, 154);
			this.checkBoxSavePassword.Name = "checkBoxSavePassword";
			this.checkBoxSavePassword.Size = new System.Drawing.Size(131, 17);
			this.checkBoxSavePassword.TabIndex = 18;
			this.checkBoxSavePassword.Text = "Save Password in Job";
			this.checkBoxSavePassword.UseVisualStyleBackColor = true;
			// 
			// radioTCP
			// 
			this.radioTCP.AutoSize = true;
			this.radioTCP.Location = new System.Drawing.Point(171, 153);
			this.radioTCP.Name = "radioTCP";
			this.radioTCP.Size = new System.Drawing.Size(46, 17);
			this.radioTCP.TabIndex = 17;
			this.radioTCP.TabStop = true;
			this.radioTCP.Text = "TCP";
			this.radioTCP.UseVisualStyleBackColor = true;
			// 
			// radioUDP
			// 
			this.radioUDP.AutoSize = true;
			this.radioUDP.Location = new System.Drawing.Point(117, 153);
			this.radioUDP.Name = "radioUDP";
			this.radioUDP.Size = new System.Drawing.Size(48, 17);
			this.radioUDP.TabIndex = 16;
			this.radioUDP.TabStop = true;
			this.radioUDP.Text = "UDP";
			this.radioUDP.UseVisualStyleBackColor = true;
			// 
			// transportLabel
			// 
			this.transportLabel.AutoSize = true;
			this.transportLabel.Location = new System.Drawing.Point(6, 155);
			this.transportLabel.Name = "transportLabel";
			this.transportLabel.Size = new System.Drawing.Size(52, 13);
			this.transportLabel.TabIndex = 12;
			this.transportLabel.Text = "Transport";
			// 
			// comboBoxPassword
			// 
			this.comboBoxPassword.Location = new System.Drawing.Point(284, 126);
			this.comboBoxPassword.Name = "comboBoxPassword";
			this.comboBoxPassword.Size = new System.Drawing.Size(99, 21);
			this.comboBoxPassword.TabIndex = 15;
			// 
			// comboBoxUsername
			// 
			this.comboBoxUsername.FormattingEnabled = true;
			this.comboBoxUsername.Location = new System.Drawing.Point(117, 126);
			this.comboBoxUsername.Name = "comboBoxUsername";
			this.comboBoxUsername.Size = new System.Drawing.Size(99, 21);
			this.comboBoxUsername.TabIndex = 14;
			// 
			// serverPortLabel
			// 
			this.serverPortLabel.AutoSize = true;
			this.serverPortLabel.Location = new System.Drawing.Point(6, 102);
			this.serverPortLabel.Name = "serverPortLabel";
			this.serverPortLabel.Size = new System.Drawing.Size(95, 13);
			this.serverPortLabel.TabIndex = 6;
			this.serverPortLabel.Text = "Server HTTP Port:";
			this.serverPortLabel.Click += new System.EventHandler(this.label5_Click);
			// 
			// passwordLabel
			// 
			this.passwordLabel.AutoSize = true;
			this.passwordLabel.Location = new System.Drawing.Point(222, 129);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(56, 13);
			this.passwordLabel.TabIndex = 10;
			this.passwordLabel.Text = "Password:";
			// 
			// comboBoxStreamName
			// 
			this.comboBoxStreamName.FormattingEnabled = true;
			this.comboBoxStreamName.Location = new System.Drawing.Point(117, 46);
			this.comboBoxStreamName.MaxLength = 255;
			this.comboBoxStreamName.Name = "comboBoxStreamName";
			this.comboBoxStreamName.Size = new System.Drawing.Size(198, 21);
			this.comboBoxStreamName.TabIndex = 11;
			// 
			// usernameLabel
			// 
			this.usernameLabel.AutoSize = true;
			this.usernameLabel.Location = new System.Drawing.Point(6, 129);
			this.usernameLabel.Name = "usernameLabel";
			this.usernameLabel.Size = new System.Drawing.Size(58, 13);
			this.usernameLabel.TabIndex = 8;
			this.usernameLabel.Text = "Username:";
			// 
			// streamNameLabel
			// 
			this.streamNameLabel.AutoSize = true;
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
			this.nameLabel.TabIndex = 3;
			this.nameLabel.Text = "Name:";
			// 
			// advancedBox
			// 
			this.advancedBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.advancedBox.Controls.Add(this.groupBox3);
			this.advancedBox.Controls.Add(this.checkBoxAcceptResendRequests);
			this.advancedBox.Controls.Add(this.secondsLabel2);
			this.advancedBox.Controls.Add(this.secondsLabel1);
			this.advancedBox.Controls.Add(this.comboBoxListenAddress);
			this.advancedBox.Controls.Add(this.listenLabel);
			this.advancedBox.Controls.Add(this.numericStatisticsInterval);
			this.advancedBox.Controls.Add(this.statLabel);
			this.advancedBox.Controls.Add(this.numericReconnectInterval);
			this.advancedBox.Controls.Add(this.reconnectLabel);
			this.advancedBox.Location = new System.Drawing.Point(15, 252);
			this.advancedBox.Name = "advancedBox";
			this.advancedBox.Size = new System.Drawing.Size(393, 217);
			this.advancedBox.TabIndex = 39;
			this.advancedBox.TabStop = false;
			this.advancedBox.Text = "Advanced Helix Push Settings:";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.numericFecPercent);
			this.groupBox3.Controls.Add(this.secondsLabel3);
			this.groupBox3.Controls.Add(this.numericFecOffset);
			this.groupBox3.Controls.Add(this.redundantLabel);
			this.groupBox3.Controls.Add(this.percentLabel);
			this.groupBox3.Controls.Add(this.errorCorrectionLabel);
			this.groupBox3.Location = new System.Drawing.Point(9, 125);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(287, 84);
			this.groupBox3.TabIndex = 50;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Forward Error Correction:";
			// 
			// numericFecPercent
			// 
			this.numericFecPercent.Location = new System.Drawing.Point(148, 24);
			this.numericFecPercent.Name = "numericFecPercent";
			this.numericFecPercent.Size = new System.Drawing.Size(70, 20);
			this.numericFecPercent.TabIndex = 51;
			this.numericFecPercent.ValueChanged += new System.EventHandler(this.numericFecPercent_ValueChanged);
			// 
			// secondsLabel3
			// 
			this.secondsLabel3.AutoSize = true;
			this.secondsLabel3.Location = new System.Drawing.Point(224, 52);
			this.secondsLabel3.Name = "secondsLabel3";
			this.secondsLabel3.Size = new System.Drawing.Size(47, 13);
			this.secondsLabel3.TabIndex = 28;
			this.secondsLabel3.Text = "seconds";
			// 
			// numericFecOffset
			// 
			this.numericFecOffset.Location = new System.Drawing.Point(148, 50);
			this.numericFecOffset.Name = "numericFecOffset";
			this.numericFecOffset.Size = new System.Drawing.Size(70, 20);
			this.numericFecOffset.TabIndex = 52;
			// 
			// redundantLabel
			// 
			this.redundantLabel.AutoSize = true;
			this.redundantLabel.Location = new System.Drawing.Point(6, 52);
			this.redundantLabel.Name = "redundantLabel";
			this.redundantLabel.Size = new System.Drawing.Size(136, 13);
			this.redundantLabel.TabIndex = 30;
			this.redundantLabel.Text = "Redundant Packets Offset:";
			// 
			// percentLabel
			// 
			this.percentLabel.AutoSize = true;
			this.percentLabel.Location = new System.Drawing.Point(224, 26);
			this.percentLabel.Name = "percentLabel";
			this.percentLabel.Size = new System.Drawing.Size(15, 13);
			this.percentLabel.TabIndex = 29;
			this.percentLabel.Text = "%";
			// 
			// errorCorrectionLabel
			// 
			this.errorCorrectionLabel.AutoSize = true;
			this.errorCorrectionLabel.Location = new System.Drawing.Point(6, 26);
			this.errorCorrectionLabel.Name = "errorCorrectionLabel";
			this.errorCorrectionLabel.Size = new System.Drawing.Size(123, 13);
			this.errorCorrectionLabel.TabIndex = 28;
			this.errorCorrectionLabel.Text = "Percent Error Correction:";
			// 
			// checkBoxAcceptResendRequests
			// 
			this.checkBoxAcceptResendRequests.AutoSize = true;
			this.checkBoxAcceptResendRequests.Location = new System.Drawing.Point(9, 102);
			this.checkBoxAcceptResendRequests.Name = "checkBoxAcceptResendRequests";
			this.checkBoxAcceptResendRequests.Size = new System.Drawing.Size(364, 17);
			this.checkBoxAcceptResendRequests.TabIndex = 43;
			this.checkBoxAcceptResendRequests.Text = "Accept Resend Requests  from Server (must also be enabled on server)";
			this.checkBoxAcceptResendRequests.UseVisualStyleBackColor = true;
			// 
			// secondsLabel2
			// 
			this.secondsLabel2.AutoSize = true;
			this.secondsLabel2.Location = new System.Drawing.Point(220, 51);
			this.secondsLabel2.Name = "secondsLabel2";
			this.secondsLabel2.Size = new System.Drawing.Size(47, 13);
			this.secondsLabel2.TabIndex = 26;
			this.secondsLabel2.Text = "seconds";
			// 
			// secondsLabel1
			// 
			this.secondsLabel1.AutoSize = true;
			this.secondsLabel1.Location = new System.Drawing.Point(220, 25);
			this.secondsLabel1.Name = "secondsLabel1";
			this.secondsLabel1.Size = new System.Drawing.Size(47, 13);
			this.secondsLabel1.TabIndex = 24;
			this.secondsLabel1.Text = "seconds";
			// 
			// comboBoxListenAddress
			// 
			this.comboBoxListenAddress.FormattingEnabled = true;
			this.comboBoxListenAddress.Location = new System.Drawing.Point(157, 75);
			this.comboBoxListenAddress.MaxLength = 255;
			this.comboBoxListenAddress.Name = "comboBoxListenAddress";
			this.comboBoxListenAddress.Size = new System.Drawing.Size(121, 21);
			this.comboBoxListenAddress.TabIndex = 42;
			// 
			// listenLabel
			// 
			this.listenLabel.AutoSize = true;
			this.listenLabel.Location = new System.Drawing.Point(6, 78);
			this.listenLabel.Name = "listenLabel";
			this.listenLabel.Size = new System.Drawing.Size(79, 13);
			this.listenLabel.TabIndex = 22;
			this.listenLabel.Text = "Listen Address:";
			// 
			// numericStatisticsInterval
			// 
			this.numericStatisticsInterval.Location = new System.Drawing.Point(157, 49);
			this.numericStatisticsInterval.Name = "numericStatisticsInterval";
			this.numericStatisticsInterval.Size = new System.Drawing.Size(57, 20);
			this.numericStatisticsInterval.TabIndex = 41;
			// 
			// statLabel
			// 
			this.statLabel.AutoSize = true;
			this.statLabel.Location = new System.Drawing.Point(6, 51);
			this.statLabel.Name = "statLabel";
			this.statLabel.Size = new System.Drawing.Size(128, 13);
			this.statLabel.TabIndex = 20;
			this.statLabel.Text = "Statistics Update Interval:";
			// 
			// numericReconnectInterval
			// 
			this.numericReconnectInterval.Location = new System.Drawing.Point(157, 23);
			this.numericReconnectInterval.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
			this.numericReconnectInterval.Name = "numericReconnectInterval";
			this.numericReconnectInterval.Size = new System.Drawing.Size(57, 20);
			this.numericReconnectInterval.TabIndex = 40;
			// 
			// reconnectLabel
			// 
			this.reconnectLabel.AutoSize = true;
			this.reconnectLabel.Location = new System.Drawing.Point(6, 25);
			this.reconnectLabel.Name = "reconnectLabel";
			this.reconnectLabel.Size = new System.Drawing.Size(101, 13);
			this.reconnectLabel.TabIndex = 16;
			this.reconnectLabel.Text = "Reconnect Interval:";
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
			// TabOutputDestinationPush
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.comboBoxName);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.ButtonFold);
			this.Controls.Add(this.advancedBox);
			this.Controls.Add(this.serverSettingsLabel);
			this.Controls.Add(this.nameLabel);
			this.Name = "TabOutputDestinationPush";
			this.Size = new System.Drawing.Size(420, 476);
			this.serverSettingsLabel.ResumeLayout(false);
			this.serverSettingsLabel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericPort)).EndInit();
			this.advancedBox.ResumeLayout(false);
			this.advancedBox.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericFecPercent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericFecOffset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericStatisticsInterval)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericReconnectInterval)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// These three fields are public and can be reached by code outside this control.
		/// </summary>
		public Button ButtonFold;
		public Button buttonCancel;
		public ComboBox comboBoxType;

		/// <summary>
		/// Shared by every handler: Parent receives OK, Cancel, fold and type-change calls, and
		/// Destination is the object being edited.
		/// </summary>
		private TabOutputDestination Parent;
		private JobFile.HelixPushDestination Destination;
		private bool DisableCheckFormValues;

		// Required designer variable
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ComboBox comboBoxAddress;
		private System.Windows.Forms.Label serverAddressLabel;
		private System.Windows.Forms.GroupBox serverSettingsLabel;
		private CustomPasswordControl comboBoxPassword;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.ComboBox comboBoxUsername;
		private System.Windows.Forms.Label usernameLabel;
		private System.Windows.Forms.Label serverPortLabel;
		private System.Windows.Forms.NumericUpDown numericPort;
		private System.Windows.Forms.ComboBox comboBoxStreamName;
		private System.Windows.Forms.Label streamNameLabel;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.TextBox comboBoxName;
		private System.Windows.Forms.CheckBox checkBoxSavePassword;
		private System.Windows.Forms.RadioButton radioTCP;
		private System.Windows.Forms.RadioButton radioUDP;
		private System.Windows.Forms.Label transportLabel;
		private System.Windows.Forms.GroupBox advancedBox;
		private System.Windows.Forms.Label reconnectLabel;
		private System.Windows.Forms.Label errorCorrectionLabel;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.NumericUpDown numericFecPercent;
		private System.Windows.Forms.CheckBox checkBoxAcceptResendRequests;
		private System.Windows.Forms.Label secondsLabel3;
		private System.Windows.Forms.Label secondsLabel2;
		private System.Windows.Forms.Label secondsLabel1;
		private System.Windows.Forms.ComboBox comboBoxListenAddress;
		private System.Windows.Forms.Label listenLabel;
		private System.Windows.Forms.NumericUpDown numericStatisticsInterval;
		private System.Windows.Forms.Label statLabel;
		private System.Windows.Forms.NumericUpDown numericReconnectInterval;
		private System.Windows.Forms.NumericUpDown numericFecOffset;
		private System.Windows.Forms.Label redundantLabel;
		private System.Windows.Forms.Label percentLabel;
		private System.Windows.Forms.Label serverTypeLabel;
		private System.Windows.Forms.Button buttonOK;
	}
}
