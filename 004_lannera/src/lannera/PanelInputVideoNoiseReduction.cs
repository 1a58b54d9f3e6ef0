/*
 * Lets the user turn a video noise-reduction prefilter on or off and choose Low or High. A JobFile
 * prefilter object and the encoder are kept in step with the controls. SetPrefilter binds the
 * panel to a prefilter and loads its values into the controls. After that, flipping the enabled
 * checkbox (through CheckFormValues) or changing the level (through ApplyValue) writes back to the
 * prefilter and calls EncoderControl.ApplyNoiseReductionPrefilterChange. Before binding, the panel
 * only greys its controls in and out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AxHelixProducerLib;

namespace lannera {
    public class PanelInputVideoNoiseReduction : lannera.PanelInputBase {
        private System.Windows.Forms.Label labelLevel;
        private System.Windows.Forms.ComboBox comboboxLevel;

        private JobFile.VideoNoiseReductionPrefilter Prefilter;

        private IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.labelLevel = new System.Windows.Forms.Label();
            this.comboboxLevel = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.FoldBox)).BeginInit();
            this.SuspendLayout();
            // 
            // labelLevel
            // 
            this.labelLevel.AutoSize = true;
            this.labelLevel.Location = new System.Drawing.Point(41, 28);
            this.labelLevel.Name = "labelLevel";
            this.labelLevel.Size = new System.Drawing.Size(36, 13);
            this.labelLevel.TabIndex = 40;
            this.labelLevel.Text = "Level:";
            // 
            // comboboxLevel
            // 
            this.comboboxLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboboxLevel.FormattingEnabled = true;
            this.comboboxLevel.Items.AddRange(new object[] {
            "Low",
            "High"});
            this.comboboxLevel.Location = new System.Drawing.Point(83, 25);
            this.comboboxLevel.Name = "comboboxLevel";
            this.comboboxLevel.Size = new System.Drawing.Size(77, 21);
            this.comboboxLevel.TabIndex = 61;
            this.comboboxLevel.SelectedIndexChanged += new System.EventHandler(this.comboboxLevel_SelectedIndexChanged);
            // 
            // PanelInputVideoNoiseReduction
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.comboboxLevel);
            this.Controls.Add(this.labelLevel);
            this.Name = "PanelInputVideoNoiseReduction";
            this.Size = new System.Drawing.Size(380, 52);
            this.Controls.SetChildIndex(this.checkboxPrefilterEnabled, 0);
            this.Controls.SetChildIndex(this.labelLevel, 0);
            this.Controls.SetChildIndex(this.comboboxLevel, 0);
            this.Controls.SetChildIndex(this.FoldBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.FoldBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public PanelInputVideoNoiseReduction(): base("Video Noise Reduction") {
            this.InitializeComponent();
            this.CheckFormValues();
        }

        public override void CheckFormValues() {
            base.CheckFormValues();
            // The level controls are usable only when the prefilter is ticked and the base class
            // allows editing.
            bool Enabled = checkboxPrefilterEnabled.Checked && this.EditEnabled;
            labelLevel.Enabled = Enabled;
            comboboxLevel.Enabled = Enabled;

            if (Prefilter != null) {
                // The encoder is notified only when the enabled state actually flips, not on every
                // call.
                bool changed = Prefilter.Enabled != checkboxPrefilterEnabled.Checked;
                Prefilter.Enabled = checkboxPrefilterEnabled.Checked;
                if (changed) {
                    this.ApplyValue();
                }
            }
        }

        public override string GetFoldedSummary() {
            // Index 0 reads as Low; every other index reads as High, including -1 before anything
            // is selected.
            if (comboboxLevel.SelectedIndex == 0) {
                return "Low";
            } else {
                return "High";
            }
        }

        public void SetPrefilter(JobFile.VideoNoiseReductionPrefilter prefilter) {
            Prefilter = prefilter;
            this.checkboxPrefilterEnabled.Checked = prefilter.Enabled;
            // The match ignores case, and any other level, such as an unknown string, selects
            // High. If the index changes, SelectedIndexChanged runs ApplyValue, which sends the
            // value on.
            if (prefilter.Level.ToLower() == "low") {
                comboboxLevel.SelectedIndex = 0;
            } else {
                comboboxLevel.SelectedIndex = 1;
            }

            // Unfold this box if the prefilter has been enabled.
            if (prefilter.Enabled) {
                this.Unfold();
            }
        }

        private void ApplyValue() {
            if (Prefilter == null) {
                return;
            }
            // Level keeps the combo's display text, while the encoder gets only a flag that is
            // true for High.
            Prefilter.Level = (string)comboboxLevel.SelectedItem;

            EncoderControl.ApplyNoiseReductionPrefilterChange(
                Prefilter.Enabled,
                Prefilter.Level.ToLower() == "high");
        }

        private void comboboxLevel_SelectedIndexChanged(object sender, EventArgs e) {
            this.ApplyValue();
        }
    }
} // lannera
