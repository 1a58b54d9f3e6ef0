/*
 * Edits an audio sync offset held in a JobFile.AudioDelayCompPrefilter, shown as one direction
 * (Delay or Advance) plus an amount in seconds. SetPrefilter loads the model into the controls
 * with change handling suppressed. After that, edits to the combo box or the number flow through
 * ApplyValue back into the same object. CheckFormValues ties the controls' enabled state to the
 * base checkbox and EditEnabled, and copies the checkbox into the model's Enabled flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lannera
{
    public class PanelInputAudioDelayPrefilter : lannera.PanelInputBase
    {


        private JobFile.AudioDelayCompPrefilter Prefilter;
        /// <summary>
        /// A counter rather than a flag, so suppression can nest; while it is above zero,
        /// ApplyValue ignores control changes.
        /// </summary>
        private int DisableEvents = 0;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox comboboxHowToSync;
        private System.Windows.Forms.Label labelBy;
        private System.Windows.Forms.NumericUpDown numericDelay;
        private System.Windows.Forms.Label labelSeconds;

        public PanelInputAudioDelayPrefilter()
            : base("Audio Sync Compensation")
        {
            InitializeComponent();
            // Runs before any prefilter is set, so only the enabled states are updated here.
            CheckFormValues();
        }

        public override void CheckFormValues()
        {
            base.CheckFormValues();
            Boolean Editable = checkboxPrefilterEnabled.Checked && EditEnabled;
            labelBy.Enabled = Editable;
            comboboxHowToSync.Enabled = Editable;
            numericDelay.Enabled = Editable;
            labelSeconds.Enabled = Editable;

            if (Prefilter != null)
            {
                Prefilter.Enabled = checkboxPrefilterEnabled.Checked;
            }
        }

        public override string GetFoldedSummary()
        {
            string howtosync = null;
            // Any index other than 0, including no selection, reads as Advance.
            if (comboboxHowToSync.SelectedIndex == 0)
            { howtosync = "Delay"; }
            else
            { howtosync = "Advance"; }
            // Seconds are truncated to whole milliseconds: 1.25 gives "Delay by 1250 msec".
            return String.Format("{0} by {1} msec", howtosync, (int)((double)numericDelay.Value*1000));
        }

        #region API
        public void SetPrefilter(JobFile.AudioDelayCompPrefilter prefilter)
        {
            this.Prefilter = prefilter;
            this.checkboxPrefilterEnabled.Checked = prefilter.Enabled;

            // Without suppression, setting the combo box would fire ApplyValue while the number
            // still holds the old amount, and that would overwrite the model's Delay and Advance
            // before they are read.
            DisableEvents++;
            // Only the net difference is shown: Delay 0.5 with Advance 0.2 gives Delay by 0.3, and
            // equal values give Advance by 0. The amount must lie within the NumericUpDown's
            // range, left at its default of 0 to 100, or the assignment throws.
            if (prefilter.Delay > prefilter.Advance)
            {
                this.comboboxHowToSync.SelectedIndex = 0;
                this.numericDelay.Value = (decimal)(prefilter.Delay - prefilter.Advance);
            }
            else
            {
                this.comboboxHowToSync.SelectedIndex = 1;
                this.numericDelay.Value = (decimal)(prefilter.Advance - prefilter.Delay);
            }
            DisableEvents--;

            // A disabled prefilter leaves the fold state as it is rather than folding it.
            if(prefilter.Enabled)
            {
                Unfold();
            }
        }

        private void ApplyValue()
        {   // translate numericbox value to delay/advance values
            if (DisableEvents > 0)
            {
                return;
            }

            if (Prefilter == null)
            {  //just in case
                return;
            }

            // The model is written one-sided: the chosen direction gets the amount and the other
            // is zeroed, so a loaded pair of 0.5/0.2 becomes 0.3/0 on the first edit.
            if (comboboxHowToSync.SelectedIndex == 0)
            {
                Prefilter.Delay = (double)numericDelay.Value;
                Prefilter.Advance = 0;
            }
            else
            {
                Prefilter.Delay = 0;
                Prefilter.Advance = (double)numericDelay.Value;
            }
        }
        #endregion

        private void comboboxHowToSync_SelectedIndexChanged(object sender, EventArgs e)
        {
            ApplyValue();
        }

        private void numericDelay_ValueChanged(object sender, EventArgs e)
        {
            ApplyValue();
        }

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
            this.comboboxHowToSync = new System.Windows.Forms.ComboBox();
            this.labelBy = new System.Windows.Forms.Label();
            this.numericDelay = new System.Windows.Forms.NumericUpDown();
            this.labelSeconds = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.FoldBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDelay)).BeginInit();
            this.SuspendLayout();
            // 
            // comboboxHowToSync
            // 
            this.comboboxHowToSync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboboxHowToSync.FormattingEnabled = true;
            this.comboboxHowToSync.Items.AddRange(new object[] {
            "Delay",
            "Advance"});
            this.comboboxHowToSync.Location = new System.Drawing.Point(44, 29);
            this.comboboxHowToSync.Name = "comboboxHowToSync";
            this.comboboxHowToSync.Size = new System.Drawing.Size(97, 21);
            this.comboboxHowToSync.TabIndex = 81;
            this.comboboxHowToSync.SelectedIndexChanged += new System.EventHandler(this.comboboxHowToSync_SelectedIndexChanged);
            // 
            // labelBy
            // 
            this.labelBy.AutoSize = true;
            this.labelBy.Location = new System.Drawing.Point(147, 32);
            this.labelBy.Name = "labelBy";
            this.labelBy.Size = new System.Drawing.Size(18, 13);
            this.labelBy.TabIndex = 47;
            this.labelBy.Text = "by";
            // 
            // numericDelay
            // 
            this.numericDelay.DecimalPlaces = 2;
            this.numericDelay.Location = new System.Drawing.Point(171, 29);
            this.numericDelay.Name = "numericDelay";
            this.numericDelay.Size = new System.Drawing.Size(55, 20);
            this.numericDelay.TabIndex = 82;
            this.numericDelay.ValueChanged += new System.EventHandler(this.numericDelay_ValueChanged);
            // 
            // labelSeconds
            // 
            this.labelSeconds.AutoSize = true;
            this.labelSeconds.Location = new System.Drawing.Point(232, 32);
            this.labelSeconds.Name = "labelSeconds";
            this.labelSeconds.Size = new System.Drawing.Size(47, 13);
            this.labelSeconds.TabIndex = 49;
            this.labelSeconds.Text = "seconds";
            // 
            // PanelInputAudioDelayPrefilter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.labelSeconds);
            this.Controls.Add(this.numericDelay);
            this.Controls.Add(this.labelBy);
            this.Controls.Add(this.comboboxHowToSync);
            this.Name = "PanelInputAudioDelayPrefilter";
            this.Size = new System.Drawing.Size(376, 55);
            this.Controls.SetChildIndex(this.checkboxPrefilterEnabled, 0);
            this.Controls.SetChildIndex(this.FoldBox, 0);
            this.Controls.SetChildIndex(this.comboboxHowToSync, 0);
            this.Controls.SetChildIndex(this.labelBy, 0);
            this.Controls.SetChildIndex(this.numericDelay, 0);
            this.Controls.SetChildIndex(this.labelSeconds, 0);
            ((System.ComponentModel.ISupportInitialize)(this.FoldBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDelay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

}
