/*
 * Panel for the black-level prefilter, which has no settings beyond its enable checkbox.
 * SetPrefilter binds the prefilter and loads the checkbox from it, and CheckFormValues writes the
 * checkbox back to the bound prefilter and greys the placeholder label.
 */
using System.Windows.Forms;
using JobFile;

namespace lannera
{
    public class PanelInputBlackLevelPrefilter : PanelInputBase
    {

        private System.ComponentModel.IContainer components;
        private Label labelNoSettings;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelNoSettings = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.FoldBox)).BeginInit();
            this.SuspendLayout();
            // 
            // labelNoSettings
            // 
            this.labelNoSettings.AutoSize = true;
            this.labelNoSettings.Location = new System.Drawing.Point(41, 28);
            this.labelNoSettings.Name = "labelNoSettings";
            this.labelNoSettings.Size = new System.Drawing.Size(117, 13);
            this.labelNoSettings.TabIndex = 44;
            this.labelNoSettings.Text = "(No Additional Settings)";
            // 
            // PanelInputBlackLevelPrefilter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.labelNoSettings);
            this.Name = "PanelInputBlackLevelPrefilter";
            this.Size = new System.Drawing.Size(383, 47);
            this.Controls.SetChildIndex(this.checkboxPrefilterEnabled, 0);
            this.Controls.SetChildIndex(this.FoldBox, 0);
            this.Controls.SetChildIndex(this.labelNoSettings, 0);
            ((System.ComponentModel.ISupportInitialize)(this.FoldBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Init/Load/Store

        public PanelInputBlackLevelPrefilter()
            : base("Video Black Level  Adjustment")
        {
            InitializeComponent();
            // Runs before any prefilter is bound, which is why CheckFormValues checks for null.
            CheckFormValues();
        }

        private BlackLevelPrefilter Prefilter;

        public void SetPrefilter(BlackLevelPrefilter prefilter)
        {
            Prefilter = prefilter;
            checkboxPrefilterEnabled.Checked = prefilter.Enabled;
        }

        #endregion Init/Load/Store

        #region misc functions

        public override void CheckFormValues()
        {
            base.CheckFormValues();

            // The label follows both the checkbox and the base panel's edit permission.
            bool Enabled = checkboxPrefilterEnabled.Checked && EditEnabled;

            labelNoSettings.Enabled = Enabled;

            if (Prefilter != null)
                Prefilter.Enabled = checkboxPrefilterEnabled.Checked;
        }

        public override string GetFoldedSummary()
        {
            // Reads the control's own Enabled property, not the checkbox or the prefilter.
            return Enabled ? "Enabled" : "Disabled";
        }
        #endregion
    }
}
