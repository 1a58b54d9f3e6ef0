/*
 * Lets the user draw, resize and move one selection rectangle over a black surface with the mouse,
 * and raises CropSelectionFinished when a left-button press ends. While no button is down, each
 * mouse move runs the edge hit tests. Their getters record in _CurrentCursorState whether the
 * pointer is over an edge, a corner or the interior, and UpdateCursor picks a matching cursor. A
 * left press then either starts a new rectangle, when no region is under the pointer, or remembers
 * the press point. Later moves grow the new rectangle or shift edges by incremental deltas.
 * Painting draws the normalized rectangle with a dashed white pen.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace lannera
{
    public class CroppingControl : UserControl
    {
        /// <summary>
        /// Pixels on either side of an edge line that still count as a hit; the comparisons are
        /// strict, so the band reaches 3 pixels on each side of the edge.
        /// </summary>
        private const int HitTestMargin = 4;

        /// <summary>
        /// Set by a left press and cleared only in OnPaint once _IsOperationFinished is true, so it
        /// stays set until the repaint that follows the mouse-up Invalidate; while it is set, moves
        /// edit the rectangle instead of updating the cursor.
        /// </summary>
        private bool _IsLeftMouseButtonDown;
        private bool _IsOperationFinished;
        /// <summary>
        /// Selection in client coordinates; during drawing or edge dragging its width or height can
        /// go negative, and only a freshly drawn rectangle is normalized on release.
        /// </summary>
        private Rectangle _CroppingRectangle = Rectangle.Empty;
        /// <summary>
        /// Pointer position at the last applied drag step; each step adds its own delta here, so
        /// the next move event measures only the new motion.
        /// </summary>
        private Point _CroppingRectangleMoveStart = Point.Empty;
        
        private Pen _CroppingPen;
        /// <summary>
        /// Written as a side effect of the IsCursorOn getters and by SetDefaultCursorState; it is
        /// not updated while the button is held, so the region found before the press governs the
        /// whole drag.
        /// </summary>
        private CursorPositionState _CurrentCursorState;
        private System.ComponentModel.IContainer components = null;

        public CroppingControl()
        {
            this.InitializeComponent();

            this.InitializeControl();
        }

        /// <summary>
        /// None means the pointer is outside the rectangle and a press starts a new one; Hover
        /// means inside, away from the edges, and a drag moves it; the other values name the edge
        /// or corner that a drag resizes.
        /// </summary>
        private enum CursorPositionState
        {
            None = 0,
            Top,
            Bottom,
            Left,
            Right,
            TopLeft,
            TopRight,
            BottomLeft,
            BottomRight,
            Hover
        }

        /// <summary>
        /// Setting this replaces the selection as given, with no normalization, writes it to the
        /// trace output and repaints.
        /// </summary>
        public Rectangle CroppingRectangle
        {
            get { return _CroppingRectangle; }
            set
            {
                _CroppingRectangle = value;
                Trace.WriteLine(String.Format("New rectangle value: {0}", _CroppingRectangle));
                Invalidate();
            }
        }

        /// <summary>
        /// Raised on every left-button release that follows a left press on this control, whether a
        /// rectangle was drawn, resized or moved.
        /// </summary>
        public event EventHandler CropSelectionFinished;

        private void InitializeControl()
        {
            // Dashed white outline, drawn against the black background set in InitializeComponent.
            _CroppingPen = new Pen(new SolidBrush(Color.White),
                                   1.0f);
            _CroppingPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            this.SetDefaultCursorState();

        }

        /// <summary>
        /// Changes only the size and keeps the top-left anchor at the press point, so the size goes
        /// negative when the pointer moves above or left of it.
        /// </summary>
        private void UpdateCroppingRectangle(Size size)
        {
            _CroppingRectangle.Size = size;
        }

        /// <summary>
        /// Uses the live pointer position from Control.MousePosition, not the location carried by a
        /// mouse event.
        /// </summary>
        private void UpdateCroppingRectangle()
        {
            UpdateCroppingRectangle(this.CroppingRectangleSize);
        }

        /// <summary>
        /// Swaps edges so that width and height are non-negative: X 50 with Width -30 gives Left
        /// 20, Right 50, Width 30.
        /// </summary>
        private static Rectangle NormalizeRectangle(Rectangle r)
        {
            return Rectangle.FromLTRB(Math.Min(r.Left, r.Right), Math.Min(r.Top, r.Bottom),
                                      Math.Max(r.Left, r.Right), Math.Max(r.Top, r.Bottom));
        }

        private Point MouseClientPosition
        {
            get { return this.PointToClient(Control.MousePosition); }
        }

        /// <summary>
        /// Pointer minus rectangle location: with the rectangle at (10,10) and the pointer at
        /// (5,40) the size is (-5,30).
        /// </summary>
        private Size CroppingRectangleSize
        {
            get
            {
                Point mousePosition = this.MouseClientPosition;
                return new Size(mousePosition.X - _CroppingRectangle.X,
                                mousePosition.Y - _CroppingRectangle.Y);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // An empty rectangle is not drawn; a negative-size one is normalized only for drawing,
            // and the stored value stays as it is.
            if (_CroppingRectangle.Height != 0 && _CroppingRectangle.Width != 0)
                e.Graphics.DrawRectangle(_CroppingPen, NormalizeRectangle(_CroppingRectangle));

            // The drag flag is cleared here rather than in OnMouseUp, so the operation ends on the
            // first paint after the release.
            if (_IsLeftMouseButtonDown)
            {
                this.SuspendLayout();
                if (_IsOperationFinished)
                    _IsLeftMouseButtonDown = false;
                this.ResumeLayout();
            }

            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _IsLeftMouseButtonDown = true;
                _IsOperationFinished = false;
                // The region found by the last hover decides the mode: None starts a fresh
                // zero-size rectangle at the press point, and any other region keeps the rectangle
                // and records where the drag begins.
                if (_CurrentCursorState == CursorPositionState.None)
                {
                    _CroppingRectangle = Rectangle.Empty;
                    _CroppingRectangle.Location = e.Location;
                }
                else
                {
                    _CroppingRectangleMoveStart = e.Location;
                }
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {

            if (_IsLeftMouseButtonDown &&
                e.Button == MouseButtons.Left)
            {
                _IsOperationFinished = true;
                // The cursor is Cross only in the default state, so this branch runs for a newly
                // drawn rectangle: the final size is read from the pointer and the result is
                // normalized. A resized or moved rectangle is left as the last drag step made it.
                if (this.Cursor == Cursors.Cross)
                {
                    this.UpdateCroppingRectangle();
                    _CroppingRectangle = NormalizeRectangle(_CroppingRectangle);
                }
                if (this.CropSelectionFinished != null)
                    this.CropSelectionFinished(this, new EventArgs());
                this.Invalidate();
            }

            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_IsLeftMouseButtonDown)
            {
                this.HandleUserOperation( e );
            }
            else
            {
                UpdateCursor();
            }

            base.OnMouseMove(e);
        }

        /// <summary>
        /// Applies one drag step. In the None state the size follows the pointer. Otherwise dx and
        /// dy are measured from the last step, applied to the edges the state names, and added to
        /// the move start. For Left with move start X 100 and the pointer at 110, dx is 10: X grows
        /// by 10 and Width shrinks by 10, so the right edge stays put, and the next step measures
        /// from 110.
        /// </summary>
        protected virtual void HandleUserOperation( MouseEventArgs e )
        {
            if (this._CurrentCursorState == CursorPositionState.None)
            {
                UpdateCroppingRectangle();
            }
            else
            {
                int dx;
                int dy;
                dx = e.Location.X - this._CroppingRectangleMoveStart.X;
                dy = e.Location.Y - this._CroppingRectangleMoveStart.Y;

                // A top edge moves Y and shrinks Height by the same amount, and a left edge moves
                // X and shrinks Width, so the opposite edge stays fixed; a right or bottom edge
                // only changes Width or Height.
                if (_CurrentCursorState == CursorPositionState.TopRight)
                {
                    _CroppingRectangle.Y += dy;
                    _CroppingRectangle.Height -= dy;
                    _CroppingRectangleMoveStart.Y += dy;
                    _CroppingRectangle.Width += dx;
                    _CroppingRectangleMoveStart.X += dx;
                }
                else if (_CurrentCursorState == CursorPositionState.BottomLeft)
                {
                    _CroppingRectangle.Height += dy;
                    _CroppingRectangleMoveStart.Y += dy;
                    _CroppingRectangle.X += dx;
                    _CroppingRectangle.Width -= dx;
                    _CroppingRectangleMoveStart.X += dx;
                }
                else if (_CurrentCursorState == CursorPositionState.TopLeft)
                {
                    _CroppingRectangle.Y += dy;
                    _CroppingRectangle.Height -= dy;
                    _CroppingRectangleMoveStart.Y += dy;
                    _CroppingRectangle.X += dx;
                    _CroppingRectangle.Width -= dx;
                    _CroppingRectangleMoveStart.X += dx;
                }
                else if (_CurrentCursorState == CursorPositionState.BottomRight)
                {
                    _CroppingRectangle.Width += dx;
                    _CroppingRectangleMoveStart.X += dx;
                    _CroppingRectangle.Height += dy;
                    _CroppingRectangleMoveStart.Y += dy;
                }
                else if (_CurrentCursorState == CursorPositionState.Top)
                {
                    _CroppingRectangle.Y += dy;
                    _CroppingRectangle.Height -= dy;
                    _CroppingRectangleMoveStart.Y += dy;
                }
                else if (_CurrentCursorState == CursorPositionState.Bottom)
                {
                    _CroppingRectangle.Height += dy;
                    _CroppingRectangleMoveStart.Y += dy;
                }
                else if (_CurrentCursorState == CursorPositionState.Left)
                {
                    _CroppingRectangle.X += dx;
                    _CroppingRectangle.Width -= dx;
                    _CroppingRectangleMoveStart.X += dx;
                }
                else if (_CurrentCursorState == CursorPositionState.Right)
                {
                    _CroppingRectangle.Width += dx;
                    _CroppingRectangleMoveStart.X += dx;
                }
                else if (_CurrentCursorState == CursorPositionState.Hover)
                {
                    // Hover shifts the whole rectangle and keeps its size.
                    _CroppingRectangle.Offset(dx, dy);
                    _CroppingRectangleMoveStart.Offset(dx, dy);
                }
            }

            this.Invalidate();
        }

        /// <summary>
        /// Drawing mode: no region under the pointer and a cross cursor.
        /// </summary>
        protected void SetDefaultCursorState()
        {
            _CurrentCursorState = CursorPositionState.None;
            this.Cursor = Cursors.Cross;
        }

        /// <summary>
        /// Runs the hit tests in a fixed order: corners, then top and bottom edges, side edges and
        /// the interior. Each getter overwrites _CurrentCursorState, so the state left behind comes
        /// from the last getter evaluated. Because of short-circuiting, that is the one that
        /// returned true, or None when all failed. Reordering the checks changes which region wins
        /// where the bands overlap.
        /// </summary>
        protected void UpdateCursor()
        {
            // With zero width or height no hit test runs, so a press always starts a new
            // rectangle.
            if (_CroppingRectangle.Width == 0 || _CroppingRectangle.Height == 0)
            {
                this.SetDefaultCursorState();
                return;
            }

            if (this.IsCursorOnTopRightEdge || this.IsCursorOnBottomLeftEdge)
            {
                this.Cursor = Cursors.SizeNESW;
            }
            else if (this.IsCursorOnTopLeftEdge || this.IsCursorOnBottomRightEdge)
            {
                this.Cursor = Cursors.SizeNWSE;
            }
            else if (this.IsCursorOnTopEdge || this.IsCursorOnBottomEdge)
            {
                this.Cursor = Cursors.SizeNS;
            }
            else if (this.IsCursorOnRightEdge || this.IsCursorOnLeftEdge)
            {
                this.Cursor = Cursors.SizeWE;
            }
            else if (this._CroppingRectangle.Contains(this.MouseClientPosition))
            {
                this._CurrentCursorState = CursorPositionState.Hover;
                this.Cursor = Cursors.SizeAll;
            }
            else
            {
                this.SetDefaultCursorState();
            }
        }

        /// <summary>
        /// Reading this getter resets _CurrentCursorState even when it returns false. The band
        /// spans only the rectangle's height, extended by the margin.
        /// </summary>
        protected bool IsCursorOnRightEdge
        {
            get
            {
                _CurrentCursorState = CursorPositionState.None;
                int diff = this._CroppingRectangle.Right - MouseClientPosition.X;
                // Example: with Right 100, Top 20 and Bottom 80, a pointer with X from 97 to 103
                // and Y from 17 to 83 counts as on the right edge.
                if (diff < HitTestMargin && diff > -HitTestMargin &&
                    MouseClientPosition.Y > this._CroppingRectangle.Top - HitTestMargin &&
                    MouseClientPosition.Y < this._CroppingRectangle.Bottom + HitTestMargin)
                {
                    _CurrentCursorState = CursorPositionState.Right;
                    return true;
                }
                return false;
            }
        }

        protected bool IsCursorOnLeftEdge
        {
            get
            {
                _CurrentCursorState = CursorPositionState.None;
                int diff = this._CroppingRectangle.Left - MouseClientPosition.X;
                // Same band test as the right edge, applied around Left.
                if (diff < HitTestMargin && diff > -HitTestMargin &&
                    MouseClientPosition.Y > this._CroppingRectangle.Top - HitTestMargin &&
                    MouseClientPosition.Y < this._CroppingRectangle.Bottom + HitTestMargin)
                {
                    _CurrentCursorState = CursorPositionState.Left;
                    return true;
                }
                return false;
            }
        }

        protected bool IsCursorOnTopEdge
        {
            get
            {
                _CurrentCursorState = CursorPositionState.None;
                int diff = this._CroppingRectangle.Top - MouseClientPosition.Y;
                // Mirror of the side tests: the band lies around Top and spans the width plus the
                // margin on both ends.
                if (diff < HitTestMargin && diff > -HitTestMargin &&
                    MouseClientPosition.X > this._CroppingRectangle.Left - HitTestMargin &&
                    MouseClientPosition.X < this._CroppingRectangle.Right + HitTestMargin)
                {
                    _CurrentCursorState = CursorPositionState.Top;
                    return true;
                }
                return false;
            }
        }

        protected bool IsCursorOnBottomEdge
        {
            get
            {
                _CurrentCursorState = CursorPositionState.None;
                int diff = this._CroppingRectangle.Bottom - MouseClientPosition.Y;
                if (diff < HitTestMargin && diff > -HitTestMargin &&
                    MouseClientPosition.X > this._CroppingRectangle.Left - HitTestMargin &&
                    MouseClientPosition.X < this._CroppingRectangle.Right + HitTestMargin)
                {
                    _CurrentCursorState = CursorPositionState.Bottom;
                    return true;
                }
                return false;
            }
        }

        protected bool IsCursorOnTopRightEdge
        {
            get
            {
                _CurrentCursorState = CursorPositionState.None;
                // Both edge tests must pass; the second one resets the state itself, so the corner
                // state is written only after both have run.
                if (this.IsCursorOnTopEdge && this.IsCursorOnRightEdge)
                {
                    _CurrentCursorState = CursorPositionState.TopRight;
                    return true;
                }
                return false;
            }
        }

        protected bool IsCursorOnTopLeftEdge
        {
            get
            {
                _CurrentCursorState = CursorPositionState.None;
                if (this.IsCursorOnTopEdge && this.IsCursorOnLeftEdge)
                {
                    _CurrentCursorState = CursorPositionState.TopLeft;
                    return true;
                }
                return false;
            }
        }

        protected bool IsCursorOnBottomRightEdge
        {
            get
            {
                _CurrentCursorState = CursorPositionState.None;
                if (this.IsCursorOnBottomEdge && this.IsCursorOnRightEdge)
                {
                    _CurrentCursorState = CursorPositionState.BottomRight;
                    return true;
                }
                return false;
            }
        }

        protected bool IsCursorOnBottomLeftEdge
        {
            get
            {
                _CurrentCursorState = CursorPositionState.None;
                if (this.IsCursorOnBottomEdge && this.IsCursorOnLeftEdge)
                {
                    _CurrentCursorState = CursorPositionState.BottomLeft;
                    return true;
                }
                return false;
            }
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
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Black;
            this.Name = "CroppingControl";
            this.ResumeLayout(false);

        }

    }
}
