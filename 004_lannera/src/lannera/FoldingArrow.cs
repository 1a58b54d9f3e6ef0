/*
 * A click-to-toggle arrow control that shows a right arrow when folded and a down arrow when
 * unfolded. Fold, Unfold, ToggleFold and a click on the picture all set the Folded flag and then
 * call OnFoldChange, which only swaps the image. The designer starts with the down arrow, and the
 * constructor calls Unfold, so a new control begins unfolded. Gaining or losing focus requests a
 * repaint, so the picture's Paint handler can add or drop a focus frame.
 */
using System;
using System.Windows.Forms;

namespace lannera
{
    public class FoldingArrow : UserControl
    {
        #region Member Vars
        /// <summary>
        /// Starts true so that the Unfold call in the constructor sees a change and runs.
        /// </summary>
        private bool Folded = true; //user controlled state
        #endregion

        #region FoldingArrow (lannera) API Methods
        /// <summary>
        /// Reads Folded and sets the matching arrow image; it changes no state, so it can be called
        /// at any time to bring the picture back in line with the flag.
        /// </summary>
        public void OnFoldChange()
        {
            if (Folded)
            {
                picture.Image = Properties.Resources.rightarrow_t;
            }
            else
            {
                picture.Image = Properties.Resources.downarrow_t;
            }
        }

        public void Fold()
        {   //user call method to fold the option panel
            // Acts only on a real change, so repeated calls do not reload the image.
            if (!Folded)
            {
                Folded = true;
                OnFoldChange();
            }
        }

        public void Unfold()
        {   //user call method to unfold the option panel
            if (Folded)
            {
                Folded = false;
                OnFoldChange();
            }
        }

        public void ToggleFold()
        {   //user call method to toggle the fold state
            if (Folded)
            {
                Unfold();
            }
            else
            {
                Fold();
            }
        }

        #endregion

        #region events
        private void picture_Paint(object sender, PaintEventArgs e)
        { //draw focus rect around picture
            if (this.Focused)
            {
                // The frame is sized from the UserControl's client area, not the picture's: at the
                // designer's 15x18 it is a 13x16 rectangle at the origin.
                System.Drawing.Rectangle frame = new System.Drawing.Rectangle(0, 0, ClientRectangle.Width-2, ClientRectangle.Height-2);
                ControlPaint.DrawFocusRectangle(e.Graphics, frame);
            }            
        }

        private void FoldingArrow_Enter(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void FoldingArrow_Leave(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void picture_Click(object sender, EventArgs e)
        {
            // Focus is taken before toggling, so a mouse click also brings up the focus frame.
            Focus();
            ToggleFold();
        }
        #endregion

        #region designer code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox picture;

        public FoldingArrow()
        {
            InitializeComponent();
            Unfold();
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

        private void InitializeComponent()
        {
            this.picture = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picture)).BeginInit();
            this.SuspendLayout();
            // 
            // picture
            // 
            this.picture.Image = global::lannera.Properties.Resources.downarrow_t;
            this.picture.Location = new System.Drawing.Point(2, 2);
            this.picture.Name = "picture";
            this.picture.Size = new System.Drawing.Size(11, 14);
            this.picture.TabIndex = 0;
            this.picture.TabStop = false;
            this.picture.Click += new System.EventHandler(this.picture_Click);
            this.picture.Paint += new System.Windows.Forms.PaintEventHandler(this.picture_Paint);
            // 
            // FoldingArrow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.picture);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FoldingArrow";
            this.Size = new System.Drawing.Size(15, 18);
            this.Leave += new System.EventHandler(this.FoldingArrow_Leave);
            this.Enter += new System.EventHandler(this.FoldingArrow_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.picture)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
