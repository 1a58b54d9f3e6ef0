/*
 * Shows a fixed-size dialog: InitializeComponent creates the controls, and the constructor fills
 * them from SKU, Build, VersionFile and Program. It then places each control below the auto-sized
 * picture using measured sizes and sizes the window to fit. OK is both the accept and the cancel
 * button, so Enter and Esc both close it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace lannera
{
    /// <summary>
    /// Help > About: the branded splash picture over the product name and version, build number
    /// and tag, engine version, licence end date and machine ID (selectable, for licence
    /// requests).
    /// </summary>
    public class About : Form
    {
        private PictureBox pictureBox;
        private Label labelVersion;
        private Label labelMachineID;
        private TextBox textMachineID;
        private Button buttonOK;

        public About()
        {
            InitializeComponent();
            Icon = SKU.BrandedIcon;
            Text = "About " + SKU.ProductFullName;

            pictureBox.Image = SKU.BrandedSplashScreen;

            labelVersion.Text = String.Format(
                "{0} {1}.{2}\r\nBuild {3} ({4})\r\nEngine version: {5}\r\nLicense expires: {6}",
                SKU.ProductFullName, SKU.MajorVersion, SKU.MinorVersion,
                Build.BuildNumber, VersionFile.BuildTag,
                Program.SDKVersionString,
                SKU.EndDate);
            textMachineID.Text = SKU.MachineID;

            // Everything below the picture is placed from the picture's own size.
            int width = Math.Max(pictureBox.Width, 360);
            int top = pictureBox.Bottom + 10;
            labelVersion.Location = new Point(12, top);
            top += labelVersion.PreferredSize.Height + 8;
            labelMachineID.Location = new Point(12, top + 3);
            textMachineID.Location = new Point(12 + labelMachineID.PreferredSize.Width + 6, top);
            // The box fills the rest of its row up to a 12-pixel right margin. For example, with
            // width 360 and the box starting at 90, it is 258 wide.
            textMachineID.Width = width - textMachineID.Left - 12;
            top = textMachineID.Bottom + 12;
            buttonOK.Location = new Point(width - buttonOK.Width - 12, top);
            // The window ends 12 pixels below the OK button, which sits at the right margin.
            ClientSize = new Size(width, buttonOK.Bottom + 12);
        }

        private void InitializeComponent()
        {
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelMachineID = new System.Windows.Forms.Label();
            this.textMachineID = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.TabIndex = 1;
            // 
            // labelMachineID
            // 
            this.labelMachineID.AutoSize = true;
            this.labelMachineID.Name = "labelMachineID";
            this.labelMachineID.TabIndex = 2;
            this.labelMachineID.Text = "Machine ID:";
            // 
            // textMachineID
            // 
            this.textMachineID.BackColor = System.Drawing.SystemColors.Control;
            this.textMachineID.Name = "textMachineID";
            this.textMachineID.ReadOnly = true;
            this.textMachineID.TabIndex = 3;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // About
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonOK;
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelMachineID);
            this.Controls.Add(this.textMachineID);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
