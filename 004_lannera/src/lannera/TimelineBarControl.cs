/*
 * Draws a timeline bar: a tiled background, then a framed track with left and right end caps, then
 * a filled segment between StartPosition and EndPosition. The constructor loads the images from
 * resources before InitializeComponent hooks up Paint. Each position setter calls ForceRepaint, so
 * a change redraws at once. Painting runs from the Paint handler to DrawBackground and then
 * DrawBar, and both are built on DrawTiled.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lannera
{
    public class TimelineBarControl : System.Windows.Forms.UserControl
    {
        public TimelineBarControl()
        {
            // With Opaque and AllPaintingInWmPaint the background is not erased first, so
            // DrawBackground must cover the whole client area on every paint.
            this.SetStyle(ControlStyles.UserPaint |
              ControlStyles.AllPaintingInWmPaint |
              ControlStyles.OptimizedDoubleBuffer |
              ControlStyles.Opaque, true);

            this.BackgroundBody = global::lannera.Properties.Resources.playback_bg_tile;
            this.BarHead = global::lannera.Properties.Resources.progress_bg_lh_endcap;
            this.BarBody = global::lannera.Properties.Resources.progress_bg_chunk;
            this.BarTail = global::lannera.Properties.Resources.progress_bg_rh_endcap;
            this.BarBodyFilled = global::lannera.Properties.Resources.progress_lime_chunk;

            InitializeComponent();

            this.ForceRepaint();
        }

        private System.ComponentModel.IContainer components = null;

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
            this.SuspendLayout();
            // 
            // TimelineBarControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "TimelineBarControl";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TimelineBarControl_Paint);
            this.ResumeLayout(false);

        }

        // The "StartPosition" of the bar control.
        public int StartPosition
        {
            get { return _StartPosition; }
            set
            {
                this._StartPosition = value;
                this.ForceRepaint();
            }
        }
        private int _StartPosition = 100;

        // The end time of where the thumb is currently.
        public int EndPosition
        {
            get { return _EndPosition; }
            set
            {
                this._EndPosition = value;
                this.ForceRepaint();
            }
        }
        private int _EndPosition = 300;

        // Rectangle that the actual thumb is in.
        public Rectangle ThumbRect = new Rectangle();

        private Image BackgroundBody;
        private Image BarHead;
        private Image BarBody;
        private Image BarTail;
        private Image BarBodyFilled;

        // DrawTiled draws an image, where there is a "head", the middle
        // is a "body" which can be repeatedly tiled, and the tail --
        // plus a ySourceOrigin, the row of the body image the tiles
        // are taken from.
        private void DrawTiled(Graphics g, Rectangle rc, Image head, Image body, Image tail, int ySourceOrigin)
        {
            int left = rc.Left;
            int top = rc.Top;
            int right = rc.Right;
            int bottom = rc.Bottom;

            // Empty or inverted rectangles draw nothing; a filled segment with EndPosition below
            // StartPosition has negative width and ends here.
            if (right <= left)
                return;

            if (head != null)
            {
                g.DrawImage(head, left, top, head.Width, head.Height);
                left += head.Width;
            }

            if (tail != null)
            {
                // Space for the tail is reserved so the body tiles stop where the tail begins.
                right -= tail.Width;
            }

            while (left < right)
            {
                // The last tile is cropped: with 50 px left and a 32 px wide body, one tile of 32
                // px is drawn, then one of 18 px from the leftmost 18 columns of the source.
                int width = right - left;
                if (width > body.Width)
                    width = body.Width;

                // Each tile is drawn at the body image's own height, not rc.Height, so the image
                // size sets the drawn height.
                g.DrawImage(body,
                  new Rectangle(left, top, width, body.Height),
                  new Rectangle(0, ySourceOrigin, width, body.Height),
                  GraphicsUnit.Pixel);

                left += width;
            }

            if (tail != null)
            {
                g.DrawImage(tail, right, top, tail.Width, tail.Height);
            }
        }

        private void DrawBackground(Graphics g)
        {
            // Background tiles are taken from row 10 of the source image downward.
            DrawTiled(g, ClientRectangle, null, BackgroundBody, null, 10);
        }

        private void DrawBar(Graphics g)
        {
            Rectangle rcProgressBar = new Rectangle(2, 2, ClientRectangle.Width - 4, ClientRectangle.Height - 4);
            // The filled rectangle is offset by the head width plus the 2 px inset, so positions
            // are pixel offsets past the left end cap; a 5 px head with Start 100 and End 300
            // gives x = 107 and width 200.
            Rectangle rcProgressBarFilled = new Rectangle(BarHead.Width + StartPosition + 2, 2, EndPosition - StartPosition, ClientRectangle.Height - 4);

            DrawTiled(g, rcProgressBar, BarHead, BarBody, BarTail, 0);
            DrawTiled(g, rcProgressBarFilled, null, BarBodyFilled, null, 0);
        }

        private void TimelineBarControl_Paint(object sender, PaintEventArgs e)
        {
            DrawBackground(e.Graphics);
            DrawBar(e.Graphics);
        }

        private void ForceRepaint()
        {
            this.Invalidate();
            // Update paints the invalidated area immediately rather than on a later pass of the
            // message loop.
            this.Update();
        }

    }
}
