/*
 * Dialog for editing one output destination, working on a clone of the destination passed in. The
 * constructor keeps one instance per destination kind, using the clone where its kind matches and
 * a fresh default for each other kind, and OnChangeType switches Destination among these. Six
 * panels are stacked at the same spot; DestinationToWidgets fills the one matching the current
 * kind and brings it to front. OnOK checks the name against the other destinations of the Output
 * before closing with OK. One fold state, shared by all panels, decides whether the dialog has its
 * folded height or the visible panel's height.
 */
#pragma warning disable 1591
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using JobFile;

namespace lannera 
{
    /// <summary>
    /// Summary description for TabOutputDestination.
    /// </summary>
    public class TabOutputDestination: LocationPersistentForm
    {
		/// <summary>
		/// Panels for six of the kinds, all placed at (0,0) in InitializeComponent; which one is
		/// seen is decided by BringToFront, not by Visible.
		/// </summary>
		private TabOutputDestinationAdvancedPush AdvancedPush;
        private System.ComponentModel.IContainer components;

		private TabOutputDestinationMulticast MulticastPush;

		private TabOutputDestinationPull Pull;

		private TabOutputDestinationPush Push;

		private TabOutputDestinationRtp Rtp;

		private TabOutputDestinationRtpMulticast RtpMulticast;

		/// <summary>
		/// Assigned only in the constructor, so it refers to the most recently constructed dialog.
		/// </summary>
		public static TabOutputDestination Current;

		/// <summary>
		/// Panel last brought to front by DestinationToWidgets; null before its first call, which
		/// ToggleFold checks, and its client height is the unfolded dialog height.
		/// </summary>
		private System.Windows.Forms.UserControl VisibleChild;

        private Output          Output;

		/// <summary>
		/// One instance per kind, filled in the constructor; OnChangeType points Destination at one
		/// of these, so each kind keeps its own instance for the dialog's lifetime.
		/// </summary>
		private HelixFileDestination FileDestination;

		private HelixPushDestination PushDestination;

		private HelixAdvancedPushDestination AdvancedPushDestination;

		private HelixPullDestination PullDestination;

		private HelixMulticastDestination MulticastDestination;

		private HelixRTPPushDestination RtpDestination;

		private HelixRTPMulticastDestination RtpMulticastDestination;

		/// <summary>
		/// Working destination; OnChangeType and OnOK replace it, and after OK it holds the
		/// accepted destination.
		/// </summary>
		public Destination Destination;

		/// <summary>
		/// While true, OnChangeType returns at once; DestinationToWidgets raises it while filling
		/// the panels so type change requests made meanwhile are ignored.
		/// </summary>
		public bool DisableConsistencyCheck;

		/// <summary>
		/// Starts folded and applies to all panels at once; ToggleFold relabels every panel's fold
		/// button together.
		/// </summary>
		private bool advancedSettingsFolded = true;

		/// <summary>
		/// (0,0) means not yet captured; UpdateFoldedUnfoldedSize records the client size on its
		/// first call and keeps it from then on.
		/// </summary>
		private Size FoldedSize = new Size(0, 0);

		public TabOutputDestination(Output output, Destination destination)
        {
            this.Output = output;
            // The dialog edits the value returned by Clone rather than the passed object.
            destination = destination.Clone();
			TabOutputDestination.Current = this;
			this.Destination = destination;
			// Each cast yields the object only where the kind matches; the others stay null and
			// get default instances below.
			this.FileDestination = this.Destination as HelixFileDestination;
			this.PushDestination = this.Destination as HelixPushDestination;
			this.AdvancedPushDestination = this.Destination as HelixAdvancedPushDestination;
			this.PullDestination = this.Destination as HelixPullDestination;
			this.MulticastDestination = this.Destination as HelixMulticastDestination;
			this.RtpDestination = this.Destination as HelixRTPPushDestination;
			this.RtpMulticastDestination = destination as HelixRTPMulticastDestination;
			if (this.FileDestination == null)
			{
				this.FileDestination = new HelixFileDestination();
			}
			if (this.PushDestination == null)
			{
				this.PushDestination = new HelixPushDestination();
			}
			if (this.AdvancedPushDestination == null)
			{
				this.AdvancedPushDestination = new HelixAdvancedPushDestination();
			}
			if (this.PullDestination == null)
			{
				this.PullDestination = new HelixPullDestination();
			}
			if (this.MulticastDestination == null)
			{
				this.MulticastDestination = new HelixMulticastDestination();
			}
			if (this.RtpDestination == null)
			{
				this.RtpDestination = new HelixRTPPushDestination();
			}
			if (this.RtpMulticastDestination == null)
			{
				this.RtpMulticastDestination = new HelixRTPMulticastDestination();
			}
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
			//
			// All other initialization afer InitializeComponent
			//
			Icon = SKU.BrandedIcon;
			ResetComponentValues();
			// Runs after InitializeComponent because it uses the panel instances created there.
			DestinationToWidgets();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Six panels stacked at (0,0) with heights from 306 to 480; the dialog starts at 422×254,
		/// which becomes the folded size if it is unchanged when UpdateFoldedUnfoldedSize first
		/// runs.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOutputDestination));
			this.Pull = new TabOutputDestinationPull();
			this.MulticastPush = new TabOutputDestinationMulticast();
			this.AdvancedPush = new TabOutputDestinationAdvancedPush();
			this.Rtp = new TabOutputDestinationRtp();
			this.RtpMulticast = new TabOutputDestinationRtpMulticast();
			this.Push = new TabOutputDestinationPush();
			this.SuspendLayout();
			// 
			// Pull
			// 
			this.Pull.Location = new System.Drawing.Point(0, 0);
			this.Pull.Name = "Pull";
			this.Pull.Size = new System.Drawing.Size(420, 306);
			this.Pull.TabIndex = 999;
			this.Pull.Load += new System.EventHandler(this.Pull_Load);
			// 
			// MulticastPush
			// 
			this.MulticastPush.Location = new System.Drawing.Point(0, 0);
			this.MulticastPush.Name = "MulticastPush";
			this.MulticastPush.Size = new System.Drawing.Size(420, 427);
			this.MulticastPush.TabIndex = 999;
			this.MulticastPush.Load += new System.EventHandler(this.MulticastPush_Load);
			// 
			// AdvancedPush
			// 
			this.AdvancedPush.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.AdvancedPush.Location = new System.Drawing.Point(0, 0);
			this.AdvancedPush.Name = "AdvancedPush";
			this.AdvancedPush.Size = new System.Drawing.Size(420, 480);
			this.AdvancedPush.TabIndex = 999;
			// 
			// Rtp
			// 
			this.Rtp.Location = new System.Drawing.Point(0, 0);
			this.Rtp.Name = "Rtp";
			this.Rtp.Size = new System.Drawing.Size(420, 356);
			this.Rtp.TabIndex = 999;
			// 
			// RtpMulticast
			// 
			this.RtpMulticast.Location = new System.Drawing.Point(0, 0);
			this.RtpMulticast.Name = "RtpMulticast";
			this.RtpMulticast.Size = new System.Drawing.Size(420, 356);
			this.RtpMulticast.TabIndex = 999;
			// 
			// Push
			// 
			this.Push.Location = new System.Drawing.Point(0, 0);
			this.Push.Name = "Push";
			this.Push.Size = new System.Drawing.Size(420, 480);
			this.Push.TabIndex = 999;
			// 
			// TabOutputDestination
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(422, 254);
			this.Controls.Add(this.Pull);
			this.Controls.Add(this.MulticastPush);
			this.Controls.Add(this.AdvancedPush);
			this.Controls.Add(this.Rtp);
			this.Controls.Add(this.RtpMulticast);
			this.Controls.Add(this.Push);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TabOutputDestination";
			this.SaveKey = "DestinationDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Destination Server";
			this.ResumeLayout(false);
		}

		public void DestinationToWidgets()
		{
			this.DisableConsistencyCheck = true;
			HelixFileDestination helixFileDestination = this.Destination as HelixFileDestination;
			HelixPushDestination helixPushDestination = this.Destination as HelixPushDestination;
			HelixAdvancedPushDestination helixAdvancedPushDestination = this.Destination as HelixAdvancedPushDestination;
			HelixPullDestination helixPullDestination = this.Destination as HelixPullDestination;
			HelixMulticastDestination helixMulticastDestination = this.Destination as HelixMulticastDestination;
			HelixRTPPushDestination helixRtpPushDestination = this.Destination as HelixRTPPushDestination;
			HelixRTPMulticastDestination helixRtpMulticastDestination = this.Destination as HelixRTPMulticastDestination;
			// All panels stay visible; since they overlap, only the one brought to front is seen.
			this.AdvancedPush.Visible = true;
			this.MulticastPush.Visible = true;
			this.Pull.Visible = true;
			this.Push.Visible = true;
			this.Rtp.Visible = true;
			this.RtpMulticast.Visible = true;
			// The checks run in this order and each match overwrites VisibleChild, so a
			// destination matching several casts ends up with the last matching panel.
			if (helixPushDestination != null)
			{
				this.Push.DestinationToWidgets(helixPushDestination);
				this.VisibleChild = this.Push;
			}
			if (helixAdvancedPushDestination != null)
			{
				this.AdvancedPush.DestinationToWidgets(helixAdvancedPushDestination);
				this.VisibleChild = this.AdvancedPush;
			}
			if (helixMulticastDestination != null)
			{
				this.MulticastPush.DestinationToWidgets(helixMulticastDestination);
				this.VisibleChild = this.MulticastPush;
			}
			if (helixPullDestination != null)
			{
				this.Pull.DestinationToWidgets(helixPullDestination);
				this.VisibleChild = this.Pull;
			}
			if (helixRtpPushDestination != null)
			{
				this.Rtp.DestinationToWidgets(helixRtpPushDestination);
				this.VisibleChild = this.Rtp;
			}
			if (helixRtpMulticastDestination != null)
			{
				this.RtpMulticast.DestinationToWidgets(helixRtpMulticastDestination);
				this.VisibleChild = this.RtpMulticast;
			}
			this.VisibleChild.BringToFront();
			this.DisableConsistencyCheck = false;
		}

		public void OnCancel() 
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Receives the destination to accept; on a failed check it shows a message and returns,
        /// leaving the dialog open and Destination unchanged.
        /// </summary>
        public void OnOK( Destination destination ) {
            
            foreach (Destination testDestination in Output.Destinations)
            {
                // Comparing UniqueID skips the destination's own entry, so keeping its current
                // name passes.
                if (testDestination.UniqueID != destination.UniqueID &&
                    testDestination.Name == destination.Name)
                {
                    MessageBox.Show("Server name must be unique.", "Server inconsistency found");
                    return;
                }
            }
            // The name must come back unchanged from filename conversion; any difference is
            // reported as invalid characters.
            if (Utils._TextToValidFilename(destination.Name) != destination.Name)
            {
                MessageBox.Show("Server name contains invalid characters", "Server name is invalid");
                return;
            }

			this.Destination = destination;
			DialogResult = DialogResult.OK;
			Close();
		}

		public void OnChangeType(string serverType)
		{
			// Kept before the switch so its values can be imported into the newly selected
			// instance.
			Destination oldDestination = this.Destination;
			if (this.DisableConsistencyCheck)
			{
				return;
			}
			// An unknown string asserts in debug builds and leaves Destination unchanged; the
			// panels are still refreshed below.
			switch (serverType)
			{
				case "Helix Push":
					this.Destination = this.PushDestination;
					this.Destination.ImportValuesFrom(oldDestination);
					break;
				case "Helix Advanced Push":
					this.Destination = this.AdvancedPushDestination;
					this.Destination.ImportValuesFrom(oldDestination);
					break;
				case "Helix Multicast Push":
					this.Destination = this.MulticastDestination;
					this.Destination.ImportValuesFrom(oldDestination);
					break;
				case "Helix Pull":
					this.Destination = this.PullDestination;
					this.Destination.ImportValuesFrom(oldDestination);
					break;
				case "RTP Push":
					this.Destination = this.RtpDestination;
					this.Destination.ImportValuesFrom(oldDestination);
					// RTP kinds force the advanced settings folded.
					this.Fold();
					break;
				case "RTP Multicast":
					this.Destination = this.RtpMulticastDestination;
					this.Destination.ImportValuesFrom(oldDestination);
					this.Fold();
					break;
				default:
					System.Diagnostics.Debug.Assert(false);
					break;
			}
			// Refreshing fills and fronts the matching panel, then the size is recomputed because
			// panel heights differ.
			this.DestinationToWidgets();
			this.UpdateFoldedUnfoldedSize();
			// Focus moves to the type combo box of the panel just brought front.
			switch (serverType)
			{
				case "Helix Push":
					this.Push.comboBoxType.Focus();
					return;
				case "Helix Advanced Push":
					this.AdvancedPush.comboBoxType.Focus();
					return;
				case "Helix Multicast Push":
					this.MulticastPush.comboBoxType.Focus();
					return;
				case "Helix Pull":
					this.Pull.comboBoxType.Focus();
					return;
				case "RTP Push":
					this.Rtp.comboBoxType.Focus();
					return;
				case "RTP Multicast":
					this.RtpMulticast.comboBoxType.Focus();
					return;
				default:
					System.Diagnostics.Debug.Assert(false);
					return;
			}
		}

		/// <summary>
		/// Folded gives the captured size; unfolded keeps its width and takes the visible panel's
		/// client height, e.g. 422 wide with the Push panel's height when Push is shown.
		/// </summary>
		private void UpdateFoldedUnfoldedSize()
		{
			if (this.FoldedSize.Height == 0 && this.FoldedSize.Width == 0)
			{
				this.FoldedSize = base.ClientSize;
			}
			if (this.advancedSettingsFolded)
			{
				base.ClientSize = this.FoldedSize;
				return;
			}
			base.ClientSize = new Size(this.FoldedSize.Width, this.VisibleChild.ClientSize.Height);
		}

		public void ToggleFold()
		{
			// Without a visible panel there is no unfolded height to use.
			if (this.VisibleChild == null)
			{
				return;
			}
			string text = "";
			this.advancedSettingsFolded = !this.advancedSettingsFolded;
			this.UpdateFoldedUnfoldedSize();
			if (this.advancedSettingsFolded)
			{
				text = "Advanced Settings >>";
			}
			else
			{
				text = "Advanced Settings <<";
			}
			// All six are relabeled so a panel brought front later shows the matching label.
			this.AdvancedPush.ButtonFold.Text = text;
			this.MulticastPush.ButtonFold.Text = text;
			this.Pull.ButtonFold.Text = text;
			this.Push.ButtonFold.Text = text;
			this.Rtp.ButtonFold.Text = text;
			this.RtpMulticast.ButtonFold.Text = text;
		}

		/// <summary>
		/// Acts only when unfolded, and unlike ToggleFold leaves the button labels as they are.
		/// </summary>
		public void Fold()
		{
			if (!this.advancedSettingsFolded)
			{
				this.advancedSettingsFolded = true;
				this.UpdateFoldedUnfoldedSize();
			}
		}
		private void ResetComponentValues()
		{
		}
		
		private void MulticastPush_Load(object sender, EventArgs e)
		{
		}

		private void Pull_Load(object sender, EventArgs e)
		{
		}
    }
}
