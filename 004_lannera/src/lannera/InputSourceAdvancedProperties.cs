/*
 * Shows a modal dialog that edits the timeout and interval settings of one network input, chosen
 * by which of six constructors is called. Each constructor stores its argument in the matching
 * field and runs FinishInitialization. That method builds the controls, copies the input's
 * durations into the masked boxes of one panel, hides the other panels and blocks in ShowDialog
 * until the dialog closes. The SDP, MPTS and multicast MPTS inputs share the SDP panel and its
 * three boxes. On OK the same field tests pick which boxes to parse back into the input. Cancel
 * closes without writing anything.
 */
using System;
using System.Windows.Forms;


namespace lannera
{
    public partial class InputSourceAdvancedProperties: LocationPersistentForm  
    {
        /// <summary>
        /// Only the field of the constructor that ran is assigned. FinishInitialization and
        /// buttonOK_Click test these fields in the same order to decide which input is edited. If
        /// the argument passed in was null, all six stay null, no panel is shown and OK writes
        /// nothing.
        /// </summary>
        JobFile.NetworkRTSPAnnounceInput networkRTSPAnnounceInput;
        JobFile.NetworkSAPInput networkSAPInput;
        JobFile.NetworkSDPInput networkSDPInput;
        JobFile.NetworkMulticastMPTSInput networkMulticastMPTSInput;
        JobFile.NetworkMPTSInput networkMPTSInput;
        JobFile.NetworkRTSPInput networkRTSPInput;

        /// <summary>
        /// The constructors differ only in which field receives the input. The dialog is shown and
        /// closed before the constructor returns, so callers read the edited values from the input
        /// object afterwards, not from the form.
        /// </summary>
        public InputSourceAdvancedProperties(JobFile.NetworkRTSPAnnounceInput networkInput)
        {
            networkRTSPAnnounceInput = networkInput;
            FinishInitialization();
        }
        public InputSourceAdvancedProperties(JobFile.NetworkSAPInput networkInput)
        {
            networkSAPInput = networkInput;
            FinishInitialization();
        }
        public InputSourceAdvancedProperties(JobFile.NetworkSDPInput networkInput)
        {
            networkSDPInput = networkInput;
            FinishInitialization();
        }
        public InputSourceAdvancedProperties(JobFile.NetworkMulticastMPTSInput networkInput)
        {
            networkMulticastMPTSInput = networkInput;
            FinishInitialization();
        }
        public InputSourceAdvancedProperties(JobFile.NetworkMPTSInput networkInput)
        {
            networkMPTSInput = networkInput;
            FinishInitialization();
        }
        public InputSourceAdvancedProperties(JobFile.NetworkRTSPInput networkInput)
        {
            networkRTSPInput = networkInput;
            FinishInitialization();
        }
        /// <summary>
        /// Must run after one of the fields is assigned, because the branch chosen below reads
        /// them; it is the last step of every constructor.
        /// </summary>
        public void FinishInitialization()
        {
            Panel theOneToShow = null;
            // Creates the panels, masked boxes and help controls. Every assignment below needs
            // them to exist, so this call must come first.
            InitializeComponent();
            this.Icon = SKU.BrandedIcon;
            // With a single constructor argument only one branch runs. Each stored double is
            // turned into masked-box text by Utils.DoubleToMaskedDuration.
            if (networkRTSPAnnounceInput != null)
            {
                theOneToShow = panelRTSPAnnounce;
                maskedRTSPAnnounceListenTimeout.Text = Utils.DoubleToMaskedDuration(networkRTSPAnnounceInput.RTSPAnnounceListenTimeout, false);
                maskedRTSPAnnounceMediaConnectionTimeout.Text = Utils.DoubleToMaskedDuration(networkRTSPAnnounceInput.MediaConnectionTimeout, false);
                maskedRTSPAnnounceNoMediaReportingInterval.Text = Utils.DoubleToMaskedDuration(networkRTSPAnnounceInput.NoMediaReportingInterval, false);
                maskedRTSPAnnounceNoMediaTimeout.Text = Utils.DoubleToMaskedDuration(networkRTSPAnnounceInput.NoMediaTimeout, false);
            }
            else if (networkSAPInput != null)
            {
                theOneToShow = panelSAPAnnounce;
                // The SAP listen-timeout box and its help button spell "SAPannounce" with a
                // lower-case a, unlike the other SAP controls.
                maskedSAPannounceListenTimeout.Text = Utils.DoubleToMaskedDuration(networkSAPInput.SAPAnnounceListenTimeout, false);
                maskedSAPAnnounceMediaConnectionTimeout.Text = Utils.DoubleToMaskedDuration(networkSAPInput.MediaConnectionTimeout, false);
                maskedSAPAnnounceNoMediaReportingInterval.Text = Utils.DoubleToMaskedDuration(networkSAPInput.NoMediaReportingInterval, false);
                maskedSAPAnnounceNoMediaTimeout.Text = Utils.DoubleToMaskedDuration(networkSAPInput.NoMediaTimeout, false);
            }
            else if (networkSDPInput != null)
            {
                theOneToShow = panelSDP;
                maskedSDPMediaConnectionTimeout.Text = Utils.DoubleToMaskedDuration(networkSDPInput.MediaConnectionTimeout, false);
                maskedSDPNoMediaReportingInterval.Text = Utils.DoubleToMaskedDuration(networkSDPInput.NoMediaReportingInterval, false);
                maskedSDPNoMediaTimeout.Text = Utils.DoubleToMaskedDuration(networkSDPInput.NoMediaTimeout, false);
            }
            else if (networkMPTSInput != null)
            {
                // MPTS inputs reuse panelSDP and the SDP boxes because they carry the same three
                // settings; buttonOK_Click reads them back from those same boxes.
                theOneToShow = panelSDP;
                maskedSDPMediaConnectionTimeout.Text = Utils.DoubleToMaskedDuration(networkMPTSInput.MediaConnectionTimeout, false);
                maskedSDPNoMediaReportingInterval.Text = Utils.DoubleToMaskedDuration(networkMPTSInput.NoMediaReportingInterval, false);
                maskedSDPNoMediaTimeout.Text = Utils.DoubleToMaskedDuration(networkMPTSInput.NoMediaTimeout, false);
            }
            else if (networkMulticastMPTSInput != null)
            {
                // Same sharing as the MPTS branch, for the multicast MPTS input.
                theOneToShow = panelSDP;
                maskedSDPMediaConnectionTimeout.Text = Utils.DoubleToMaskedDuration(networkMulticastMPTSInput.MediaConnectionTimeout, false);
                maskedSDPNoMediaReportingInterval.Text = Utils.DoubleToMaskedDuration(networkMulticastMPTSInput.NoMediaReportingInterval, false);
                maskedSDPNoMediaTimeout.Text = Utils.DoubleToMaskedDuration(networkMulticastMPTSInput.NoMediaTimeout, false);
            }
            else if (networkRTSPInput != null)
            {
                theOneToShow = panelRTSP;
                maskedRTSPConnectionTimeout.Text = Utils.DoubleToMaskedDuration(networkRTSPInput.RTSPConnectionTimeout, false);
                maskedRTSPResponseTimeout.Text = Utils.DoubleToMaskedDuration(networkRTSPInput.ResponseTimeout, false);
                maskedRTSPConnectionRetryInterval.Text = Utils.DoubleToMaskedDuration(networkRTSPInput.ConnectionRetryInterval, false);
                maskedRTSPConnectionRetryDuration.Text = Utils.DoubleToMaskedDuration(networkRTSPInput.ConnectionRetryDuration, false);
            }
            // All four panels sit at the form's origin with the same size, so only one may be
            // visible. theOneToShow stays null when no field was set, and then all four are
            // hidden.
            Panel[] panels = {panelRTSP, panelRTSPAnnounce, panelSAPAnnounce, panelSDP};
            foreach(Panel panel in panels)
            {
                if(theOneToShow == panel)
                {
                    panel.Visible = true;
                }
                else
                {
                    panel.Visible = false;
                }
            }
            // Modal call. Execution stays here until OK or Cancel closes the form, so the
            // constructor does not return until then.
            ShowDialog();
        }

        /// <summary>
        /// Each help button replaces the shared richHelp text with a description of the setting
        /// beside it. The media settings use the same wording on the SDP, SAP and RTSP Announce
        /// panels.
        /// </summary>
        private void buttonSDPMediaConnectionTimeoutHelp_Click(object sender, EventArgs e)
        {
            richHelp.Text = "Elapsed time to wait for media packets on a network interface before reporting an error.  This is usually set such that a user starting a new session will receive notification in a reasonable time frame.";
        }

        private void buttonSDPNoMediaReportingIntervalHelp_Click(object sender, EventArgs e)
        {
            richHelp.Text = "Elapsed time interval between reporting continued lack of media packets on indicated interface.";
        }

        private void buttonSDPNoMediaTimeoutHelp_Click(object sender, EventArgs e)
        {
            richHelp.Text = "Overall elapsed time producer will wait for media packets before stopping job.";
        }

        private void buttonSAPannounceListenTimeoutHelp_Click(object sender, EventArgs e)
        {
            richHelp.Text = "Elapsed time to wait for an SAP Announce before assuming the stream is not available and reporting an error.";
        }

        private void buttonSAPAnnounceMediaConnectionTimeoutHelp_Click(object sender, EventArgs e)
        {
            richHelp.Text = "Elapsed time to wait for media packets on a network interface before reporting an error.  This is usually set such that a user starting a new session will receive notification in a reasonable time frame.";
        }

        private void buttonSAPAnnounceNoMediaReportingIntervalHelp_Click(object sender, EventArgs e)
        {
            richHelp.Text = "Elapsed time interval between reporting continued lack of media packets on indicated interface.";
        }

        private void buttonSAPAnnounceNoMediaTimeoutHelp_Click(object sender, EventArgs e)
        {
            richHelp.Text = "Overall elapsed time producer will wait for media packets before stopping job.";
        }

        private void buttonRTSPAnnounceListenTimeoutHelp_Click(object sender, EventArgs e)
        {
            richHelp.Text = "Elapsed time to wait for an RTSP Announce before assuming the stream is not available and reporting an error.";
        }

        private void buttonRTSPAnnounceMediaConnectionTimeoutHelp_Click(object sender, EventArgs e)
        {
            richHelp.Text = "Elapsed time to wait for media packets on a network interface before reporting an error.  This is usually set such that a user starting a new session will receive notification in a reasonable time frame.";
        }

        private void buttonRTSPAnnounceNoMediaReportingIntervalHelp_Click(object sender, EventArgs e)
        {
            richHelp.Text = "Elapsed time interval between reporting continued lack of media packets on indicated interface";
        }

        private void buttonRTSPAnnounceNoMediaTimeoutHelp_Click(object sender, EventArgs e)
        {
            richHelp.Text = "Overall elapsed time producer will wait for media packets before stopping job";
        }

        private void buttonRTSPConnectionTimeoutHelp_Click(object sender, EventArgs e)
        {
            richHelp.Text = "Elapsed time to wait for a connection to an RTSP Media Server to be established before assuming the server is unresponsive and reporting an error.";
        }

        private void buttonRTSPResponseTimeoutHelp_Click(object sender, EventArgs e)
        {
            richHelp.Text = "Elapsed time to wait for a response from an RTSP Server before assuming the server is unresponsive and reporting an error.";
        }

        private void buttonRTSPConnectionRetryIntervalHelp_Click(object sender, EventArgs e)
        {
            richHelp.Text = "Elapsed time between attempt to reconnect to the server after the server has been identified as unresponsive.";
        }

        private void buttonRTSPConnectionRetryDurationHelp_Click(object sender, EventArgs e)
        {
            richHelp.Text = "Overall elapsed time to continue attempting to reconnect to the server before assuming the server is permanently unavailable and stopping the job.";
        }

        /// <summary>
        /// Assigns each parsed value straight onto the input object, with no separate commit step.
        /// The branch order mirrors FinishInitialization, so each input reads the boxes that were
        /// filled for it.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (networkRTSPAnnounceInput != null)
            {
                // The boxes' Text excludes the mask literals. A box showing 01d 02h 03m 04.500s
                // therefore hands the digits 01020304500 to MaskedDurationToDouble.
                networkRTSPAnnounceInput.RTSPAnnounceListenTimeout = Utils.MaskedDurationToDouble(maskedRTSPAnnounceListenTimeout.Text);
                networkRTSPAnnounceInput.MediaConnectionTimeout = Utils.MaskedDurationToDouble(maskedRTSPAnnounceMediaConnectionTimeout.Text);
                networkRTSPAnnounceInput.NoMediaReportingInterval = Utils.MaskedDurationToDouble(maskedRTSPAnnounceNoMediaReportingInterval.Text);
                networkRTSPAnnounceInput.NoMediaTimeout = Utils.MaskedDurationToDouble(maskedRTSPAnnounceNoMediaTimeout.Text);
            }
            else if (networkSAPInput != null)
            {
                networkSAPInput.SAPAnnounceListenTimeout = Utils.MaskedDurationToDouble(maskedSAPannounceListenTimeout.Text);
                networkSAPInput.MediaConnectionTimeout = Utils.MaskedDurationToDouble(maskedSAPAnnounceMediaConnectionTimeout.Text);
                networkSAPInput.NoMediaReportingInterval = Utils.MaskedDurationToDouble(maskedSAPAnnounceNoMediaReportingInterval.Text);
                networkSAPInput.NoMediaTimeout = Utils.MaskedDurationToDouble(maskedSAPAnnounceNoMediaTimeout.Text);
            }
            else if (networkSDPInput != null)
            {
                // The MPTS and multicast MPTS branches below read these same three SDP boxes.
                networkSDPInput.MediaConnectionTimeout = Utils.MaskedDurationToDouble(maskedSDPMediaConnectionTimeout.Text);
                networkSDPInput.NoMediaReportingInterval = Utils.MaskedDurationToDouble(maskedSDPNoMediaReportingInterval.Text);
                networkSDPInput.NoMediaTimeout = Utils.MaskedDurationToDouble(maskedSDPNoMediaTimeout.Text);
            }
            else if (networkMPTSInput != null)
            {
                networkMPTSInput.MediaConnectionTimeout = Utils.MaskedDurationToDouble(maskedSDPMediaConnectionTimeout.Text);
                networkMPTSInput.NoMediaReportingInterval = Utils.MaskedDurationToDouble(maskedSDPNoMediaReportingInterval.Text);
                networkMPTSInput.NoMediaTimeout = Utils.MaskedDurationToDouble(maskedSDPNoMediaTimeout.Text);
            }
            else if (networkMulticastMPTSInput != null)
            {
                networkMulticastMPTSInput.MediaConnectionTimeout = Utils.MaskedDurationToDouble(maskedSDPMediaConnectionTimeout.Text);
                networkMulticastMPTSInput.NoMediaReportingInterval = Utils.MaskedDurationToDouble(maskedSDPNoMediaReportingInterval.Text);
                networkMulticastMPTSInput.NoMediaTimeout = Utils.MaskedDurationToDouble(maskedSDPNoMediaTimeout.Text);
            }
            else if (networkRTSPInput != null)
            {
                networkRTSPInput.RTSPConnectionTimeout = Utils.MaskedDurationToDouble(maskedRTSPConnectionTimeout.Text);
                networkRTSPInput.ResponseTimeout = Utils.MaskedDurationToDouble(maskedRTSPResponseTimeout.Text);
                networkRTSPInput.ConnectionRetryInterval = Utils.MaskedDurationToDouble(maskedRTSPConnectionRetryInterval.Text);
                networkRTSPInput.ConnectionRetryDuration = Utils.MaskedDurationToDouble(maskedRTSPConnectionRetryDuration.Text);
            }
            // Closing ends the ShowDialog call in FinishInitialization, which lets the constructor
            // return to its caller.
            Close();
        }

        /// <summary>
        /// Leaves the input object untouched. The designer also makes this button the form's
        /// CancelButton, so pressing Escape takes the same path.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

}
