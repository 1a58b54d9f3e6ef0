/*
 * Paints an open polyline through the points given by the paired CoordsX and CoordsY arrays, in
 * the control's ForeColor and with the pen width from nPenWidth. Callers assign the arrays and the
 * width; the Paint handler builds the pen on demand and draws one segment for each pair of
 * consecutive points. Setting the arrays does not invalidate the control, so a repaint must be
 * requested before changes show.
 */
using System.Windows.Forms;
using System.Drawing;
namespace lannera
{
    public class VerySimpleVectorPanel : UserControl
    {
        /// <summary>
        /// Cached between paints; it keeps the ForeColor it was built with, and only a change of
        /// width clears it.
        /// </summary>
        private Pen _penPolygon;
        /// <summary>
        /// Both arrays start empty, so painting before any assignment draws nothing.
        /// </summary>
        private int[] _CoordsX = new int[0];
        private int[] _CoordsY = new int[0];
        private float _nPenWidth = 1.0f;

        private System.ComponentModel.IContainer components;

        public int[] CoordsX
        {
            get { return _CoordsX; }
            set { _CoordsX = value; }
        }

        public int[] CoordsY
        {
            get { return _CoordsY; }
            set { _CoordsY = value; }
        }

        public float nPenWidth
        { //force a pen recreate when changed to tnhe current desired width
            get { return _nPenWidth; }
            set { _nPenWidth = value; _penPolygon = null; }
        }

        public VerySimpleVectorPanel()
        {
            InitializeComponent();
        }

        private void VerySimpleVectorPanel_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (_penPolygon == null)
            {
                _penPolygon = new Pen(new SolidBrush(this.ForeColor), nPenWidth);
            }
            // The first point only seeds the previous position; each later point draws a segment
            // from it.
            bool drawline = false;
            int newx = 0;
            int newy = 0;
            // The point count is the shorter array's length, and fewer than two points draws no
            // line.
            for (int i = 0; i < CoordsX.Length && i < CoordsY.Length; i++)
            {
                int x = CoordsX[i];
                int y = CoordsY[i];
                if (drawline)
                {
                    int x0 = newx;
                    int y0 = newy;
                    int x1 = x;
                    int y1 = y;
                    // A negative coordinate is remapped to size minus value minus 2: x = -1 with
                    // Width 100 gives 100 + 1 - 2 = 99.
                    if (x0 < 0) { x0 = this.Width - x0 - 2; }
                    if (y0 < 0) { y0 = this.Height - y0 - 2; }
                    if (x1 < 0) { x1 = this.Width - x1 - 2; }
                    if (y1 < 0) { y1 = this.Height - y1 - 2; }
                    g.DrawLine(_penPolygon, x0, y0, x1, y1);
                }
                newx = x;
                newy = y;
                drawline = true;
            }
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VerySimpleVectorPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "VerySimpleVectorPanel";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.VerySimpleVectorPanel_Paint);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
