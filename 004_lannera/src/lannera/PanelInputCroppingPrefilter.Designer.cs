namespace lannera
{
    partial class PanelInputCroppingPrefilter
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
            this.labelLeft = new System.Windows.Forms.Label();
            this.labelBottom = new System.Windows.Forms.Label();
            this.labelTop = new System.Windows.Forms.Label();
            this.labelRight = new System.Windows.Forms.Label();
            this.numericLeft = new lannera.SaturatingNumericUpDown();
            this.numericBottom = new lannera.SaturatingNumericUpDown();
            this.numericRight = new lannera.SaturatingNumericUpDown();
            this.numericTop = new lannera.SaturatingNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.FoldBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTop)).BeginInit();
            this.SuspendLayout();
            // 
            // labelLeft
            // 
            this.labelLeft.AutoSize = true;
            this.labelLeft.Location = new System.Drawing.Point(41, 28);
            this.labelLeft.Name = "labelLeft";
            this.labelLeft.Size = new System.Drawing.Size(28, 13);
            this.labelLeft.TabIndex = 4;
            this.labelLeft.Text = "Left:";
            // 
            // labelBottom
            // 
            this.labelBottom.AutoSize = true;
            this.labelBottom.Location = new System.Drawing.Point(148, 50);
            this.labelBottom.Name = "labelBottom";
            this.labelBottom.Size = new System.Drawing.Size(43, 13);
            this.labelBottom.TabIndex = 5;
            this.labelBottom.Text = "Bottom:";
            // 
            // labelTop
            // 
            this.labelTop.AutoSize = true;
            this.labelTop.Location = new System.Drawing.Point(148, 28);
            this.labelTop.Name = "labelTop";
            this.labelTop.Size = new System.Drawing.Size(29, 13);
            this.labelTop.TabIndex = 9;
            this.labelTop.Text = "Top:";
            // 
            // labelRight
            // 
            this.labelRight.AutoSize = true;
            this.labelRight.Location = new System.Drawing.Point(41, 51);
            this.labelRight.Name = "labelRight";
            this.labelRight.Size = new System.Drawing.Size(35, 13);
            this.labelRight.TabIndex = 10;
            this.labelRight.Text = "Right:";
            // 
            // numericLeft
            // 
            this.numericLeft.Location = new System.Drawing.Point(85, 26);
            this.numericLeft.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.numericLeft.Name = "numericLeft";
            this.numericLeft.Size = new System.Drawing.Size(57, 20);
            this.numericLeft.TabIndex = 41;
            this.numericLeft.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericLeft.ValueChanged += new System.EventHandler(this.numericLeft_ValueChanged);
            // 
            // numericBottom
            // 
            this.numericBottom.Location = new System.Drawing.Point(195, 48);
            this.numericBottom.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.numericBottom.Name = "numericBottom";
            this.numericBottom.Size = new System.Drawing.Size(57, 20);
            this.numericBottom.TabIndex = 44;
            this.numericBottom.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericBottom.ValueChanged += new System.EventHandler(this.numericBottom_ValueChanged);
            // 
            // numericRight
            // 
            this.numericRight.Location = new System.Drawing.Point(85, 48);
            this.numericRight.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.numericRight.Name = "numericRight";
            this.numericRight.Size = new System.Drawing.Size(57, 20);
            this.numericRight.TabIndex = 43;
            this.numericRight.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericRight.ValueChanged += new System.EventHandler(this.numericRight_ValueChanged);
            // 
            // numericTop
            // 
            this.numericTop.Location = new System.Drawing.Point(195, 26);
            this.numericTop.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.numericTop.Name = "numericTop";
            this.numericTop.Size = new System.Drawing.Size(57, 20);
            this.numericTop.TabIndex = 42;
            this.numericTop.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericTop.ValueChanged += new System.EventHandler(this.numericTop_ValueChanged);
            // 
            // PanelInputCroppingPrefilter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.numericTop);
            this.Controls.Add(this.numericRight);
            this.Controls.Add(this.numericBottom);
            this.Controls.Add(this.numericLeft);
            this.Controls.Add(this.labelRight);
            this.Controls.Add(this.labelTop);
            this.Controls.Add(this.labelBottom);
            this.Controls.Add(this.labelLeft);
            this.Name = "PanelInputCroppingPrefilter";
            this.Controls.SetChildIndex(this.checkboxPrefilterEnabled, 0);
            this.Controls.SetChildIndex(this.labelLeft, 0);
            this.Controls.SetChildIndex(this.labelBottom, 0);
            this.Controls.SetChildIndex(this.labelTop, 0);
            this.Controls.SetChildIndex(this.labelRight, 0);
            this.Controls.SetChildIndex(this.numericLeft, 0);
            this.Controls.SetChildIndex(this.FoldBox, 0);
            this.Controls.SetChildIndex(this.numericBottom, 0);
            this.Controls.SetChildIndex(this.numericRight, 0);
            this.Controls.SetChildIndex(this.numericTop, 0);
            ((System.ComponentModel.ISupportInitialize)(this.FoldBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label labelLeft;
        private System.Windows.Forms.Label labelBottom;
        private System.Windows.Forms.Label labelTop;
        private System.Windows.Forms.Label labelRight;
        private SaturatingNumericUpDown numericLeft;
        private SaturatingNumericUpDown numericBottom;
        private SaturatingNumericUpDown numericRight;
        private SaturatingNumericUpDown numericTop;


    }
}
