namespace lannera
{
    partial class PanelInputBase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.FoldBox = new System.Windows.Forms.PictureBox();
            this.labelName = new System.Windows.Forms.Label();
            this.checkboxPrefilterEnabled = new System.Windows.Forms.CheckBox();
            this.labelFoldedSummary = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.FoldBox)).BeginInit();
            this.SuspendLayout();
            // 
            // FoldBox
            // 
            this.FoldBox.Image = global::lannera.Properties.Resources.downarrow_t;
            this.FoldBox.Location = new System.Drawing.Point(3, 3);
            this.FoldBox.Name = "FoldBox";
            this.FoldBox.Size = new System.Drawing.Size(11, 14);
            this.FoldBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.FoldBox.TabIndex = 13;
            this.FoldBox.TabStop = false;
            this.FoldBox.Click += new System.EventHandler(this.FoldBox_Click);
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelName.Location = new System.Drawing.Point(41, 4);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(0, 13);
            this.labelName.TabIndex = 35;
            this.labelName.Click += new System.EventHandler(this.PrefilterName_Click);
            // 
            // checkboxPrefilterEnabled
            // 
            this.checkboxPrefilterEnabled.AutoSize = true;
            this.checkboxPrefilterEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.checkboxPrefilterEnabled.Location = new System.Drawing.Point(20, 3);
            this.checkboxPrefilterEnabled.Name = "checkboxPrefilterEnabled";
            this.checkboxPrefilterEnabled.Size = new System.Drawing.Size(15, 14);
            this.checkboxPrefilterEnabled.TabIndex = 1;
            this.checkboxPrefilterEnabled.UseVisualStyleBackColor = true;
            this.checkboxPrefilterEnabled.CheckedChanged += new System.EventHandler(this.PrefilterEnabled_CheckedChanged);
            // 
            // labelFoldedSummary
            // 
            this.labelFoldedSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFoldedSummary.BackColor = System.Drawing.Color.White;
            this.labelFoldedSummary.Location = new System.Drawing.Point(127, 0);
            this.labelFoldedSummary.Name = "labelFoldedSummary";
            this.labelFoldedSummary.Size = new System.Drawing.Size(246, 17);
            this.labelFoldedSummary.TabIndex = 36;
            this.labelFoldedSummary.Text = "label1";
            this.labelFoldedSummary.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // PanelInputBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.checkboxPrefilterEnabled);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.FoldBox);
            this.Controls.Add(this.labelFoldedSummary);
            this.Name = "PanelInputBase";
            this.Size = new System.Drawing.Size(376, 74);
            this.Load += new System.EventHandler(this.PanelInputBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.FoldBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.PictureBox FoldBox;
        public System.Windows.Forms.CheckBox checkboxPrefilterEnabled;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelFoldedSummary;
    }
}
