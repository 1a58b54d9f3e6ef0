/*
 * SetPrefilter binds a prefilter and loads its gain and mute with DisableEvents raised, so loading
 * writes nothing back. After that, the slider and the numeric box mirror each other. Every gain
 * change passes through numericGain_ValueChanged, which calls ApplyValue to copy the gain and mute
 * into the prefilter. The mute checkbox calls ApplyValue directly. CheckFormValues sets which
 * controls are enabled and copies the enabled tick into the prefilter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lannera
{
    /// <summary>
    /// Edits one AudioGainPrefilter: a gain of -12 to +12 dB in half-dB steps, set with the
    /// slider or typed, and a mute that overrides it. Edits write straight into the prefilter.
    /// </summary>
    public class PanelInputAudioGainPrefilter : lannera.PanelInputBase
    {
        private JobFile.AudioGainPrefilter Prefilter;
        /// <summary>
        /// This is a counter rather than a flag, so nested guards unwind correctly. In SetPrefilter
        /// it becomes 1. The numeric handler then raises it to 2 while it moves the slider, and
        /// drops it back to 1. ApplyValue still sees 1 and returns, so nothing is written until
        /// SetPrefilter finishes.
        /// </summary>
        private int DisableEvents = 0;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelGain;
        private System.Windows.Forms.TrackBar trackBarGain;
        private System.Windows.Forms.NumericUpDown numericGain;
        private System.Windows.Forms.Label labelDecibels;
        private System.Windows.Forms.CheckBox checkboxMute;

        public PanelInputAudioGainPrefilter()
            : base("Audio Gain")
        {
            InitializeComponent();
            // No prefilter is bound yet, so this call only sets which controls are enabled.
            CheckFormValues();
        }

        public override void CheckFormValues()
        {
            base.CheckFormValues();
            // Fields stay editable only when the prefilter is ticked and the base panel allows
            // editing; the gain is also locked while the audio is muted, as the mute replaces it.
            Boolean Editable = checkboxPrefilterEnabled.Checked && EditEnabled;
            checkboxMute.Enabled = Editable;
            Boolean GainEditable = Editable && !checkboxMute.Checked;
            labelGain.Enabled = GainEditable;
            trackBarGain.Enabled = GainEditable;
            numericGain.Enabled = GainEditable;
            labelDecibels.Enabled = GainEditable;

            if (Prefilter != null)
            {
                Prefilter.Enabled = checkboxPrefilterEnabled.Checked;
            }
        }

        public override string GetFoldedSummary()
        {
            if (checkboxMute.Checked)
                return "Muted";
            // Signed, one decimal: "+3.0 dB", "-1.5 dB", "0.0 dB".
            return String.Format("{0}{1:F1} dB", numericGain.Value > 0 ? "+" : "", numericGain.Value);
        }

        #region API
        public void SetPrefilter(JobFile.AudioGainPrefilter prefilter)
        {
            this.Prefilter = prefilter;
            this.checkboxPrefilterEnabled.Checked = prefilter.Enabled;

            // Without this, setting the gain below fires ApplyValue with the old mute state, which
            // would overwrite Muted before it is read.
            DisableEvents++;
            // NumericUpDown throws if the gain is outside -12..12; the prefilter clamps it there
            // when read from a job.
            this.numericGain.Value = (decimal)prefilter.Gain;
            this.checkboxMute.Checked = prefilter.Muted;
            DisableEvents--;

            CheckFormValues();

            if (prefilter.Enabled)
            {
                // A disabled prefilter is left folded or unfolded as it was.
                Unfold();
            }
        }

        private void ApplyValue()
        {
            if (DisableEvents > 0)
            {
                return;
            }

            if (Prefilter == null)
            {  //just in case
                return;
            }

            // The prefilter gets the value as typed, such as 1.3, not the half-dB step the slider
            // snaps to.
            Prefilter.Gain = (double)numericGain.Value;
            Prefilter.Muted = checkboxMute.Checked;
        }
        #endregion

        /// <summary>
        /// The slider counts half-dB steps, so its value is twice the gain.
        /// </summary>
        private void trackBarGain_ValueChanged(object sender, EventArgs e)
        {
            if (DisableEvents > 0)
                return;
            // For example, slider position 5 sets 2.5 dB. That fires numericGain_ValueChanged,
            // which writes the same position back and applies the gain.
            numericGain.Value = (decimal)trackBarGain.Value / 2;
        }

        /// <summary>
        /// Moves the slider to the nearest half dB of the typed value, then applies it.
        /// </summary>
        private void numericGain_ValueChanged(object sender, EventArgs e)
        {
            DisableEvents++;
            // For example, a typed 1.3 gives 2.6, which rounds to 3, so the slider shows 1.5 dB.
            // The guard stops that slider move from setting the numeric value back to 1.5.
            trackBarGain.Value = (int)Math.Round(numericGain.Value * 2);
            DisableEvents--;
            ApplyValue();
            UpdateFoldedSummary();
        }

        private void checkboxMute_CheckedChanged(object sender, EventArgs e)
        {
            // Mute is written first, then the gain controls are locked or unlocked to match it.
            ApplyValue();
            CheckFormValues();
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
        /// The slider range of -24 to 24 matches the numeric range of -12 to 12 at two steps per
        /// dB. Its large change and tick spacing of 4 equal 2 dB.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelGain = new System.Windows.Forms.Label();
            this.trackBarGain = new System.Windows.Forms.TrackBar();
            this.numericGain = new System.Windows.Forms.NumericUpDown();
            this.labelDecibels = new System.Windows.Forms.Label();
            this.checkboxMute = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.FoldBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericGain)).BeginInit();
            this.SuspendLayout();
            // 
            // labelGain
            // 
            this.labelGain.AutoSize = true;
            this.labelGain.Location = new System.Drawing.Point(41, 32);
            this.labelGain.Name = "labelGain";
            this.labelGain.Size = new System.Drawing.Size(32, 13);
            this.labelGain.TabIndex = 47;
            this.labelGain.Text = "Gain:";
            // 
            // trackBarGain
            // 
            this.trackBarGain.BackColor = System.Drawing.Color.White;
            this.trackBarGain.LargeChange = 4;
            this.trackBarGain.Location = new System.Drawing.Point(76, 26);
            this.trackBarGain.Maximum = 24;
            this.trackBarGain.Minimum = -24;
            this.trackBarGain.Name = "trackBarGain";
            this.trackBarGain.Size = new System.Drawing.Size(200, 45);
            this.trackBarGain.TabIndex = 81;
            this.trackBarGain.TickFrequency = 4;
            this.trackBarGain.ValueChanged += new System.EventHandler(this.trackBarGain_ValueChanged);
            // 
            // numericGain
            // 
            this.numericGain.DecimalPlaces = 1;
            this.numericGain.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numericGain.Location = new System.Drawing.Point(282, 29);
            this.numericGain.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.numericGain.Minimum = new decimal(new int[] { 12, 0, 0, -2147483648 });
            this.numericGain.Name = "numericGain";
            this.numericGain.Size = new System.Drawing.Size(55, 20);
            this.numericGain.TabIndex = 82;
            this.numericGain.ValueChanged += new System.EventHandler(this.numericGain_ValueChanged);
            // 
            // labelDecibels
            // 
            this.labelDecibels.AutoSize = true;
            this.labelDecibels.Location = new System.Drawing.Point(343, 32);
            this.labelDecibels.Name = "labelDecibels";
            this.labelDecibels.Size = new System.Drawing.Size(20, 13);
            this.labelDecibels.TabIndex = 49;
            this.labelDecibels.Text = "dB";
            // 
            // checkboxMute
            // 
            this.checkboxMute.AutoSize = true;
            this.checkboxMute.Location = new System.Drawing.Point(44, 74);
            this.checkboxMute.Name = "checkboxMute";
            this.checkboxMute.Size = new System.Drawing.Size(79, 17);
            this.checkboxMute.TabIndex = 83;
            this.checkboxMute.Text = "Mute audio";
            this.checkboxMute.UseVisualStyleBackColor = true;
            this.checkboxMute.CheckedChanged += new System.EventHandler(this.checkboxMute_CheckedChanged);
            // 
            // PanelInputAudioGainPrefilter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.checkboxMute);
            this.Controls.Add(this.labelDecibels);
            this.Controls.Add(this.numericGain);
            this.Controls.Add(this.trackBarGain);
            this.Controls.Add(this.labelGain);
            this.Name = "PanelInputAudioGainPrefilter";
            this.Size = new System.Drawing.Size(376, 100);
            this.Controls.SetChildIndex(this.checkboxPrefilterEnabled, 0);
            this.Controls.SetChildIndex(this.FoldBox, 0);
            this.Controls.SetChildIndex(this.labelGain, 0);
            this.Controls.SetChildIndex(this.trackBarGain, 0);
            this.Controls.SetChildIndex(this.numericGain, 0);
            this.Controls.SetChildIndex(this.labelDecibels, 0);
            this.Controls.SetChildIndex(this.checkboxMute, 0);
            ((System.ComponentModel.ISupportInitialize)(this.FoldBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericGain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
