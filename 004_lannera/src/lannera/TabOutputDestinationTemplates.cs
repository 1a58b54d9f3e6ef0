/*
 * Lets the user pick a saved server destination template from a list filtered by server type and
 * by a case-insensitive name substring, and provides static helpers that enumerate, validate, load
 * and save the *.rpsd template files in the preferences' template directory. The constructor loads
 * every template into TemplateDestinations, fills the type combo according to the output type and
 * SKU.EnableMulticast, then builds the list and reselects the requested names. The type combo and
 * the name box write FilterDestinationType and Filter, and each change rebuilds the list through
 * UpdateList, which asks DestinationMatchesDestinationType about each template. After the dialog
 * closes with OK, the caller reads GetDestinationTemplate, which maps the selected name back to a
 * loaded Destination or, for the EMPTY sentinel, to a new destination of the filtered type.
 */
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using System.IO;
using JobFile;
using System.Diagnostics;

namespace lannera
{
	public class TabOutputDestinationTemplates : LocationPersistentForm
	{
		public enum DialogTypeEnum
		{
			ADD_JOB,
			EDIT_PREFERENCES
		}

		#region Member variables

		/// <summary>
		/// The list shows this sentinel only when no template passes the type filter and the name
		/// filter is empty; GetDestinationTemplate turns it into a new destination of the filtered
		/// type unless a template passing the type filter has the same name.
		/// </summary>
		private const string EMPTY = "Default"; // not used to be default the EMPTY is used to indicate "no selection".
		private const string ALL_HELIX = "All Helix Broadcast Types";
		private const string HELIX_PUSH = "Helix Push";
		private const string HELIX_PULL = "Helix Pull";
		private const string HELIX_ADVANCED_PUSH = "Helix Advanced Push";		
		private const string HELIX_MULTICAST_PUSH = "Helix Multicast Push";

		private const string ALL_RTP = "All RTP Broadcast Types";
		private const string RTP_MULTICAST_PUSH = "RTP Multicast Push";
		private const string RTP_PUSH = "RTP Push";

		private const string ALL_TYPES = "All Server Types";

		private JobFile.Output.OutputTypeEnum OutputType;

		/// <summary>
		/// Holds the type combo's displayed text, so it is always one of the type constants once
		/// the combo has a selection. While it is still empty, DestinationMatchesDestinationType
		/// accepts every permitted non-file destination.
		/// </summary>
		private string FilterDestinationType = ""; // determins which destinations are shown
		/// <summary>
		/// Lowercased name-box text, matched as a substring of each lowercased template name; empty
		/// matches every name.
		/// </summary>
		private string Filter = "";
		/// <summary>
		/// Every template loaded from disk, unfiltered; the list box shows only a filtered view of
		/// it, and the delete handler reloads it.
		/// </summary>
		private List<Destination> TemplateDestinations;

		#endregion Member variables

		#region Windows Forms initialization

		private IContainer components;
		private ListBox listDestinations;
		private Button buttonOK;
		private Button buttonCancel;
		private PersistentComboBox persistentNameFilter;
		private Label matchLabel;
		private Label serverTypeLabel;
		private Label showOnlyLabel;
		private ComboBox comboDestinationType;
		private Button buttonDelete;

		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}
				
		private void InitializeComponent ()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOutputDestinationTemplates));
			this.listDestinations = new System.Windows.Forms.ListBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.matchLabel = new System.Windows.Forms.Label();
			this.comboDestinationType = new System.Windows.Forms.ComboBox();
			this.serverTypeLabel = new System.Windows.Forms.Label();
			this.showOnlyLabel = new System.Windows.Forms.Label();
			this.persistentNameFilter = new PersistentComboBox();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listDestinations
			// 
			this.listDestinations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listDestinations.FormattingEnabled = true;
			// Placeholder only; the constructor's UpdateList clears it and rebuilds the items.
			this.listDestinations.Items.AddRange(new object[] {
            EMPTY});
			this.listDestinations.Location = new System.Drawing.Point(12, 82);
			this.listDestinations.Name = "listDestinations";
			this.listDestinations.Size = new System.Drawing.Size(308, 225);
			this.listDestinations.TabIndex = 3;
			this.listDestinations.SelectedIndexChanged += new System.EventHandler(this.listDestinations_SelectedIndexChanged);
			this.listDestinations.DoubleClick += new System.EventHandler(this.listDestinations_DoubleClick);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(164, 313);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 100;
			this.buttonOK.Text = "&Add to Job";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(245, 313);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 101;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// matchLabel
			// 
			this.matchLabel.AutoSize = true;
			this.matchLabel.Location = new System.Drawing.Point(32, 58);
			this.matchLabel.Name = "matchLabel";
			this.matchLabel.Size = new System.Drawing.Size(114, 13);
			this.matchLabel.TabIndex = 12;
			this.matchLabel.Text = "Where name matches:";
			// 
			// comboDestinationType
			// 
			this.comboDestinationType.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) 
			                                                      | AnchorStyles.Right)));
			// DropDownList keeps Text equal to one of the added items, so the string switches in
			// this class always receive a known constant.
			this.comboDestinationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboDestinationType.FormattingEnabled = true;
			this.comboDestinationType.Location = new System.Drawing.Point(171, 28);
			this.comboDestinationType.Name = "comboDestinationType";
			this.comboDestinationType.Size = new System.Drawing.Size(149, 21);
			this.comboDestinationType.TabIndex = 1;
			this.comboDestinationType.SelectedValueChanged += new System.EventHandler(this.comboDestinationType_SelectedValueChanged);
			// 
			// serverTypeLabel
			// 
			this.serverTypeLabel.AutoSize = true;
			this.serverTypeLabel.Location = new System.Drawing.Point(32, 31);
			this.serverTypeLabel.Name = "serverTypeLabel";
			this.serverTypeLabel.Size = new System.Drawing.Size(132, 13);
			this.serverTypeLabel.TabIndex = 10;
			this.serverTypeLabel.Text = "Templates of Server Type:";
			// 
			// showOnlyLabel
			// 
			this.showOnlyLabel.AutoSize = true;
			this.showOnlyLabel.Location = new System.Drawing.Point(12, 9);
			this.showOnlyLabel.Name = "showOnlyLabel";
			this.showOnlyLabel.Size = new System.Drawing.Size(59, 13);
			this.showOnlyLabel.TabIndex = 9;
			this.showOnlyLabel.Text = "Show only:";
			// 
			// persistentNameFilter
			// 
			this.persistentNameFilter.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) 
			                                                     | AnchorStyles.Right)));
			this.persistentNameFilter.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.persistentNameFilter.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.persistentNameFilter.FormattingEnabled = true;
			this.persistentNameFilter.Location = new System.Drawing.Point(152, 55);
			this.persistentNameFilter.MaxDropDownItems = 10;
			this.persistentNameFilter.Name = "persistentNameFilter";
			this.persistentNameFilter.SaveKey = "DestinationsTemplatesNameFilter";
			this.persistentNameFilter.Size = new System.Drawing.Size(168, 21);
			this.persistentNameFilter.TabIndex = 2;
			this.persistentNameFilter.TextChanged += new System.EventHandler(this.persistentNameFilter_TextChanged);
			// 
			// buttonDelete
			// 
			this.buttonDelete.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.buttonDelete.AutoSize = true;
			this.buttonDelete.Image = lannera.Properties.Resources.rp_delete_norm_162;
			this.buttonDelete.Location = new System.Drawing.Point(326, 82);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(22, 22);
			this.buttonDelete.TabIndex = 4;
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// TabOutputDestinationTemplates
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(360, 345);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.listDestinations);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.persistentNameFilter);
			this.Controls.Add(this.matchLabel);
			this.Controls.Add(this.comboDestinationType);
			this.Controls.Add(this.serverTypeLabel);
			this.Controls.Add(this.showOnlyLabel);
			this.Font = new Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TabOutputDestinationTemplates";
			this.SaveKey = "DestinationTemplatesDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Server Template";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion Windows Forms initialization

		#region Logic
		public TabOutputDestinationTemplates (JobFile.Output.OutputTypeEnum outputType, DialogTypeEnum dialogType, List<string> selectedNames)
		{
			this.OutputType = outputType;

			InitializeComponent ();

			// Replaces the icon that InitializeComponent loaded from resources.
			this.Icon = SKU.BrandedIcon;

			// Must run before the combo gets a SelectedIndex, because that assignment raises
			// SelectedValueChanged, whose handler calls UpdateList, and UpdateList iterates
			// TemplateDestinations.
			TemplateDestinations = LoadDestinationTemplates ();

			this.comboDestinationType.SelectedIndex = -1;
			this.comboDestinationType.Items.Clear ();
			if (outputType == Output.OutputTypeEnum.HELIX) {
				this.comboDestinationType.Items.Add (ALL_HELIX);
				this.comboDestinationType.Items.Add (HELIX_PUSH);
				this.comboDestinationType.Items.Add (HELIX_PULL);
				this.comboDestinationType.Items.Add (HELIX_ADVANCED_PUSH);
				if (SKU.EnableMulticast) {
					this.comboDestinationType.Items.Add (HELIX_MULTICAST_PUSH);
				}
				// Raises SelectedValueChanged, which copies ALL_HELIX into FilterDestinationType
				// and rebuilds the list.
				this.comboDestinationType.SelectedIndex = this.comboDestinationType.Items.IndexOf (ALL_HELIX);
			}
			else
			{
				// Non-HELIX output lists both families, with ALL_TYPES first as the default. The
				// multicast entries appear only when SKU.EnableMulticast is set, matching the
				// multicast rejection in DestinationMatchesDestinationType.
				this.comboDestinationType.Items.Add(ALL_TYPES);
				this.comboDestinationType.Items.Add(ALL_RTP);
				this.comboDestinationType.Items.Add(RTP_PUSH);
				if (SKU.EnableMulticast) {
					this.comboDestinationType.Items.Add (RTP_MULTICAST_PUSH);
				}
				this.comboDestinationType.Items.Add(ALL_HELIX);
				this.comboDestinationType.Items.Add(HELIX_PUSH);
				this.comboDestinationType.Items.Add(HELIX_PULL);
				this.comboDestinationType.Items.Add(HELIX_ADVANCED_PUSH);
				if (SKU.EnableMulticast) {
					this.comboDestinationType.Items.Add (HELIX_MULTICAST_PUSH);
				}
				this.comboDestinationType.SelectedIndex = this.comboDestinationType.Items.IndexOf(ALL_TYPES);
			}

			// Rebuilds again with the filters the combo handler has already set; CheckFormValues
			// then disables OK and Delete, because the rebuild leaves nothing selected.
			UpdateList ();
			CheckFormValues ();

			// Names that are absent from the filtered list are skipped. Each name that is found
			// raises SelectedIndexChanged, which re-enables the buttons through CheckFormValues.
			if (selectedNames != null)
			{
				foreach (string name in selectedNames)
				{
					int		index = this.listDestinations.Items.IndexOf (name);
					if (index != -1) {
						this.listDestinations.SelectedIndices.Add (index);
					}
				}
			}

			// Only the button caption differs between the two dialog types; the behavior is the
			// same.
			if (dialogType == DialogTypeEnum.EDIT_PREFERENCES) {
				this.buttonOK.Text = "&OK";
			}
		}

		/// <summary>
		/// Resolves the preference directory, which may be relative, against Program.BaseDirectory.
		/// On any exception from Directory.GetFiles, such as a missing or unreadable directory, it
		/// posts a sticky ALERT notice and returns the still-empty list, so callers see no
		/// templates instead of an exception.
		/// </summary>
		private static List<string> GetDestinationTemplateFilenames()
		{
			string directory = PreferencesFile.Preferences.DefaultDestinationTemplateDirectory;
			List<string> filenames = new List<string> ();
			directory = Utils.RelativeToAbsolute (Program.BaseDirectory, directory);
			try {
				filenames.AddRange (Directory.GetFiles (directory, "*.rpsd"));
				return filenames;
			} catch (Exception) {
				string readMore = 
					"Error opening Output Server Templates Directory. Please check your preferences to ensure the directory exists and you have read/write permissions.";
				string alertText = 
					"Can not open Output Server Templates directory \"" + directory + "\".  Please check your preferences and ensure that the directory exists and you have permissions to that location.";
				lannera.SettingsAdvisor.AddStickyNotice(SettingsAdvisorItem.SeverityEnum.ALERT, 103, readMore, alertText);
				return filenames;
			}
		}

		/// <summary>
		/// Runs ValidateServerTemplateFile on each template file without deserializing it and keeps
		/// none of the results.
		/// </summary>
		public static void PreloadDestinationTemplates()
		{
			foreach (string filename in GetDestinationTemplateFilenames())
			{
				EncoderControl.ValidateServerTemplateFile(filename);
			}
		}

		/// <summary>
		/// Files that fail validation are skipped silently. A file that fails to deserialize shows
		/// a message box with its errors, and loading continues with the next file. An exception
		/// from validation or deserialization stops the loop, shows one message naming the
		/// unresolved preference directory, and returns the templates loaded so far.
		/// </summary>
		public static List<Destination> LoadDestinationTemplates ()
		{
			List<Destination> destinations = new List<Destination> ();
			string directory = PreferencesFile.Preferences.DefaultDestinationTemplateDirectory;
			try {
				foreach (string filename in GetDestinationTemplateFilenames())
				{
					if (!EncoderControl.ValidateServerTemplateFile (filename)) {
						continue;
					}
					string		errors;
					Destination		destination = Destination.DeserializeDestinationTemplate (filename, out errors);
					if (destination == null)
					{
						MessageBox.Show ("File: " + filename + "\r\n" + errors, 
							"Can't load server template" , MessageBoxButtons.OK);
					}
					else {
						destinations.Add (destination);
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show ("Directory: " + directory + "\r\n" + e.Message, 
					"Can't list server templates", MessageBoxButtons.OK);
			}
			return destinations;
		}


		/// <summary>
		/// The EMPTY sentinel counts as a selection, so OK can still produce a new default
		/// destination when no templates match.
		/// </summary>
		private void CheckFormValues ()
		{
			this.buttonOK.Enabled = (this.listDestinations.SelectedIndex != -1);
			this.buttonDelete.Enabled = (this.listDestinations.SelectedIndex != -1);
		}

		/// <summary>
		/// Builds the path from the template directory and the destination name; for example,
		/// directory Templates and name Main give Templates\Main.rpsd, which is then made absolute
		/// against Program.BaseDirectory. If the file exists and the user answers No or Cancel, the
		/// method returns true with empty errors and writes nothing. Otherwise it returns the
		/// serializer's result and errors.
		/// </summary>
		public static bool SaveAsTemplate (JobFile.Output.OutputTypeEnum OutputType, JobFile.Destination destination, out string errors)
		{
			string outFilename = PreferencesFile.Preferences.DefaultDestinationTemplateDirectory + "\\" + 
				destination.Name + ".rpsd";
			outFilename = Utils.RelativeToAbsolute (Program.BaseDirectory, outFilename);

			errors = "";
			if (File.Exists (outFilename) && 
				MessageBox.Show ("Template '" + destination.Name + "' already exists. Do you want to replace it?",
					"Save Template", MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
			{
				return true;
			}

			return destination.SerializeDestinationTemplate (OutputType, outFilename, JobFile.Top.SerializeFormat.FILE, out errors);;		
		}

		public Destination GetDestinationTemplate ()
		{
			// SelectedItem is null when nothing is selected; the OK and Delete buttons are
			// disabled in that state, so callers normally arrive with a list entry.
			string name = (string) this.listDestinations.SelectedItem;

			// If they just want the default for the first type in the filter list, give them that:
			if (name == TabOutputDestinationTemplates.EMPTY &&
				!TemplateDestinations.Exists (delegate (Destination d) { return d.Name == name && DestinationMatchesDestinationType (d); }))
			{
				// Example: with filter RTP_PUSH, no RTP push templates and an empty name filter,
				// the list shows only EMPTY, and this switch returns a new
				// HelixRTPPushDestination. ALL_TYPES and ALL_HELIX both default to an advanced
				// push destination, and ALL_RTP defaults to an RTP push destination.
				switch (FilterDestinationType)
				{
				case ALL_TYPES:
				case ALL_HELIX:
					return new HelixAdvancedPushDestination ();
				case HELIX_PUSH:
					return new HelixPushDestination ();			
				case HELIX_ADVANCED_PUSH:
					return new HelixAdvancedPushDestination ();
				case HELIX_PULL:
					return new HelixPullDestination ();
				case HELIX_MULTICAST_PUSH:
					return new HelixMulticastDestination ();
				case ALL_RTP:
					return new HelixRTPPushDestination ();
				case RTP_MULTICAST_PUSH:
					return new HelixRTPMulticastDestination ();
				case RTP_PUSH:
					return new HelixRTPPushDestination ();
				default:
					Debug.Assert (false, "bad FilterDestinationType " + FilterDestinationType);
					return new HelixAdvancedPushDestination ();
				}
			}

			// Find the template with the name they selected:
			foreach (Destination destination in TemplateDestinations)
			{
				if (destination.Name == name)
				{
					return destination;
				}
			}
			Debug.Assert (false, "GetDestinationTemplate: template not found");
			// Fallback when the selected name matches no template, after the debug assertion.
			return new HelixFileDestination ();
		}
		
		#endregion Logic

		#region Utility

		/// <summary>
		/// Classifies the destination with as-casts. Multicast kinds are rejected whenever
		/// SKU.EnableMulticast is off, whatever the filter, and file destinations are rejected for
		/// every filter. Example: with filter ALL_RTP, multicast enabled and a
		/// HelixRTPMulticastDestination, the method returns true; with multicast disabled, it
		/// returns false before the switch is reached.
		/// </summary>
		private bool DestinationMatchesDestinationType (Destination destination)
		{
			HelixFileDestination helixFileDestination = destination as HelixFileDestination;
			HelixPushDestination helixPushDestination = destination as HelixPushDestination;
			HelixAdvancedPushDestination helixAdvancedPushDestination = destination as HelixAdvancedPushDestination;
			HelixPullDestination helixPullDestination = destination as HelixPullDestination;
			HelixMulticastDestination helixMulticastDestination = destination as HelixMulticastDestination;
			HelixRTPPushDestination rtpPushDestination = destination as HelixRTPPushDestination;
			HelixRTPMulticastDestination rtpMulticastDestination = destination as HelixRTPMulticastDestination;

			if (helixMulticastDestination != null || rtpMulticastDestination != null) {
				if (! SKU.EnableMulticast) {
					return false;
				}
			}

			if(helixFileDestination != null)
				return false;

			switch (this.FilterDestinationType)
			{
			case "":
				return true;
			case ALL_TYPES:
				return (helixPushDestination != null) ||
					(helixAdvancedPushDestination != null) ||
					(helixPullDestination != null) ||
					(helixMulticastDestination != null) ||
					(rtpPushDestination != null) ||
					(rtpMulticastDestination != null);
			case ALL_HELIX:
				return (helixPushDestination != null) ||
					(helixAdvancedPushDestination != null) ||
					(helixPullDestination != null) ||
						(helixMulticastDestination != null);
			case HELIX_PUSH:
				return (helixPushDestination != null);
			case HELIX_PULL:
				return (helixPullDestination != null);
			case HELIX_ADVANCED_PUSH:
				return (helixAdvancedPushDestination != null);
			case HELIX_MULTICAST_PUSH:
				return (helixMulticastDestination != null);
			case RTP_MULTICAST_PUSH:
				return (rtpMulticastDestination != null);
			case ALL_RTP:
				return (rtpPushDestination != null) || (rtpMulticastDestination != null);
			case RTP_PUSH:
				return (rtpPushDestination != null);
			}
			// Reached only for a filter string that no case lists; such a filter matches nothing.
			Debug.Assert (false, "unknown template filter type " + FilterDestinationType);
			return false;			
		}
		#endregion Utility

		#region Event Handlers

		private void UpdateList ()
		{
			// Clearing a selection that exists raises SelectedIndexChanged and so disables OK and
			// Delete; every rebuild therefore drops the user's previous selection.
			this.listDestinations.SelectedIndex = -1;
			this.listDestinations.Items.Clear ();

			List<string> list = new List<string> ();
			foreach (Destination destination in TemplateDestinations)
			{
				if (DestinationMatchesDestinationType (destination))
				{
					list.Add (destination.Name);
				}
			}

			// Filter is already lowercase, so lowering each name makes the match case-insensitive.
			// For example, "main" matches "Main Server" and "Domain". An empty Filter matches
			// every name, because IndexOf("") returns 0.
			foreach (string s in list.FindAll (delegate (string name) { return (name.ToLower ().IndexOf (Filter) != -1); }))
			{
				this.listDestinations.Items.Add (s);
			}

			// The sentinel is added only when the name filter is empty. A non-empty filter with no
			// hits leaves the list empty, so OK stays disabled.
			if (Filter == "" && this.listDestinations.Items.Count == 0)
			{
				this.listDestinations.Items.Add (EMPTY);
			}
		}

		private void buttonCancel_Click (object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Close ();
		}

		/// <summary>
		/// The caller is expected to read GetDestinationTemplate after the dialog returns OK.
		/// </summary>
		private void buttonOK_Click (object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			Close ();
		}

		private void persistentNameFilter_TextChanged (object sender, EventArgs e)
		{
			// Lowercased here once, so UpdateList only has to lowercase the template names.
			this.Filter = this.persistentNameFilter.Text.ToLower ();
			UpdateList ();
		}

		private void listDestinations_DoubleClick (object sender, EventArgs e)
		{
			// A double-click while nothing is selected does nothing; otherwise it behaves like OK.
			if (this.listDestinations.SelectedIndex == -1)
			{
				return;
			}
			this.DialogResult = DialogResult.OK;
			Close ();
		}

		private void listDestinations_SelectedIndexChanged (object sender, EventArgs e)
		{
			CheckFormValues ();
		}

		private void comboDestinationType_SelectedValueChanged (object sender, EventArgs e)
		{
			// Uses the displayed Text rather than the index, because the item order differs
			// between HELIX and other outputs.
			this.FilterDestinationType = this.comboDestinationType.Text;
			UpdateList ();
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			// For the EMPTY sentinel, this can be a freshly constructed default destination
			// instead of a loaded template.
			Destination destination = GetDestinationTemplate ();

			// Only destinations that carry a LoadedTemplateFilename can be deleted; otherwise the
			// click returns without prompting.
			if (destination.LoadedTemplateFilename == null)
			{
				return;
			}

			if (MessageBox.Show ("Are you sure you want to delete the selected template?", "Delete Template",
					MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
			{
				try {
					File.Delete (destination.LoadedTemplateFilename);
				} catch (Exception ex) {
					// A failed delete is reported, but the templates are still reloaded from disk
					// below.
					MessageBox.Show ("Unable to delete file '" + destination.LoadedTemplateFilename + "': " + ex.Message,
						"Can't delete template", MessageBoxButtons.OK);
				}
				// Re-reads every template file rather than removing one entry. The rebuild then
				// clears the selection, which disables OK and Delete.
				this.TemplateDestinations = LoadDestinationTemplates ();
				this.UpdateList ();
			}
		}

		#endregion Event Handlers
	}
}
