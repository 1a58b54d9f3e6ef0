/*
 * Dialog that lists audience templates read from .rpad files in the configured template directory,
 * for adding to a job or for editing preferences. The constructor loads the templates, fills the
 * output-type combo, builds the list and preselects names. The combo, the name-filter text and
 * deletions each rebuild the list through UpdateList, which clears the selection. CheckFormValues
 * enables OK only while the selection fits the audience budget set at construction. After an OK
 * close, the caller reads the chosen audiences through GetAudienceTemplates.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using JobFile;

using JobFileAudience = global::JobFile.Audience;

namespace lannera
{
    public class TabOutputAudienceTemplates : LocationPersistentForm
    {
        public enum DialogTypeEnum { ADD_JOB, EDIT_PREFERENCES };

        /// <summary>
        /// List entry that stands for a fresh audience instead of a file; the other constants are
        /// the combo texts matched in comboOutputType_SelectedIndexChanged.
        /// </summary>
        private const string EMPTY = "Default";
        private const string THREEGP_R5 = "3GPP R5";
        private const string THREEGP_R6 = "3GPP R6";
        private const string ALL = "All";
        private const string RA_RV = "RealVideo/RealAudio";
        private const string MP4 = "MP4";
        private const string MP3 = "MP3";
        private System.ComponentModel.IContainer components;
        private Label showLabel;
        private Label templateLabel;
        private ComboBox comboOutputType;
        private Label matchesLabel;
        private PersistentComboBox comboNameFilter;
        private Button buttonCancel;
        private Button buttonOK;
        private ListBox listAudiences;
        private Button buttonDelete;

        private Output.OutputTypeEnum OutputType;
        private List<JobFileAudience> TemplateAudiences;
        /// <summary>
        /// How many more audiences the job may take. It can be zero or negative, and then OK never
        /// enables.
        /// </summary>
        private int MaxSelectedItems;
        private DialogTypeEnum DialogType;
        private System.Windows.Forms.Timer CheckFormTimer;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. AcceptButton and CancelButton map Enter to buttonOK_Click and Esc to
        /// Cancel; the handlers wired here already fire while the constructor fills the controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabOutputAudienceTemplates));
            this.showLabel = new System.Windows.Forms.Label();
            this.templateLabel = new System.Windows.Forms.Label();
            this.comboOutputType = new System.Windows.Forms.ComboBox();
            this.matchesLabel = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.listAudiences = new System.Windows.Forms.ListBox();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.comboNameFilter = new lannera.PersistentComboBox();
            this.SuspendLayout();
            // 
            // showLabel
            // 
            this.showLabel.AutoSize = true;
            this.showLabel.Location = new System.Drawing.Point(12, 9);
            this.showLabel.Name = "showLabel";
            this.showLabel.Size = new System.Drawing.Size(59, 13);
            this.showLabel.TabIndex = 0;
            this.showLabel.Text = "Show only:";
            // 
            // templateLabel
            // 
            this.templateLabel.AutoSize = true;
            this.templateLabel.Location = new System.Drawing.Point(32, 31);
            this.templateLabel.Name = "templateLabel";
            this.templateLabel.Size = new System.Drawing.Size(133, 13);
            this.templateLabel.TabIndex = 1;
            this.templateLabel.Text = "Templates of Output Type:";
            // 
            // comboOutputType
            // 
            this.comboOutputType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboOutputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOutputType.FormattingEnabled = true;
            this.comboOutputType.Location = new System.Drawing.Point(171, 28);
            this.comboOutputType.Name = "comboOutputType";
            this.comboOutputType.Size = new System.Drawing.Size(134, 21);
            this.comboOutputType.TabIndex = 1;
            this.comboOutputType.SelectedIndexChanged += new System.EventHandler(this.comboOutputType_SelectedIndexChanged);
            // 
            // matchesLabel
            // 
            this.matchesLabel.AutoSize = true;
            this.matchesLabel.Location = new System.Drawing.Point(32, 58);
            this.matchesLabel.Name = "matchesLabel";
            this.matchesLabel.Size = new System.Drawing.Size(114, 13);
            this.matchesLabel.TabIndex = 3;
            this.matchesLabel.Text = "Where name matches:";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(230, 311);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(149, 311);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "&Add to Job";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // listAudiences
            // 
            this.listAudiences.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listAudiences.FormattingEnabled = true;
            this.listAudiences.Location = new System.Drawing.Point(12, 82);
            this.listAudiences.Name = "listAudiences";
            this.listAudiences.Size = new System.Drawing.Size(293, 212);
            this.listAudiences.TabIndex = 3;
            this.listAudiences.SelectedIndexChanged += new System.EventHandler(this.listAudiences_SelectedIndexChanged);
            this.listAudiences.DoubleClick += new System.EventHandler(this.listAudiences_DoubleClick);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.AutoSize = true;
            this.buttonDelete.Image = global::lannera.Properties.Resources.rp_delete_norm_162;
            this.buttonDelete.Location = new System.Drawing.Point(311, 82);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(22, 22);
            this.buttonDelete.TabIndex = 4;
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // comboNameFilter
            // 
            this.comboNameFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboNameFilter.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboNameFilter.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboNameFilter.FormattingEnabled = true;
            this.comboNameFilter.Items.AddRange(new object[] {
            ""});
            this.comboNameFilter.Location = new System.Drawing.Point(152, 55);
            this.comboNameFilter.MaxDropDownItems = 10;
            this.comboNameFilter.Name = "comboNameFilter";
            this.comboNameFilter.SaveKey = "AudienceTemplatesNameFilter";
            this.comboNameFilter.Size = new System.Drawing.Size(153, 21);
            this.comboNameFilter.TabIndex = 2;
            this.comboNameFilter.SelectedIndexChanged += new System.EventHandler(this.persistentNameFilter_SelectedIndexChanged);
            this.comboNameFilter.TextChanged += new System.EventHandler(this.persistentNameFilter_TextChanged);
            // 
            // TabOutputAudienceTemplates
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(345, 343);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.listAudiences);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.comboNameFilter);
            this.Controls.Add(this.matchesLabel);
            this.Controls.Add(this.comboOutputType);
            this.Controls.Add(this.templateLabel);
            this.Controls.Add(this.showLabel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabOutputAudienceTemplates";
            this.SaveKey = "EncodingTemplatesDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Encoding Setting Templates";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Orders audiences by ascending total bitrate.
        /// </summary>
        private class AudienceComparer : IComparer<JobFileAudience>
        {
            public int Compare(JobFileAudience a, JobFileAudience b)
            {
                return a.GetTotalBitrate().CompareTo(b.GetTotalBitrate());
            }
        }
        
        /// <summary>
        /// UNKNOWN means no type filter beyond output-type compatibility.
        /// </summary>
        JobFile.Output.OutputTypeEnum FilterOutputType = JobFile.Output.OutputTypeEnum.UNKNOWN;
        /// <summary>
        /// Lowercased text that names must contain; the empty string matches every name.
        /// </summary>
        string Filter = "";
        /// <summary>
        /// With 5 allowed audiences and 3 already in the job, the budget is 5 - 3 = 2.
        /// </summary>
        public TabOutputAudienceTemplates(Output.OutputTypeEnum outputType, DialogTypeEnum dialogType, List<string> selectedNames, bool _dummy, int existingAudiences)
        {
            OutputType = outputType;
            MaxSelectedItems = SKU.GetNumberOfAllowedAudiences(outputType) - existingAudiences;
            DialogType = dialogType;
            InitializeComponent();
            Icon = SKU.BrandedIcon;
            
            TemplateAudiences = LoadAudienceTemplates(OutputType);
            // Only 3GPP R6 offers a choice of filters. Setting SelectedItem raises the combo's
            // change handler, which rebuilds the list before the UpdateList call below.
            switch (OutputType)
            {
                case Output.OutputTypeEnum.MP3:
                    comboOutputType.Items.Add(MP3);
                    comboOutputType.SelectedItem = MP3;
                    break;
                case Output.OutputTypeEnum.RA_RV:
                    comboOutputType.Items.Add(RA_RV);
                    comboOutputType.SelectedItem = RA_RV;
                    break;
                case Output.OutputTypeEnum.THREEGPP_R5:
                    comboOutputType.Items.Add(THREEGP_R5);
                    comboOutputType.SelectedItem = THREEGP_R5;
                    break;
                case Output.OutputTypeEnum.MP4:
                    comboOutputType.Items.Add(MP4);
                    comboOutputType.SelectedItem = MP4;
                    break;
                case Output.OutputTypeEnum.THREEGPP_R6:
                    comboOutputType.Items.Add(ALL);
                    comboOutputType.Items.Add(THREEGP_R5);
                    comboOutputType.Items.Add(THREEGP_R6);
                    comboOutputType.SelectedItem = ALL;
                    break;
            }
            
            UpdateList();
            CheckFormValues();
            
            // Multi-select is switched on before preselection when the budget is above one, so
            // every preselected name survives.
            if (MaxSelectedItems > 1)
            {
                listAudiences.SelectionMode = SelectionMode.MultiExtended;
            }
            
            // Names not in the built list, for example ones hidden by a filter, are skipped. Each
            // added index raises SelectedIndexChanged and so rechecks the buttons.
            if (selectedNames != null)
            {
                foreach (string name in selectedNames)
                {
                    int idx = listAudiences.Items.IndexOf(name);
                    if (idx != -1)
                    {
                        listAudiences.SelectedIndices.Add(idx);
                    }
                }
            }
            
            if (dialogType == DialogTypeEnum.EDIT_PREFERENCES)
            {
                buttonOK.Text = "&OK";
            }
        }
        
        /// <summary>
        /// Lists the .rpad files in the configured directory, without subfolders, after resolving
        /// the directory through Utils.RelativeToAbsolute against Program.BaseDirectory. Any
        /// failure posts a sticky Settings Advisor alert and returns an empty list instead of
        /// throwing.
        /// </summary>
        static List<string> GetAudienceTemplateFilenames()
        {
            string templateFolder = PreferencesFile.Preferences.DefaultAudienceTemplateDirectory;
            List<string> filenames = new List<string>();
            templateFolder = Utils.RelativeToAbsolute(Program.BaseDirectory, templateFolder);
            try
            {
                filenames.AddRange(Directory.GetFiles(templateFolder, "*.rpad"));
            }
            catch (Exception)
            {
                string problem = "Error opening Encoding Settings Templates Directory. Please check your preferences to ensure the directory exists and you have read/write permissions.";
                string text = "Can not open Encoding Settings Templates directory \"" + templateFolder + "\".  Please check your preferences and ensure that the directory exists and you have permissions to that location.";

                SettingsAdvisor.AddStickyNotice(SettingsAdvisorItem.SeverityEnum.ALERT, 101, problem, text);
                
            }
            return filenames;

        }
        
        //call before loading displaying the dialog box to show anything we find that needs to be fixed
        public static void PreloadAudienceTemplates()
        {
            List<string> filenames = GetAudienceTemplateFilenames();
            foreach (string filename in filenames)
            {
                    EncoderControl.ValidateAudienceTemplateFile(filename);  //just let results process in settings advisor
            }
        }
 
        /// <summary>
        /// Only files that pass validation are parsed. A template that fails to parse, or has both
        /// video and audio disabled, is dropped, with a message box only when the parser reported
        /// errors. Each kept template goes through TryConvertToOutputType before it is added. An
        /// exception stops the remaining files but keeps those already loaded, and the message
        /// shows the directory as configured, not resolved.
        /// </summary>
        public static List<JobFileAudience> LoadAudienceTemplates(Output.OutputTypeEnum outputType)
        {
            List<JobFileAudience> templateAudiences = new List<JobFileAudience>();
            string templateFolder = PreferencesFile.Preferences.DefaultAudienceTemplateDirectory;
                       
            try
            {
                string errors;
                
                foreach (string filename in GetAudienceTemplateFilenames())
                {
                    if (EncoderControl.ValidateAudienceTemplateFile(filename))
                    {
                        JobFileAudience audience = JobFileAudience.DeserializeAudienceTemplate(filename, out errors);
                        if (audience == null || (!audience.VideoStream.Enabled && !audience.AudioStream.Enabled))
                        {
                            if (errors != "")
                            {
                                MessageBox.Show("File: " + filename + "\r\n" + errors,
                                    "Can't load encoding template", MessageBoxButtons.OK);
                            }
                        }
                        else
                        {
                            audience.TryConvertToOutputType(outputType);
                            templateAudiences.Add(audience);
                        }
                    }
                }
            }
            catch (Exception x)
            {
                MessageBox.Show("Directory: " + templateFolder + "\r\n" + x.Message,
                    "Can't list encoding templates", MessageBoxButtons.OK);
            }
            
            return templateAudiences;
        }
        
        /// <summary>
        /// The path is the configured directory plus the audience name plus ".rpad". Answering No
        /// or Cancel to the overwrite prompt writes nothing but still returns true with empty
        /// errors.
        /// </summary>
        public static bool SaveAsTemplate(JobFileAudience audience, out string errors)
        {
            string templateFile = PreferencesFile.Preferences.DefaultAudienceTemplateDirectory + "\\" + audience.Name + ".rpad";
            templateFile = Utils.RelativeToAbsolute(Program.BaseDirectory, templateFile);
            errors = "";
            // Is it unique? Ask if it can be unique?
            if (File.Exists(templateFile))
            {
                if (MessageBox.Show("Template '" + audience.Name + "' already exists. Do you want to replace it?",
                    "Save Template", MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
                {
                    return true;
                }
			}
			return audience.SerializeAudienceTemplate(templateFile, out errors);
        }
        
        /// <summary>
        /// With a budget of 2 and three items selected, OK is disabled while Delete stays enabled;
        /// with no selection, both are off.
        /// </summary>
        private void CheckFormValues()
        {
            bool haveSelection = (listAudiences.SelectedIndex != -1);
            bool hasEnoughTargets = (listAudiences.SelectedIndices.Count <= MaxSelectedItems);
            
            buttonOK.Enabled = haveSelection && hasEnoughTargets;
            buttonDelete.Enabled = haveSelection;
        }
        
        /// <summary>
        /// An exact match always fits. A 3GPP R6 dialog also accepts 3GPP R5 and MP4 templates,
        /// while an MP3 dialog accepts only MP3.
        /// </summary>
        bool IsCompatibleOutputType(Output.OutputTypeEnum templateOutputType)
        {
            if (OutputType == templateOutputType)
            {
                return true;
            }
            
            if (OutputType == Output.OutputTypeEnum.THREEGPP_R6)
            {
                if (templateOutputType == Output.OutputTypeEnum.THREEGPP_R5)
                {
                    return true;
                }
                if (templateOutputType == Output.OutputTypeEnum.MP4)
                {
                    return true;
                }
            }
            
            return false;
        }
        
        /// <summary>
        /// The "Default" entry yields a new audience of the dialog's type. Every compatible loaded
        /// template whose name matches a selection is added, so duplicate names give several
        /// entries. If nothing matched, a debug assertion fires and one fresh audience is returned,
        /// so the list is never empty.
        /// </summary>
        public List<JobFileAudience> GetAudienceTemplates()
        {
            List<JobFileAudience> audiences = new List<JobFileAudience>();
            foreach (string audienceName in listAudiences.SelectedItems)
            {
                if (audienceName == EMPTY)
                {
                    JobFileAudience newAudience = new JobFileAudience(OutputType);
                    newAudience.Name = EMPTY;
                    audiences.Add(newAudience);
                }
                foreach (JobFileAudience audience in TemplateAudiences)
                {
                    if (audience.Name == audienceName)
                    {
                        if (IsCompatibleOutputType(audience.OutputType))
                        {
                            audiences.Add(audience);
                        }
                    }
                }
            }
            if (audiences.Count == 0)
            {
                Debug.Assert(false, "GetAudienceTemplate: template not found");
                audiences.Add(new JobFileAudience(OutputType));
            }
            return audiences;
        }

        /// <summary>
        /// Clearing the selection first raises SelectedIndexChanged and disables the buttons. Names
        /// pass compatibility, then the combo filter, then a lowercase substring test: Filter "mob"
        /// keeps "Mobile 3G". The Default entry appears only in add-job mode, with no filter text
        /// and no matches.
        /// </summary>
        private void UpdateList()
        {
            listAudiences.SelectedIndex = -1;
            listAudiences.Items.Clear();
            List<string> audienceNames = new List<string>();
            foreach (JobFileAudience audience in TemplateAudiences)
            {
                if (IsCompatibleOutputType(audience.OutputType))
                {
                    if (audience.OutputType == FilterOutputType || FilterOutputType == JobFile.Output.OutputTypeEnum.UNKNOWN)
                    {
                        audienceNames.Add(audience.Name);
                    }
                }
            }
            List<string> filtered = audienceNames.FindAll(delegate(string a) { return a.ToLower().IndexOf(Filter) != -1; });
            foreach (string filteredName in filtered)
            {
                listAudiences.Items.Add(filteredName);
            }
            if (Filter == "" && listAudiences.Items.Count == 0 && DialogType == DialogTypeEnum.ADD_JOB)
            {
                listAudiences.Items.Add(EMPTY);
            }
        }

        private void persistentNameFilter_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void persistentNameFilter_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke rebuilds the list and drops any selection.
            Filter = comboNameFilter.Text.ToLower();
            UpdateList();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (listAudiences.SelectedIndex == -1)
            {
                return;
            }
            
            DialogResult = DialogResult.OK;
            Close();
        }

        private void comboOutputType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboOutputType.SelectedIndex == -1)
            {
                return;
            }
            
            // The MP3 and RealVideo/RealAudio texts match no case, so FilterOutputType keeps its
            // previous value.
            switch ((string)comboOutputType.SelectedItem)
            {
                case ALL:
                    FilterOutputType = JobFile.Output.OutputTypeEnum.UNKNOWN;
                    break;
                case THREEGP_R5:
                    FilterOutputType = JobFile.Output.OutputTypeEnum.THREEGPP_R5;
                    break;
                case MP4:
                    FilterOutputType = JobFile.Output.OutputTypeEnum.MP4;
                    break;
                case THREEGP_R6:
                    FilterOutputType = JobFile.Output.OutputTypeEnum.THREEGPP_R6;
                    break;
            }
            
            UpdateList();
        }

        private void listAudiences_DoubleClick(object sender, EventArgs e)
        {
            if (listAudiences.SelectedIndex == -1)
            {
                return;
            }
            
            DialogResult = DialogResult.OK;
            Close();
        }

        private void listAudiences_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckFormValues();
        }

        /// <summary>
        /// Deletes only the first audience that GetAudienceTemplates returns, and only when it has
        /// a template file name and the user answers Yes. After that answer, the templates are
        /// reloaded from disk and the list is rebuilt, even if the delete failed.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            List<JobFileAudience> outputAudiences = GetAudienceTemplates();
            JobFileAudience delAudience = outputAudiences[0];

            if (delAudience.LoadedTemplateFilename != null)
            {
                if (MessageBox.Show("Are you sure you want to delete the selected template?",
                    "Delete Template", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                {
                    try
                    {
                        System.IO.File.Delete(delAudience.LoadedTemplateFilename);
                    }
                    catch (Exception x)
                    {
                        MessageBox.Show("Unable to delete file '" + delAudience.LoadedTemplateFilename + "': " + x.Message,
                            "Can't delete template", MessageBoxButtons.OK);
                    }
                    TemplateAudiences = LoadAudienceTemplates(OutputType);
                    UpdateList();
                }
            }
        }
    }
}
