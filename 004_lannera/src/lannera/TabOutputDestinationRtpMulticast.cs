/*
 * Edits one RTP multicast destination. DestinationToWidgets copies a destination into the controls
 * and makes this control's OK and Cancel the parent's accept and cancel buttons.
 * WidgetsToDestination copies the edits back into that same object. The OK, Cancel, fold and
 * type-change handlers hand control to the parent TabOutputDestination.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lannera {
	public partial class TabOutputDestinationRtpMulticast : UserControl {
		private TabOutputDestination Parent;
		private JobFile.HelixRTPMulticastDestination Destination;
		private bool DisableCheckFormValues = false;

		public TabOutputDestinationRtpMulticast() {
			// Every handler below calls Parent, which is read from the static
			// TabOutputDestination.Current at construction time.
			Parent = TabOutputDestination.Current;
			InitializeComponent();
		}
		 
		public void CheckFormValues() {
			// The address is the only field checked; any non-empty text enables OK.
			buttonOK.Enabled = (comboBoxServerAddress.Text != "");
		}

		public void DestinationToWidgets(JobFile.HelixRTPMulticastDestination destination) {
			// Repopulating comboBoxType below raises SelectedIndexChanged; this flag keeps that
			// handler from writing widgets back or asking the parent to switch type.
			DisableCheckFormValues = true;
			Destination = destination;

			comboBoxName.Text = destination.Name;
			comboBoxStreamName.Text = destination.Streamname;

			comboBoxType.SelectedIndex = -1;
			comboBoxType.Items.Clear();
			comboBoxType.Items.AddRange(SKU.GetLicensedServerTypes());
			comboBoxType.SelectedItem = "RTP Multicast";

			comboBoxServerAddress.Text = destination.MulticastAddress;
			numericPortStart.Value = destination.MulticastPort;
			numericReconnectInterval.Value = destination.ReconnectInterval;
			numericStatisticsUpdateInterval.Value = destination.StatisticsUpdateInterval;
			checkAcceptResends.Checked = destination.AcceptResends;
			comboSDPFilename.Text = destination.SDPFilename;

			Parent.CancelButton = buttonCancel;
			Parent.AcceptButton = buttonOK;

			DisableCheckFormValues = false;
		}

		public void WidgetsToDestination() {
			Destination.Name = comboBoxName.Text;
			Destination.Streamname = comboBoxStreamName.Text;
			Destination.MulticastAddress = comboBoxServerAddress.Text;
			// These casts truncate the decimal control values to int.
			Destination.MulticastPort = (int)numericPortStart.Value;
			Destination.ReconnectInterval = (int)numericReconnectInterval.Value;
			Destination.StatisticsUpdateInterval = (int)numericStatisticsUpdateInterval.Value;
			Destination.AcceptResends = checkAcceptResends.Checked;
			Destination.SDPFilename = comboSDPFilename.Text;
		}

		#region Event Handlers

		private void ButtonFold_Click(object sender, System.EventArgs e) {
			Parent.ToggleFold();
		}
		
		private void comboBoxType_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (DisableCheckFormValues)
				return;
			// Reselecting the current type does nothing. For any other type, the widget values are
			// saved into Destination first, so the parent receives the latest edits.
			if ((string)comboBoxType.SelectedItem == "RTP Multicast")
				return;
			WidgetsToDestination();
			Parent.OnChangeType((string)comboBoxType.SelectedItem);
		}

		private void buttonOK_Click(object sender, EventArgs e) {
			WidgetsToDestination();
			Parent.OnOK(Destination);
		}

		private void ButtonCancel_Click(object sender, System.EventArgs e) {
			Parent.OnCancel();
		}

		private void numericUpDown1_ValueChanged(object sender, System.EventArgs e) {

		}

		private void numericPortStart_ValueChanged(object sender, EventArgs e) {
			// force it to be even
			int newValue = (int)numericPortStart.Value;
			// An odd port is rounded up to the next even one, so 5005 becomes 5006. Setting Value
			// raises this handler again, and that second call finds an even value.
			if ((newValue & 1) == 1) {
				newValue += 1;
				numericPortStart.Value = newValue;
			}
			// Shows the end of a four-port range, so a start of 5006 displays 5009.
			labelPortEnd.Text = (newValue + 3).ToString();
		}

		private void buttonBrowse_Click(object sender, EventArgs e) {
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = "SDP Files (*.sdp)|*.sdp";
			dialog.FilterIndex = 0;
			dialog.RestoreDirectory = true;
			// Only OK copies the chosen path; cancelling leaves the text as it was.
			if (dialog.ShowDialog() == DialogResult.OK) {
				comboSDPFilename.Text = dialog.FileName;
			}
		}
		
		private void comboBoxServerAddress_TextChanged(object sender, EventArgs e) {
			CheckFormValues();
		}

		#endregion
	}
}
