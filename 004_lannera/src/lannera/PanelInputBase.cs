/*
 * Base for collapsible option panels headed by an enable checkbox. Clicking the arrow or the name
 * label folds the panel to its header line and unfolds it again. A folded, enabled panel shows a
 * summary in parentheses, supplied by GetFoldedSummary. Derived panels override CheckFormValues
 * and GetFoldedSummary and call the base CheckFormValues, which refreshes the summary and the
 * checkbox's enabled state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace lannera
{
    public partial class PanelInputBase : UserControl
    {
        /// <summary>
        /// Size restored on unfold; while it is still (0,0), the first fold toggle captures the
        /// current size here.
        /// </summary>
        public Size DesiredSize = new Size(0,0);
        private string PrefilterName = "Unknown";
        public bool Folded = false;
        public bool EditEnabled = false;
        public PanelInputBase()
        {
            InitializeComponent();
            checkboxPrefilterEnabled.Text = PrefilterName;
        }

        public PanelInputBase(string prefilterName)
        {
            this.PrefilterName = prefilterName;
            InitializeComponent();
            checkboxPrefilterEnabled.Text = prefilterName;
        }

        // Derived classes call base.CheckFormValues() after checking their own values
        // This way they don't need to call UpdateFoldedSummary in every single case.
        public virtual void CheckFormValues()
        {
            UpdateFoldedSummary();
            // The checkbox itself follows EditEnabled, so SetEditEnabled locks or unlocks it
            // through this call.
            this.checkboxPrefilterEnabled.Enabled = EditEnabled;
        }

        public void SetEditEnabled(bool enabled)
        {
            this.EditEnabled = enabled;
            this.CheckFormValues();
        }

        public virtual string GetFoldedSummary()
        {
            return "GetFoldedSummary not implemented";
        }

        /// <summary>
        /// Fold and Unfold are no-ops when the panel is already in the requested state.
        /// </summary>
        public void Fold()
        {
            if (!this.Folded)
                ToggleFold();
        }

        public void Unfold()
        {
            if (this.Folded)
                ToggleFold();
        }

        public void UpdateFoldedSummary()
        {
            string summary = GetFoldedSummary();
            // A summary appears only while the panel is folded and checked, and a non-empty one is
            // wrapped in parentheses, so "x" becomes "(x)".
            if (!(this.Folded && this.checkboxPrefilterEnabled.Checked))
                summary = "";
            if (summary != "")
                summary = string.Format("({0})", summary);
            labelFoldedSummary.Text = summary;
        }

        public void ToggleFold()
        {
            this.Folded = !this.Folded;


            if (this.DesiredSize.Height == 0 && this.DesiredSize.Width == 0)
                this.DesiredSize = this.Size;
            // Runs after Folded flips, so the summary matches the new state.
            this.UpdateFoldedSummary();            

            if (this.Folded)
            {
                FoldBox.Image = Properties.Resources.rightarrow_t;
                // Collapses the height to the name label's height plus its top offset above and
                // below; for example 13 + 4*2 = 21.
                this.Size = new Size( this.Size.Width, this.labelName.Height + this.labelName.Location.Y*2 );
                Console.WriteLine("SIZE: {0} + {1}x2", this.labelName.Height, this.labelName.Location.Y*2);
            }
            else
            {
                FoldBox.Image = Properties.Resources.downarrow_t;
                this.Size = this.DesiredSize;
            }
            
        }

        private void FoldBox_Click(object sender, EventArgs e)
        {
            ToggleFold();
        }

        private void PanelInputBase_Load(object sender, EventArgs e)
        {
        }

        private void PrefilterName_Click(object sender, EventArgs e)
        {
            ToggleFold();
        }

        private void PrefilterEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box unfolds the panel, while unchecking leaves the fold state alone;
            // either way the form values are rechecked.
            if (this.checkboxPrefilterEnabled.Checked)
                Unfold();
            CheckFormValues();
        }
    }
}
