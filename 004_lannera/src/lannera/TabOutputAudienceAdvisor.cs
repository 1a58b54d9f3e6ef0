using System;
using System.Drawing;
using System.Windows.Forms;

namespace lannera
{
    /// <summary>
    /// Strip at the top of the audience dialog listing the audience's errors, one row each: the
    /// title, with the full message as its tooltip, and a Dismiss link that removes the row. The
    /// rows are the only child controls, so the dialog's ControlRemoved handler can close the
    /// strip when HasErrors turns false.
    /// </summary>
    public class TabOutputAudienceAdvisor : UserControl
    {
        private const int RowHeight = 18;
        private ToolTip toolTip;

        public TabOutputAudienceAdvisor()
        {
            toolTip = new ToolTip();
            AutoScroll = true;
            AutoScaleMode = AutoScaleMode.None;
            Name = "TabOutputAudienceAdvisor";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Removes every row; each removal raises ControlRemoved.
        /// </summary>
        public void ClearErrors()
        {
            while (Controls.Count > 0)
            {
                Controls[0].Dispose();
            }
        }

        /// <summary>
        /// Adds a row below the existing ones. The code is kept in the row's Tag.
        /// </summary>
        public void AddError(int code, string title, string message)
        {
            Panel row = new Panel();
            row.Tag = code;
            row.Dock = DockStyle.Top;
            row.Height = RowHeight;

            Label labelTitle = new Label();
            labelTitle.Dock = DockStyle.Fill;
            labelTitle.AutoEllipsis = true;
            labelTitle.TextAlign = ContentAlignment.MiddleLeft;
            labelTitle.ForeColor = Color.DarkRed;
            labelTitle.Text = title;
            toolTip.SetToolTip(labelTitle, message);

            LinkLabel linkDismiss = new LinkLabel();
            linkDismiss.Dock = DockStyle.Right;
            linkDismiss.AutoSize = true;
            linkDismiss.TextAlign = ContentAlignment.MiddleRight;
            linkDismiss.Text = "Dismiss";
            linkDismiss.LinkClicked += delegate(object sender, LinkLabelLinkClickedEventArgs e)
            {
                row.Dispose();
            };

            row.Controls.Add(labelTitle);
            row.Controls.Add(linkDismiss);
            Controls.Add(row);
            // Top-docked controls stack from the back of the z-order, so the newest row goes to
            // the front to land at the bottom.
            row.BringToFront();
        }

        public bool HasErrors()
        {
            return Controls.Count > 0;
        }
    }
}
