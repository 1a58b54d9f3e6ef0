using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lannera
{
    // This is the control that takes the "Frame Size" (i.e, displays how
    // big we want the video to be).
    // FOR FRAME SIZE CHANGES: This box can call FrameSizeChangedEvents, which
    // can be subscribed to from other forms. The events are always
    // reliant upon the width/height combobox, which the user can set
    // to whatever resolution they want the video to be.
    public class FrameSizeControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Combo box entry that leaves width and height for the user to type; SetFrameSize selects
        /// it when a size has no matching entry.
        /// </summary>
        public const string Custom = "Custom";
        /// <summary>
        /// Combo box entry for keeping the source size; ResolutionToText maps a 0x0 size to this
        /// text and TextToResolution maps it back to 0x0.
        /// </summary>
        public const string NoResize = "No Resize";

        /// <summary>
        /// Last size accepted by SetFrameSize; a change to it is what raises FrameSizeChanged.
        /// </summary>
        public Size FrameSize = new Size(0, 0);
        public bool AllowCustom = true;
        public Size MaxSize = new Size(0, 0);
        public List<Size> FixedLimits = new List<Size>();
        /// <summary>
        /// Height divided by width, taken from the numeric boxes; falls back to 1 when the width is
        /// 0.
        /// </summary>
        public double AspectRatio = 1;

        public FrameSizeControl()
        {
            // The combo box is still empty here, so CheckFormValues sees a null selection and
            // leaves the boxes enabled while AllowCustom is true.
            InitializeComponent();

            // Set up all of the combo boxes.
            this.CheckFormValues();
        }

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
            this.checkBoxMaintainAspectRatio = new System.Windows.Forms.CheckBox();
            this.xLabel = new System.Windows.Forms.Label();
            this.wXHLabel = new System.Windows.Forms.Label();
            this.comboBoxVideoFrameSize = new System.Windows.Forms.ComboBox();
            this.numericWidth = new SaturatingNumericUpDown();
            this.numericHeight = new SaturatingNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxMaintainAspectRatio
            // 
            this.checkBoxMaintainAspectRatio.AutoCheck = false;
            this.checkBoxMaintainAspectRatio.AutoSize = true;
            this.checkBoxMaintainAspectRatio.Checked = true;
            this.checkBoxMaintainAspectRatio.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMaintainAspectRatio.Location = new System.Drawing.Point(0, 51);
            this.checkBoxMaintainAspectRatio.Name = "checkBoxMaintainAspectRatio";
            this.checkBoxMaintainAspectRatio.Size = new System.Drawing.Size(130, 17);
            this.checkBoxMaintainAspectRatio.TabIndex = 18;
            this.checkBoxMaintainAspectRatio.Text = "Maintain Aspect Ratio";
            this.checkBoxMaintainAspectRatio.UseVisualStyleBackColor = true;
            this.checkBoxMaintainAspectRatio.Visible = false;
            this.checkBoxMaintainAspectRatio.CheckedChanged += new System.EventHandler(this.checkBoxMaintainAspectRatio_CheckedChanged);
            // 
            // xLabel
            // 
            this.xLabel.AutoSize = true;
            this.xLabel.Location = new System.Drawing.Point(54, 27);
            this.xLabel.Name = "xLabel";
            this.xLabel.Size = new System.Drawing.Size(12, 13);
            this.xLabel.TabIndex = 31;
            this.xLabel.Text = "x";
            // 
            // wXHLabel
            // 
            this.wXHLabel.AutoSize = true;
            this.wXHLabel.Location = new System.Drawing.Point(126, 27);
            this.wXHLabel.Name = "wXHLabel";
            this.wXHLabel.Size = new System.Drawing.Size(37, 13);
            this.wXHLabel.TabIndex = 29;
            this.wXHLabel.Text = "W x H";
            this.wXHLabel.Click += new System.EventHandler(this.wXHLabel_Click);
            // 
            // comboBoxVideoFrameSize
            // 
            this.comboBoxVideoFrameSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVideoFrameSize.FormattingEnabled = true;
            this.comboBoxVideoFrameSize.Location = new System.Drawing.Point(0, 0);
            this.comboBoxVideoFrameSize.Name = "comboBoxVideoFrameSize";
            this.comboBoxVideoFrameSize.Size = new System.Drawing.Size(120, 21);
            this.comboBoxVideoFrameSize.TabIndex = 15;
            this.comboBoxVideoFrameSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxVideoFrameSize_SelectedIndexChanged);
            // 
            // numericWidth
            // 
            this.numericWidth.Location = new System.Drawing.Point(0, 25);
            this.numericWidth.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericWidth.Name = "numericWidth";
            this.numericWidth.Size = new System.Drawing.Size(48, 20);
            this.numericWidth.TabIndex = 16;
            this.numericWidth.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericWidth.ValueChanged += new System.EventHandler(this.numericWidth_ValueChanged);
            // 
            // numericHeight
            // 
            this.numericHeight.ForeColor = System.Drawing.Color.Black;
            this.numericHeight.Location = new System.Drawing.Point(72, 25);
            this.numericHeight.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericHeight.Name = "numericHeight";
            this.numericHeight.Size = new System.Drawing.Size(48, 20);
            this.numericHeight.TabIndex = 17;
            this.numericHeight.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericHeight.ValueChanged += new System.EventHandler(this.numericHeight_ValueChanged);
            // 
            // FrameSizeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.numericWidth);
            this.Controls.Add(this.checkBoxMaintainAspectRatio);
            this.Controls.Add(this.numericHeight);
            this.Controls.Add(this.xLabel);
            this.Controls.Add(this.wXHLabel);
            this.Controls.Add(this.comboBoxVideoFrameSize);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FrameSizeControl";
            this.Size = new System.Drawing.Size(165, 71);
            ((System.ComponentModel.ISupportInitialize)(this.numericWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHeight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private SaturatingNumericUpDown numericWidth;
        private System.Windows.Forms.CheckBox checkBoxMaintainAspectRatio;
        private SaturatingNumericUpDown numericHeight;
        private System.Windows.Forms.Label xLabel;
        private System.Windows.Forms.Label wXHLabel;
        private System.Windows.Forms.ComboBox comboBoxVideoFrameSize;

        // Due to events, Check Form Values will do some screwball
        // things. To prevent this, it checks a counter called
        // 'DisableCheckFormValues', which must be 0 to be allowed
        // to execute.
        private void CheckFormValues()
        {
            // Any caller that is part-way through changing several widgets holds this counter
            // above zero, so the enabled state is worked out once, after the last widget is set.
            if (this.DisableCheckFormValues > 0)
                return;

            // The only thing we want to do here is just to set the
            // "FrameSizeControl" to editable or non-editable based
            // on the F.S.C. 'custom' mode.
            String SelectedResolution = (String)comboBoxVideoFrameSize.SelectedItem;
            // Width and height can only be typed when the codec allows custom sizes and resizing
            // is on.
            bool IsEditable = this.AllowCustom && (SelectedResolution != NoResize);
            this.numericWidth.Enabled = IsEditable;
            this.numericHeight.Enabled = IsEditable;
            this.checkBoxMaintainAspectRatio.Enabled = IsEditable;
        }

        // Forces this control to load a particular
        // width and height for the frame resolution.
        public void SetFrameSize(Size newFrameSize)
        {
            // Make sure to ignore events while its happening, just so
            // that we dont have a million events cascading because of
            // widget value changes.
            this.DisableCheckFormValues++;
            // Stops the combo box handler from reacting to the selection made further down, which
            // would otherwise call back into SetFrameSize.
            this.DisableEvents++;

            // Kept so the change event fires only when the accepted size really differs.
            Size oldFrameSize = this.FrameSize;

            // Check if FrameSize is in fixed limits.
            Size newFixedLimit = new Size(MaxSize.Width, MaxSize.Height);
            // A size passes if it matches one of FixedLimits exactly or fits inside MaxSize; any
            // other size is replaced by MaxSize.
            bool isFixedLimit = false;
            foreach (Size limit in this.FixedLimits)
            {
                if (newFrameSize.Width == limit.Width && newFrameSize.Height == limit.Height)
                {
                    newFixedLimit = newFrameSize;
                    isFixedLimit = true;
                }
            }
            // For example, with MaxSize 640x480, 320x240 passes here, while 800x600 passes only
            // when it is listed in FixedLimits.
            if (newFrameSize.Width <= MaxSize.Width
              && newFrameSize.Height <= MaxSize.Height)
                isFixedLimit = true;

            if (!isFixedLimit)
            {
                newFrameSize = newFixedLimit;
            }


            this.FrameSize = newFrameSize;
            // The boxes are written while both counters are held, so their ValueChanged handlers
            // return at once and do not call SetFrameSize again.
            this.numericWidth.Value = (decimal)this.FrameSize.Width;
            this.numericHeight.Value = (decimal)this.FrameSize.Height;

            String fsString = ResolutionToText(this.FrameSize);

            // Sizes with no entry of their own show as "Custom", and the typed numbers stay in the
            // boxes.
            if (this.comboBoxVideoFrameSize.Items.IndexOf(fsString) == -1)
            {
                this.comboBoxVideoFrameSize.SelectedIndex = this.comboBoxVideoFrameSize.Items.IndexOf(Custom);
            }
            else
            {
                this.comboBoxVideoFrameSize.SelectedIndex =
                    this.comboBoxVideoFrameSize.Items.IndexOf(fsString);
            }
            // Both counters have to be released before CheckFormValues, which would otherwise
            // return without doing anything.
            this.DisableCheckFormValues--;
            this.DisableEvents--;

            this.CheckFormValues();

            // Raised after the counters are released, so a subscriber that calls SetFrameSize does
            // not run into a blocked control.
            if (oldFrameSize != this.FrameSize)
                this.OnFrameSizeChanged(this.FrameSize);
        }
        // Called internally by the frame size control if the frame size is changed
        // with the graphical elements a bit differently compared to SetFrameSize.
        private void OnFrameSizeChanged(System.Drawing.Size size)
        {
            // The event is null when there are no subscribers.
            if (FrameSizeChanged != null)
            {
                FrameSizeChangedEventArgs eArgs = new FrameSizeChangedEventArgs(size);
                FrameSizeChanged(eArgs);
            }
        }

        public delegate void FrameSizeChangedEvent(FrameSizeChangedEventArgs ev);
        public event FrameSizeChangedEvent FrameSizeChanged;
        public class FrameSizeChangedEventArgs
        {
            public Size NewSize;

            public FrameSizeChangedEventArgs(Size newSize)
            {
                NewSize = newSize;
            }
        }

        // New frame size control, handling items
        public void SetComboBoxItems(ComboBox comboBox, List<String> items)
        {
            // The list is rebuilt only when its contents or order change, so an unchanged list
            // keeps its selection and raises no events.
            bool listIsDifferent = false;

            // If the selected item will be deallocated because it isn't on the new items, then
            // we want to keep track of that and disperse a change event.
            string selectedItemText = (string)comboBox.SelectedItem;

            if (items.Count != comboBox.Items.Count)
            {
                listIsDifferent = true;
            }
            else for (int i = 0; i < items.Count; i++)
                {
                    if (items[i] != (string)comboBox.Items[i])
                    {
                        listIsDifferent = true;
                        break;
                    }
                }
            if (listIsDifferent)
            {
                // Clearing the items changes SelectedIndex; the counter keeps that change from
                // being handled as a user choice.
                this.DisableEvents++;
                comboBox.SelectedIndex = -1;
                comboBox.Items.Clear();
                this.DisableEvents--;

                foreach (String item in items)
                {
                    // Duplicates are dropped, so a text that appears twice in items is shown only
                    // once.
                    if (comboBox.Items.IndexOf(item) == -1)
                    {
                        comboBox.Items.Add(item);
                    }
                }
            }
   
            // Resume last selected item.

            if (selectedItemText != null
                && comboBox.Items.IndexOf(selectedItemText) != -1)
            {
                comboBox.SelectedIndex = comboBox.Items.IndexOf(selectedItemText);
            }

            // Make sure something is selected just in case when there are
            // no items being displayed.
            if (comboBox.SelectedIndex == -1
             && comboBox.Items.Count > 0)
            {
                comboBox.SelectedIndex = 0;
            }

            // An empty list leaves the combo box disabled.
            comboBox.Enabled = comboBox.Items.Count > 0;
        }

        /// <summary>
        /// Always reports false, and a set always unchecks the box, whatever value is passed.
        /// </summary>
        public bool MaintainAspectRatio
        {
            get
            {
                return false;
            }
            set
            {
                this.checkBoxMaintainAspectRatio.Checked = false;
            }
        }

        // Call this from outside to change per-codec frame sizes.
        // If allowCustom == false, then Custom frame sizes will be ignored.
        // If fixedLimits != NULL, then all fixed sizes in that list
        // will be displayed in the box. It will also change the maximum size
        // to whatever the bounding rect of all those numbers is.
        public void SetFrameSizeAndLimits(Size newFrameSize, bool allowCustom,
            int maxWidth, int maxHeight, List<Size> fixedLimits)
        {
            // Held across the whole rebuild so that the enabled state is worked out once, in the
            // SetFrameSize call at the end.
            this.DisableCheckFormValues++;
            this.FrameSize = newFrameSize;
            this.MaxSize = new System.Drawing.Size(maxWidth, maxHeight);
            // Stored as given, and read by the foreach below, so it has to be a list and not null.
            this.FixedLimits = fixedLimits;
            this.AllowCustom = allowCustom;

            // Step 1: Get a handle to every resolution size we want displayed in the box.
            List<String> sizeList = new List<string>();

            // Always allow the option of turning resizing off.
            sizeList.Add(NoResize);

            // Second, add all the common items in order of width.
            if (this.AllowCustom)
            {
                sizeList.Add(Custom);

                // Add widescreen resolutions first if needed.
                List<String> widescreenResolutions = new List<string>();
                // Codec table entries whose name parses to a size inside the original maxWidth x
                // maxHeight are shown only when custom sizes are allowed.
                foreach (CodecTable.FrameSize size in CodecTable.FrameSizes)
                {
                    widescreenResolutions.Add(size.DisplayedName);
                }

                foreach (String str in widescreenResolutions)
                {
                    Size parsedString = TextToResolution(str);

                    if (parsedString.Width <= maxWidth && parsedString.Height <= maxHeight)
                    {
                        sizeList.Add(str);
                    }
                }

            }

            // Add fixed limits next.
            foreach (Size limit in this.FixedLimits)
            {
                // Fixed sizes widen the bounds used below, so a fixed size larger than the codec
                // maximum still fits in the numeric boxes.
                if (maxWidth < limit.Width)
                {
                    maxWidth = limit.Width;
                }
                if (maxHeight < limit.Height)
                {
                    maxHeight = limit.Height;
                }
                String size = ResolutionToText(limit);
                if (!sizeList.Contains(size))
                {
                    sizeList.Add(size);
                }
            }

            // Recalculate the maximum and minimum values.
            foreach (CodecTable.FrameSize size in CodecTable.FrameSizes)
            {
                // This pass uses the widened bounds and runs even when AllowCustom is false, so
                // table sizes within the fixed limits are still listed.
                if (size.Width <= maxWidth && size.Height <= maxHeight)
                {
                    String name = ResolutionToText(new Size(size.Width, size.Height));
                    if (!sizeList.Contains(name))
                    {
                        sizeList.Add(name);
                    }
                }
            }

            // MaxSize keeps the original arguments, but the boxes take the widened bounds;
            // SetFrameSize compares against MaxSize and FixedLimits, not these values.
            numericWidth.Maximum = (decimal)maxWidth;
            numericHeight.Maximum = (decimal)maxHeight;

            this.DisableEvents++;
            this.SetComboBoxItems(comboBoxVideoFrameSize, sizeList);
            this.DisableEvents--;

            this.DisableCheckFormValues--;
            // Fits the stored size to the new limits and selects the matching combo entry.
            this.SetFrameSize(this.FrameSize);
            this.RecalculateAspectRatio();
        }

        // Useful to know if we are just doing normal widget events or if we mean it.
        private int DisableCheckFormValues = 0;
        // Happens when the code is changing the frame size control so that
        // it doesnt generate recursive widget events.
        private int DisableEvents = 0;

        // Handles text-to-resolution.
        private Size TextToResolution(string s)
        {
            /* 4 situations:
             * "%dx%d (%s/%d)"
             * "%d (%s)"
             * "Custom"
             * "No Resize"
             * NULL
             */
            if (s == null)
                return new Size(0, 0);

            if (s == Custom)
                return new Size(0, 0);

            if (s == NoResize)
                return new Size(0, 0);

            // For example, "640x480 (…)" splits into "640", "480" and so on, and only the first
            // two pieces are parsed; text that does not start with two numbers makes Int32.Parse
            // throw.
            string[] parsedString = s.Split(new Char[] { 'x', ' ' });

            return new Size(Int32.Parse(parsedString[0]), Int32.Parse(parsedString[1]));
        }
        // Handles resolution-to-text.
        private string ResolutionToText(Size size)
        {
            // 0x0 stands for no resizing, which keeps it round-trip with TextToResolution.
            if (size.Width == 0 && size.Height == 0)
            {
                return NoResize;
            }

            CodecTable.FrameSize frameSize = CodecTable.FindFrameSizeBySize(size.Width, size.Height);
            if (frameSize != null)
            {
                return frameSize.DisplayedName;
            }
            else
            {
                return String.Format("{0}x{1}", size.Width, size.Height);
            }
        }

        private void comboBoxVideoFrameSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            String item = (String)this.comboBoxVideoFrameSize.SelectedItem;

            // Before we prevent this event, we should change any widgets needed.
            if (this.DisableEvents > 0)
            {
                return;
            }

            // Choosing Custom resets both boxes to 32x32 and reports that size right away, without
            // going through SetFrameSize's limit check.
            if (item == Custom)
            {
                this.DisableCheckFormValues++;
                // Writes are made while DisableCheckFormValues is held, so the ValueChanged
                // handlers return and do not also call SetFrameSize.
                this.numericWidth.Value = 32;
                this.numericHeight.Value = 32;
                this.DisableCheckFormValues--;
                this.CheckFormValues();
                OnFrameSizeChanged(new Size((int)this.numericWidth.Value,
                                (int)this.numericHeight.Value));
                return;
            }

            // "No Resize" parses to 0x0, which SetFrameSize accepts because it fits inside any
            // non-negative MaxSize.
            Size size = TextToResolution(item);
            SetFrameSize(size);
            this.RecalculateAspectRatio();
        }

        private void RecalculateAspectRatio()
        {
            // Guards the division below when the width is 0.
            if (this.numericWidth.Value == 0)
            {
                this.AspectRatio = 1;
            }
            else
            {
                this.AspectRatio = (double)this.numericHeight.Value / (double)this.numericWidth.Value;
            }
        }

        private void numericWidth_ValueChanged(object sender, EventArgs e)
        {
            if (this.DisableCheckFormValues > 0)
            {
                return;
            }

            // Device-specific quick fixes are needed here to avoid setting the frame size too small.
            // On the Video iPod, frame sizes less than 32x32 cause the program to crash, and this code will
            // prevent that from happening (any resolution below 32x32 simply sets no resize)
            if ((int)this.numericWidth.Value < 32)
            {
                this.comboBoxVideoFrameSize.SelectedItem = NoResize;
            }
            else
            {
                if (this.checkBoxMaintainAspectRatio.Checked)
                {
                    // For example, width 640 with AspectRatio 0.75 gives height 480; the fraction
                    // is cut off, not rounded.
                    SetFrameSize(new Size((int)this.numericWidth.Value, (int)((int)this.numericWidth.Value * this.AspectRatio)));
                }
                else
                {
                    SetFrameSize(new Size((int)this.numericWidth.Value, (int)this.numericHeight.Value));
                }
            }
        }

        private void numericHeight_ValueChanged(object sender, EventArgs e)
        {
            if (this.DisableCheckFormValues > 0)
            {
                return;
            }

            // Device-specific quick fixes are needed here to avoid setting the frame size too small.
            // On the Video iPod, frame sizes less than 32x32 cause the program to crash, and this code will
            // prevent that from happening (any resolution below 32x32 simply sets no resize)
            if ((int)this.numericHeight.Value < 32)
            {
                this.comboBoxVideoFrameSize.SelectedItem = NoResize;
            }
            else
            {
                if (this.checkBoxMaintainAspectRatio.Checked)
                {
                    // For example, height 480 with AspectRatio 0.75 gives width 640.
                    SetFrameSize(new Size((int)((int)this.numericHeight.Value / this.AspectRatio), (int)this.numericHeight.Value));
                }
                else
                {
                    SetFrameSize(new Size((int)this.numericWidth.Value, (int)this.numericHeight.Value));
                }
            }
        }

        private void checkBoxMaintainAspectRatio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxMaintainAspectRatio.Checked)
            {
                this.RecalculateAspectRatio();
            }
        }

        private void wXHLabel_Click(object sender, EventArgs e)
        {

        }
    }
}
