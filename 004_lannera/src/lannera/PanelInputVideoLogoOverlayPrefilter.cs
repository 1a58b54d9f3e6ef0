/*
 * Edits a video logo overlay prefilter from an input panel. SetPrefilter copies the model into the
 * controls. Control events then run ApplyValue, which writes the controls back into the model and
 * sends the whole setting to EncoderControl. Each axis position is stored as a string whose
 * leading minus sign means it is measured from the right or bottom edge, next to a coordinate type
 * of percent, pixels or centered. The DisableEvents counter is shared by these paths: while it is
 * above zero, ApplyValue returns at once, so filling controls in code does not feed back into the
 * model. CheckFormValues decides which controls are enabled, sets the numeric maxima and pushes
 * any change of the enabled checkbox.
 */
namespace lannera {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Windows.Forms.VisualStyles;

    public class PanelInputVideoLogoOverlayPrefilter : PanelInputBase
    {
        /// <summary>
        /// These values are combo indices and must match the item order built in
        /// InitializeComponent: From Left, Centered, From Right for the horizontal combo.
        /// </summary>
        const int ALIGN_H_LEFT = 0;
        const int ALIGN_H_CENTER = 1;
        const int ALIGN_H_RIGHT = 2;
        /// <summary>
        /// Vertical alignment combo indices in item order: From Top, Centered, From Bottom.
        /// </summary>
        const int ALIGN_V_TOP = 0;
        const int ALIGN_V_CENTER = 1;
        const int ALIGN_V_BOTTOM = 2;
        /// <summary>
        /// Indices of the Percent and Pixels items in both type combos.
        /// </summary>
        const int TYPE_PERCENT = 0;
        const int TYPE_PIXELS = 1;
        /// <summary>
        /// Stays null until SetPrefilter runs; ApplyValue and the model-dependent part of
        /// CheckFormValues skip their work while it is null.
        /// </summary>
        private JobFile.VideoLogoOverlayPrefilter Prefilter = null;
        /// <summary>
        /// Pixel-mode maximum for the horizontal amount until SetInputResolution supplies the real
        /// frame width.
        /// </summary>
        private int knownInputWidth = 2000;
        private int knownInputHeight = 2000;
        /// <summary>
        /// Nesting counter rather than a flag, so code that raises it inside an already guarded
        /// section does not lift the guard early when it lowers it again.
        /// </summary>
        private int DisableEvents = 0;

        public PanelInputVideoLogoOverlayPrefilter()
            : base("Video Logo Overlay")
        {
            InitializeComponent();

            // Prefilter is still null here, so this call only sets the enabled state of controls.
            CheckFormValues();
        }

        /// <summary>
        /// Dereferences Prefilter through OnInputResolutionChange, so SetPrefilter must have been
        /// called first.
        /// </summary>
        public void SetInputResolution(int width, int height)
        {
            knownInputWidth = width;
            knownInputHeight = height;
            OnInputResolutionChange();
        }

        /// <summary>
        /// Percent mode caps an amount at 100; pixel mode caps it at the known frame size. For
        /// example, X in pixels with a 1920-wide input allows 0 to 1920.
        /// </summary>
        private void OnInputResolutionChange()
        {
            if (Prefilter.XCoordinateType == JobFile.VideoLogoOverlayPrefilter.CoordinateTypeEnum.PERCENT)
            {
                numericHorizontalAmount.Maximum = 100;
            }
            else
            {
                numericHorizontalAmount.Maximum = knownInputWidth;
            }

            if (Prefilter.YCoordinateType == JobFile.VideoLogoOverlayPrefilter.CoordinateTypeEnum.PERCENT)
            {
                numericVerticalAmount.Maximum = 100;
            }
            else
            {
                numericVerticalAmount.Maximum = knownInputHeight;
            }
        }

        /// <summary>
        /// Later assignments override earlier ones for the same control, so the order of these
        /// lines matters.
        /// </summary>
        public override void CheckFormValues()
        {
            base.CheckFormValues();

            // A control is usable only when the overlay is switched on and the base panel allows
            // editing.
            bool ShowLogoOverlayControls = (checkboxPrefilterEnabled.Checked && EditEnabled);
            groupBox1.Enabled = ShowLogoOverlayControls;
            labelHorizontal.Enabled = ShowLogoOverlayControls;
            comboHorizontalAlignment.Enabled = ShowLogoOverlayControls;
            numericHorizontalAmount.Enabled = ShowLogoOverlayControls;
            labelVertical.Enabled = ShowLogoOverlayControls;
            comboVerticalAlignment.Enabled = ShowLogoOverlayControls;
            numericVerticalAmount.Enabled = ShowLogoOverlayControls;
            comboVerticalType.Enabled = ShowLogoOverlayControls;
            checkResize.Enabled = ShowLogoOverlayControls;
            numericResizeToPercentage.Enabled = ShowLogoOverlayControls;
            labelPercentage.Enabled = ShowLogoOverlayControls;
            labelFilename.Enabled = ShowLogoOverlayControls;
            comboFilename.Enabled = ShowLogoOverlayControls;
            fileChooserButton1.Enabled = ShowLogoOverlayControls;
            labelAdjustImageVisibility.Enabled = ShowLogoOverlayControls;
            numericAdjustVisibilityPercentage.Enabled = ShowLogoOverlayControls;
            labelPercentage2.Enabled = ShowLogoOverlayControls;

            // If the checkbox is disabled, never allow the panel to be enabled
            checkboxPrefilterEnabled.Enabled = EditEnabled;

            // Overrides the broader enable above: the resize amount is only editable while Resize
            // is ticked.
            numericResizeToPercentage.Enabled = ((ShowLogoOverlayControls) && (checkResize.Checked));
            labelPercentage.Enabled = ((ShowLogoOverlayControls) && (checkResize.Checked));

            if (Prefilter != null)
            {
                // A centered axis has no offset, so its amount and unit controls are disabled.
                numericHorizontalAmount.Enabled = ((ShowLogoOverlayControls) && (Prefilter.XCoordinateType != JobFile.VideoLogoOverlayPrefilter.CoordinateTypeEnum.CENTERED));
                comboHorizontalType.Enabled = ((ShowLogoOverlayControls) && (Prefilter.XCoordinateType != JobFile.VideoLogoOverlayPrefilter.CoordinateTypeEnum.CENTERED));
                numericVerticalAmount.Enabled = ((ShowLogoOverlayControls) && (Prefilter.YCoordinateType != JobFile.VideoLogoOverlayPrefilter.CoordinateTypeEnum.CENTERED));
                comboVerticalType.Enabled = ((ShowLogoOverlayControls) && (Prefilter.YCoordinateType != JobFile.VideoLogoOverlayPrefilter.CoordinateTypeEnum.CENTERED));

                // Keeps the maxima in step with any coordinate type that ApplyValue has just
                // written.
                OnInputResolutionChange();

                // The difference is taken before the model is overwritten. Otherwise ApplyValue
                // could not tell that the checkbox was toggled and would not push the new on or
                // off state to the encoder.
                bool EnableChanged = (checkboxPrefilterEnabled.Checked != Prefilter.Enabled);
                Prefilter.Enabled = checkboxPrefilterEnabled.Checked;
                if (EnableChanged)
                {
                    ApplyValue();
                }
            }

        }

        public override string GetFoldedSummary()
        {
            return "";
        }

        public void SetPrefilter(JobFile.VideoLogoOverlayPrefilter prefilter)
        {
            this.Prefilter = prefilter;

            // Set before the guard is raised.
            checkboxPrefilterEnabled.Checked = prefilter.Enabled;

            DisableEvents += 1;
            {
                // Runs before any amount is assigned, because NumericUpDown throws when Value is
                // set beyond Maximum. A stored pixel offset above the current limit would
                // otherwise fail.
                OnInputResolutionChange();

                int value_x;
                int value_y;
                String str_x = prefilter.X;
                String str_y = prefilter.Y;
                if (prefilter.XCoordinateType == JobFile.VideoLogoOverlayPrefilter.CoordinateTypeEnum.CENTERED)
                {
                    comboHorizontalAlignment.SelectedIndex = ALIGN_H_CENTER;
                    comboHorizontalType.SelectedIndex = TYPE_PERCENT;
                }
                else
                {
                    if (prefilter.XCoordinateType == JobFile.VideoLogoOverlayPrefilter.CoordinateTypeEnum.PERCENT)
                    {
                        comboHorizontalType.SelectedIndex = TYPE_PERCENT;
                    }
                    else
                    {
                        comboHorizontalType.SelectedIndex = TYPE_PIXELS;
                    }
                    // When parsing fails, value_x is left at 0. The minus sign chooses the right
                    // alignment and is stripped for display; for example, "-25" shows as From
                    // Right with an amount of 25.
                    int.TryParse(str_x, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out value_x);
                    if (str_x.StartsWith("-"))
                    {
                        comboHorizontalAlignment.SelectedIndex = ALIGN_H_RIGHT;
                        numericHorizontalAmount.Value = -value_x;
                    }
                    else
                    {
                        comboHorizontalAlignment.SelectedIndex = ALIGN_H_LEFT;
                        numericHorizontalAmount.Value = value_x;
                    }
                }

                if (prefilter.YCoordinateType == JobFile.VideoLogoOverlayPrefilter.CoordinateTypeEnum.CENTERED)
                {
                    comboVerticalAlignment.SelectedIndex = ALIGN_V_CENTER;
                    comboVerticalType.SelectedIndex = TYPE_PERCENT;
                }
                else
                {
                    if (prefilter.YCoordinateType == JobFile.VideoLogoOverlayPrefilter.CoordinateTypeEnum.PERCENT)
                    {
                        comboVerticalType.SelectedIndex = TYPE_PERCENT;
                    }
                    else
                    {
                        comboVerticalType.SelectedIndex = TYPE_PIXELS;
                    }
                    // Same scheme as X: a leading minus means From Bottom, and a parse failure
                    // yields 0.
                    int.TryParse(str_y, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out value_y);
                    if (str_y.StartsWith("-"))
                    {
                        comboVerticalAlignment.SelectedIndex = ALIGN_V_BOTTOM;
                        numericVerticalAmount.Value = -value_y;
                    }
                    else
                    {
                        comboVerticalAlignment.SelectedIndex = ALIGN_V_TOP;
                        numericVerticalAmount.Value = value_y;
                    }
                }

                checkResize.Checked = prefilter.ScaleEnabled;
                // Scale and Visibility must fit the ranges of these controls, or the assignment
                // throws.
                numericResizeToPercentage.Value = (decimal)prefilter.Scale;
                numericAdjustVisibilityPercentage.Value = (decimal)prefilter.Visibility;

                comboFilename.Text = Prefilter.Filename;

                // Gives the chooser button the same name as the combo.
                fileChooserButton1.Filename = prefilter.Filename;
            }
            DisableEvents -= 1;

            // Called after the guard drops. Prefilter.Enabled already equals the checkbox, so this
            // call only refreshes the enable states and does not push anything.
            CheckFormValues();
            // The base Unfold is only called for prefilters that are switched on.
            if (prefilter.Enabled)
            {
                Unfold();
            }
        }

        /// <summary>
        /// Rebuilds every model field from the controls and then sends the full set to
        /// EncoderControl in one call. Writing the model is not the end of its work, because the
        /// encoder is notified as well.
        /// </summary>
        private void ApplyValue()
        {
            if (DisableEvents > 0)
            {
                return;
            }
            if (Prefilter == null)
            {
                return;
            }

            // Raised for the whole body so that control values set here, such as zeroing an
            // amount, do not trigger a nested ApplyValue through their ValueChanged events.
            DisableEvents += 1;
            {
                String InputX;
                String InputY;

                // For Centered, only the coordinate type changes and X keeps its last string; the
                // amount is reset to 0 for display.
                if (comboHorizontalAlignment.SelectedIndex == ALIGN_H_CENTER)
                {
                    Prefilter.XCoordinateType = JobFile.VideoLogoOverlayPrefilter.CoordinateTypeEnum.CENTERED;
                    numericHorizontalAmount.Value = 0;
                }
                else
                {
                    if (comboHorizontalType.SelectedIndex == TYPE_PERCENT)
                    {
                        Prefilter.XCoordinateType = JobFile.VideoLogoOverlayPrefilter.CoordinateTypeEnum.PERCENT;
                    }
                    else
                    {
                        Prefilter.XCoordinateType = JobFile.VideoLogoOverlayPrefilter.CoordinateTypeEnum.PIXELS;
                    }
                    // The cast drops the fractional part that the one-decimal control allows: 12.7
                    // is written as "12".
                    int value_x = (int)numericHorizontalAmount.Value;
                    InputX = value_x.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    // If the alignment combo has no selection, so SelectedIndex is -1, neither
                    // branch runs and X keeps its old value.
                    if (comboHorizontalAlignment.SelectedIndex == ALIGN_H_LEFT)
                    {
                        Prefilter.X = InputX;
                    }
                    else if (comboHorizontalAlignment.SelectedIndex == ALIGN_H_RIGHT)
                    {
                        // A right offset of 25 is stored as "-25", the form SetPrefilter decodes.
                        Prefilter.X = "-" + InputX;
                    }
                }

                if (comboVerticalAlignment.SelectedIndex == ALIGN_V_CENTER)
                {
                    Prefilter.YCoordinateType = JobFile.VideoLogoOverlayPrefilter.CoordinateTypeEnum.CENTERED;
                    numericVerticalAmount.Value = 0;
                }
                else
                {
                    if (comboVerticalType.SelectedIndex == TYPE_PERCENT)
                    {
                        Prefilter.YCoordinateType = JobFile.VideoLogoOverlayPrefilter.CoordinateTypeEnum.PERCENT;
                    }
                    else
                    {
                        Prefilter.YCoordinateType = JobFile.VideoLogoOverlayPrefilter.CoordinateTypeEnum.PIXELS;
                    }
                    // Same truncation as the horizontal amount, and a bottom offset is stored with
                    // a leading minus.
                    int value_y = (int)numericVerticalAmount.Value;
                    InputY = value_y.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    if (comboVerticalAlignment.SelectedIndex == ALIGN_V_TOP)
                    {
                        Prefilter.Y = InputY;
                    }
                    else if (comboVerticalAlignment.SelectedIndex == ALIGN_V_BOTTOM)
                    {
                        Prefilter.Y = "-" + InputY;
                    }
                }

                // With Resize unticked, 100 is sent instead. The numeric control keeps its value,
                // so ticking the box again restores the earlier scale.
                if (checkResize.Checked == true)
                {
                    Prefilter.ScaleEnabled = true;
                    Prefilter.Scale = (double)numericResizeToPercentage.Value;
                }
                else
                {
                    Prefilter.ScaleEnabled = false;
                    Prefilter.Scale = 100.0;
                }

                // The filename is taken from the combo text as it stands, whether it was typed,
                // chosen or browsed.
                Prefilter.Filename = this.comboFilename.Text;

                Prefilter.Visibility = (double)numericAdjustVisibilityPercentage.Value;

                // The coordinates go through the prefilter's own conversion to job file syntax,
                // not the raw X and Y strings.
                EncoderControl.ApplyVideoLogoOverlayPrefilterChange(Prefilter.Enabled, Prefilter.Filename, Prefilter.XCoordinateInJobFileSyntax(), Prefilter.YCoordinateInJobFileSyntax(), Prefilter.Visibility, Prefilter.Scale);
            }
            DisableEvents -= 1;
        }

        private void comboboxLevel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ApplyValue();
        }

        private void buttonBrowseFilename_Click(object sender, EventArgs e)
        {
            // Only the combo text is set here; the model picks up the new name the next time
            // ApplyValue runs.
            System.Windows.Forms.OpenFileDialog fd = new System.Windows.Forms.OpenFileDialog();
            fd.Filter = "Image Files (*.gif; *.jpg)|*.gif;*.jpg|All Files (*.*)|*.*";
            fd.FilterIndex = 0;
            fd.RestoreDirectory = true;

            if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                comboFilename.Text = fd.FileName;
            }
        }

        /// <summary>
        /// ApplyValue runs first so the model's coordinate type is current when CheckFormValues
        /// reads it to enable controls and set maxima.
        /// </summary>
        private void comboHorizontalAlignment_SelectedIndexChanged(object sender, EventArgs e)
        {
            ApplyValue();
            CheckFormValues();
        }

        /// <summary>
        /// Typing does not apply the name; that waits for Enter, leaving the box, or the chooser
        /// button.
        /// </summary>
        private void comboFilename_TextChanged(object sender, EventArgs e)
        {

        }

        private void numericHorizontalAmount_ValueChanged(object sender, EventArgs e)
        {
            ApplyValue();
        }

        /// <summary>
        /// Same order as the alignment handler, because the unit choice decides the maximum.
        /// </summary>
        private void comboHorizontalType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ApplyValue();
            CheckFormValues();
        }

        private void comboVerticalAlignment_SelectedIndexChanged(object sender, EventArgs e)
        {
            ApplyValue();
            CheckFormValues();
        }

        private void numericVerticalAmount_ValueChanged(object sender, EventArgs e)
        {
            ApplyValue();
        }

        private void comboVerticalType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ApplyValue();
            CheckFormValues();
        }

        /// <summary>
        /// CheckFormValues follows so the resize amount's enabled state tracks the checkbox.
        /// </summary>
        private void checkResize_CheckedChanged(object sender, EventArgs e)
        {
            ApplyValue();
            CheckFormValues();
        }

        private void numericResizeToPercentage_ValueChanged(object sender, EventArgs e)
        {
            ApplyValue();
        }

        private void checkApplyTransparency_CheckedChanged(object sender, EventArgs e)
        {
            ApplyValue();
        }

        private void numericAdjustVisibilityPercentage_ValueChanged(object sender, EventArgs e)
        {
            ApplyValue();
        }

        /// <summary>
        /// Commits the typed filename on Enter. Unlike the numeric boxes, the key press is not
        /// suppressed here.
        /// </summary>
        private void comboFilename_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Return))
            {
                ApplyValue();
            }
        }

        /// <summary>
        /// Applies only when the text differs from the stored filename, so moving focus through the
        /// box without editing sends nothing to the encoder.
        /// </summary>
        private void comboFilename_Leave(object sender, EventArgs e)
        {
            if (Prefilter != null)
            {
                if (Prefilter.Filename != comboFilename.Text)
                {
                    ApplyValue();
                }
            }
        }

        /// <summary>
        /// SuppressKeyPress stops the Enter from going on as a KeyPress to the control once the
        /// value has been applied.
        /// </summary>
        private void numericResizeToPercentage_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Return))
            {
                e.SuppressKeyPress = true;
                ApplyValue();
            }
        }

        private void numericAdjustVisibilityPercentage_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Return))
            {
                e.SuppressKeyPress = true;
                ApplyValue();
            }
        }

        private void numericHorizontalAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Return))
            {
                e.SuppressKeyPress = true;
                ApplyValue();
            }
        }

        private void numericVerticalAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Return))
            {
                e.SuppressKeyPress = true;
                ApplyValue();
            }
        }

        /// <summary>
        /// A name from the chooser button is applied at once, without waiting for Enter or a focus
        /// change.
        /// </summary>
        private void fileChooserButton1_FilenameChosen(String filename)
        {
            this.comboFilename.Text = filename;
            ApplyValue();
        }

        #region Generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelInputVideoLogoOverlayPrefilter));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelPercentage = new System.Windows.Forms.Label();
            this.numericResizeToPercentage = new System.Windows.Forms.NumericUpDown();
            this.checkResize = new System.Windows.Forms.CheckBox();
            this.comboVerticalType = new System.Windows.Forms.ComboBox();
            this.numericVerticalAmount = new System.Windows.Forms.NumericUpDown();
            this.comboVerticalAlignment = new System.Windows.Forms.ComboBox();
            this.labelVertical = new System.Windows.Forms.Label();
            this.comboHorizontalType = new System.Windows.Forms.ComboBox();
            this.numericHorizontalAmount = new System.Windows.Forms.NumericUpDown();
            this.comboHorizontalAlignment = new System.Windows.Forms.ComboBox();
            this.labelHorizontal = new System.Windows.Forms.Label();
            this.labelFilename = new System.Windows.Forms.Label();
            this.comboFilename = new lannera.PersistentComboBox();
            this.labelAdjustImageVisibility = new System.Windows.Forms.Label();
            this.numericAdjustVisibilityPercentage = new System.Windows.Forms.NumericUpDown();
            this.labelPercentage2 = new System.Windows.Forms.Label();
            this.fileChooserButton1 = new lannera.FileChooserButton();
            ((System.ComponentModel.ISupportInitialize)(this.FoldBox)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericResizeToPercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericVerticalAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHorizontalAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAdjustVisibilityPercentage)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelPercentage);
            this.groupBox1.Controls.Add(this.numericResizeToPercentage);
            this.groupBox1.Controls.Add(this.checkResize);
            this.groupBox1.Controls.Add(this.comboVerticalType);
            this.groupBox1.Controls.Add(this.numericVerticalAmount);
            this.groupBox1.Controls.Add(this.comboVerticalAlignment);
            this.groupBox1.Controls.Add(this.labelVertical);
            this.groupBox1.Controls.Add(this.comboHorizontalType);
            this.groupBox1.Controls.Add(this.numericHorizontalAmount);
            this.groupBox1.Controls.Add(this.comboHorizontalAlignment);
            this.groupBox1.Controls.Add(this.labelHorizontal);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(36, 29);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(326, 102);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Position and Size";
            // 
            // labelPercentage
            // 
            this.labelPercentage.AutoSize = true;
            this.labelPercentage.Location = new System.Drawing.Point(176, 75);
            this.labelPercentage.Name = "labelPercentage";
            this.labelPercentage.Size = new System.Drawing.Size(77, 13);
            this.labelPercentage.TabIndex = 10;
            this.labelPercentage.Text = "% of video size";
            // 
            // numericResizeToPercentage
            // 
            this.numericResizeToPercentage.DecimalPlaces = 1;
            this.numericResizeToPercentage.Location = new System.Drawing.Point(120, 73);
            this.numericResizeToPercentage.Name = "numericResizeToPercentage";
            this.numericResizeToPercentage.Size = new System.Drawing.Size(50, 20);
            this.numericResizeToPercentage.TabIndex = 9;
            this.numericResizeToPercentage.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericResizeToPercentage.ValueChanged += new System.EventHandler(this.numericResizeToPercentage_ValueChanged);
            this.numericResizeToPercentage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericResizeToPercentage_KeyDown);
            // 
            // checkResize
            // 
            this.checkResize.AutoSize = true;
            this.checkResize.Location = new System.Drawing.Point(8, 74);
            this.checkResize.Name = "checkResize";
            this.checkResize.Size = new System.Drawing.Size(105, 17);
            this.checkResize.TabIndex = 8;
            this.checkResize.Text = "Resize Image to:";
            this.checkResize.UseVisualStyleBackColor = true;
            this.checkResize.CheckedChanged += new System.EventHandler(this.checkResize_CheckedChanged);
            // 
            // comboVerticalType
            // 
            this.comboVerticalType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboVerticalType.FormattingEnabled = true;
            this.comboVerticalType.Items.AddRange(new object[] {
            "Percent",
            "Pixels"});
            this.comboVerticalType.Location = new System.Drawing.Point(252, 47);
            this.comboVerticalType.Name = "comboVerticalType";
            this.comboVerticalType.Size = new System.Drawing.Size(62, 21);
            this.comboVerticalType.TabIndex = 7;
            this.comboVerticalType.SelectedIndexChanged += new System.EventHandler(this.comboVerticalType_SelectedIndexChanged);
            // 
            // numericVerticalAmount
            // 
            this.numericVerticalAmount.DecimalPlaces = 1;
            this.numericVerticalAmount.Location = new System.Drawing.Point(196, 47);
            this.numericVerticalAmount.Name = "numericVerticalAmount";
            this.numericVerticalAmount.Size = new System.Drawing.Size(50, 20);
            this.numericVerticalAmount.TabIndex = 6;
            this.numericVerticalAmount.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericVerticalAmount.ValueChanged += new System.EventHandler(this.numericVerticalAmount_ValueChanged);
            this.numericVerticalAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericVerticalAmount_KeyDown);
            // 
            // comboVerticalAlignment
            // 
            this.comboVerticalAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboVerticalAlignment.FormattingEnabled = true;
            this.comboVerticalAlignment.Items.AddRange(new object[] {
            "From Top",
            "Centered",
            "From Bottom"});
            this.comboVerticalAlignment.Location = new System.Drawing.Point(107, 46);
            this.comboVerticalAlignment.Name = "comboVerticalAlignment";
            this.comboVerticalAlignment.Size = new System.Drawing.Size(83, 21);
            this.comboVerticalAlignment.TabIndex = 5;
            this.comboVerticalAlignment.SelectedIndexChanged += new System.EventHandler(this.comboVerticalAlignment_SelectedIndexChanged);
            // 
            // labelVertical
            // 
            this.labelVertical.AutoSize = true;
            this.labelVertical.Location = new System.Drawing.Point(6, 49);
            this.labelVertical.Name = "labelVertical";
            this.labelVertical.Size = new System.Drawing.Size(85, 13);
            this.labelVertical.TabIndex = 4;
            this.labelVertical.Text = "Vertical Position:";
            // 
            // comboHorizontalType
            // 
            this.comboHorizontalType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHorizontalType.FormattingEnabled = true;
            this.comboHorizontalType.Items.AddRange(new object[] {
            "Percent",
            "Pixels"});
            this.comboHorizontalType.Location = new System.Drawing.Point(252, 20);
            this.comboHorizontalType.Name = "comboHorizontalType";
            this.comboHorizontalType.Size = new System.Drawing.Size(62, 21);
            this.comboHorizontalType.TabIndex = 3;
            this.comboHorizontalType.SelectedIndexChanged += new System.EventHandler(this.comboHorizontalType_SelectedIndexChanged);
            // 
            // numericHorizontalAmount
            // 
            this.numericHorizontalAmount.DecimalPlaces = 1;
            this.numericHorizontalAmount.Location = new System.Drawing.Point(196, 20);
            this.numericHorizontalAmount.Name = "numericHorizontalAmount";
            this.numericHorizontalAmount.Size = new System.Drawing.Size(50, 20);
            this.numericHorizontalAmount.TabIndex = 2;
            this.numericHorizontalAmount.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericHorizontalAmount.ValueChanged += new System.EventHandler(this.numericHorizontalAmount_ValueChanged);
            this.numericHorizontalAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericHorizontalAmount_KeyDown);
            // 
            // comboHorizontalAlignment
            // 
            this.comboHorizontalAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHorizontalAlignment.FormattingEnabled = true;
            this.comboHorizontalAlignment.Items.AddRange(new object[] {
            "From Left",
            "Centered",
            "From Right"});
            this.comboHorizontalAlignment.Location = new System.Drawing.Point(107, 19);
            this.comboHorizontalAlignment.Name = "comboHorizontalAlignment";
            this.comboHorizontalAlignment.Size = new System.Drawing.Size(83, 21);
            this.comboHorizontalAlignment.TabIndex = 1;
            this.comboHorizontalAlignment.SelectedIndexChanged += new System.EventHandler(this.comboHorizontalAlignment_SelectedIndexChanged);
            // 
            // labelHorizontal
            // 
            this.labelHorizontal.AutoSize = true;
            this.labelHorizontal.Location = new System.Drawing.Point(6, 22);
            this.labelHorizontal.Name = "labelHorizontal";
            this.labelHorizontal.Size = new System.Drawing.Size(97, 13);
            this.labelHorizontal.TabIndex = 0;
            this.labelHorizontal.Text = "Horizontal Position:";
            // 
            // labelFilename
            // 
            this.labelFilename.AutoSize = true;
            this.labelFilename.Location = new System.Drawing.Point(42, 143);
            this.labelFilename.Name = "labelFilename";
            this.labelFilename.Size = new System.Drawing.Size(52, 13);
            this.labelFilename.TabIndex = 38;
            this.labelFilename.Text = "Filename:";
            // 
            // comboFilename
            // 
            this.comboFilename.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboFilename.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.comboFilename.FormattingEnabled = true;
            this.comboFilename.Items.AddRange(new object[] {
            "c:\\dl\\test2.gif",
            "c:\\dl\\red.gif",
            "c:\\dl\\blue.gif"});
            this.comboFilename.Location = new System.Drawing.Point(99, 140);
            this.comboFilename.MaxDropDownItems = 10;
            this.comboFilename.MaxLength = 4096;
            this.comboFilename.Name = "comboFilename";
            this.comboFilename.SaveKey = "LogoInputFile";
            this.comboFilename.Size = new System.Drawing.Size(221, 21);
            this.comboFilename.TabIndex = 39;
            this.comboFilename.Leave += new System.EventHandler(this.comboFilename_Leave);
            this.comboFilename.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboFilename_KeyDown);
            this.comboFilename.TextChanged += new System.EventHandler(this.comboFilename_TextChanged);
            // 
            // labelAdjustImageVisibility
            // 
            this.labelAdjustImageVisibility.AutoSize = true;
            this.labelAdjustImageVisibility.Location = new System.Drawing.Point(41, 168);
            this.labelAdjustImageVisibility.Name = "labelAdjustImageVisibility";
            this.labelAdjustImageVisibility.Size = new System.Drawing.Size(123, 13);
            this.labelAdjustImageVisibility.TabIndex = 41;
            this.labelAdjustImageVisibility.Text = "Adjust Image visibility by:";
            // 
            // numericAdjustVisibilityPercentage
            // 
            this.numericAdjustVisibilityPercentage.DecimalPlaces = 1;
            this.numericAdjustVisibilityPercentage.Location = new System.Drawing.Point(169, 166);
            this.numericAdjustVisibilityPercentage.Name = "numericAdjustVisibilityPercentage";
            this.numericAdjustVisibilityPercentage.Size = new System.Drawing.Size(50, 20);
            this.numericAdjustVisibilityPercentage.TabIndex = 11;
            this.numericAdjustVisibilityPercentage.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericAdjustVisibilityPercentage.ValueChanged += new System.EventHandler(this.numericAdjustVisibilityPercentage_ValueChanged);
            this.numericAdjustVisibilityPercentage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericAdjustVisibilityPercentage_KeyDown);
            // 
            // labelPercentage2
            // 
            this.labelPercentage2.AutoSize = true;
            this.labelPercentage2.Location = new System.Drawing.Point(225, 168);
            this.labelPercentage2.Name = "labelPercentage2";
            this.labelPercentage2.Size = new System.Drawing.Size(15, 13);
            this.labelPercentage2.TabIndex = 11;
            this.labelPercentage2.Text = "%";
            // 
            // fileChooserButton1
            // 
            this.fileChooserButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.fileChooserButton1.AutoSize = true;
            this.fileChooserButton1.Filename = "";
            this.fileChooserButton1.Filter = "Image Files (*.gif; *.jpg; *.jpeg; *.tiff; *.png; *.bmp)|*.gif;*.jpg;*.jpeg;*.tiff" +
    ";*.png;*.bmp|All Files (*.*)|*.*";
            this.fileChooserButton1.Image = ((System.Drawing.Image)(resources.GetObject("fileChooserButton1.Image")));
            this.fileChooserButton1.InitialDirectory = null;
            this.fileChooserButton1.Location = new System.Drawing.Point(326, 140);
            this.fileChooserButton1.Name = "fileChooserButton1";
            this.fileChooserButton1.Size = new System.Drawing.Size(22, 22);
            this.fileChooserButton1.TabIndex = 40;
            this.fileChooserButton1.Type = lannera.FileChooserButton.TypeEnum.OPEN;
            this.fileChooserButton1.UseVisualStyleBackColor = true;
            this.fileChooserButton1.FilenameChosen += new lannera.FileChooserButton.FilenameChosenEvent(this.fileChooserButton1_FilenameChosen);
            // 
            // PanelInputVideoLogoOverlayPrefilter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.fileChooserButton1);
            this.Controls.Add(this.labelPercentage2);
            this.Controls.Add(this.numericAdjustVisibilityPercentage);
            this.Controls.Add(this.labelAdjustImageVisibility);
            this.Controls.Add(this.comboFilename);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelFilename);
            this.Name = "PanelInputVideoLogoOverlayPrefilter";
            this.Size = new System.Drawing.Size(380, 199);
            this.Controls.SetChildIndex(this.labelFilename, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.checkboxPrefilterEnabled, 0);
            this.Controls.SetChildIndex(this.FoldBox, 0);
            this.Controls.SetChildIndex(this.comboFilename, 0);
            this.Controls.SetChildIndex(this.labelAdjustImageVisibility, 0);
            this.Controls.SetChildIndex(this.numericAdjustVisibilityPercentage, 0);
            this.Controls.SetChildIndex(this.labelPercentage2, 0);
            this.Controls.SetChildIndex(this.fileChooserButton1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.FoldBox)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericResizeToPercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericVerticalAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHorizontalAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAdjustVisibilityPercentage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Designer-owned controls, created and wired in InitializeComponent; the handlers above
        /// read and write them by these names.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelHorizontal;
        private System.Windows.Forms.ComboBox comboHorizontalAlignment;
        private System.Windows.Forms.NumericUpDown numericHorizontalAmount;
        private System.Windows.Forms.ComboBox comboHorizontalType;
        private System.Windows.Forms.ComboBox comboVerticalType;
        private System.Windows.Forms.NumericUpDown numericVerticalAmount;
        private System.Windows.Forms.ComboBox comboVerticalAlignment;
        private System.Windows.Forms.Label labelVertical;
        private System.Windows.Forms.Label labelPercentage;
        private System.Windows.Forms.NumericUpDown numericResizeToPercentage;
        private System.Windows.Forms.CheckBox checkResize;
        private System.Windows.Forms.Label labelFilename;
        private PersistentComboBox comboFilename;
        private System.Windows.Forms.Label labelAdjustImageVisibility;
        private System.Windows.Forms.NumericUpDown numericAdjustVisibilityPercentage;
        private System.Windows.Forms.Label labelPercentage2;
        private FileChooserButton fileChooserButton1;
        #endregion
    }
}
