using System;
using System.Drawing;
using System.Windows.Forms;

namespace lannera
{
    /// <summary>
    /// Progress bar drawn from the progress_* images: the empty bar (left cap, tiled chunk, right
    /// cap) across the control and the lime chunk over the part done. A finite bar fills
    /// value/max of the space between the caps; a bar that is not finite shows a lime block that
    /// slides across it, moved on by each SetProgressBar call.
    /// </summary>
    public class ProgressBarControl : Control
    {
        /// <summary>
        /// Share of the inner width taken by the sliding block, and the time it takes to cross.
        /// </summary>
        private const int SlidingBlockDivisor = 5;
        private const int SlidingPeriodMilliseconds = 2000;

        private bool Finite = true;
        private int Value = 0;
        private int Maximum = 100;

        private Image BarHead;
        private Image BarBody;
        private Image BarTail;
        private Image BarBodyFilled;

        public ProgressBarControl()
        {
            SetStyle(ControlStyles.UserPaint |
              ControlStyles.AllPaintingInWmPaint |
              ControlStyles.OptimizedDoubleBuffer |
              ControlStyles.ResizeRedraw |
              ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
            BackColor = Color.Transparent;
            TabStop = false;

            BarHead = Properties.Resources.progress_bg_lh_endcap;
            BarBody = Properties.Resources.progress_bg_chunk;
            BarTail = Properties.Resources.progress_bg_rh_endcap;
            BarBodyFilled = Properties.Resources.progress_lime_chunk;
        }

        /// <summary>
        /// finite false ignores value and max. A finite bar repaints only when its values change.
        /// </summary>
        public void SetProgressBar(bool finite, int value, int max)
        {
            if (finite && Finite && value == Value && max == Maximum)
                return;
            Finite = finite;
            Value = value;
            Maximum = max;
            Invalidate();
        }

        /// <summary>
        /// Draws head and tail at their own size at the ends of rc and tiles the body between
        /// them, cropping the last tile, as TimelineBarControl does.
        /// </summary>
        private static void DrawTiled(Graphics g, Rectangle rc, Image head, Image body, Image tail)
        {
            int left = rc.Left;
            int right = rc.Right;

            if (right <= left)
                return;

            if (head != null)
            {
                g.DrawImage(head, left, rc.Top, head.Width, head.Height);
                left += head.Width;
            }

            if (tail != null)
            {
                right -= tail.Width;
            }

            while (left < right)
            {
                int width = right - left;
                if (width > body.Width)
                    width = body.Width;

                g.DrawImage(body,
                  new Rectangle(left, rc.Top, width, body.Height),
                  new Rectangle(0, 0, width, body.Height),
                  GraphicsUnit.Pixel);

                left += width;
            }

            if (tail != null)
            {
                g.DrawImage(tail, right, rc.Top, tail.Width, tail.Height);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The bar is centred vertically on its own height.
            int top = (ClientRectangle.Height - BarBody.Height) / 2;
            DrawTiled(e.Graphics, new Rectangle(0, top, ClientRectangle.Width, BarBody.Height), BarHead, BarBody, BarTail);

            int innerLeft = BarHead.Width;
            int innerWidth = ClientRectangle.Width - BarHead.Width - BarTail.Width;
            if (innerWidth <= 0)
                return;

            int filledLeft;
            int filledWidth;
            if (Finite)
            {
                filledLeft = innerLeft;
                filledWidth = 0;
                if (Maximum > 0)
                {
                    int value = Math.Max(0, Math.Min(Value, Maximum));
                    filledWidth = (int)((long)innerWidth * value / Maximum);
                }
            }
            else
            {
                filledWidth = innerWidth / SlidingBlockDivisor;
                int phase = (Environment.TickCount & int.MaxValue) % SlidingPeriodMilliseconds;
                filledLeft = innerLeft + (innerWidth - filledWidth) * phase / SlidingPeriodMilliseconds;
            }

            int filledTop = (ClientRectangle.Height - BarBodyFilled.Height) / 2;
            DrawTiled(e.Graphics, new Rectangle(filledLeft, filledTop, filledWidth, BarBodyFilled.Height), null, BarBodyFilled, null);
        }
    }
}
