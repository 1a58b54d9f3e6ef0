/*
 * Shows a button drawn from images: the paint handler picks a disabled, highlighted or normal
 * image by the current state, and the mouse handlers track whether the pointer is over the
 * control. The highlight flag is set on mouse enter, but only while enabled, and cleared on mouse
 * leave or whenever Enabled is assigned. Space and Return release raise Click, so the button works
 * from the keyboard as well as the mouse.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lannera
{
    /// <summary>
    /// This class represents a button with images.
    /// </summary>
    public class ImageButton : UserControl
    {
        private bool HasHilight;


        public bool Enabled
        {
            get
            {
                // Reports false while the control has no parent, so a button not yet placed on a
                // form paints its disabled image and ignores hover.
                return Parent != null && base.Enabled;
            }
            set
            {
                base.Enabled = value;
                // Drops any highlight so a button disabled while hovered does not return
                // highlighted; Update repaints at once instead of waiting for the next paint
                // cycle.
                HasHilight = false;
                Invalidate ();
                Update ();
            }
        }


        public Image _DisabledImage = null;
        public Image DisabledImage
            {
                get { return _DisabledImage; }
                set { _DisabledImage = value; }
            }
        
        public Image _NormalImage = null;
        public Image NormalImage
            {
                get { return _NormalImage; }
                set { _NormalImage = value; }
            }
        
        public Image _HighlitedImage = null;
        public Image HighlitedImage
            {
                get { return _HighlitedImage; }
                set { _HighlitedImage = value; }
            }
        
        public Image _BackgroundImage = null;
        public Image BackgroundImage
            {
                get { return _BackgroundImage; }
                // Also passed to the base control so it is painted behind the state image.
                set { _BackgroundImage = value; base.BackgroundImage = value; }
            }


        /// <summary>
        /// Initializes a new instance of the <see cref="ImageButton"/> class.
        /// </summary>
        public ImageButton ()
        {
            InitializeComponent ();
        }

        private void ImageButton_MouseEnter (object sender, EventArgs e)
        {
            if (Enabled)
            {
                HasHilight = true;
                Invalidate ();
            }
        }

        private void ImageButton_MouseLeave (object sender, EventArgs e)
        {
            HasHilight = false;
            Invalidate ();
        }

        private void ImageButton_Paint (object sender, PaintEventArgs e)
        {
            // Disabled beats highlighted, which beats normal; a missing image falls through to the
            // next case. Images are drawn at the top-left at their own pixel size, not scaled to
            // the control.
            if (!Enabled && DisabledImage != null)
                e.Graphics.DrawImage (DisabledImage, 0, 0, DisabledImage.Width, DisabledImage.Height);
            else if (HasHilight && HighlitedImage != null)
                e.Graphics.DrawImage (HighlitedImage, 0, 0, HighlitedImage.Width, HighlitedImage.Height);
            else if (NormalImage != null)
                e.Graphics.DrawImage (NormalImage, 0, 0, NormalImage.Width, NormalImage.Height);
        }

        protected override bool IsInputKey (Keys keyData)
        {
            // Marking these keys as input keys lets them reach the KeyUp handler rather than being
            // taken by dialog key processing.
            if (keyData == Keys.Space || keyData == Keys.Return)
            return true;

            return false;
        }

        private void ImageButton_KeyUp (object sender, KeyEventArgs e)
        {
            // Click fires on key release, so holding the key down raises it once.
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return)
            OnClick(new System.EventArgs());
        }

        protected override void Dispose (bool disposing)
        {
            if (disposing && components != null)
                components.Dispose ();

            base.Dispose (disposing);
        }

        private IContainer components;

        private void InitializeComponent ()
        {
            SuspendLayout ();

			AutoScaleMode = AutoScaleMode.None;
			// Transparent backing with double buffering lets the parent show around the image
			// without flicker on each Invalidate.
			BackColor = Color.Transparent;
			DoubleBuffered = true;
            Name = "ImageButton";
            MouseLeave += new System.EventHandler (ImageButton_MouseLeave);
			Paint += new PaintEventHandler (ImageButton_Paint);
			KeyUp += new KeyEventHandler (ImageButton_KeyUp);
			MouseEnter += new System.EventHandler (ImageButton_MouseEnter);

            ResumeLayout (false);
		}
    }
}
