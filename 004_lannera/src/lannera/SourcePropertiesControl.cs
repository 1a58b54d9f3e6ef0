/*
 * Shows the current input's audio and video properties as two side-by-side trees, audio on the
 * left and video on the right. OnInputChange rebuilds both trees from an
 * EncoderControl.InputProperties on every call. For each track it picks a no-source, file or
 * device layout, and the private formatters turn raw values such as milliseconds, hertz, frame
 * rates and file sizes into display text. A tree whose root the user collapsed stays collapsed
 * across rebuilds; otherwise its root is expanded.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.IO;

namespace lannera
{
    public class SourcePropertiesControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TreeView treeAudio;
        private System.Windows.Forms.TreeView treeVideo;
        private System.Windows.Forms.ImageList imageList;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SourcePropertiesControl));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.treeAudio = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.treeVideo = new System.Windows.Forms.TreeView();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(394, 294);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Source Properties:";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.treeAudio, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.treeVideo, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(382, 269);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // treeAudio
            // 
            this.treeAudio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeAudio.ImageIndex = 0;
            this.treeAudio.ImageList = this.imageList;
            this.treeAudio.Location = new System.Drawing.Point(0, 0);
            this.treeAudio.Margin = new System.Windows.Forms.Padding(0);
            this.treeAudio.Name = "treeAudio";
            this.treeAudio.SelectedImageIndex = 0;
            this.treeAudio.Size = new System.Drawing.Size(191, 269);
            this.treeAudio.TabIndex = 0;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "rp_sound_norm_16.png");
            this.imageList.Images.SetKeyName(1, "rp_vid_norm_16.png");
            this.imageList.Images.SetKeyName(2, "rp_note_norm_16.png");
            this.imageList.Images.SetKeyName(3, "system.gif");
            // 
            // treeVideo
            // 
            this.treeVideo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeVideo.ImageIndex = 0;
            this.treeVideo.ImageList = this.imageList;
            this.treeVideo.Location = new System.Drawing.Point(191, 0);
            this.treeVideo.Margin = new System.Windows.Forms.Padding(0);
            this.treeVideo.Name = "treeVideo";
            this.treeVideo.SelectedImageIndex = 0;
            this.treeVideo.Size = new System.Drawing.Size(191, 269);
            this.treeVideo.TabIndex = 1;
            // 
            // SourcePropertiesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Name = "SourcePropertiesControl";
            this.Size = new System.Drawing.Size(400, 300);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The trees start empty until the first OnInputChange call.
        /// </summary>
        public SourcePropertiesControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null value gives a bare heading, otherwise the text is 'name: value'. All three image
        /// indices point into imageList, so the icon stays the same when the node is selected.
        /// </summary>
        TreeNode MkNode(string name, string value, int imageIndex)
        {
            TreeNode node = new TreeNode(); ;
            if (value == null) node.Text = name;
            else node.Text = string.Format("{0}: {1}", name, value);
            node.ImageIndex = imageIndex;
            node.SelectedImageIndex = imageIndex;
            node.StateImageIndex = imageIndex;
            return node;
        }

        private string PathToSourceProperties(string path)
        {
            return Path.GetFileName(path);
        }

        /// <summary>
        /// Takes milliseconds and truncates them to whole seconds. Negative results give 'NA' and
        /// anything under one second gives '0:00'. The value is split into d:h:mm:ss and up to two
        /// leading '0:' parts are removed. Example: 125000 ms becomes 125 s, formatted as
        /// '0:0:02:05', then '0:02:05', then '02:05'. Likewise 3725000 ms ends as '1:02:05'.
        /// </summary>
        private string DurationToSourceProperties(double _duration)
        {
            _duration /= 1000.0;

            int days;
            int hours;
            int minutes;
            int seconds;

            int d = (int)_duration;

            if (d < 0) return "NA";

            if (d == 0) return "0:00";

            seconds = d % 60;
            d = d / 60;
            minutes = d % 60;
            d = d / 60;
            hours = d % 24;
            d = d / 24;
            days = d;

            string ret = string.Format("{0}:{1}:{2:d2}:{3:d2}", days, hours, minutes, seconds);
            if (ret.StartsWith("0:")) ret = ret.Substring(2);
            if (ret.StartsWith("0:")) ret = ret.Substring(2);
            return ret;
        }

        /// <summary>
        /// Labels the three known channel strings. Any other value, such as '4', is shown
        /// unchanged.
        /// </summary>
        private string ChannelsToSourceProperties(string chanels)
        {
            switch (chanels)
            {
                case "1":
                    return "1 (mono)";
                case "2":
                    return "2 (stereo)";
                case "5.1":
                    return "5.1 (6 channel)";
                default:
                    return chanels;
            }
        }

        /// <summary>
        /// The rate is in hertz and is shown with one decimal in the current culture, so 44100
        /// gives '44.1 kHz'.
        /// </summary>
        private string SamplerateToSourceProperties(int samplerate)
        {
            return string.Format("{0:f1} kHz", samplerate / 1000.0);
        }

        /// <summary>
        /// Formats with three decimals in the current culture, then trims trailing zeros and
        /// finally a bare separator. Example: 29.970 gives '29.97' and 25.000 gives '25'. The loop
        /// stops at '25.' because that ends with the separator, not '0', so zeros in the integer
        /// part are kept. Reading the separator from the current culture matches the culture
        /// string.Format used.
        /// </summary>
        private string FramerateToSourceProperties(double framerate)
        {
            string ret = string.Format("{0:f3}", framerate);
            string decpt = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            while (ret.Contains(decpt) && ret.EndsWith("0"))
            {
                ret = ret.Substring(0, ret.Length - 1);
            }
            if (ret.EndsWith(decpt)) ret = ret.Substring(0, ret.Length - 1);
            return ret;
        }

        private string FramesizeToSourceProperties(int width, int height)
        {
            return string.Format("{0} x {1}", width, height);
        }

        private string FileSizeToSourceProperties(long size)
        {
            return Utils.FileSizeToPretty(size);
        }

        /// <summary>
        /// Captures each tree's expansion state, rebuilds its root and children, then re-expands
        /// the root where needed. A track is treated as missing when AudioBitDepth or
        /// VideoFramerate is not positive. It is treated as a file when its filename is neither
        /// empty nor 'NA', and as a device otherwise.
        /// </summary>
        public void OnInputChange(EncoderControl.InputProperties props)
        {
            bool expandAudio = true;
            // A tree stays collapsed only if its root had children and the user collapsed it. An
            // empty tree or a childless no-source root counts as expanded.
            if (treeAudio.Nodes.Count > 0 && treeAudio.Nodes[0].Nodes.Count > 0 && treeAudio.Nodes[0].IsExpanded == false) expandAudio = false;

            bool expandVideo = true;
            if (treeVideo.Nodes.Count > 0 && treeVideo.Nodes[0].Nodes.Count > 0 && treeVideo.Nodes[0].IsExpanded == false) expandVideo = false;

            if (props.AudioBitDepth <= 0)
            {
                treeAudio.Nodes.Clear();
                treeAudio.Nodes.Add(MkNode("Audio (No audio source)", null, 0));
            }
            else if (props.AudioFilename != "" && props.AudioFilename != "NA")
            {
                treeAudio.Nodes.Clear();
                treeAudio.Nodes.Add(MkNode("Audio (File)", null, 0));

                var root = treeAudio.Nodes[0].Nodes;
                root.Add(MkNode("Filename", PathToSourceProperties(props.AudioFilename), 2));
                root.Add(MkNode("File Size", FileSizeToSourceProperties(props.AudioFileSize), 2));
                root.Add(MkNode("Duration", DurationToSourceProperties(props._AudioDuration), 0));
                root.Add(MkNode("Format", props.AudioFormat, 0));
                root.Add(MkNode("Channels", ChannelsToSourceProperties(props.AudioChannels), 0));
                root.Add(MkNode("Bit Depth", props.AudioBitDepth.ToString(), 0));
            }
            else
            {
                treeAudio.Nodes.Clear();
                treeAudio.Nodes.Add(MkNode("Audio (Device)", null, 0));

                var root = treeAudio.Nodes[0].Nodes;
                root.Add(MkNode("Device", props.AudioDevice, 3));
                root.Add(MkNode("Port", props.AudioDevicePort, 3));
                root.Add(MkNode("Duration", DurationToSourceProperties(props._AudioDuration), 0));
                root.Add(MkNode("Format", props.AudioFormat, 0));
                root.Add(MkNode("Channels", ChannelsToSourceProperties(props.AudioChannels), 0));
                root.Add(MkNode("Bit Depth", props.AudioBitDepth.ToString(), 0));
            }

            // Video presence is judged by frame rate, just as audio presence is judged by bit
            // depth above.
            if (props.VideoFramerate <= 0)
            {
                treeVideo.Nodes.Clear();
                treeVideo.Nodes.Add(MkNode("Video (No video source)", null, 1));
            }
            else if (props.VideoFilename != "" && props.VideoFilename != "NA")
            {
                treeVideo.Nodes.Clear();
                treeVideo.Nodes.Add(MkNode("Video (File)", null, 1));

                var root = treeVideo.Nodes[0].Nodes;
                root.Add(MkNode("Filename", PathToSourceProperties(props.VideoFilename), 2));
                root.Add(MkNode("File Size", FileSizeToSourceProperties(props.VideoFileSize), 2));
                root.Add(MkNode("Duration", DurationToSourceProperties(props._VideoDuration), 1));
                root.Add(MkNode("Format", props.VideoFormat, 1));
                root.Add(MkNode("Framerate", FramerateToSourceProperties(props.VideoFramerate), 1));
                root.Add(MkNode("Framesize", FramesizeToSourceProperties(props.VideoWidth, props.VideoHeight), 1));
            }
            else
            {
                treeVideo.Nodes.Clear();
                treeVideo.Nodes.Add(MkNode("Video (Device)", null, 1));

                var root = treeVideo.Nodes[0].Nodes;
                root.Add(MkNode("Device", props.VideoDevice, 3));
                root.Add(MkNode("Port", props.VideoDevicePort, 3));
                root.Add(MkNode("Duration", DurationToSourceProperties(props._VideoDuration), 1));
                root.Add(MkNode("Format", props.VideoFormat, 1));
                root.Add(MkNode("Framerate", FramerateToSourceProperties(props.VideoFramerate), 1));
                root.Add(MkNode("Framesize", FramesizeToSourceProperties(props.VideoWidth, props.VideoHeight), 1));
            }

            // Nodes[0] always exists here because every branch above adds a root node.
            if (expandAudio) treeAudio.Nodes[0].Expand();
            if (expandVideo) treeVideo.Nodes[0].Expand();
        }

    }
}
