using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace lannera
{
    /// <summary>
    /// The Monitoring tab: panelPreview on the left receives the engine's preview control (placed
    /// by MainForm 30 pixels down, under the caption), and a list on the right shows the output
    /// statistics from EncoderControl.SafeGetOutputStats. The list is refreshed by
    /// UpdateMonitoringTab and, while the tab is shown, on every EncodingStatsChange.
    /// </summary>
    public class TabPreview : UserControl
    {
        public Panel panelPreview;
        private Label labelPreview;
        private Label labelStats;
        private ListView listViewStats;
        private ColumnHeader columnName;
        private ColumnHeader columnCurrent;
        private ColumnHeader columnMin;
        private ColumnHeader columnMax;

        public TabPreview()
        {
            InitializeComponent();
            // EncodingStatsChange is static, so this subscription keeps the control reachable from
            // EncoderControl until Dispose removes it.
            EncoderControl.EncodingStatsChange += new EncoderControl.EncodingStatsChangeHandler(EncoderControl_EncodingStatsChange);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate with the same target and method equals the one added, so this
                // removes it. Without the removal a disposed control would go on receiving
                // updates.
                EncoderControl.EncodingStatsChange -= new EncoderControl.EncodingStatsChangeHandler(EncoderControl_EncodingStatsChange);
            }
            base.Dispose(disposing);
        }

        private void EncoderControl_EncodingStatsChange()
        {
            // Updates while the tab is hidden are skipped, so the list shows old figures until
            // UpdateMonitoringTab runs again.
            if (Visible)
                UpdateMonitoringTab();
        }

        /// <summary>
        /// Refills the statistics list: one row per output, then its streams' audio and video
        /// figures with their minimum and maximum where the engine gives them.
        /// </summary>
        public void UpdateMonitoringTab()
        {
            List<EncoderControl.OutputStats> stats = EncoderControl.SafeGetOutputStats();

            // Redrawing waits until EndUpdate below, so the clear and the refill appear as one
            // change. Any early exit added here must still reach EndUpdate.
            listViewStats.BeginUpdate();
            listViewStats.Items.Clear();

            if (stats.Count == 0)
            {
                // The loop below adds nothing in this case, so this placeholder is the only row.
                AddRow("No output statistics available", "", "", "");
            }

            foreach (EncoderControl.OutputStats output in stats)
            {
                ListViewItem outputItem = AddRow(String.Format("{0} ({1})", output.Name, output.OutputType),
                    Utils.BitrateToPretty(output.TotalBitrate),
                    Utils.BitrateToPretty(output.MinBitrate),
                    Utils.BitrateToPretty(output.MaxBitrate));
                // Bold output rows stand apart from the stream rows under them.
                outputItem.Font = new Font(listViewStats.Font, FontStyle.Bold);

                // An output without stream details keeps only its total row.
                if (output.Streams == null)
                    continue;

                foreach (EncoderControl.OutputStreamStats stream in output.Streams)
                {
                    // Leading spaces show the nesting: two for a stream, four for its figures.
                    AddRow("  " + stream.Name, "", "", "");
                    // A stream with an empty audio codec name gets no audio rows; video is handled
                    // the same way.
                    if (stream.AudioCodecName != "")
                    {
                        AddRow("    Audio codec", stream.AudioCodecName, "", "");
                        AddRow("    Audio bitrate", Utils.BitrateToPretty(stream.AudioBitrate), "", "");
                        AddRow("    Audio latency", stream.AudioLatency.ToString(), "", "");
                    }
                    if (stream.VideoCodecName != "")
                    {
                        string codec = stream.VideoCodecName;
                        if (stream.VideoCodecLevel != "")
                            codec = String.Format("{0} ({1})", codec, stream.VideoCodecLevel);
                        AddRow("    Video codec", codec, "", "");
                        AddRow("    Video target bitrate", Utils.BitrateToPretty(stream.VideoTargetBitrate), "", "");
                        AddRow("    Video average bitrate", Utils.BitrateToPretty(stream.VideoAvgBitrate),
                            Utils.BitrateToPretty(stream.VideoMinBitrate), Utils.BitrateToPretty(stream.VideoMaxBitrate));
                        // 29.97 formats as "29.970" and is shown as "29.97"; 30 is shown as "30".
                        AddRow("    Frame rate", Utils.StripUnnecessaryDecimals(String.Format("{0:F3}", stream.VideoFps)),
                            Utils.StripUnnecessaryDecimals(String.Format("{0:F3}", stream.VideoMinFps)),
                            Utils.StripUnnecessaryDecimals(String.Format("{0:F3}", stream.VideoMaxFps)));
                        // The engine gives complexity as text, so it is shown as it comes.
                        AddRow("    Complexity", stream.VideoComplexity, stream.VideoMinComplexity, stream.VideoMaxComplexity);
                        AddRow("    Quality", stream.VideoQualityIndex.ToString(),
                            stream.VideoMinQuality.ToString(), stream.VideoMaxQuality.ToString());
                        AddRow("    Video latency", stream.VideoLatency.ToString(), "", "");
                    }
                }
            }

            listViewStats.EndUpdate();
        }

        private ListViewItem AddRow(string name, string current, string min, string max)
        {
            ListViewItem item = new ListViewItem(new string[] { name, current, min, max });
            listViewStats.Items.Add(item);
            return item;
        }

        private void InitializeComponent()
        {
            this.panelPreview = new System.Windows.Forms.Panel();
            this.labelPreview = new System.Windows.Forms.Label();
            this.labelStats = new System.Windows.Forms.Label();
            this.listViewStats = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnCurrent = new System.Windows.Forms.ColumnHeader();
            this.columnMin = new System.Windows.Forms.ColumnHeader();
            this.columnMax = new System.Windows.Forms.ColumnHeader();
            this.panelPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPreview
            // 
            this.panelPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.panelPreview.Controls.Add(this.labelPreview);
            this.panelPreview.Location = new System.Drawing.Point(0, 0);
            this.panelPreview.Margin = new System.Windows.Forms.Padding(0);
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.Size = new System.Drawing.Size(352, 414);
            this.panelPreview.TabIndex = 0;
            // 
            // labelPreview
            // 
            this.labelPreview.AutoSize = true;
            this.labelPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelPreview.Location = new System.Drawing.Point(6, 9);
            this.labelPreview.Name = "labelPreview";
            this.labelPreview.TabIndex = 0;
            this.labelPreview.Text = "Output Preview";
            // 
            // labelStats
            // 
            this.labelStats.AutoSize = true;
            this.labelStats.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelStats.Location = new System.Drawing.Point(358, 9);
            this.labelStats.Name = "labelStats";
            this.labelStats.TabIndex = 2;
            this.labelStats.Text = "Output Statistics";
            // 
            // listViewStats
            // 
            this.listViewStats.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewStats.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnCurrent,
            this.columnMin,
            this.columnMax});
            this.listViewStats.FullRowSelect = true;
            this.listViewStats.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewStats.Location = new System.Drawing.Point(358, 30);
            this.listViewStats.MultiSelect = false;
            this.listViewStats.Name = "listViewStats";
            this.listViewStats.Size = new System.Drawing.Size(420, 378);
            this.listViewStats.TabIndex = 1;
            this.listViewStats.UseCompatibleStateImageBehavior = false;
            this.listViewStats.View = System.Windows.Forms.View.Details;
            // 
            // columnName
            // 
            this.columnName.Text = "Statistic";
            this.columnName.Width = 170;
            // 
            // columnCurrent
            // 
            this.columnCurrent.Text = "Current";
            this.columnCurrent.Width = 90;
            // 
            // columnMin
            // 
            this.columnMin.Text = "Min";
            this.columnMin.Width = 75;
            // 
            // columnMax
            // 
            this.columnMax.Text = "Max";
            this.columnMax.Width = 75;
            // 
            // TabPreview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelStats);
            this.Controls.Add(this.listViewStats);
            this.Controls.Add(this.panelPreview);
            this.Name = "TabPreview";
            this.Size = new System.Drawing.Size(784, 414);
            this.panelPreview.ResumeLayout(false);
            this.panelPreview.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
