using System;
using System.Drawing;
using System.Windows.Forms;

namespace lannera
{
    /// <summary>
    /// A marker on the timeline that the mouse drags sideways. PositionX is the x of its hotspot
    /// in the parent, kept within MinX..MaxX; the control sits HotspotX pixels left of it. Each
    /// drag step that moves it raises MovableDraggedEvent with the new PositionX. Drawn from three
    /// images as ImageButton is: disabled, highlighted (hovered or dragged), normal.
    /// </summary>
    public class TimelineMovableControl : UserControl
    {
        public delegate void MovableDraggedEventHandler(int newPosition);
        public event MovableDraggedEventHandler MovableDraggedEvent;

        private bool HasHilight;
        private bool Dragging;
        /// <summary>
        /// Mouse x within the control when the drag began.
        /// </summary>
        private int GrabX;

        private Image _NormalImage = null;
        public Image NormalImage
        {
            get { return _NormalImage; }
            set { _NormalImage = value; Invalidate(); }
        }

        private Image _HilightedImage = null;
        public Image HilightedImage
        {
            get { return _HilightedImage; }
            set { _HilightedImage = value; Invalidate(); }
        }

        private Image _DisabledImage = null;
        public Image DisabledImage
        {
            get { return _DisabledImage; }
            set { _DisabledImage = value; Invalidate(); }
        }

        private int _HotspotX = 0;
        public int HotspotX
        {
            get { return _HotspotX; }
            set { _HotspotX = value; }
        }

        private int _MinX = 0;
        public int MinX
        {
            get { return _MinX; }
            set { _MinX = value; }
        }

        private int _MaxX = 0;
        public int MaxX
        {
            get { return _MaxX; }
            set { _MaxX = value; }
        }

        private int _PositionX = 0;
        /// <summary>
        /// Clamped to MaxX, then to MinX, when set; setting it moves the control.
        /// </summary>
        public int PositionX
        {
            get { return _PositionX; }
            set
            {
                int x = value;
                if (x > MaxX)
                    x = MaxX;
                if (x < MinX)
                    x = MinX;
                _PositionX = x;
                Left = x - HotspotX;
            }
        }

        public TimelineMovableControl()
        {
            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Transparent;
            DoubleBuffered = true;
            Name = "TimelineMovableControl";
            ResumeLayout(false);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image image;
            if (!Enabled && DisabledImage != null)
                image = DisabledImage;
            else if ((HasHilight || Dragging) && HilightedImage != null)
                image = HilightedImage;
            else
                image = NormalImage;
            if (image != null)
                e.Graphics.DrawImage(image, 0, 0, image.Width, image.Height);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            HasHilight = false;
            Dragging = false;
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (Enabled)
            {
                HasHilight = true;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            HasHilight = false;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (Enabled && e.Button == MouseButtons.Left)
            {
                Dragging = true;
                GrabX = e.X;
                Invalidate();
            }
        }

        /// <summary>
        /// The control moves with the mouse, so the offset from the grab point is the distance
        /// still to go. A move without the left button, after the button was released elsewhere,
        /// does not drag.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!Dragging || (e.Button & MouseButtons.Left) == 0)
                return;

            int oldPosition = PositionX;
            PositionX = oldPosition + e.X - GrabX;
            if (PositionX != oldPosition && MovableDraggedEvent != null)
                MovableDraggedEvent(PositionX);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
            {
                Dragging = false;
                Invalidate();
            }
        }
    }
}
