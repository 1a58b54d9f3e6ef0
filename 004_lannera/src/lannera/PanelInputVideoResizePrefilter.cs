/*
 * Edits a video resize prefilter. The user can pick a preset frame size or type a width and
 * height, lock the aspect ratio, and choose high-quality resizing; changes go to a JobFile
 * prefilter and to EncoderControl.ApplyResizePrefilterChange. SetPrefilter binds the panel and
 * loads the prefilter's values with events suppressed. The width and height handlers snap small
 * values, rescale the other side when the ratio is locked, push the result through ApplyValue, and
 * reselect the matching preset. Two counters guard re-entry: DisableEvents silences handlers and
 * ApplyValue while code sets values, and DisableComboboxUpdate stops the preset combo being
 * reselected while a preset is applied.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AxHelixProducerLib;

namespace lannera {
    public class PanelInputVideoResizePrefilter : lannera.PanelInputBase {
        /// <summary>
        /// Always the entry at index 0, and the fallback UpdateFrameComboBox selects when no preset
        /// matches the size.
        /// </summary>
        private const string Custom = "Custom";

        private System.Windows.Forms.Label labelResizeTo;
        private System.Windows.Forms.ComboBox comboboxPresets;
        private System.Windows.Forms.Label labelWidth;
        private System.Windows.Forms.Label labelHeight;
        private System.Windows.Forms.CheckBox checkboxAspectRatio;
        private System.Windows.Forms.CheckBox checkboxHighQuality;
        private System.Windows.Forms.NumericUpDown numericWidth;
        private System.Windows.Forms.NumericUpDown numericHeight;
        private VerySimpleVectorPanel verySimpleVectorPanel2;
        private VerySimpleVectorPanel verySimpleVectorPanel1;

        private JobFile.VideoResizePrefilter Prefilter;
        private bool IgnoreAspectRatio;
        private int DisableComboboxUpdate;
        /// <summary>
        /// These hold the values shown after the last handled change. The under-32 rule uses them
        /// to tell a step down from 32 apart from a step up from 0.
        /// </summary>
        private int LastKnownWidth, LastKnownHeight;
        /// <summary>
        /// Width divided by height, reset to 1.0 whenever the height is 0.
        /// </summary>
        private double AspectRatio = 1.0;
        /// <summary>
        /// A counter rather than a flag, so nested suppressions unwind correctly; while it is above
        /// zero, the change handlers and ApplyValue return at once.
        /// </summary>
        private int DisableEvents;

        private IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.labelResizeTo = new System.Windows.Forms.Label();
            this.comboboxPresets = new System.Windows.Forms.ComboBox();
            this.labelWidth = new System.Windows.Forms.Label();
            this.labelHeight = new System.Windows.Forms.Label();
            this.checkboxAspectRatio = new System.Windows.Forms.CheckBox();
            this.checkboxHighQuality = new System.Windows.Forms.CheckBox();
            this.numericWidth = new System.Windows.Forms.NumericUpDown();
            this.numericHeight = new System.Windows.Forms.NumericUpDown();
            this.verySimpleVectorPanel2 = new lannera.VerySimpleVectorPanel();
            this.verySimpleVectorPanel1 = new lannera.VerySimpleVectorPanel();
            ((System.ComponentModel.ISupportInitialize)(this.FoldBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // labelResizeTo
            // 
            this.labelResizeTo.AutoSize = true;
            this.labelResizeTo.Location = new System.Drawing.Point(41, 27);
            this.labelResizeTo.Name = "labelResizeTo";
            this.labelResizeTo.Size = new System.Drawing.Size(84, 13);
            this.labelResizeTo.TabIndex = 42;
            this.labelResizeTo.Text = "Resize Video to:";
            // 
            // comboboxPresets
            // 
            this.comboboxPresets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboboxPresets.FormattingEnabled = true;
            this.comboboxPresets.Location = new System.Drawing.Point(131, 24);
            this.comboboxPresets.Name = "comboboxPresets";
            this.comboboxPresets.Size = new System.Drawing.Size(107, 21);
            this.comboboxPresets.TabIndex = 91;
            this.comboboxPresets.SelectedIndexChanged += new System.EventHandler(this.ComboboxTemplate_SelectedIndexChanged);
            // 
            // labelWidth
            // 
            this.labelWidth.AutoSize = true;
            this.labelWidth.Location = new System.Drawing.Point(78, 54);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(38, 13);
            this.labelWidth.TabIndex = 44;
            this.labelWidth.Text = "Width:";
            // 
            // labelHeight
            // 
            this.labelHeight.AutoSize = true;
            this.labelHeight.Location = new System.Drawing.Point(78, 80);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(41, 13);
            this.labelHeight.TabIndex = 45;
            this.labelHeight.Text = "Height:";
            // 
            // checkboxAspectRatio
            // 
            this.checkboxAspectRatio.AutoSize = true;
            this.checkboxAspectRatio.Location = new System.Drawing.Point(206, 68);
            this.checkboxAspectRatio.Name = "checkboxAspectRatio";
            this.checkboxAspectRatio.Size = new System.Drawing.Size(15, 14);
            this.checkboxAspectRatio.TabIndex = 94;
            this.checkboxAspectRatio.UseVisualStyleBackColor = true;
            this.checkboxAspectRatio.CheckedChanged += new System.EventHandler(this.checkboxAspectRatio_CheckedChanged);
            // 
            // checkboxHighQuality
            // 
            this.checkboxHighQuality.AutoSize = true;
            this.checkboxHighQuality.Location = new System.Drawing.Point(131, 104);
            this.checkboxHighQuality.Name = "checkboxHighQuality";
            this.checkboxHighQuality.Size = new System.Drawing.Size(140, 17);
            this.checkboxHighQuality.TabIndex = 95;
            this.checkboxHighQuality.Text = "Use High Quality Resize";
            this.checkboxHighQuality.UseVisualStyleBackColor = true;
            this.checkboxHighQuality.CheckedChanged += new System.EventHandler(this.CheckboxHighQuality_CheckedChanged);
            // 
            // numericWidth
            // 
            this.numericWidth.Location = new System.Drawing.Point(131, 52);
            this.numericWidth.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.numericWidth.Name = "numericWidth";
            this.numericWidth.Size = new System.Drawing.Size(66, 20);
            this.numericWidth.TabIndex = 92;
            this.numericWidth.ValueChanged += new System.EventHandler(this.NumericWidth_ValueChanged);
            // 
            // numericHeight
            // 
            this.numericHeight.Location = new System.Drawing.Point(131, 78);
            this.numericHeight.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.numericHeight.Name = "numericHeight";
            this.numericHeight.Size = new System.Drawing.Size(66, 20);
            this.numericHeight.TabIndex = 93;
            this.numericHeight.ValueChanged += new System.EventHandler(this.NumericHeight_ValueChanged);
            // 
            // verySimpleVectorPanel2
            // 
            this.verySimpleVectorPanel2.CoordsX = new int[] {
        0,
        -1,
        -1};
            this.verySimpleVectorPanel2.CoordsY = new int[] {
        0,
        0,
        -1};
            this.verySimpleVectorPanel2.Location = new System.Drawing.Point(202, 61);
            this.verySimpleVectorPanel2.Name = "verySimpleVectorPanel2";
            this.verySimpleVectorPanel2.nPenWidth = 1F;
            this.verySimpleVectorPanel2.Size = new System.Drawing.Size(11, 7);
            this.verySimpleVectorPanel2.TabIndex = 97;
            // 
            // verySimpleVectorPanel1
            // 
            this.verySimpleVectorPanel1.CoordsX = new int[] {
        0,
        -1,
        -1};
            this.verySimpleVectorPanel1.CoordsY = new int[] {
        -1,
        -1,
        0};
            this.verySimpleVectorPanel1.Location = new System.Drawing.Point(202, 83);
            this.verySimpleVectorPanel1.Name = "verySimpleVectorPanel1";
            this.verySimpleVectorPanel1.nPenWidth = 1F;
            this.verySimpleVectorPanel1.Size = new System.Drawing.Size(11, 7);
            this.verySimpleVectorPanel1.TabIndex = 98;
            // 
            // PanelInputVideoResizePrefilter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.verySimpleVectorPanel1);
            this.Controls.Add(this.verySimpleVectorPanel2);
            this.Controls.Add(this.numericHeight);
            this.Controls.Add(this.numericWidth);
            this.Controls.Add(this.checkboxHighQuality);
            this.Controls.Add(this.checkboxAspectRatio);
            this.Controls.Add(this.labelHeight);
            this.Controls.Add(this.labelWidth);
            this.Controls.Add(this.comboboxPresets);
            this.Controls.Add(this.labelResizeTo);
            this.Name = "PanelInputVideoResizePrefilter";
            this.Size = new System.Drawing.Size(415, 126);
            this.Controls.SetChildIndex(this.checkboxPrefilterEnabled, 0);
            this.Controls.SetChildIndex(this.FoldBox, 0);
            this.Controls.SetChildIndex(this.labelResizeTo, 0);
            this.Controls.SetChildIndex(this.comboboxPresets, 0);
            this.Controls.SetChildIndex(this.labelWidth, 0);
            this.Controls.SetChildIndex(this.labelHeight, 0);
            this.Controls.SetChildIndex(this.checkboxAspectRatio, 0);
            this.Controls.SetChildIndex(this.checkboxHighQuality, 0);
            this.Controls.SetChildIndex(this.numericWidth, 0);
            this.Controls.SetChildIndex(this.numericHeight, 0);
            this.Controls.SetChildIndex(this.verySimpleVectorPanel2, 0);
            this.Controls.SetChildIndex(this.verySimpleVectorPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.FoldBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHeight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public PanelInputVideoResizePrefilter(): base("Video Resize") {
            this.InitializeComponent();
            comboboxPresets.Items.Add(PanelInputVideoResizePrefilter.Custom);

            // When FrameSizes is null, only Custom is listed.
            if (CodecTable.FrameSizes != null) {
                foreach (CodecTable.FrameSize sz in CodecTable.FrameSizes) {
                    comboboxPresets.Items.Add(sz.DisplayedName);
                }
            }
            // Custom has no 'x' in its first word, so the preset handler fired by this selection
            // changes nothing.
            comboboxPresets.SelectedIndex = 0;

            this.CheckFormValues();

            // Baselines for the first width or height change.
            LastKnownWidth = (int)numericWidth.Value;
            LastKnownHeight = (int)numericHeight.Value;
        }

        public override void CheckFormValues() {
            base.CheckFormValues();
            bool Enabled = checkboxPrefilterEnabled.Checked && this.EditEnabled;
            labelResizeTo.Enabled = Enabled;
            labelWidth.Enabled = Enabled;
            labelHeight.Enabled = Enabled;
            comboboxPresets.Enabled = Enabled;
            numericWidth.Enabled = Enabled;
            numericHeight.Enabled = Enabled;
            checkboxAspectRatio.Enabled = Enabled;
            checkboxHighQuality.Enabled = Enabled;

            if (Prefilter != null) {
                bool changed = Prefilter.Enabled != checkboxPrefilterEnabled.Checked;
                Prefilter.Enabled = checkboxPrefilterEnabled.Checked;
                if (changed) {
                    this.ApplyValue();
                }
            }
        }

        /// <summary>
        /// Needs Prefilter to be bound, since its size is read directly.
        /// </summary>
        private void UpdateFrameComboBox() {
            if (DisableComboboxUpdate > 0) {
                return;
            }
            ++DisableComboboxUpdate;
            // The trailing space stops 320x240 from matching an entry that begins 320x2400.
            string Text = string.Format("{0}x{1} ", Prefilter.Width, Prefilter.Height);
            int index = 0;
            for (int i = 0; i < comboboxPresets.Items.Count; ++i) {
                if (comboboxPresets.Items[i].ToString().StartsWith(Text)) {
                    index = i;
                    break;
                }
            }
            // Index 0, Custom, is kept when no entry matches. Setting the index runs the preset
            // handler, which writes the same size back.
            comboboxPresets.SelectedIndex = index;
            --DisableComboboxUpdate;
        }

        public override string GetFoldedSummary() {
            int W = (int)numericWidth.Value;
            int H = (int)numericHeight.Value;
            bool HighQuality = checkboxHighQuality.Checked;
            // Produces, for example, '640 x 480, High-Quality Resize'.
            string Summary = string.Format("{0} x {1}", W, H);
            if (HighQuality) {
                Summary += ", High-Quality Resize";
            }
            return Summary;
        }

        public void SetPrefilter(JobFile.VideoResizePrefilter prefilter) {
            Prefilter = prefilter;
            this.checkboxPrefilterEnabled.Checked = prefilter.Enabled;
            // Handlers stay silent while the stored size is loaded, so the snap and ratio rules
            // are not applied to it.
            ++DisableEvents;
            SetWidth(prefilter.Width, true);
            SetHeight(prefilter.Height, true);
            this.UpdateFrameComboBox();
            AspectRatio = 1;
            if (Prefilter.Height != 0) {
                // For example, 640 by 480 gives 1.333.
                AspectRatio = (double)Prefilter.Width / Prefilter.Height;
            }
            // The comparison ignores case, and anything but 'high' counts as fast.
            if (prefilter.Quality.ToLower() != "high") {
                this.checkboxHighQuality.Checked = false;
            } else {
                this.checkboxHighQuality.Checked = true;
            }

            // This fires checkboxAspectRatio_CheckedChanged, which writes the same value back into
            // Prefilter.
            this.checkboxAspectRatio.Checked = prefilter.MaintainAspectRatio;

            --DisableEvents;

            // Unfold this box if the prefilter has been enabled.
            if (prefilter.Enabled) {
                this.Unfold();
            }
        }

        public void ApplyValue() {
            if (DisableEvents > 0) {
                return;
            }
            if (Prefilter == null) {
                return;
            }
            Prefilter.Width = (int)numericWidth.Value;
            Prefilter.Height = (int)numericHeight.Value;
            // A width or height of 0 is drawn in blue instead of the normal text colour.
            if (Prefilter.Width == 0) {
                numericWidth.ForeColor = Color.FromArgb(0x0, 0x4E, 0x98);
            } else {
                numericWidth.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            if (Prefilter.Height == 0) {
                numericHeight.ForeColor = Color.FromArgb(0x0, 0x4E, 0x98);
            } else {
                numericHeight.ForeColor = System.Drawing.SystemColors.ControlText;
            }

            // Quality is stored as the lowercase word 'high' or 'fast'.
            if (checkboxHighQuality.Checked) {
                Prefilter.Quality = "high";
            } else {
                Prefilter.Quality = "fast";
            }

            EncoderControl.ApplyResizePrefilterChange(
                Prefilter.Enabled,
                Prefilter.Width,
                Prefilter.Height);
        }

        private void SetWidth(int width, bool force) {
            this.IgnoreAspectRatio = true;
            // A NumericUpDown throws ArgumentOutOfRangeException outside its range, so width must
            // be between 0 and 2048.
            this.numericWidth.Value = width;
            this.IgnoreAspectRatio = false;
        }

        private void SetHeight(int height, bool force) {
            this.IgnoreAspectRatio = true;
            this.numericHeight.Value = height;
            this.IgnoreAspectRatio = false;
        }

        private void NumericWidth_ValueChanged(object sender, EventArgs e) {
            if (DisableEvents > 0) {
                return;
            }
            ++DisableEvents;
            // Values from 1 to 31 are never kept. Coming up from 0 they jump to 32, and 31 reached
            // from 32 drops to 0; so the arrows step 0→32→0, and typing 20 snaps to 32.
            if (numericWidth.Value < 32 && numericWidth.Value > 0) {
                // PostProcessor doesn't know how to shrink past 32px.
                // However, defaults to 0..
                if (LastKnownWidth == 0) {
                    numericWidth.Value = 32;
                } else if (LastKnownWidth == 32 && numericWidth.Value == 31) {
                    numericWidth.Value = 0;
                } else {
                    numericWidth.Value = 32;
                }
            } else if (this.checkboxAspectRatio.Checked && !IgnoreAspectRatio) {
                // We want to maintain aspect ratio, adjust our height accordingly.
                this.SetHeight(Math.Min((int)Math.Round((double)numericWidth.Value / AspectRatio), (int)numericHeight.Maximum), true);
            } else {
                // We're not forcing aspect ratio preservation, so just update the ratio.
                AspectRatio = numericHeight.Value == 0 ? 1.0 : (double)numericWidth.Value / (double)numericHeight.Value;
            }
            // Recorded after any snapping, so the next change compares against the value actually
            // shown.
            LastKnownWidth = (int)numericWidth.Value;
            // The guard is released before the follow-up calls, so ApplyValue is not suppressed by
            // it.
            --DisableEvents;
            this.CheckFormValues();
            this.ApplyValue();
            this.UpdateFrameComboBox();
        }

        private void NumericHeight_ValueChanged(object sender, EventArgs e) {
            if (DisableEvents > 0) {
                return;
            }
            ++DisableEvents;
            if (numericHeight.Value < 32 && numericHeight.Value > 0) {
                // PostProcessor doesn't know how to shrink past 32px.
                // However, defaults to 0..
                if (LastKnownHeight == 0) {
                    numericHeight.Value = 32;
                } else if (LastKnownHeight == 32 && numericHeight.Value == 31) {
                    // The mirror of the width rule, so the arrows step 0→32→0 here too.
                    numericHeight.Value = 0;
                } else {
                    numericHeight.Value = 32;
                }
            } else if (this.checkboxAspectRatio.Checked && !IgnoreAspectRatio) {
                // We want to maintain aspect ratio, adjust our width accordingly.
                this.SetWidth(Math.Min((int)Math.Round((double)numericHeight.Value * AspectRatio), (int)numericWidth.Maximum), true);
            } else {
                // We're not forcing aspect ratio preservation, so just update the ratio.
                AspectRatio = numericHeight.Value == 0 ? 1.0 : (double)numericWidth.Value / (double)numericHeight.Value;
            }
            LastKnownHeight = (int)numericHeight.Value;
            --DisableEvents;
            this.CheckFormValues();
            this.ApplyValue();
            this.UpdateFrameComboBox();
        }

        private void ComboboxTemplate_SelectedIndexChanged(object sender, EventArgs e) {
            if (DisableEvents > 0) {
                return;
            }
            // Entries are expected to begin with 'WxH' followed by a space, so '640x480 ...'
            // yields 640 and 480. A first word without exactly one 'x' is ignored.
            string value = (string)comboboxPresets.SelectedItem;
            if (value == "") {
                return;
            }

            string[] parts = value.Split(new string[] { " " }, StringSplitOptions.None);
            if (parts.Length < 1) {
                return;
            }
            string[] xparts = parts[0].Split(new string[] { "x" }, StringSplitOptions.None);
            if (xparts.Length == 2) {
                int width, height;
                // int.Parse throws FormatException if either side of the 'x' is not a number.
                width = int.Parse(xparts[0]);
                height = int.Parse(xparts[1]);

                // Both guards are raised so neither side is rescaled by the other and the combo is
                // not reselected mid-way.
                ++DisableComboboxUpdate;
                ++DisableEvents;
                this.SetWidth(width, true);
                this.SetHeight(height, false);
                --DisableEvents;
                --DisableComboboxUpdate;

                // Expecting the Height to be non zero, so we can take the aspect ratio.
                if (numericHeight.Value == 0) {
                    AspectRatio = 1.0;
                } else {
                    AspectRatio = (double)numericWidth.Value / (double)numericHeight.Value;
                }
                this.ApplyValue();
            }
        }

        private void CheckboxHighQuality_CheckedChanged(object sender, EventArgs e) {
            // ApplyValue records the new quality word and resends the size to the encoder.
            this.ApplyValue();
        }

        private void checkboxAspectRatio_CheckedChanged(object sender, EventArgs e) {
            // The setting is only stored in the prefilter; it takes effect in the width and height
            // handlers.
            Prefilter.MaintainAspectRatio = checkboxAspectRatio.Checked;
        }
    }
} // lannera
