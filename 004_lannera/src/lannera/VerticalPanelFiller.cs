using System;
using System.Drawing;
using System.Windows.Forms;

namespace lannera
{
    /// <summary>
    /// A thin line between the stacked prefilter panels, drawn in its BackColor; it takes no
    /// focus.
    /// </summary>
    public class VerticalPanelFiller : Control
    {
        public VerticalPanelFiller()
        {
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            Size = new Size(390, 1);
        }
    }
}
