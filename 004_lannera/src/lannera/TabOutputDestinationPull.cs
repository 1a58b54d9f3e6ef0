/*
 * Edits a Helix Pull output destination inside the owning TabOutputDestination, which is captured
 * from TabOutputDestination.Current at construction. DestinationToWidgets fills the controls from
 * a destination object and keeps a reference to it. WidgetsToDestination writes the control values
 * back into that same object. The OK, Cancel, fold and server-type handlers all delegate to the
 * owning tab, and a flag stops the type handler from reacting while the controls are being filled.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Windows.Forms;

namespace lannera
{
	public class TabOutputDestinationPull: UserControl
	{
		/// <summary>
		/// Within this class, this field hides Control.Parent, so Parent means the owning tab, not
		/// the containing control. TabOutputDestination.Current must be set before construction.
		/// </summary>
		private TabOutputDestination Parent;
		private JobFile.HelixPullDestination Destination;
		/// <summary>
		/// Set during DestinationToWidgets so that clearing and refilling comboBoxType does not
		/// trigger a type change.
		/// </summary>
		private bool DisableCheckFormValues = false;
		private System.Windows.Forms.CheckBox checkBoxSavePassword;
		private System.Windows.Forms.RadioButton radioTCP;
		private System.Windows.Forms.RadioButton radioUDP;
		private CustomPasswordControl comboBoxPassword;
		private System.Windows.Forms.Label transportLabel;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.ComboBox comboBoxUsername;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.Label usernameLabel;
		private System.Windows.Forms.Label encoderPortLabel;
		private System.Windows.Forms.GroupBox serverSettingsBox;
		private System.Windows.Forms.ComboBox comboBoxAddress;
		private System.Windows.Forms.Label encoderAddressLabel;
		private System.Windows.Forms.ComboBox comboBoxStreamName;
		private System.Windows.Forms.Label streamNameLabel;
		private System.Windows.Forms.Label serverTypeLabel;
		private System.Windows.Forms.Button buttonOK;
		public System.Windows.Forms.Button buttonCancel;
		public System.Windows.Forms.Button ButtonFold;
		public System.Windows.Forms.ComboBox comboBoxType;
		private System.Windows.Forms.NumericUpDown numericPort;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox comboBoxName;
		private System.Windows.Forms.GroupBox advancedGroupBox;
		private SaturatingNumericUpDown numericKeepAliveTimeout;
		private System.Windows.Forms.Label timeoutLabel;

		public TabOutputDestinationPull()
		{
			Parent = TabOutputDestination.Current;

			InitializeComponent();
		}

		public void DestinationToWidgets(JobFile.HelixPullDestination destination)
		{
			DisableCheckFormValues = true;

			// WidgetsToDestination writes into this object, so DestinationToWidgets must be called
			// before any button or type handler runs.
			Destination = destination;

			comboBoxName.Text = destination.Name;
			comboBoxType.SelectedIndex = -1;
			comboBoxType.Items.Clear();
			comboBoxType.Items.AddRange(SKU.GetLicensedServerTypes());
			// The selection shows Helix Pull only if the licensed server types include that exact
			// string.
			comboBoxType.SelectedItem = "Helix Pull";
			comboBoxStreamName.Text = destination.Streamname;
			comboBoxAddress.Text = destination.EncoderAddress;
			// NumericUpDown throws if the value is outside 0..65535, so an out-of-range stored
			// port fails here.
			numericPort.Value = destination.EncoderListenPort;

			comboBoxPassword.Text = destination.Password;
			checkBoxSavePassword.Checked = destination.SavePassword;
			numericKeepAliveTimeout.Value = destination.KeepAliveTimeout;

			// Points the owning tab's accept and cancel buttons at this control's OK and Cancel
			// buttons.
			Parent.CancelButton = buttonCancel;
			Parent.AcceptButton = buttonOK;

			DisableCheckFormValues = false;
		}

		public void WidgetsToDestination()
		{
			Destination.Name = comboBoxName.Text;
			Destination.Streamname = comboBoxStreamName.Text;
			Destination.EncoderAddress = comboBoxAddress.Text;
			Destination.EncoderListenPort = (int)numericPort.Value;

			Destination.Password = comboBoxPassword.Text;
			Destination.SavePassword = checkBoxSavePassword.Checked;
			Destination.KeepAliveTimeout = (int)numericKeepAliveTimeout.Value;
		}

		private void ButtonFold_Click(object sender, System.EventArgs e)
		{
			Parent.ToggleFold();
		}

		private void comboBoxType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (DisableCheckFormValues)
				return;

			// do not potentially change back to same type
			if ((string)comboBoxType.SelectedItem == "Helix Pull")
				return;
			
			WidgetsToDestination();
			Parent.OnChangeType((string)comboBoxType.SelectedItem);
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Both OK and Cancel stop here if the password is not confirmed.
			if (!comboBoxPassword.ConfirmPassword())
				return;

			WidgetsToDestination();

			Parent.OnOK(Destination);
		}

		private void ButtonCancel_Click(object sender, System.EventArgs e)
		{
			if (!comboBoxPassword.ConfirmPassword())
				return;

			// Cancel does not copy the controls back, so Destination holds only edits saved by an
			// earlier type switch.
			Parent.OnCancel();
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkBoxSavePassword = new System.Windows.Forms.CheckBox();
			this.radioTCP = new System.Windows.Forms.RadioButton();
			this.radioUDP = new System.Windows.Forms.RadioButton();
			this.comboBoxPassword = new lannera.CustomPasswordControl();
			this.transportLabel = new System.Windows.Forms.Label();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.comboBoxUsername = new System.Windows.Forms.ComboBox();
			this.nameLabel = new System.Windows.Forms.Label();
			this.usernameLabel = new System.Windows.Forms.Label();
			this.encoderPortLabel = new System.Windows.Forms.Label();
			this.serverSettingsBox = new System.Windows.Forms.GroupBox();
			this.numericPort = new System.Windows.Forms.NumericUpDown();
			this.serverTypeLabel = new System.Windows.Forms.Label();
			this.comboBoxType = new System.Windows.Forms.ComboBox();
			this.comboBoxAddress = new System.Windows.Forms.ComboBox();
			this.encoderAddressLabel = new System.Windows.Forms.Label();
			this.comboBoxStreamName = new System.Windows.Forms.ComboBox();
			this.streamNameLabel = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.ButtonFold = new System.Windows.Forms.Button();
			this.advancedGroupBox = new System.Windows.Forms.GroupBox();
			this.numericKeepAliveTimeout = new SaturatingNumericUpDown();
			this.timeoutLabel = new System.Windows.Forms.Label();
			this.comboBoxName = new System.Windows.Forms.TextBox();
			this.serverSettingsBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericPort)).BeginInit();
			this.advancedGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericKeepAliveTimeout)).BeginInit();
			this.SuspendLayout();
			// 
			// checkBoxSavePassword
			// 
			this.checkBoxSavePassword.AutoSize = true;
			this.checkBoxSavePassword.Location = new System.Drawing.Point(256, 154);
			this.checkBoxSavePassword.Name = "checkBoxSavePassword";
			this.checkBoxSavePassword.Size = new System.Drawing.Size(131, 17);
			this.checkBoxSavePassword.TabIndex = 19;
			this.checkBoxSavePassword.Text = "Save Password in Job";
			this.checkBoxSavePassword.UseVisualStyleBackColor = true;
			// 
			// radioTCP
			// 
			this.radioTCP.AutoSize = true;
			this.radioTCP.Enabled = false;
			this.radioTCP.Location = new System.Drawing.Point(171, 153);
			this.radioTCP.Name = "radioTCP";
			this.radioTCP.Size = new System.Drawing.Size(46, 17);
			this.radioTCP.TabIndex = 18;
			this.radioTCP.TabStop = true;
			this.radioTCP.Text = "TCP";
			this.radioTCP.UseVisualStyleBackColor = true;
			// 
			// radioUDP
			// 
			this.radioUDP.AutoSize = true;
			this.radioUDP.Enabled = false;
			this.radioUDP.Location = new System.Drawing.Point(117, 153);
			this.radioUDP.Name = "radioUDP";
			this.radioUDP.Size = new System.Drawing.Size(48, 17);
			this.radioUDP.TabIndex = 17;
			this.radioUDP.TabStop = true;
			this.radioUDP.Text = "UDP";
			this.radioUDP.UseVisualStyleBackColor = true;
			// 
			// comboBoxPassword
			// 
			this.comboBoxPassword.Location = new System.Drawing.Point(284, 126);
			this.comboBoxPassword.Name = "comboBoxPassword";
			this.comboBoxPassword.Size = new System.Drawing.Size(99, 21);
			this.comboBoxPassword.TabIndex = 16;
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
			// passwordLabel
			// 
			this.passwordLabel.AutoSize = true;
			this.passwordLabel.Location = new System.Drawing.Point(222, 129);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(56, 13);
			this.passwordLabel.TabIndex = 10;
			this.passwordLabel.Text = "Password:";
			// 
			// comboBoxUsername
			// 
			this.comboBoxUsername.Enabled = false;
			this.comboBoxUsername.FormattingEnabled = true;
			this.comboBoxUsername.Location = new System.Drawing.Point(117, 126);
			this.comboBoxUsername.Name = "comboBoxUsername";
			this.comboBoxUsername.Size = new System.Drawing.Size(99, 21);
			this.comboBoxUsername.TabIndex = 15;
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
			// usernameLabel
			// 
			this.usernameLabel.AutoSize = true;
			this.usernameLabel.Enabled = false;
			this.usernameLabel.Location = new System.Drawing.Point(6, 129);
			this.usernameLabel.Name = "usernameLabel";
			this.usernameLabel.Size = new System.Drawing.Size(58, 13);
			this.usernameLabel.TabIndex = 8;
			this.usernameLabel.Text = "Username:";
			// 
			// encoderPortLabel
			// 
			this.encoderPortLabel.AutoSize = true;
			this.encoderPortLabel.Location = new System.Drawing.Point(6, 102);
			this.encoderPortLabel.Name = "encoderPortLabel";
			this.encoderPortLabel.Size = new System.Drawing.Size(103, 13);
			this.encoderPortLabel.TabIndex = 6;
			this.encoderPortLabel.Text = "Encoder Listen Port:";
			// 
			// serverSettingsBox
			// 
			this.serverSettingsBox.Controls.Add(this.numericPort);
			this.serverSettingsBox.Controls.Add(this.serverTypeLabel);
			this.serverSettingsBox.Controls.Add(this.comboBoxType);
			this.serverSettingsBox.Controls.Add(this.checkBoxSavePassword);
			this.serverSettingsBox.Controls.Add(this.radioTCP);
			this.serverSettingsBox.Controls.Add(this.radioUDP);
			this.serverSettingsBox.Controls.Add(this.transportLabel);
			this.serverSettingsBox.Controls.Add(this.comboBoxPassword);
			this.serverSettingsBox.Controls.Add(this.passwordLabel);
			this.serverSettingsBox.Controls.Add(this.comboBoxUsername);
			this.serverSettingsBox.Controls.Add(this.usernameLabel);
			this.serverSettingsBox.Controls.Add(this.encoderPortLabel);
			this.serverSettingsBox.Controls.Add(this.comboBoxAddress);
			this.serverSettingsBox.Controls.Add(this.encoderAddressLabel);
			this.serverSettingsBox.Controls.Add(this.comboBoxStreamName);
			this.serverSettingsBox.Controls.Add(this.streamNameLabel);
			this.serverSettingsBox.Location = new System.Drawing.Point(15, 34);
			this.serverSettingsBox.Name = "serverSettingsBox";
			this.serverSettingsBox.Size = new System.Drawing.Size(393, 183);
			this.serverSettingsBox.TabIndex = 10;
			this.serverSettingsBox.TabStop = false;
			this.serverSettingsBox.Text = "Server Settings:";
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
			this.numericPort.Size = new System.Drawing.Size(97, 20);
			this.numericPort.TabIndex = 14;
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
			this.comboBoxType.TabIndex = 11;
			this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
			// 
			// comboBoxAddress
			// 
			this.comboBoxAddress.FormattingEnabled = true;
			this.comboBoxAddress.Location = new System.Drawing.Point(117, 73);
			this.comboBoxAddress.MaxLength = 255;
			this.comboBoxAddress.Name = "comboBoxAddress";
			this.comboBoxAddress.Size = new System.Drawing.Size(198, 21);
			this.comboBoxAddress.TabIndex = 13;
			// 
			// encoderAddressLabel
			// 
			this.encoderAddressLabel.AutoSize = true;
			this.encoderAddressLabel.Location = new System.Drawing.Point(6, 76);
			this.encoderAddressLabel.Name = "encoderAddressLabel";
			this.encoderAddressLabel.Size = new System.Drawing.Size(91, 13);
			this.encoderAddressLabel.TabIndex = 4;
			this.encoderAddressLabel.Text = "Encoder Address:";
			// 
			// comboBoxStreamName
			// 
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
			this.streamNameLabel.Location = new System.Drawing.Point(6, 49);
			this.streamNameLabel.Name = "streamNameLabel";
			this.streamNameLabel.Size = new System.Drawing.Size(74, 13);
			this.streamNameLabel.TabIndex = 2;
			this.streamNameLabel.Text = "Stream Name:";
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
			// advancedGroupBox
			// 
			this.advancedGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.advancedGroupBox.Controls.Add(this.numericKeepAliveTimeout);
			this.advancedGroupBox.Controls.Add(this.timeoutLabel);
			this.advancedGroupBox.Location = new System.Drawing.Point(15, 252);
			this.advancedGroupBox.Name = "advancedGroupBox";
			this.advancedGroupBox.Size = new System.Drawing.Size(393, 47);
			this.advancedGroupBox.TabIndex = 40;
			this.advancedGroupBox.TabStop = false;
			this.advancedGroupBox.Text = "Advanced Helix Pull Settings:";
			// 
			// numericKeepAliveTimeout
			// 
			this.numericKeepAliveTimeout.Location = new System.Drawing.Point(117, 19);
			this.numericKeepAliveTimeout.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
			this.numericKeepAliveTimeout.Name = "numericKeepAliveTimeout";
			this.numericKeepAliveTimeout.Size = new System.Drawing.Size(97, 20);
			this.numericKeepAliveTimeout.TabIndex = 41;
			// 
			// timeoutLabel
			// 
			this.timeoutLabel.AutoSize = true;
			this.timeoutLabel.Location = new System.Drawing.Point(6, 21);
			this.timeoutLabel.Name = "timeoutLabel";
			this.timeoutLabel.Size = new System.Drawing.Size(102, 13);
			this.timeoutLabel.TabIndex = 29;
			this.timeoutLabel.Text = "Keep Alive Timeout:";
			// 
			// comboBoxName
			// 
			this.comboBoxName.Location = new System.Drawing.Point(56, 8);
			this.comboBoxName.MaxLength = 255;
			this.comboBoxName.Name = "comboBoxName";
			this.comboBoxName.Size = new System.Drawing.Size(207, 21);
			this.comboBoxName.TabIndex = 1;
			// 
			// TabOutputDestinationPull
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.comboBoxName);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.ButtonFold);
			this.Controls.Add(this.advancedGroupBox);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.serverSettingsBox);
			this.Name = "TabOutputDestinationPull";
			this.Size = new System.Drawing.Size(420, 306);
			this.serverSettingsBox.ResumeLayout(false);
			this.serverSettingsBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericPort)).EndInit();
			this.advancedGroupBox.ResumeLayout(false);
			this.advancedGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericKeepAliveTimeout)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
