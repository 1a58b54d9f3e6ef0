/*
 * Shows a title and a block of error text in a read-only, resizable text box, as a blocking dialog
 * or as a modeless window. IsOpen tracks whether the window is still up. The constructor does all
 * the work: it builds the controls, fills them through SetContents, and then shows the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lannera
{
	public class GenericErrorForm : lannera.LocationPersistentForm
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textErrors;
		private System.Windows.Forms.Button buttonClose;
		private System.ComponentModel.IContainer components;

        public bool IsOpen = false;

		public GenericErrorForm(string title, string errors, bool modal)
		{
			this.InitializeComponent();
			Icon = SKU.BrandedIcon;
            IsOpen = true;
            SetContents(title, errors);
            // ShowDialog blocks, so in modal mode the constructor returns only after the window
            // has closed and FormClosed has cleared IsOpen.
            if (modal) {
                this.ShowDialog();
            } else {
                this.Show();
            }
        }

        public void SetContents(string title, string errors) {
            this.Text = title;
            // A multiline TextBox breaks lines only on CRLF, so each LF is widened to CRLF.
            textErrors.Text = errors.Replace("\n", "\r\n");
        }

        private void buttonClose_Click(object sender, System.EventArgs e) {
            IsOpen = false;
            this.Close();
        }

        private void GenericErrorForm_FormClosed(object sender, FormClosedEventArgs e) {
            IsOpen = false;
        }

		#region Windows Form Designer generated code
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }


		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenericErrorForm));
            this.label1 = new System.Windows.Forms.Label();
            this.textErrors = new System.Windows.Forms.TextBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Errors:";
            // 
            // textErrors
            // 
            this.textErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textErrors.BackColor = System.Drawing.Color.White;
            this.textErrors.Location = new System.Drawing.Point(12, 25);
            this.textErrors.Multiline = true;
            this.textErrors.Name = "textErrors";
            this.textErrors.ReadOnly = true;
            this.textErrors.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textErrors.Size = new System.Drawing.Size(559, 124);
            this.textErrors.TabIndex = 2;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(496, 155);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "&Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // GenericErrorForm
            // 
            this.AcceptButton = this.buttonClose;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(583, 190);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.textErrors);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GenericErrorForm";
            this.SaveKey = "LoadErrorsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Can\'t load job file";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GenericErrorForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	} // class
} // namespace
