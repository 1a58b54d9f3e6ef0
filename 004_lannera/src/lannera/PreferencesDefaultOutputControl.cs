/*
 * A WinForms panel for editing default output preferences for one output type: encoding settings,
 * which are a comma-separated list of audience names, plus output filename, destinations and clip
 * metadata. Setting Values stores a PerTypePreferences object and copies it into the combos.
 * Reading Values first writes the combos back into that same object and then returns it. Setting
 * OutputType calls ApplyOutputType, which enables or disables fields and refills the two rating
 * lists. ToControls finds the stored ratings by matching them against those list items, so
 * OutputType should be assigned before Values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JobFile;
using System.ComponentModel;
using System.Drawing;

namespace lannera
{
    public class PreferencesDefaultOutputControl : UserControl
    {
        private IContainer components;
        private GroupBox groupBoxMetadata;
        private Label labelTitle;
        private Button buttonBrowseOutputServers;
        private PersistentComboBox comboOutputDestinations;
        private Button buttonBrowseOutputFilename;
        private Label labelOutputServers;
        private PersistentComboBox comboOutputFilename;
        private Label labelOutputFilename;
        private Button buttonBrowseEncodingSettings;
        private PersistentComboBox comboEncodingSettings;
        private Label labelEncodingSettings;
        private PersistentComboBox comboTitle;
        private PersistentComboBox comboRatingDescription;
        private Label labelRatingDescription;
        private Label labelRatingEntity;
        private ComboBox comboRating;
        private Label labelRating;
        private PersistentComboBox comboCopyrights;
        private Label labelCopyright;
        private PersistentComboBox comboAuthor;
        private Label labelAuthor;
        private PersistentComboBox comboKeywords;
        private Label labelKeywords;
        private ComboBox comboRatingEntity;
        //----------------------------------
        private const string NOT_SET = "Not set";
        /// <summary>
        /// Both NOT_SET and NA are placeholder entries shown in the rating lists. FromControls
        /// turns either of them back into an empty string, so they are never stored as a real
        /// rating.
        /// </summary>
        private const string NA = "N/A";
        /// <summary>
        /// Disposes the designer components container only on an explicit dispose, then lets the
        /// base class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Rating and rating entity use DropDownList style, so their Text is
        /// always one of their items. The entity list's design-time items stay in place until
        /// ApplyOutputType clears them.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxMetadata = new System.Windows.Forms.GroupBox();
            this.comboRatingEntity = new System.Windows.Forms.ComboBox();
            this.labelRatingDescription = new System.Windows.Forms.Label();
            this.labelRatingEntity = new System.Windows.Forms.Label();
            this.labelRating = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.labelAuthor = new System.Windows.Forms.Label();
            this.labelKeywords = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelOutputServers = new System.Windows.Forms.Label();
            this.labelOutputFilename = new System.Windows.Forms.Label();
            this.labelEncodingSettings = new System.Windows.Forms.Label();
            this.buttonBrowseOutputServers = new System.Windows.Forms.Button();
            this.buttonBrowseOutputFilename = new System.Windows.Forms.Button();
            this.buttonBrowseEncodingSettings = new System.Windows.Forms.Button();
            this.comboRatingDescription = new PersistentComboBox();
            this.comboRating = new PersistentComboBox();
            this.comboCopyrights = new PersistentComboBox();
            this.comboAuthor = new PersistentComboBox();
            this.comboKeywords = new PersistentComboBox();
            this.comboTitle = new PersistentComboBox();
            this.comboOutputDestinations = new PersistentComboBox();
            this.comboOutputFilename = new PersistentComboBox();
            this.comboEncodingSettings = new PersistentComboBox();
            this.groupBoxMetadata.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxMetadata
            // 
            this.groupBoxMetadata.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxMetadata.Controls.Add(this.comboRatingEntity);
            this.groupBoxMetadata.Controls.Add(this.comboRatingDescription);
            this.groupBoxMetadata.Controls.Add(this.labelRatingDescription);
            this.groupBoxMetadata.Controls.Add(this.labelRatingEntity);
            this.groupBoxMetadata.Controls.Add(this.comboRating);
            this.groupBoxMetadata.Controls.Add(this.labelRating);
            this.groupBoxMetadata.Controls.Add(this.comboCopyrights);
            this.groupBoxMetadata.Controls.Add(this.labelCopyright);
            this.groupBoxMetadata.Controls.Add(this.comboAuthor);
            this.groupBoxMetadata.Controls.Add(this.labelAuthor);
            this.groupBoxMetadata.Controls.Add(this.comboKeywords);
            this.groupBoxMetadata.Controls.Add(this.labelKeywords);
            this.groupBoxMetadata.Controls.Add(this.comboTitle);
            this.groupBoxMetadata.Controls.Add(this.labelTitle);
            this.groupBoxMetadata.Location = new System.Drawing.Point(10, 95);
            this.groupBoxMetadata.Margin = new System.Windows.Forms.Padding(10);
            this.groupBoxMetadata.Name = "groupBoxMetadata";
            this.groupBoxMetadata.Size = new System.Drawing.Size(445, 138);
            this.groupBoxMetadata.TabIndex = 40;
            this.groupBoxMetadata.TabStop = false;
            this.groupBoxMetadata.Text = "Metadata";
            // 
            // comboRatingEntity
            // 
            this.comboRatingEntity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRatingEntity.FormattingEnabled = true;
            this.comboRatingEntity.Items.AddRange(new object[] {
            "foo",
            "bar",
            "fish"});
            this.comboRatingEntity.Location = new System.Drawing.Point(289, 75);
            this.comboRatingEntity.Name = "comboRatingEntity";
            this.comboRatingEntity.Size = new System.Drawing.Size(140, 21);
            this.comboRatingEntity.TabIndex = 71;
            // 
            // labelRatingDescription
            // 
            this.labelRatingDescription.AutoSize = true;
            this.labelRatingDescription.Location = new System.Drawing.Point(6, 105);
            this.labelRatingDescription.Name = "labelRatingDescription";
            this.labelRatingDescription.Size = new System.Drawing.Size(97, 13);
            this.labelRatingDescription.TabIndex = 71;
            this.labelRatingDescription.Text = "Rating Description:";
            // 
            // labelRatingEntity
            // 
            this.labelRatingEntity.AutoSize = true;
            this.labelRatingEntity.Location = new System.Drawing.Point(209, 78);
            this.labelRatingEntity.Name = "labelRatingEntity";
            this.labelRatingEntity.Size = new System.Drawing.Size(70, 13);
            this.labelRatingEntity.TabIndex = 69;
            this.labelRatingEntity.Text = "Rating Entity:";
            // 
            // labelRating
            // 
            this.labelRating.AutoSize = true;
            this.labelRating.Location = new System.Drawing.Point(6, 78);
            this.labelRating.Name = "labelRating";
            this.labelRating.Size = new System.Drawing.Size(41, 13);
            this.labelRating.TabIndex = 67;
            this.labelRating.Text = "Rating:";
            // 
            // labelCopyright
            // 
            this.labelCopyright.AutoSize = true;
            this.labelCopyright.Location = new System.Drawing.Point(209, 51);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(59, 13);
            this.labelCopyright.TabIndex = 56;
            this.labelCopyright.Text = "Copyrights:";
            // 
            // labelAuthor
            // 
            this.labelAuthor.AutoSize = true;
            this.labelAuthor.Location = new System.Drawing.Point(6, 51);
            this.labelAuthor.Name = "labelAuthor";
            this.labelAuthor.Size = new System.Drawing.Size(41, 13);
            this.labelAuthor.TabIndex = 54;
            this.labelAuthor.Text = "Author:";
            // 
            // labelKeywords
            // 
            this.labelKeywords.AutoSize = true;
            this.labelKeywords.Location = new System.Drawing.Point(209, 24);
            this.labelKeywords.Name = "labelKeywords";
            this.labelKeywords.Size = new System.Drawing.Size(56, 13);
            this.labelKeywords.TabIndex = 52;
            this.labelKeywords.Text = "Keywords:";
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(6, 24);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(30, 13);
            this.labelTitle.TabIndex = 50;
            this.labelTitle.Text = "Title:";
            // 
            // labelOutputServers
            // 
            this.labelOutputServers.AutoSize = true;
            this.labelOutputServers.Location = new System.Drawing.Point(3, 65);
            this.labelOutputServers.Name = "labelOutputServers";
            this.labelOutputServers.Size = new System.Drawing.Size(81, 13);
            this.labelOutputServers.TabIndex = 30;
            this.labelOutputServers.Text = "Output Servers:";
            // 
            // labelOutputFilename
            // 
            this.labelOutputFilename.AutoSize = true;
            this.labelOutputFilename.Location = new System.Drawing.Point(3, 38);
            this.labelOutputFilename.Name = "labelOutputFilename";
            this.labelOutputFilename.Size = new System.Drawing.Size(87, 13);
            this.labelOutputFilename.TabIndex = 20;
            this.labelOutputFilename.Text = "Output Filename:";
            // 
            // labelEncodingSettings
            // 
            this.labelEncodingSettings.AutoSize = true;
            this.labelEncodingSettings.Location = new System.Drawing.Point(3, 10);
            this.labelEncodingSettings.Name = "labelEncodingSettings";
            this.labelEncodingSettings.Size = new System.Drawing.Size(96, 13);
            this.labelEncodingSettings.TabIndex = 10;
            this.labelEncodingSettings.Text = "Encoding Settings:";
            // 
            // buttonBrowseOutputServers
            // 
            this.buttonBrowseOutputServers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowseOutputServers.AutoSize = true;
            this.buttonBrowseOutputServers.Image = global::lannera.Properties.Resources.rp_open_norm_163;
            this.buttonBrowseOutputServers.Location = new System.Drawing.Point(440, 62);
            this.buttonBrowseOutputServers.Name = "buttonBrowseOutputServers";
            this.buttonBrowseOutputServers.Size = new System.Drawing.Size(22, 22);
            this.buttonBrowseOutputServers.TabIndex = 32;
            this.buttonBrowseOutputServers.UseVisualStyleBackColor = true;
            this.buttonBrowseOutputServers.Click += new System.EventHandler(this.buttonBrowseOutputServers_Click);
            // 
            // buttonBrowseOutputFilename
            // 
            this.buttonBrowseOutputFilename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowseOutputFilename.AutoSize = true;
            this.buttonBrowseOutputFilename.Image = global::lannera.Properties.Resources.rp_open_norm_163;
            this.buttonBrowseOutputFilename.Location = new System.Drawing.Point(440, 34);
            this.buttonBrowseOutputFilename.Name = "buttonBrowseOutputFilename";
            this.buttonBrowseOutputFilename.Size = new System.Drawing.Size(22, 22);
            this.buttonBrowseOutputFilename.TabIndex = 22;
            this.buttonBrowseOutputFilename.UseVisualStyleBackColor = true;
            this.buttonBrowseOutputFilename.Click += new System.EventHandler(this.buttonBrowseOutputFilename_Click);
            // 
            // buttonBrowseEncodingSettings
            // 
            this.buttonBrowseEncodingSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowseEncodingSettings.AutoSize = true;
            this.buttonBrowseEncodingSettings.Image = global::lannera.Properties.Resources.rp_open_norm_163;
            this.buttonBrowseEncodingSettings.Location = new System.Drawing.Point(440, 6);
            this.buttonBrowseEncodingSettings.Name = "buttonBrowseEncodingSettings";
            this.buttonBrowseEncodingSettings.Size = new System.Drawing.Size(22, 22);
            this.buttonBrowseEncodingSettings.TabIndex = 12;
            this.buttonBrowseEncodingSettings.UseVisualStyleBackColor = true;
            this.buttonBrowseEncodingSettings.Click += new System.EventHandler(this.buttonBrowseEncodingSettings_Click);
            // 
            // comboRatingDescription
            // 
            this.comboRatingDescription.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboRatingDescription.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboRatingDescription.FormattingEnabled = true;
            this.comboRatingDescription.Location = new System.Drawing.Point(112, 102);
            this.comboRatingDescription.MaxDropDownItems = 10;
            this.comboRatingDescription.Name = "comboRatingDescription";
            this.comboRatingDescription.SaveKey = null;
            this.comboRatingDescription.Size = new System.Drawing.Size(317, 21);
            this.comboRatingDescription.TabIndex = 72;
            // 
            // comboRating
            // 
            this.comboRating.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboRating.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboRating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRating.FormattingEnabled = true;
            this.comboRating.Location = new System.Drawing.Point(53, 75);
            this.comboRating.MaxDropDownItems = 10;
            this.comboRating.Name = "comboRating";
            this.comboRating.Size = new System.Drawing.Size(140, 21);
            this.comboRating.TabIndex = 68;
            // 
            // comboCopyrights
            // 
            this.comboCopyrights.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboCopyrights.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboCopyrights.FormattingEnabled = true;
            this.comboCopyrights.Location = new System.Drawing.Point(289, 48);
            this.comboCopyrights.MaxDropDownItems = 10;
            this.comboCopyrights.Name = "comboCopyrights";
            this.comboCopyrights.SaveKey = null;
            this.comboCopyrights.Size = new System.Drawing.Size(140, 21);
            this.comboCopyrights.TabIndex = 66;
            // 
            // comboAuthor
            // 
            this.comboAuthor.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboAuthor.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboAuthor.FormattingEnabled = true;
            this.comboAuthor.Location = new System.Drawing.Point(53, 48);
            this.comboAuthor.MaxDropDownItems = 10;
            this.comboAuthor.Name = "comboAuthor";
            this.comboAuthor.SaveKey = null;
            this.comboAuthor.Size = new System.Drawing.Size(140, 21);
            this.comboAuthor.TabIndex = 55;
            // 
            // comboKeywords
            // 
            this.comboKeywords.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboKeywords.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboKeywords.FormattingEnabled = true;
            this.comboKeywords.Location = new System.Drawing.Point(289, 21);
            this.comboKeywords.MaxDropDownItems = 10;
            this.comboKeywords.Name = "comboKeywords";
            this.comboKeywords.SaveKey = null;
            this.comboKeywords.Size = new System.Drawing.Size(140, 21);
            this.comboKeywords.TabIndex = 53;
            // 
            // comboTitle
            // 
            this.comboTitle.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboTitle.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboTitle.FormattingEnabled = true;
            this.comboTitle.Location = new System.Drawing.Point(53, 21);
            this.comboTitle.MaxDropDownItems = 10;
            this.comboTitle.Name = "comboTitle";
            this.comboTitle.SaveKey = null;
            this.comboTitle.Size = new System.Drawing.Size(140, 21);
            this.comboTitle.TabIndex = 51;
            // 
            // comboOutputDestinations
            // 
            this.comboOutputDestinations.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.comboOutputDestinations.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboOutputDestinations.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboOutputDestinations.FormattingEnabled = true;
            this.comboOutputDestinations.Location = new System.Drawing.Point(112, 62);
            this.comboOutputDestinations.MaxDropDownItems = 10;
            this.comboOutputDestinations.Name = "comboOutputDestinations";
            this.comboOutputDestinations.SaveKey = null;
            this.comboOutputDestinations.Size = new System.Drawing.Size(322, 21);
            this.comboOutputDestinations.TabIndex = 31;
            // 
            // comboOutputFilename
            // 
            this.comboOutputFilename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.comboOutputFilename.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboOutputFilename.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboOutputFilename.FormattingEnabled = true;
            this.comboOutputFilename.Location = new System.Drawing.Point(112, 35);
            this.comboOutputFilename.MaxDropDownItems = 10;
            this.comboOutputFilename.Name = "comboOutputFilename";
            this.comboOutputFilename.SaveKey = null;
            this.comboOutputFilename.Size = new System.Drawing.Size(322, 21);
            this.comboOutputFilename.TabIndex = 21;
            // 
            // comboEncodingSettings
            // 
            this.comboEncodingSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.comboEncodingSettings.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboEncodingSettings.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboEncodingSettings.FormattingEnabled = true;
            this.comboEncodingSettings.Location = new System.Drawing.Point(112, 7);
            this.comboEncodingSettings.MaxDropDownItems = 10;
            this.comboEncodingSettings.Name = "comboEncodingSettings";
            this.comboEncodingSettings.SaveKey = null;
            this.comboEncodingSettings.Size = new System.Drawing.Size(322, 21);
            this.comboEncodingSettings.TabIndex = 11;
            // 
            // PreferencesDefaultOutputControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBoxMetadata);
            this.Controls.Add(this.buttonBrowseOutputServers);
            this.Controls.Add(this.comboOutputDestinations);
            this.Controls.Add(this.buttonBrowseOutputFilename);
            this.Controls.Add(this.labelOutputServers);
            this.Controls.Add(this.comboOutputFilename);
            this.Controls.Add(this.labelOutputFilename);
            this.Controls.Add(this.buttonBrowseEncodingSettings);
            this.Controls.Add(this.comboEncodingSettings);
            this.Controls.Add(this.labelEncodingSettings);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Name = "PreferencesDefaultOutputControl";
            this.Size = new System.Drawing.Size(465, 243);
            this.groupBoxMetadata.ResumeLayout(false);
            this.groupBoxMetadata.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region FIELDS

        //---------------------------------
        //
        // PUBLIC PROPERTIES
        //
        //---------------------------------
        private Output.OutputTypeEnum _OutputType = Output.OutputTypeEnum.RA_RV;
        /// <summary>
        /// Each assignment runs ApplyOutputType, which clears and refills the rating lists. Any
        /// rating selection made before that point is lost.
        /// </summary>
        public Output.OutputTypeEnum OutputType
        {
            get
            {
                return _OutputType;
            }
            set
            {
                _OutputType = value;
                ApplyOutputType();
            }
        }


        /// <summary>
        /// Write-only. It appends a fixed suffix to the prefix for each persistent combo, so a
        /// prefix "X" gives keys such as "XEncodingSettings" and "XMetadataTitle". The rating and
        /// rating entity combos get no key here.
        /// </summary>
        public string SaveKeyPrefix
        {
            set
            {
                comboEncodingSettings.SaveKey = value + "EncodingSettings";
                comboOutputFilename.SaveKey = value + "Filename";
                comboOutputDestinations.SaveKey = value + "Destinations";
                comboTitle.SaveKey = value + "MetadataTitle";
                comboKeywords.SaveKey = value + "MetadataKeywords";
                comboAuthor.SaveKey = value + "MetadataAuthor";
                comboCopyrights.SaveKey = value + "MetadataCopyright";
                comboRatingDescription.SaveKey = value + "MetadataDescription";
            }
        }


        /// <summary>
        /// Public field that the Values getter updates in place. Callers holding the same object
        /// see the edits, and it must be non-null before Values is read, or FromControls throws.
        /// </summary>
        public PreferencesFile.PerTypePreferences _values;
        /// <summary>
        /// Reading this has side effects: it overwrites _values from the current control contents
        /// before returning it.
        /// </summary>
        public PreferencesFile.PerTypePreferences Values
        {
            get
            {
                FromControls();
                return _values;
            }
            set
            {
                _values = value;
                ToControls();
            }
        }
        #endregion FIELDS


        /// <summary>
        /// ctor
        /// </summary>

        public PreferencesDefaultOutputControl()
        {
            // ApplyOutputType is not called here, so the rating lists keep their design-time
            // contents until OutputType is assigned.
            InitializeComponent();
        }

        #region METHODS
        //--------------------------------------------------------------------------
        private void ApplyOutputType()
        {
            // This first pass enables the rating fields unless the type is MP3 or MP4. The
            // Contains checks below then set every metadata field's final Enabled state from
            // ClipInfo.GetValidMetadataNames.
            bool enabled = true;
            if ((OutputType == Output.OutputTypeEnum.MP3)
                || (OutputType == Output.OutputTypeEnum.MP4))
                enabled = false;

            labelRating.Enabled = enabled;
            comboRating.Enabled = enabled;
            labelRatingEntity.Enabled = enabled;
            comboRatingEntity.Enabled = enabled;
            labelRatingDescription.Enabled = enabled;
            comboRatingDescription.Enabled = enabled;

            // Both rating lists restart with NOT_SET at index 0, which gives a "no value" choice
            // and the fallback index ToControls relies on.
            comboRatingEntity.Items.Clear();
            comboRatingEntity.Items.Add(NOT_SET);
            comboRating.Items.Clear();
            comboRating.Items.Add(NOT_SET);

            List<string> valid_metadata_list = ClipInfo.GetValidMetadataNames(OutputType);

            bool metadata_valid = valid_metadata_list.Contains("Title");
            labelTitle.Enabled = metadata_valid;
            comboTitle.Enabled = metadata_valid;
            metadata_valid = valid_metadata_list.Contains("Keywords");
            labelKeywords.Enabled = metadata_valid;
            comboKeywords.Enabled = metadata_valid;
            metadata_valid = valid_metadata_list.Contains("Author");
            labelAuthor.Enabled = metadata_valid;
            comboAuthor.Enabled = metadata_valid;
            metadata_valid = valid_metadata_list.Contains("Copyright");
            labelCopyright.Enabled = metadata_valid;
            comboCopyrights.Enabled = metadata_valid;
            metadata_valid = valid_metadata_list.Contains("Rating");
            labelRating.Enabled = metadata_valid;
            comboRating.Enabled = metadata_valid;
            metadata_valid = valid_metadata_list.Contains("Rating Entity");
            labelRatingEntity.Enabled = metadata_valid;
            comboRatingEntity.Enabled = metadata_valid;
            metadata_valid = valid_metadata_list.Contains("Rating Description");
            labelRatingDescription.Enabled = metadata_valid;
            comboRatingDescription.Enabled = metadata_valid;

            // The rating agency names are offered only when the output type supports a rating
            // entity.
            if (comboRatingEntity.Enabled)
            {
                comboRatingEntity.Items.Add("MPAA");
                comboRatingEntity.Items.Add("BBFC");
                comboRatingEntity.Items.Add("OLFC");
            }


            // Rating codes are added only for THREEGPP_R6 and RA_RV. For any other type the rating
            // list keeps just NOT_SET.
            if (OutputType == Output.OutputTypeEnum.THREEGPP_R6)
            {
                foreach (string code in ClipInfo.ThreeGPPRatingCodes)
                {
                    comboRating.Items.Add(code);
                }
            }
            if (OutputType == Output.OutputTypeEnum.RA_RV)
            {
                foreach (string code in ClipInfo.RARatingCodes)
                {
                    comboRating.Items.Add(code);
                }
            }
            // For MP3 the whole destinations row is disabled as well.
            if (OutputType == Output.OutputTypeEnum.MP3)
            {
                labelOutputServers.Enabled = false;
                comboOutputDestinations.Enabled = false;
                buttonBrowseOutputServers.Enabled = false;
            }
            // A disabled entity list is emptied and then given the single item NA. For example, a
            // type without "Rating Entity" ends with the items [N/A], and ToControls then selects
            // N/A.
            if (comboRatingEntity.Enabled == false)
                comboRatingEntity.Items.Clear();
            if (comboRating.Items.Count == 0)
                comboRating.Items.Add(NA);
            if (comboRatingEntity.Items.Count == 0)
                comboRatingEntity.Items.Add(NA);
        }
        //--------------------------------------------------------------------------
        private void ToControls()
        {
            // Audiences is a list of names, shown joined with commas. FromControls splits it
            // again.
            comboEncodingSettings.Text = PreferencesFile.ListToCommaSeparated(_values.Audiences);
            comboOutputFilename.Text = _values.OutputFilename;
            comboOutputDestinations.Text = PreferencesFile.ListToCommaSeparated(_values.Destinations);
            comboAuthor.Text = _values.MetadataAuthor;
            comboCopyrights.Text = _values.MetadataCopyrights;
            comboKeywords.Text = _values.MetadataKeywords;
            comboRatingDescription.Text = _values.MetadataRatingDescription;
            //-----------------
            int i = comboRatingEntity.Items.IndexOf(_values.MetadataRatingEntity);
            // An unknown or empty stored entity falls back to index 0, which is NOT_SET, or N/A
            // when the list is disabled. FromControls later saves either one as "".
            if (i == -1)
                i = 0;
            comboRatingEntity.SelectedIndex = i;
            //-----------------
            string x = _values.MetadataRating;
            // The rating is not defaulted. A stored code missing from the list gives index -1,
            // which means no selection and empty Text.
            i = comboRating.Items.IndexOf(x);
            comboRating.SelectedIndex = i;
            //-----------------
            comboTitle.Text = _values.MetadataTitle;
            // Going through the Values getter runs FromControls here, so _values is rewritten from
            // the controls just filled. An unmatched rating, for instance, comes back as "".
            comboOutputFilename.Text = Values.OutputFilename;
        }

        private void FromControls()
        {
            // Splits the comma-separated text back into a list of names, the reverse of the join
            // done in ToControls.
            _values.Audiences = PreferencesFile.CommaSeparatedToListAsIs(comboEncodingSettings.Text);
            _values.OutputFilename = comboOutputFilename.Text;
            _values.Destinations = PreferencesFile.CommaSeparatedToListAsIs(comboOutputDestinations.Text);

            _values.MetadataAuthor = comboAuthor.Text;
            _values.MetadataCopyrights = comboCopyrights.Text;
            _values.MetadataKeywords = comboKeywords.Text;
            _values.MetadataRatingDescription = comboRatingDescription.Text;
            // -------------
            _values.MetadataRating = comboRating.Text;
            // The placeholders are mapped to an empty string so that "Not set" or "N/A" is never
            // saved as a rating.
            if ((_values.MetadataRating == NOT_SET) || (_values.MetadataRating == NA))
                _values.MetadataRating = "";
            // -------------
            _values.MetadataRatingEntity = comboRatingEntity.Text;
            if ((_values.MetadataRatingEntity == NOT_SET) || (_values.MetadataRatingEntity == NA))
                _values.MetadataRatingEntity = "";
            _values.MetadataTitle = comboTitle.Text;
            _values.OutputFilename = comboOutputFilename.Text;
        }

        private bool OpenAudienceTemplateDialog(ref string audiences)
        {
            // The current comma text is split and passed to the dialog as the starting names. On
            // anything other than OK the method returns false and leaves the ref string unchanged.
            List<string> names_as_list = PreferencesFile.CommaSeparatedToListAsIs(audiences);
            TabOutputAudienceTemplates form;
            form = new TabOutputAudienceTemplates(_OutputType, TabOutputAudienceTemplates.DialogTypeEnum.EDIT_PREFERENCES, names_as_list, false, 0);
            form.ShowDialog();
            if (form.DialogResult != DialogResult.OK)
                return false;

            // On OK the dialog's audience templates replace the old list entirely. Their names are
            // joined with commas into the ref string.
            List<Audience> temp_audiences = form.GetAudienceTemplates();

            List<string> new_name_list = new List<string>();
            foreach (Audience aud in temp_audiences)
            {
                new_name_list.Add(aud.Name);
            }
            audiences = PreferencesFile.ListToCommaSeparated(new_name_list);
            return true;
        }

        private bool OpenServerTemplateDialog(ref string servers)
        {
            // The existing comma-separated names are handed to the dialog. Only a single chosen
            // destination comes back, so for example "a, b" becomes "c" after OK.
            List<string> name_list = PreferencesFile.CommaSeparatedToListAsIs(servers);
            TabOutputDestinationTemplates form;
            form = new TabOutputDestinationTemplates(OutputType, TabOutputDestinationTemplates.DialogTypeEnum.EDIT_PREFERENCES, name_list);
            form.ShowDialog();
            if (form.DialogResult != DialogResult.OK)
                return false;

            Destination server = form.GetDestinationTemplate();
            servers = server.Name;

            return true;
        }
        #endregion METHODS

        #region EVENT_HANDLERS

        private void buttonBrowseEncodingSettings_Click(object sender, EventArgs e)
        {
            // Works on a copy so that a cancelled dialog leaves the combo text untouched.
            string text = comboEncodingSettings.Text;
            if (OpenAudienceTemplateDialog(ref text))
                comboEncodingSettings.Text = text;
        }

        //----------------------------------------------------------------------
        private void buttonBrowseOutputFilename_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog fileDialog;
            fileDialog = new System.Windows.Forms.SaveFileDialog();
            // The file filter follows the output type. THREEGPP_R5 and THREEGPP_R6 share the .3gp
            // filter, and unlisted types get All Files.
            switch (OutputType)
            {
                case Output.OutputTypeEnum.RA_RV:
                    fileDialog.Filter = "Real Media files (*.rm)|*.rm";
                    break;
                case Output.OutputTypeEnum.THREEGPP_R5:
                case Output.OutputTypeEnum.THREEGPP_R6:
                    fileDialog.Filter = "3GPP Media files (*.3gp)|*.3gp";
                    break;
                case Output.OutputTypeEnum.MP4:
                    fileDialog.Filter = "MP4 Media files (*.mp4)|*.mp4|MP4 Audio files (*.m4a,*.m4v)|*.m4a;*.m4v";
                    break;
                case Output.OutputTypeEnum.MP3:
                    fileDialog.Filter = "MP3 Media files (*.mp3)|*.mp3";
                    break;
                default:
                    fileDialog.Filter = "All Files (*.*)|*.*";
                    break;
            }


            fileDialog.FilterIndex = 0;
            fileDialog.RestoreDirectory = true;
            // Only an OK result writes the chosen full path into the combo. Cancel keeps the
            // existing text.
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                comboOutputFilename.Text = fileDialog.FileName;
            }
        }
        //----------------------------------------------------------------------
        private void buttonBrowseOutputServers_Click(object sender, EventArgs e)
        {
            // Follows the same copy-then-assign pattern as the encoding browse button, so only an
            // OK result replaces the destinations text.
            string text = comboOutputDestinations.Text;
            if (OpenServerTemplateDialog(ref  text))
            {
                comboOutputDestinations.Text = text;
            }
        }
        #endregion EVENT_HANDLERS
    }
}
