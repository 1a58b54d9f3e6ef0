/*
 * Wraps a custom progress bar in a flow panel so it can sit in a tool strip; this item only
 * forwards progress values to the bar.
 */
using System.Windows.Forms;
using System.Drawing;
using JobFile;

namespace lannera
{
  class ProgressBarToolStripItem : ToolStripControlHost
  {
    private FlowLayoutPanel controlPanel;
    private ProgressBarControl progressBar = new ProgressBarControl();

    public ProgressBarToolStripItem()
      : base(new FlowLayoutPanel())
    {
      // The base constructor received the panel, and Control returns that same instance.
      controlPanel = (FlowLayoutPanel)Control;
      controlPanel.BackColor = Color.Transparent;
      progressBar.Size = new System.Drawing.Size(600, 18);
      controlPanel.Controls.Add(progressBar);
    }

    public void SetProgressBar(bool finite, int value, int maxValue)
    {
      progressBar.SetProgressBar(finite, value, maxValue);
    }
  }
}
