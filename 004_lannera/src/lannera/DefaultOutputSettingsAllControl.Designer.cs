namespace lannera
{
    partial class DefaultOutputSettingsAllControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultOutputSettingsAllControl));
            this.boxMetadata = new System.Windows.Forms.GroupBox();
            this.panelRight = new System.Windows.Forms.Panel();
            this.buttonCopyrightSubstitution = new System.Windows.Forms.Button();
            this.buttonKeywordSubstitution = new System.Windows.Forms.Button();
            this.labelRatingEntity = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.labelKeywords = new System.Windows.Forms.Label();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.buttonAuthorSubstitution = new System.Windows.Forms.Button();
            this.buttonTitleSubstitution = new System.Windows.Forms.Button();
            this.labelRating = new System.Windows.Forms.Label();
            this.labelAuthor = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.textHelp = new System.Windows.Forms.Label();
            this.contextAddSubstitution = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.richTextHelp = new System.Windows.Forms.RichTextBox();
            this.dropRatingEntity = new lannera.PersistentComboBox();
            this.textCopyright = new lannera.PersistentComboBox();
            this.textKeywords = new lannera.PersistentComboBox();
            this.dropRating = new lannera.PersistentComboBox();
            this.textAuthor = new lannera.PersistentComboBox();
            this.textTitle = new lannera.PersistentComboBox();
            this.boxMetadata.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // boxMetadata
            // 
            this.boxMetadata.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.boxMetadata.Controls.Add(this.panelRight);
            this.boxMetadata.Controls.Add(this.panelLeft);
            this.boxMetadata.Location = new System.Drawing.Point(3, 9);
            this.boxMetadata.Name = "boxMetadata";
            this.boxMetadata.Size = new System.Drawing.Size(486, 145);
            this.boxMetadata.TabIndex = 0;
            this.boxMetadata.TabStop = false;
            this.boxMetadata.Text = "Metadata";
            this.boxMetadata.Resize += new System.EventHandler(this.boxMetadata_Resize);
            // 
            // panelRight
            // 
            this.panelRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRight.Controls.Add(this.buttonCopyrightSubstitution);
            this.panelRight.Controls.Add(this.buttonKeywordSubstitution);
            this.panelRight.Controls.Add(this.labelRatingEntity);
            this.panelRight.Controls.Add(this.dropRatingEntity);
            this.panelRight.Controls.Add(this.labelCopyright);
            this.panelRight.Controls.Add(this.labelKeywords);
            this.panelRight.Controls.Add(this.textCopyright);
            this.panelRight.Controls.Add(this.textKeywords);
            this.panelRight.Location = new System.Drawing.Point(245, 19);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(235, 120);
            this.panelRight.TabIndex = 1;
            this.panelRight.TabStop = true;
            // 
            // buttonCopyrightSubstitution
            // 
            this.buttonCopyrightSubstitution.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCopyrightSubstitution.AutoSize = true;
            this.buttonCopyrightSubstitution.Location = new System.Drawing.Point(210, 26);
            this.buttonCopyrightSubstitution.Name = "buttonCopyrightSubstitution";
            this.buttonCopyrightSubstitution.Size = new System.Drawing.Size(25, 23);
            this.buttonCopyrightSubstitution.TabIndex = 52;
            this.buttonCopyrightSubstitution.Text = "%";
            this.buttonCopyrightSubstitution.UseVisualStyleBackColor = true;
            this.buttonCopyrightSubstitution.Click += new System.EventHandler(this.buttonCopyrightSubstitution_Click);
            // 
            // buttonKeywordSubstitution
            // 
            this.buttonKeywordSubstitution.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonKeywordSubstitution.AutoSize = true;
            this.buttonKeywordSubstitution.Location = new System.Drawing.Point(210, 0);
            this.buttonKeywordSubstitution.Name = "buttonKeywordSubstitution";
            this.buttonKeywordSubstitution.Size = new System.Drawing.Size(25, 23);
            this.buttonKeywordSubstitution.TabIndex = 42;
            this.buttonKeywordSubstitution.Text = "%";
            this.buttonKeywordSubstitution.UseVisualStyleBackColor = true;
            this.buttonKeywordSubstitution.Click += new System.EventHandler(this.buttonKeywordSubstitution_Click);
            // 
            // labelRatingEntity
            // 
            this.labelRatingEntity.AutoSize = true;
            this.labelRatingEntity.Location = new System.Drawing.Point(2, 57);
            this.labelRatingEntity.Name = "labelRatingEntity";
            this.labelRatingEntity.Size = new System.Drawing.Size(70, 13);
            this.labelRatingEntity.TabIndex = 60;
            this.labelRatingEntity.Text = "Rating Entity:";
            // 
            // labelCopyright
            // 
            this.labelCopyright.AutoSize = true;
            this.labelCopyright.Location = new System.Drawing.Point(2, 30);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(54, 13);
            this.labelCopyright.TabIndex = 50;
            this.labelCopyright.Text = "Copyright:";
            // 
            // labelKeywords
            // 
            this.labelKeywords.AutoSize = true;
            this.labelKeywords.Location = new System.Drawing.Point(2, 4);
            this.labelKeywords.Name = "labelKeywords";
            this.labelKeywords.Size = new System.Drawing.Size(56, 13);
            this.labelKeywords.TabIndex = 40;
            this.labelKeywords.Text = "Keywords:";
            // 
            // panelLeft
            // 
            this.panelLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.panelLeft.Controls.Add(this.buttonAuthorSubstitution);
            this.panelLeft.Controls.Add(this.buttonTitleSubstitution);
            this.panelLeft.Controls.Add(this.labelRating);
            this.panelLeft.Controls.Add(this.dropRating);
            this.panelLeft.Controls.Add(this.labelAuthor);
            this.panelLeft.Controls.Add(this.textAuthor);
            this.panelLeft.Controls.Add(this.textTitle);
            this.panelLeft.Controls.Add(this.labelTitle);
            this.panelLeft.Location = new System.Drawing.Point(6, 19);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(235, 120);
            this.panelLeft.TabIndex = 0;
            this.panelLeft.TabStop = true;
            // 
            // buttonAuthorSubstitution
            // 
            this.buttonAuthorSubstitution.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAuthorSubstitution.AutoSize = true;
            this.buttonAuthorSubstitution.Location = new System.Drawing.Point(210, 26);
            this.buttonAuthorSubstitution.Name = "buttonAuthorSubstitution";
            this.buttonAuthorSubstitution.Size = new System.Drawing.Size(25, 23);
            this.buttonAuthorSubstitution.TabIndex = 22;
            this.buttonAuthorSubstitution.Text = "%";
            this.buttonAuthorSubstitution.UseVisualStyleBackColor = true;
            this.buttonAuthorSubstitution.Click += new System.EventHandler(this.buttonAuthorSubstitution_Click);
            // 
            // buttonTitleSubstitution
            // 
            this.buttonTitleSubstitution.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonTitleSubstitution.AutoSize = true;
            this.buttonTitleSubstitution.Location = new System.Drawing.Point(210, 0);
            this.buttonTitleSubstitution.Name = "buttonTitleSubstitution";
            this.buttonTitleSubstitution.Size = new System.Drawing.Size(25, 23);
            this.buttonTitleSubstitution.TabIndex = 12;
            this.buttonTitleSubstitution.Text = "%";
            this.buttonTitleSubstitution.UseVisualStyleBackColor = true;
            this.buttonTitleSubstitution.Click += new System.EventHandler(this.buttonTitleSubstitution_Click);
            // 
            // labelRating
            // 
            this.labelRating.AutoSize = true;
            this.labelRating.Location = new System.Drawing.Point(-3, 57);
            this.labelRating.Name = "labelRating";
            this.labelRating.Size = new System.Drawing.Size(41, 13);
            this.labelRating.TabIndex = 30;
            this.labelRating.Text = "Rating:";
            // 
            // labelAuthor
            // 
            this.labelAuthor.AutoSize = true;
            this.labelAuthor.Location = new System.Drawing.Point(-3, 30);
            this.labelAuthor.Name = "labelAuthor";
            this.labelAuthor.Size = new System.Drawing.Size(41, 13);
            this.labelAuthor.TabIndex = 20;
            this.labelAuthor.Text = "Author:";
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(-3, 5);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(30, 13);
            this.labelTitle.TabIndex = 10;
            this.labelTitle.Text = "Title:";
            // 
            // textHelp
            // 
            this.textHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textHelp.Location = new System.Drawing.Point(3, 160);
            this.textHelp.Name = "textHelp";
            this.textHelp.Size = new System.Drawing.Size(486, 163);
            this.textHelp.TabIndex = 30;
            this.textHelp.Text = resources.GetString("textHelp.Text");
            // 
            // contextAddSubstitution
            // 
            this.contextAddSubstitution.Name = "contextAddSubstitution";
            this.contextAddSubstitution.Size = new System.Drawing.Size(61, 4);
            // 
            // richTextHelp
            // 
            this.richTextHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextHelp.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.richTextHelp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextHelp.Location = new System.Drawing.Point(9, 160);
            this.richTextHelp.Name = "richTextHelp";
            this.richTextHelp.ReadOnly = true;
            this.richTextHelp.Size = new System.Drawing.Size(474, 163);
            this.richTextHelp.TabIndex = 31;
            this.richTextHelp.Text = "";
            this.richTextHelp.Visible = false;
            // 
            // dropRatingEntity
            // 
            this.dropRatingEntity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dropRatingEntity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.dropRatingEntity.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.dropRatingEntity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dropRatingEntity.FormattingEnabled = true;
            this.dropRatingEntity.Items.AddRange(new object[] {
            "Not set",
            "MPAA",
            "BBFC",
            "OLFC"});
            this.dropRatingEntity.Location = new System.Drawing.Point(83, 54);
            this.dropRatingEntity.MaxDropDownItems = 10;
            this.dropRatingEntity.Name = "dropRatingEntity";
            this.dropRatingEntity.SaveKey = null;
            this.dropRatingEntity.Size = new System.Drawing.Size(121, 21);
            this.dropRatingEntity.TabIndex = 61;
            // 
            // textCopyright
            // 
            this.textCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textCopyright.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textCopyright.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.textCopyright.FormattingEnabled = true;
            this.textCopyright.Location = new System.Drawing.Point(83, 27);
            this.textCopyright.MaxDropDownItems = 10;
            this.textCopyright.Name = "textCopyright";
            this.textCopyright.SaveKey = "DefaultOutputCopyright";
            this.textCopyright.Size = new System.Drawing.Size(121, 21);
            this.textCopyright.TabIndex = 51;
            // 
            // textKeywords
            // 
            this.textKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textKeywords.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textKeywords.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.textKeywords.FormattingEnabled = true;
            this.textKeywords.Items.AddRange(new object[] {
            "keyw"});
            this.textKeywords.Location = new System.Drawing.Point(83, 1);
            this.textKeywords.MaxDropDownItems = 10;
            this.textKeywords.Name = "textKeywords";
            this.textKeywords.SaveKey = "DefaultOutputKeywords";
            this.textKeywords.Size = new System.Drawing.Size(121, 21);
            this.textKeywords.TabIndex = 41;
            // 
            // dropRating
            // 
            this.dropRating.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dropRating.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.dropRating.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.dropRating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dropRating.FormattingEnabled = true;
            this.dropRating.Items.AddRange(new object[] {
            "(Rating Omitted)",
            "All",
            "G",
            "PG",
            "PG13",
            "R",
            "NC17"});
            this.dropRating.Location = new System.Drawing.Point(54, 54);
            this.dropRating.MaxDropDownItems = 10;
            this.dropRating.Name = "dropRating";
            this.dropRating.SaveKey = null;
            this.dropRating.Size = new System.Drawing.Size(150, 21);
            this.dropRating.TabIndex = 31;
            // 
            // textAuthor
            // 
            this.textAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textAuthor.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textAuthor.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.textAuthor.FormattingEnabled = true;
            this.textAuthor.Location = new System.Drawing.Point(54, 27);
            this.textAuthor.MaxDropDownItems = 10;
            this.textAuthor.Name = "textAuthor";
            this.textAuthor.SaveKey = "DefaultOutputAuthor";
            this.textAuthor.Size = new System.Drawing.Size(150, 21);
            this.textAuthor.TabIndex = 21;
            // 
            // textTitle
            // 
            this.textTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textTitle.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textTitle.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.textTitle.FormattingEnabled = true;
            this.textTitle.Items.AddRange(new object[] {
            "title"});
            this.textTitle.Location = new System.Drawing.Point(54, 1);
            this.textTitle.MaxDropDownItems = 10;
            this.textTitle.Name = "textTitle";
            this.textTitle.SaveKey = "DefaultOutputTitle";
            this.textTitle.Size = new System.Drawing.Size(150, 21);
            this.textTitle.TabIndex = 11;
            // 
            // DefaultOutputSettingsAllControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Controls.Add(this.boxMetadata);
            this.Controls.Add(this.textHelp);
            this.Controls.Add(this.richTextHelp);
            this.Name = "DefaultOutputSettingsAllControl";
            this.Size = new System.Drawing.Size(492, 334);
            this.boxMetadata.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.panelRight.PerformLayout();
            this.panelLeft.ResumeLayout(false);
            this.panelLeft.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox boxMetadata;
        private System.Windows.Forms.Label textHelp;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelKeywords;
        private System.Windows.Forms.Label labelAuthor;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.Label labelRating;
        private System.Windows.Forms.Label labelRatingEntity;
        private PersistentComboBox textTitle;
        private PersistentComboBox textKeywords;
        private PersistentComboBox textAuthor;
        private PersistentComboBox textCopyright;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelLeft;
        private PersistentComboBox dropRating;
        private PersistentComboBox dropRatingEntity;
        private System.Windows.Forms.Button buttonTitleSubstitution;
        private System.Windows.Forms.Button buttonCopyrightSubstitution;
        private System.Windows.Forms.Button buttonKeywordSubstitution;
        private System.Windows.Forms.Button buttonAuthorSubstitution;
        private System.Windows.Forms.ContextMenuStrip contextAddSubstitution;
        private System.Windows.Forms.RichTextBox richTextHelp;
    }
}
