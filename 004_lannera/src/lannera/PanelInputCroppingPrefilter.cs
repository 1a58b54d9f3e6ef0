/*
 * Edits the four crop margins of a JobFile.InputCroppingPrefilter bound through SetPrefilter. Each
 * spin-box change validates all four margins against the prefilter's source size. A rejected
 * change reverts that box to the prefilter's stored value. An accepted change copies all four
 * values into the prefilter and calls ApplyCroppingPrefilterChange. The DisableEvents counter
 * keeps the panel's own writes to the boxes from re-entering these handlers. CheckFormValues
 * enables the editors and keeps the prefilter's Enabled flag in step with the checkbox.
 */
using System;
using System.Windows.Forms;

namespace lannera
{
    public partial class PanelInputCroppingPrefilter : PanelInputBase
    {
        /// <summary>
        /// Nesting counter; while it is above zero the ValueChanged handlers return at once, so
        /// loading, reverting and applying do not trigger another validate or apply.
        /// </summary>
        private int DisableEvents = 0;
        private JobFile.InputCroppingPrefilter Prefilter = null;
        bool CroppingEnabled = false;

        public PanelInputCroppingPrefilter()
            : base("Video Input Cropping")
        {
            InitializeComponent();
            CheckFormValues();
        }

        public override void CheckFormValues()
        {
            base.CheckFormValues();
            if (CroppingEnabled != checkboxPrefilterEnabled.Checked)
            {
                CroppingEnabled = checkboxPrefilterEnabled.Checked;
            }

            // The editors are usable only when the filter is checked and editing is allowed.
            bool enabled = (checkboxPrefilterEnabled.Checked) && (EditEnabled);
            labelLeft.Enabled = enabled;
            labelTop.Enabled = enabled;
            labelRight.Enabled = enabled;
            labelBottom.Enabled = enabled;
            numericLeft.Enabled = enabled;
            numericTop.Enabled = enabled;
            numericRight.Enabled = enabled;
            numericBottom.Enabled = enabled;
            // Keeps the bound prefilter's Enabled flag in step with the checkbox and reapplies the
            // values only when that flag actually changed.
            if (Prefilter != null)
            {
                bool changed = Prefilter.Enabled != checkboxPrefilterEnabled.Checked;
                Prefilter.Enabled = checkboxPrefilterEnabled.Checked;
                if (changed)
                    ApplyValue();
            }
        }

        public override string GetFoldedSummary()
        {
            // An empty summary means the folded header never shows one for this panel.
            return "";

        }

        public void SetPrefilter(JobFile.InputCroppingPrefilter prefilter)
        {
            // Assigned before the checkbox so that the CheckedChanged handler, which runs
            // CheckFormValues, already sees the prefilter; since the box is set from
            // prefilter.Enabled, that pass finds no change.
            this.Prefilter = prefilter;
            checkboxPrefilterEnabled.Checked = prefilter.Enabled;
            // Suppresses the value handlers while the four boxes are loaded one at a time;
            // otherwise each write would validate and apply a partly loaded set.
            this.DisableEvents++;
            numericLeft.Value = prefilter.Left;
            numericTop.Value = prefilter.Top;
            numericRight.Value = prefilter.Right;
            numericBottom.Value = prefilter.Bottom;
            Prefilter.ApplyCroppingPrefilterChange();
            this.DisableEvents--;
            if (prefilter.Enabled)
                Unfold();
        }

        private void ApplyValue()
        {
            if (this.Prefilter == null)
                return;
            this.DisableEvents++;
            this.Prefilter.Left = (int)numericLeft.Value;
            this.Prefilter.Top = (int)numericTop.Value;
            this.Prefilter.Right = (int)numericRight.Value;
            this.Prefilter.Bottom = (int)numericBottom.Value;
            this.Prefilter.ApplyCroppingPrefilterChange();
            this.DisableEvents--;

        }

        /// <summary>
        /// Checks the four margins together against the source size of the bound prefilter, so
        /// SetPrefilter must have run first. Each margin must lie between 0 and that size, and at
        /// least 32 pixels must remain in each direction. For width 640, left 300 and right 310
        /// leave 30 pixels and are rejected.
        /// </summary>
        private bool ValidateControls()
        {
            int left = (int)numericLeft.Value;
            int top = (int)numericTop.Value;
            int right = (int)numericRight.Value;
            int bottom = (int)numericBottom.Value;
            int fullwidth = Prefilter.SourceWidth;
            int fullheight = Prefilter.SourceHeight;
            // Don't allow image area to be smaller than 32px
            // Don't allow value less than zero
            if (left < 0 || left > (fullwidth))
                return false;
            if (right < 0 || right > (fullwidth))
                return false;
            if (top < 0 || top > (fullheight))
                return false;
            if (bottom < 0 || bottom > (fullheight))
                return false;
            if ((fullwidth - left - right) < 32)
                return false;
            if ((fullheight - top - bottom) < 32)
                return false;
            
            return true;
        }

        private void numericLeft_ValueChanged(object sender, EventArgs e)
        {
            if (this.DisableEvents > 0)
                return;
            this.DisableEvents++;

            // A rejected change restores this box to the prefilter's stored value, which is the
            // last accepted one, and the raised counter keeps that write from re-entering. An
            // accepted change writes all four values at once.
            if (!ValidateControls())
                numericLeft.Value = this.Prefilter.Left;
            else
                ApplyValue();

            this.DisableEvents--;
        }

        private void numericRight_ValueChanged(object sender, EventArgs e)
        {
            if (this.DisableEvents > 0)
                return;
            this.DisableEvents++;
            if (!ValidateControls())
                numericRight.Value = this.Prefilter.Right;
            else
                ApplyValue();
            this.DisableEvents--;
        }

        private void numericTop_ValueChanged(object sender, EventArgs e)
        {
            if (this.DisableEvents > 0)
                return;
            this.DisableEvents++;
            if (!ValidateControls())
                numericTop.Value = this.Prefilter.Top;
            else
                ApplyValue();
            this.DisableEvents--;
        }

        private void numericBottom_ValueChanged(object sender, EventArgs e)
        {
            if (this.DisableEvents > 0)
                return;
            this.DisableEvents++;

            if (!ValidateControls())
                numericBottom.Value = this.Prefilter.Bottom;
            else
                ApplyValue();

            this.DisableEvents--;
        }
    }
}
