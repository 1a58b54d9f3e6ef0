/*
 * A timeline strip: two markers pick a start and end frame, a thumb marks the current frame, four
 * buttons step or jump the current frame, and labels show a title and elapsed over total time.
 * Frames are kept as ints and mapped linearly onto a track inside timelineBar. Property setters go
 * through UpdateControls, which normalizes the frames and repositions the markers and the thumb,
 * while the drag handlers map pixel positions back to frames. OnTimelineChangedEvent reports
 * through TimelineChangedEvent only while enabled, and only when the start, end or current frame
 * differs from the last reported values.
 */
using System;
using System.Windows.Forms;

namespace lannera
{
	public class TimelineControl : UserControl
    {
        /// <summary>
        /// Windows message asking for the background to be erased; WndProc answers it itself.
        /// </summary>
        public const int WM_ERASEBKGND = 0x0014;
		private ImageButton imageFastBackward;
		private ImageButton imageBackward;
		private ImageButton imageFastForward;
		private ImageButton imageForward;
        private TimelineBarControl timelineBar;
        private TimelineMovableControl movableStart;
        private TimelineMovableControl movableEnd;
        private TimelineMovableControl movableThumb;
		private Label labelClipTitle;
        private Label labelClipDuration;
        /// <summary>
        /// Per-part flags; a movable part is enabled only when both its flag and Enabled are true.
        /// </summary>
        private bool _ThumbEnabled = true;
        private bool _StartEnabled = true;
        private bool _EndEnabled = true;
        /// <summary>
        /// Backing frame values; the getters add 0.5 and truncate, which for these int fields
        /// returns the stored value when it is zero or more.
        /// </summary>
        private int _StartFrame;
        private int _EndFrame;
        private int _CurrentFrame;
        private int _MaxFrame;
        /// <summary>
        /// Frames last passed to handlers; they start at 0 and decide whether
        /// OnTimelineChangedEvent reports anything.
        /// </summary>
        private int LastKnownStartFrame;
        private int LastKnownEndFrame;
        private int LastKnownCurrentFrame;
        /// <summary>
        /// Backing delegate for TimelineChangedEvent, whose add and remove are Synchronized and so
        /// lock on the instance.
        /// </summary>
        private TimelineChangedEventHandler timelineChanged;
        private double _ClipDuration;
        private System.ComponentModel.IContainer components;

        public TimelineControl()
        {
            this.InitializeComponent();
            // Going through the setters lays out the markers; with MaxFrame still 0,
            // ConsistencyCheck raises end to 1, the clamp brings it back to 0, and the markers sit
            // at both ends of the track.
            this.StartFrame = 0;
            this.EndFrame = 0;
            this.CurrentFrame = 0;
        }

        /// <summary>
        /// Hides Control.Enabled, so the propagation runs only when set through a TimelineControl
        /// reference; set through a base type it changes only the control itself.
        /// </summary>
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;

                imageBackward.Enabled = value;
                imageFastBackward.Enabled = value;
                timelineBar.Enabled = value;
                imageFastForward.Enabled = value;
                imageForward.Enabled = value;

                // Assigning each flag to itself reruns its setter, recomputing the movable part's
                // Enabled from the new value.
                ThumbEnabled = ThumbEnabled;// propagate to components
                StartEnabled = StartEnabled;
                EndEnabled = EndEnabled;
            }
        }
        public bool ThumbEnabled 
        { 
            get 
            {	
                return this._ThumbEnabled;
            }
            set
            {
                _ThumbEnabled = value;
                movableThumb.Enabled = (this.Enabled && this.ThumbEnabled);
            }
        }
        public bool StartEnabled
        {
            get
            {
                return this._StartEnabled;
            }
            set
            {
                _StartEnabled = value;
                movableStart.Enabled = (this.Enabled && this.StartEnabled);
            }
        }
        public bool EndEnabled
        {
            get
            {
                return this._EndEnabled;
            }
            set
            {
                _EndEnabled = value;
                movableEnd.Enabled = (this.Enabled && this.EndEnabled);
            }
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg) { 
                case WM_ERASEBKGND:
                    // A nonzero result tells Windows the background is erased, so the default
                    // erase before painting is skipped.
                    m.Result = new IntPtr(1);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Carries the three frames, as read through the rounding getters, at the moment of a
        /// report.
        /// </summary>
        public class TimelineChangedEventArgs
        {
            public int StartFrame;
            public int CurrentFrame;
            public int EndFrame;

            public TimelineChangedEventArgs(
                int startFrame,
                int currentFrame,
                int endFrame
            ) 
            { 
                this.StartFrame = startFrame;
                this.CurrentFrame = currentFrame;
                this.EndFrame = endFrame;
            }
        }
        public delegate void TimelineChangedEventHandler(TimelineChangedEventArgs ea);
        public event TimelineChangedEventHandler TimelineChangedEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.timelineChanged += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.timelineChanged -= value;
            }
        }
        public string ClipTitle
        {
            get
            {
                return this.labelClipTitle.Text;
            }
            set 
            {
                labelClipTitle.Text = value;
            }
        }
        public double ClipDuration
        {
            get
            {
                return this._ClipDuration;
            }
            set 
            {
                _ClipDuration = value;
                UpdateClipDuration();
            }
        }
        public int StartFrame
        {
            get
            {
                return (int)(this._StartFrame + 0.5);
            }
            set 
            {
                _StartFrame = value;
                this.UpdateControls();
            }
        }
        public int EndFrame
        {
            get
            {
				return (int)(this._EndFrame + 0.5);
            }
            set 
            {
				_EndFrame = value;
				this.UpdateControls();
            }
        }
        public int CurrentFrame
        {
            get
            {
				return (int)( this._CurrentFrame + 0.5 );
            }
            set
            {
				_CurrentFrame = value;

				this.UpdateClipDuration();
                this.UpdateControls();
            }
        }
        public int MaxFrame
        {
            get
            {
				return (int)( this._MaxFrame + 0.5 );
            }
            set 
            {
				_MaxFrame = value;
				this.UpdateControls();
            }
        }

        /// <summary>
        /// Keeps end at least 1 and start below end: end 0 becomes 1, and start 10 with end 10
        /// becomes start 9. It does not clamp to MaxFrame; UpdateBarPosition does that afterwards.
        /// </summary>
        private void ConsistencyCheck() 
        {
			if (_EndFrame == 0) {
				_EndFrame = 1;
			}

            if (_StartFrame >= _EndFrame) 
            {
                _StartFrame = _EndFrame - 1;
            }

        }

        private void UpdateClipDuration() 
        {
            string currentFrameDisplayString;
            if (MaxFrame != 0)
            {
                // Elapsed time scales ClipDuration by CurrentFrame over MaxFrame+1 frames:
                // ClipDuration 60, MaxFrame 299 and frame 150 give 60*150/300 = 30. ClipDuration
                // is double, so this is not integer division.
                currentFrameDisplayString = Utils.DoubleToMaskedDuration(this.ClipDuration * this.CurrentFrame / (MaxFrame + 1), true);
            }
            else 
            {
                currentFrameDisplayString = Utils.DoubleToMaskedDuration(0, true);
            }
            string totalClipDurationDisplayString = Utils.DoubleToMaskedDuration(this.ClipDuration, true);
            labelClipDuration.Text = string.Format("{0} / {1}", currentFrameDisplayString, totalClipDurationDisplayString);
        }

        public void UpdateControls() 
        {
            // The track starts 5 pixels into timelineBar and is 8 pixels narrower than it: with
            // the bar at X 77 and width 348, the offset is 82 and the width is 340.
            double timelineOffset = (double)timelineBar.Location.X + 5;
            double timelineWidth = (double)timelineBar.Width - 8;

            // Start and end are normalized and clamped to MaxFrame first; the current frame is
            // clamped and the thumb placed afterwards.
            this.ConsistencyCheck();

            UpdateBarPosition();
           
			if (this._CurrentFrame > this.MaxFrame) 
			{
				this._CurrentFrame = this.MaxFrame;
			}

            int moveThumbX;
            if (MaxFrame == 0)
            {
                moveThumbX = (int)timelineOffset;
            }
            else 
            {
                // Frame to pixel is offset + frame*width/(MaxFrame+1): on the 82/340 track with
                // MaxFrame 339, frame 170 lands at 252 and frame 339 at 421, one frame short of
                // the track end.
                moveThumbX = (int)(timelineOffset + CurrentFrame * timelineWidth / (MaxFrame + 1));
            }

            // The thumb may move over the whole track, independent of the markers.
            movableThumb.MinX = (int)timelineOffset;
            movableThumb.MaxX = (int)(timelineOffset + timelineWidth);
            movableThumb.PositionX = moveThumbX;
        }

        /// <summary>
        /// Places the thumb with the same mapping as UpdateControls, leaving the markers where they
        /// are.
        /// </summary>
        private void UpdateThumbPosition() 
		{
            double timelineOffset = (double)timelineBar.Location.X + 5;
            double timelineWidth = (double)timelineBar.Width - 8;

            this.ConsistencyCheck();
           
			if (this._CurrentFrame > this.MaxFrame) 
			{
				this._CurrentFrame = this.MaxFrame;
			}

            int moveThumbX;
            if (MaxFrame == 0)
            {
                moveThumbX = (int)timelineOffset;
            }
            else 
            {
                moveThumbX = (int)(timelineOffset + CurrentFrame * timelineWidth / (MaxFrame + 1));
            }

            movableThumb.MinX = (int)timelineOffset;
            movableThumb.MaxX = (int)(timelineOffset + timelineWidth);
            movableThumb.PositionX = moveThumbX;
		}

        private void UpdateBarPosition() 
		{
            double timelineOffset = (double)timelineBar.Location.X + 5;
            double timelineWidth = (double)timelineBar.Width - 8;

            this.ConsistencyCheck();

            // Clamped after ConsistencyCheck, so with MaxFrame 0 an end raised to 1 comes back to
            // 0.
            if (this._StartFrame > this.MaxFrame) 
            {
                this._StartFrame = this.MaxFrame;
            }
            if (this._EndFrame > this.MaxFrame) 
            {
                this._EndFrame = this.MaxFrame;
            }

            int moveStartX;
            int moveEndX;
            // With MaxFrame 0 the markers sit at the two ends of the track.
            if (MaxFrame == 0)
            {
                moveStartX = (int)timelineOffset;
                moveEndX = (int)(timelineOffset + timelineWidth);
            }
            else 
            {
                moveStartX = (int)(timelineOffset + StartFrame * timelineWidth / (MaxFrame + 1));
                moveEndX = (int)(timelineOffset + EndFrame * timelineWidth / (MaxFrame + 1));
            }

            movableStart.MinX = (int)timelineOffset;
            // Each marker's limit is the other's position, so neither can be dragged past the
            // other.
            movableStart.MaxX = moveEndX;
            movableStart.PositionX = moveStartX;

            movableEnd.MinX = moveStartX;
            movableEnd.MaxX = (int)(timelineOffset + timelineWidth);
            movableEnd.PositionX = moveEndX;

            // Bar positions are relative to the start of the track, not to the control.
            timelineBar.StartPosition = movableStart.PositionX - (int)timelineOffset;
            timelineBar.EndPosition = movableEnd.PositionX - (int)timelineOffset;
		}

		private void TimelineControl_ClientSizeChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

        public void OnTimelineChangedEvent() 
        {
            // A disabled control reports nothing and leaves the last known values alone, so a
            // change made while disabled can be reported by a later call.
            if (!this.Enabled) 
            {
                return;
            }
            this.ConsistencyCheck();
		    // Fires once for any difference among the three frames; pressing Backward at frame 0
		    // changes nothing and so fires nothing.
		    if ( this._StartFrame != this.LastKnownStartFrame || this._EndFrame != this.LastKnownEndFrame || this._CurrentFrame != this.LastKnownCurrentFrame ) 
            {
                if (timelineChanged != null) timelineChanged.Invoke(new TimelineChangedEventArgs(StartFrame, CurrentFrame, EndFrame));
                this.LastKnownStartFrame = this._StartFrame;
                this.LastKnownEndFrame = this._EndFrame;
                this.LastKnownCurrentFrame = this.CurrentFrame;
            }
        }

		#region movables listeners
		private void movableStart_MovableDraggedEvent(int newPosition)
		{
			double timelineOffset = (double)timelineBar.Location.X + 5;
			double timelineWidth = (double)timelineBar.Width - 8;

			// The end marker's lower limit follows the start marker during the drag.
			movableEnd.MinX = movableStart.PositionX;
			timelineBar.StartPosition = movableStart.PositionX - (int)timelineOffset;
			timelineBar.EndPosition = movableEnd.PositionX - (int)timelineOffset;

            // Pixel to frame in integer arithmetic, truncating: on the 82/340 track with MaxFrame
            // 99, a marker at 252 gives 170*100/340 = 50.
            this._StartFrame = (movableStart.PositionX - (int)timelineOffset) * (MaxFrame + 1) / (int)timelineWidth;

            // Snaps the markers to the pixel of the computed frame and reapplies the clamps.
            UpdateBarPosition();
			// Repaints immediately, before handlers run.
			this.Update();
            OnTimelineChangedEvent();
		}

		private void movableEnd_MovableDraggedEvent(int newPosition)
		{
			double timelineOffset = (double)timelineBar.Location.X + 5;
			double timelineWidth = (double)timelineBar.Width - 8;

			movableStart.MaxX = movableEnd.PositionX;
			timelineBar.StartPosition = movableStart.PositionX - (int)timelineOffset;
			timelineBar.EndPosition = movableEnd.PositionX - (int)timelineOffset;


            this._EndFrame = (movableEnd.PositionX - (int)timelineOffset) * (MaxFrame + 1) / (int)timelineWidth;

            // Keeps end past start: start 50 and a computed end of 50 give 51.
            if (this._EndFrame <= this._StartFrame) 
            {
                this._EndFrame = this._StartFrame + 1;
            }

            UpdateBarPosition();
			this.Update();
            OnTimelineChangedEvent();
		}

		private void movableThumb_MovableDraggedEvent(int newPosition)
		{
			double timelineOffset = (double)timelineBar.Location.X + 5;
			double timelineWidth = (double)timelineBar.Width - 8;
			// The thumb uses double arithmetic rounded to nearest: with MaxFrame 99, position 253
			// gives 171*100/340 ≈ 50.3, so 50, and the track end 422 gives 100, which is clamped
			// to 99.
			double rawNum = (((double)(movableThumb.PositionX) - timelineOffset) * ((double)(MaxFrame + 1) / timelineWidth));
			this._CurrentFrame = ((int)(rawNum + 0.5));

            if (this._CurrentFrame > this.MaxFrame) 
            {
                this._CurrentFrame = this.MaxFrame;
            }
            // UpdateControls is not called here, so the thumb stays where it was dropped instead
            // of snapping to its frame's pixel.
            UpdateClipDuration();

            Console.WriteLine("dragged frame {0}", this._CurrentFrame);
			
			this.Update();
            OnTimelineChangedEvent();

		}
		#endregion

		#region imageButtons Listeners
		private void imageFastBackward_Click(object sender, EventArgs e)
		{
			// Each button sets the frame through CurrentFrame, which clamps and relays out, then
			// reports only if the frame actually changed.
			this.CurrentFrame = 0;
			OnTimelineChangedEvent();
		}

		private void imageBackward_Click(object sender, EventArgs e)
		{
			if (CurrentFrame > 0)
			{ 
				CurrentFrame--;
			}
			OnTimelineChangedEvent();
		}

		private void imageForward_Click(object sender, EventArgs e)
		{
            if (CurrentFrame < MaxFrame)
			{
				CurrentFrame++;
			}
			OnTimelineChangedEvent();
		}

		private void imageFastForward_Click(object sender, EventArgs e)
		{
            CurrentFrame = MaxFrame;
			OnTimelineChangedEvent();
		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// The step buttons start disabled until Enabled is set; timelineBar is anchored left and
        /// right so its width follows the control, and ClientSizeChanged recomputes all positions
        /// from the new width.
        /// </summary>
        private void InitializeComponent()
        {
			this.labelClipTitle = new System.Windows.Forms.Label();
			this.labelClipDuration = new System.Windows.Forms.Label();
			this.movableThumb = new lannera.TimelineMovableControl();
			this.movableEnd = new lannera.TimelineMovableControl();
			this.movableStart = new lannera.TimelineMovableControl();
			this.timelineBar = new lannera.TimelineBarControl();
			this.imageForward = new lannera.ImageButton();
			this.imageFastForward = new lannera.ImageButton();
			this.imageBackward = new lannera.ImageButton();
			this.imageFastBackward = new lannera.ImageButton();
			this.SuspendLayout();
			// 
			// labelClipTitle
			// 
			this.labelClipTitle.AutoSize = true;
			this.labelClipTitle.BackColor = System.Drawing.Color.Transparent;
			this.labelClipTitle.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.labelClipTitle.Location = new System.Drawing.Point(5, 45);
			this.labelClipTitle.Name = "labelClipTitle";
			this.labelClipTitle.Size = new System.Drawing.Size(144, 13);
			this.labelClipTitle.TabIndex = 9;
			this.labelClipTitle.Text = "The title of the input clip here";
			// 
			// labelClipDuration
			// 
			this.labelClipDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelClipDuration.BackColor = System.Drawing.Color.Transparent;
			this.labelClipDuration.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.labelClipDuration.Location = new System.Drawing.Point(352, 45);
			this.labelClipDuration.Name = "labelClipDuration";
			this.labelClipDuration.Size = new System.Drawing.Size(143, 13);
			this.labelClipDuration.TabIndex = 10;
			this.labelClipDuration.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// movableThumb
			// 
			this.movableThumb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.movableThumb.BackColor = System.Drawing.Color.Transparent;
			this.movableThumb.DisabledImage = global::lannera.Properties.Resources.postthumb_gray;
			this.movableThumb.HilightedImage = global::lannera.Properties.Resources.postthumb_over;
			this.movableThumb.HotspotX = 5;
			this.movableThumb.Location = new System.Drawing.Point(-5, 11);
			this.movableThumb.MaxX = 0;
			this.movableThumb.MinX = 0;
			this.movableThumb.Name = "movableThumb";
			this.movableThumb.NormalImage = global::lannera.Properties.Resources.postthumb_norm;
			this.movableThumb.PositionX = 0;
			this.movableThumb.Size = new System.Drawing.Size(9, 13);
			this.movableThumb.TabIndex = 8;
			this.movableThumb.MovableDraggedEvent += new lannera.TimelineMovableControl.MovableDraggedEventHandler(this.movableThumb_MovableDraggedEvent);
			// 
			// movableEnd
			// 
			this.movableEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.movableEnd.BackColor = System.Drawing.Color.Transparent;
			this.movableEnd.DisabledImage = global::lannera.Properties.Resources.rh_marker_gray;
			this.movableEnd.HilightedImage = global::lannera.Properties.Resources.rh_marker_over;
			this.movableEnd.HotspotX = 0;
			this.movableEnd.Location = new System.Drawing.Point(0, 22);
			this.movableEnd.MaxX = 0;
			this.movableEnd.MinX = 0;
			this.movableEnd.Name = "movableEnd";
			this.movableEnd.NormalImage = global::lannera.Properties.Resources.rh_marker_norm;
			this.movableEnd.PositionX = 0;
			this.movableEnd.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.movableEnd.Size = new System.Drawing.Size(12, 15);
			this.movableEnd.TabIndex = 7;
			this.movableEnd.MovableDraggedEvent += new lannera.TimelineMovableControl.MovableDraggedEventHandler(this.movableEnd_MovableDraggedEvent);
			// 
			// movableStart
			// 
			this.movableStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.movableStart.BackColor = System.Drawing.Color.Transparent;
			this.movableStart.DisabledImage = global::lannera.Properties.Resources.lh_marker_gray;
			this.movableStart.HilightedImage = global::lannera.Properties.Resources.lh_marker_over;
			this.movableStart.HotspotX = 12;
			this.movableStart.Location = new System.Drawing.Point(-12, 22);
			this.movableStart.MaxX = 0;
			this.movableStart.MinX = 0;
			this.movableStart.Name = "movableStart";
			this.movableStart.NormalImage = global::lannera.Properties.Resources.lh_marker_norm;
			this.movableStart.PositionX = 0;
			this.movableStart.Size = new System.Drawing.Size(12, 15);
			this.movableStart.TabIndex = 6;
			this.movableStart.MovableDraggedEvent += new lannera.TimelineMovableControl.MovableDraggedEventHandler(this.movableStart_MovableDraggedEvent);
			// 
			// timelineBar
			// 
			this.timelineBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.timelineBar.BackColor = System.Drawing.Color.Transparent;
			this.timelineBar.EndPosition = 300;
			this.timelineBar.Location = new System.Drawing.Point(77, 12);
			this.timelineBar.Name = "timelineBar";
			this.timelineBar.Size = new System.Drawing.Size(348, 15);
			this.timelineBar.StartPosition = 100;
			this.timelineBar.TabIndex = 5;
			// 
			// imageForward
			// 
			this.imageForward.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.imageForward.BackColor = System.Drawing.Color.Transparent;
			this.imageForward.DisabledImage = global::lannera.Properties.Resources.goforward_gray;
			this.imageForward.Enabled = false;
			this.imageForward.HighlitedImage = global::lannera.Properties.Resources.goforward_over;
			this.imageForward.Location = new System.Drawing.Point(434, 1);
			this.imageForward.Margin = new System.Windows.Forms.Padding(0);
			this.imageForward.Name = "imageForward";
			this.imageForward.NormalImage = global::lannera.Properties.Resources.goforward_norm;
			this.imageForward.Size = new System.Drawing.Size(26, 36);
			this.imageForward.TabIndex = 4;
			this.imageForward.Click += new System.EventHandler(this.imageForward_Click);
			// 
			// imageFastForward
			// 
			this.imageFastForward.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.imageFastForward.BackColor = System.Drawing.Color.Transparent;
			this.imageFastForward.DisabledImage = global::lannera.Properties.Resources.next_gray;
			this.imageFastForward.Enabled = false;
			this.imageFastForward.HighlitedImage = global::lannera.Properties.Resources.next_over;
			this.imageFastForward.Location = new System.Drawing.Point(460, 1);
			this.imageFastForward.Margin = new System.Windows.Forms.Padding(0);
			this.imageFastForward.Name = "imageFastForward";
			this.imageFastForward.NormalImage = global::lannera.Properties.Resources.next_normal;
			this.imageFastForward.Size = new System.Drawing.Size(26, 36);
			this.imageFastForward.TabIndex = 3;
			this.imageFastForward.Click += new System.EventHandler(this.imageFastForward_Click);
			// 
			// imageBackward
			// 
			this.imageBackward.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.imageBackward.BackColor = System.Drawing.Color.Transparent;
			this.imageBackward.DisabledImage = global::lannera.Properties.Resources.goback_gray;
			this.imageBackward.Enabled = false;
			this.imageBackward.HighlitedImage = global::lannera.Properties.Resources.goback_over;
			this.imageBackward.Location = new System.Drawing.Point(40, 1);
			this.imageBackward.Margin = new System.Windows.Forms.Padding(0);
			this.imageBackward.Name = "imageBackward";
			this.imageBackward.NormalImage = global::lannera.Properties.Resources.goback_norm;
			this.imageBackward.Size = new System.Drawing.Size(26, 36);
			this.imageBackward.TabIndex = 2;
			this.imageBackward.Click += new System.EventHandler(this.imageBackward_Click);
			// 
			// imageFastBackward
			// 
			this.imageFastBackward.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.imageFastBackward.BackColor = System.Drawing.Color.Transparent;
			this.imageFastBackward.DisabledImage = global::lannera.Properties.Resources.prev_gray;
			this.imageFastBackward.Enabled = false;
			this.imageFastBackward.HighlitedImage = global::lannera.Properties.Resources.prev_over;
			this.imageFastBackward.Location = new System.Drawing.Point(14, 1);
			this.imageFastBackward.Margin = new System.Windows.Forms.Padding(0);
			this.imageFastBackward.Name = "imageFastBackward";
			this.imageFastBackward.NormalImage = global::lannera.Properties.Resources.prev_norm;
			this.imageFastBackward.Size = new System.Drawing.Size(26, 36);
			this.imageFastBackward.TabIndex = 1;
			this.imageFastBackward.Click += new System.EventHandler(this.imageFastBackward_Click);
			// 
			// TimelineControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.InfoText;
			this.BackgroundImage = global::lannera.Properties.Resources.playback_bg_tile;
			this.Controls.Add(this.labelClipDuration);
			this.Controls.Add(this.labelClipTitle);
			this.Controls.Add(this.movableThumb);
			this.Controls.Add(this.movableEnd);
			this.Controls.Add(this.movableStart);
			this.Controls.Add(this.timelineBar);
			this.Controls.Add(this.imageForward);
			this.Controls.Add(this.imageFastForward);
			this.Controls.Add(this.imageBackward);
			this.Controls.Add(this.imageFastBackward);
			this.DoubleBuffered = true;
			this.Name = "TimelineControl";
			this.Size = new System.Drawing.Size(500, 68);
			this.ClientSizeChanged += new System.EventHandler(this.TimelineControl_ClientSizeChanged);
			this.ResumeLayout(false);
			this.PerformLayout();
        }
    }
}
