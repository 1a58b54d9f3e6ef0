/*
 * Collects one metadata name and value for an output. The constructor fills a drop-down list with
 * ClipInfo's names for the output type and selects the first. Callers then set MetadataName and
 * MetadataValue to prefill it, show the dialog, and read both back after OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JobFile;

namespace lannera
{
    /// <summary>
    /// Dialog for adding or editing one metadata entry of an output: a name chosen from the names
    /// valid for the output type, and a value. In edit mode the name is fixed.
    /// </summary>
    public class TabOutputMetadata : Form
    {
        private Label labelName;
        private ComboBox comboName;
        private Label labelValue;
        private TextBox textValue;
        private Button buttonOK;
        private Button buttonCancel;

        private bool Edit;

        public TabOutputMetadata(Output.OutputTypeEnum outputType, bool edit)
        {
            InitializeComponent();
            Icon = SKU.BrandedIcon;
            Edit = edit;

            foreach (string name in ClipInfo.GetValidMetadataNames(outputType))
            {
                comboName.Items.Add(name);
            }
            // With no valid names the list stays empty and nothing is selected.
            if (comboName.Items.Count > 0)
                comboName.SelectedIndex = 0;

            comboName.Enabled = !edit;
            Text = edit ? "Edit Metadata" : "Add Metadata";
        }

        /// <summary>
        /// Setting a name that the output type does not offer selects the first offered name when
        /// adding; when editing, the name is added to the list so the entry keeps it.
        /// </summary>
        public string MetadataName
        {
            get { return comboName.Text; }
            set
            {
                // Edit is set in the constructor, so this check holds. When editing, a name this
                // output type does not offer is added, and the next check selects it. When adding,
                // the current selection stays.
                if (!comboName.Items.Contains(value) && Edit)
                    comboName.Items.Add(value);
                if (comboName.Items.Contains(value))
                    comboName.SelectedItem = value;
            }
        }

        public string MetadataValue
        {
            get { return textValue.Text; }
            set { textValue.Text = value; }
        }

        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.comboName = new System.Windows.Forms.ComboBox();
            this.labelValue = new System.Windows.Forms.Label();
            this.textValue = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 15);
            this.labelName.Name = "labelName";
            this.labelName.TabIndex = 0;
            this.labelName.Text = "&Name:";
            // 
            // comboName
            // 
            this.comboName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboName.FormattingEnabled = true;
            this.comboName.Location = new System.Drawing.Point(66, 12);
            this.comboName.MaxDropDownItems = 10;
            this.comboName.Name = "comboName";
            this.comboName.Size = new System.Drawing.Size(200, 21);
            this.comboName.TabIndex = 1;
            // 
            // labelValue
            // 
            this.labelValue.AutoSize = true;
            this.labelValue.Location = new System.Drawing.Point(12, 45);
            this.labelValue.Name = "labelValue";
            this.labelValue.TabIndex = 2;
            this.labelValue.Text = "&Value:";
            // 
            // textValue
            // 
            this.textValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textValue.Location = new System.Drawing.Point(66, 42);
            this.textValue.Name = "textValue";
            this.textValue.Size = new System.Drawing.Size(306, 20);
            this.textValue.TabIndex = 3;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(216, 77);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(297, 77);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // TabOutputMetadata
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 112);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.comboName);
            this.Controls.Add(this.labelValue);
            this.Controls.Add(this.textValue);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabOutputMetadata";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Metadata";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
