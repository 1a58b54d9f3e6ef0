/*
 * Edits the output section of the loaded job: a list of outputs on the left and, for the selected
 * output, its encoding audiences, server destinations, output file and metadata. The job objects
 * live in JobFile.Top.Contents, and the static SelectedOutput ties list rows back to them by index
 * or by metadata name. Handlers change the job objects directly and then call JobFileToWidgets,
 * which rebuilds the lists through OutputToWidgets and ends with CheckFormValues to enable or
 * disable controls by selection, encoder state and SKU limits. A counter mutes CheckFormValues and
 * the output list's selection handler while the lists are refilled. A half-second timer shows free
 * disk space for the selected output's folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using AxHelixProducerLib;
using HelixProducerLib;

namespace lannera
{
    public partial class TabOutput : UserControl
    {
        /// <summary>
        /// Menu text for the copy-metadata entry that targets every other output.
        /// CopyMetadataHandler compares the clicked item's text with this constant, so both uses
        /// must keep the same string.
        /// </summary>
        const string AllOutputs = "All Outputs";
        /// <summary>
        /// Codec text shown in the encoding list when an audience's audio or video stream is
        /// disabled.
        /// </summary>
        const string None = "None";
        /// <summary>
        /// A counter, not a flag. CheckFormValues and JobFileToWidgets return at once while it is
        /// above zero, and OutputToWidgets raises it without checking, so nested refreshes stack.
        /// Each method that raises it lowers it again before returning normally. If a decrement
        /// were missed, every later CheckFormValues would do nothing and the enabled states would
        /// stop updating.
        /// </summary>
        int DisableCheckFormValues = 0;
        /// <summary>
        /// A Windows Forms timer, so its ticks run on the UI thread and can set labels directly.
        /// </summary>
        Timer DiskSpaceTimer;
        /// <summary>
        /// Builds the designer controls and sets the initial enabled states, which is skipped while
        /// no job is loaded. It then polls disk space every 500 ms for as long as the control
        /// lives.
        /// </summary>
        public TabOutput()
        {
            InitializeComponent();
            CheckFormValues();
            DiskSpaceTimer = new Timer();
            DiskSpaceTimer.Interval = 500;       // every 1/2 s.
            DiskSpaceTimer.Tick += new EventHandler(UpdateDiskSpace);
            DiskSpaceTimer.Start();
        }
        /// <summary>
        /// The directory last given to the disk query. UpdateDiskSpace queries and relabels only
        /// when the directory differs from this one, so free space is read once per change of
        /// directory, not on every tick.
        /// </summary>
        string LastKnownOutputDirectory = "";
        /// <summary>
        /// Timer tick. The folder is the output file name itself when that names an existing
        /// directory, otherwise whatever Utils.SafeGetDirectoryName derives from it. Example:
        /// "c:\dl\test.mp4" is not a directory, so its directory part is queried. If the name then
        /// changes to "c:\dl\other.mp4" in the same directory, no new query is made and the old
        /// figure stays.
        /// </summary>
        public void UpdateDiskSpace(object sender, EventArgs args)
        {
            Log.LogTimerCall("UpdateDiskSpace");
            // All disk work is skipped when Program.RunningInsideVisualStudio reports true.
            if (Program.RunningInsideVisualStudio())
                return;                      
            string text = "N/A";
            if (SelectedOutput == null)
            {
                // The label is compared before it is assigned, so an unchanged label is not
                // rewritten every half second.
                if (labelDiskSpaceNumber.Text != text)
                    labelDiskSpaceNumber.Text = text;
                // forgotten, so the next output's folder is queried again even if it is the same
                LastKnownOutputDirectory = "";
                return;
            }
            JobFile.HelixFileDestination fileOutput = SelectedOutput.FileDestination;
            string filename = fileOutput.FileName;
            string path;
            if (System.IO.Directory.Exists(filename))
                path = filename;
            else
                path = Utils.SafeGetDirectoryName(filename);
            // Only a change of directory leads to a query. A null or empty directory shows N/A,
            // and so does a failed query.
            if (path != LastKnownOutputDirectory)
            {
                LastKnownOutputDirectory = path;
                if (path == null || path == "")
                    text = "N/A";
                else
                {
                    ulong availableBytes;
                    // GetDiskFreeSpace returns false on failure. The ulong byte count is cast to
                    // long for FileSizeToPretty, which keeps the value exact up to long.MaxValue
                    // bytes.
                    if (Utils.GetDiskFreeSpace(path, out availableBytes))
                        text = Utils.FileSizeToPretty((long)availableBytes);
                    else
                        text = "N/A";
                }
                if (labelDiskSpaceNumber.Text != text)
                    labelDiskSpaceNumber.Text = text;               // don't know why, but this trashes the UI if we do it frequently.
            }
        }

        /// <summary>
        /// The Windows message that asks a window to erase its background.
        /// </summary>
        public const int WM_ERASEBKGND = 0x0014;
        /// <summary>
        /// Answering WM_ERASEBKGND with a nonzero result tells Windows the background is already
        /// erased, so the control skips the separate background fill. The designer also sets
        /// DoubleBuffered. Every other message goes to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_ERASEBKGND:
                    m.Result = (IntPtr)1;
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Recomputes the enabled state of every control from the current selection, the encoder
        /// state and the SKU limits. It reads the job but never writes it. It returns at once when
        /// no job is loaded or while a refresh holds DisableCheckFormValues. It raises the counter
        /// itself, so handlers fired by its own changes cannot re-enter it.
        /// </summary>
        public void CheckFormValues()
        {
            if (JobFile.Top.Contents == null)
                return;
            if (DisableCheckFormValues > 0)
                return;
            DisableCheckFormValues++;

            // Starts as "an output is selected" and gates nearly every per-output control below. A
            // running encoder forces it to false.
            bool enableGeneralOutput = (SelectedOutput != null);
            labelDiskSpace.Enabled = enableGeneralOutput;
            labelDiskSpaceNumber.Enabled = enableGeneralOutput;

            // While the encoder runs, outputs cannot be added or removed. The three detail lists
            // stay enabled so rows can still be selected and viewed, but with enableGeneralOutput
            // false every add, edit and remove button for them is turned off.
            if (EncoderControl.IsEncoderRunning())
            {
                // make list editable, but prevent adding/remove of new outputs
                buttonAddOutput.Enabled = false;
                buttonRemoveOutput.Enabled = false;
                // these work
                listviewEncoding.Enabled = true;
                listviewDestinations.Enabled = true;
                listviewMetadata.Enabled = true;
                // but their buttons shouldn't
                enableGeneralOutput = false;
            }
            else
            {
                // When idle, the lists follow the selection. The add button is disabled only when
                // an output is selected and the count has reached SKU.NumberOfOutputsPerInput.
                // Example: with a limit of 2 and two outputs it is off; with no output selected it
                // stays on whatever the count.
                buttonRemoveOutput.Enabled = enableGeneralOutput;
                listviewEncoding.Enabled = enableGeneralOutput;
                listviewDestinations.Enabled = enableGeneralOutput;
                listviewMetadata.Enabled = enableGeneralOutput;
                // Prevent adding more outputs than SKU allows
                if (SelectedOutput != null && JobFile.Top.Contents.OutputSection.Outputs.Count >= SKU.NumberOfOutputsPerInput)
                    buttonAddOutput.Enabled = false;
                else
                    buttonAddOutput.Enabled = true;
                // this we will want to do every time, since it's just an open space for anyone.
                listviewOutput.Enabled = true;
            }
            // The metadata buttons need enableGeneralOutput, so they are off when no output is
            // selected and while the encoder runs.
            labelMetadata.Enabled = enableGeneralOutput;
            buttonAddMetadata.Enabled = enableGeneralOutput;
            // Copy needs at least one metadata entry on the selected output. Its click handler
            // also requires a selected entry.
            buttonCopyMetadata.Enabled = enableGeneralOutput && SelectedOutput != null && SelectedOutput.ClipInfo._Contents.Count > 0;           // only if this one has stuff to copy...
            // Edit and remove also need a selected metadata name.
            if (SelectedOutput != null && SelectedOutput.SelectedMetadata != null)
            {
                // Edit
                buttonEditMetadata.Enabled = enableGeneralOutput;
                // Delete
                buttonRemoveMetadata.Enabled = enableGeneralOutput;
            }
            else
            {
                // remove or Edit
                buttonEditMetadata.Enabled = false;
                buttonRemoveMetadata.Enabled = false;
            }
            // And two pass is intrinsic to the top-level job file.
            checkboxTwoPass.Enabled = enableGeneralOutput;
            // safest to check this every time since we might have changed it...
            if (enableGeneralOutput)
            {
                // The progressive-download and streaming-server options apply only to 3GPP R5,
                // 3GPP R6 and MP4 outputs. For RA/RV and MP3 they are disabled. Their checked
                // state is set in OutputToWidgets.
                if (SelectedOutput.OutputType == JobFile.Output.OutputTypeEnum.THREEGPP_R5 ||
                    SelectedOutput.OutputType == JobFile.Output.OutputTypeEnum.THREEGPP_R6 ||
                    SelectedOutput.OutputType == JobFile.Output.OutputTypeEnum.MP4
                    )
                {
                    checkboxProgressiveDownload.Enabled = true;
                    checkboxStreamingServer.Enabled = true;
                }
                else
                {
                    checkboxProgressiveDownload.Enabled = false;
                    checkboxStreamingServer.Enabled = false;
                }
            }
            else
            {
                checkboxProgressiveDownload.Enabled = false;
                checkboxStreamingServer.Enabled = false;
            }

            /* What affects the output file?  Well, is it enabled to start with? */
            if (!enableGeneralOutput)
            {
                // Without enableGeneralOutput, the output-file controls and both delivery
                // checkboxes are off.
                labelOutputFile.Enabled = false;
                comboOutputFile.Enabled = false;
                outputBrowseButton.Enabled = false;
                checkboxProgressiveDownload.Enabled = false;
                checkboxStreamingServer.Enabled = false;
            }
            else
            {
                if (SelectedOutput.OutputType == JobFile.Output.OutputTypeEnum.THREEGPP_R5 ||
                    SelectedOutput.OutputType == JobFile.Output.OutputTypeEnum.THREEGPP_R6 ||
                    SelectedOutput.OutputType == JobFile.Output.OutputTypeEnum.MP4
                    )
                {
                    checkboxProgressiveDownload.Enabled = true;
                    checkboxStreamingServer.Enabled = true;
                }
                else
                {
                    checkboxProgressiveDownload.Enabled = false;
                    checkboxStreamingServer.Enabled = false;
                }


                // When SKU.EnableOutputFile is false, the file controls are disabled for every
                // output type.
                if (!SKU.EnableOutputFile)
                {
                    labelOutputFile.Enabled = false;
                    comboOutputFile.Enabled = false;
                    outputBrowseButton.Enabled = false;
                }
                else
                {
                    labelOutputFile.Enabled = true;
                    // Without live archive, an output that has any server destination cannot also
                    // take an output file. The other half of this rule is canAddMoreEncoders
                    // below, together with comboOutputFile_TextChanged.
                    if (!SKU.EnableLiveArchive && SelectedOutput.Destinations.Count > 0)
                    {
                        comboOutputFile.Enabled = false;
                        outputBrowseButton.Enabled = false;
                    }
                    else
                    {
                        comboOutputFile.Enabled = true;
                        outputBrowseButton.Enabled = true;
                    }
                }
            }
            labelDestinations.Enabled = enableGeneralOutput;
            encodedSettingsLabel.Enabled = enableGeneralOutput;
            // Adding an audience depends on the output's own IsAllowedToAddAnAudience as well as
            // enableGeneralOutput. Edit, save-as-template and remove also need a selected
            // audience.
            if (SelectedOutput == null || !SelectedOutput.IsAllowedToAddAnAudience())
                buttonAddAudience.Enabled = false;
            else
                buttonAddAudience.Enabled = enableGeneralOutput;
            buttonEditAudience.Enabled = enableGeneralOutput && SelectedOutput != null && SelectedOutput.SelectedAudience != null;
            buttonAudienceToTemplate.Enabled = enableGeneralOutput && SelectedOutput != null && SelectedOutput.SelectedAudience != null;
            buttonRemoveAudience.Enabled = enableGeneralOutput && SelectedOutput != null && SelectedOutput.SelectedAudience != null;

            /* Special Case: if non-Live Archive then we only allow one server, but always file output */
            bool canAddMoreEncoders = true;
            // Adding a destination stops at SKU.NumberOfServerDestinationsPerOutput, for MP3
            // outputs, and, without live archive, once the output has a file name. Example: with a
            // limit of 1 and one destination present, the add button is off.
            if (SelectedOutput != null)
            {
                if (SelectedOutput.Destinations.Count >= SKU.NumberOfServerDestinationsPerOutput ||
                    SelectedOutput.OutputType == JobFile.Output.OutputTypeEnum.MP3)
                {
                    canAddMoreEncoders = false;
                }
            }
            if (!SKU.EnableLiveArchive && SelectedOutput != null && SelectedOutput.FileDestination.FileName != "")
            {
                canAddMoreEncoders = false;
            }
            // Edit, save-as-template and remove for destinations need a selected destination, in
            // the same way as for audiences.
            buttonAddDestination.Enabled = enableGeneralOutput && canAddMoreEncoders;
            buttonEditDestination.Enabled = enableGeneralOutput && SelectedOutput != null && SelectedOutput.SelectedDestination != null;
            buttonDestinationToTemplate.Enabled = enableGeneralOutput && SelectedOutput != null && SelectedOutput.SelectedDestination != null;
            buttonRemoveDestination.Enabled = enableGeneralOutput && SelectedOutput != null && SelectedOutput.SelectedDestination != null;

            // Pairs with the increment near the top; every path past the early returns reaches
            // this line.
            DisableCheckFormValues--;
        }

        /// <summary>
        /// Makes a two-column row: name and type in the output list, name and value in the metadata
        /// list.
        /// </summary>
        ListViewItem MakeListItemPair(string key, string value)
        {
            string[] items = new string[] { key, value };
            return new ListViewItem(items);
        }
        /// <summary>
        /// Full refresh from the job. It fixes up SelectedOutput, rebuilds the output list, fills
        /// the detail lists through OutputToWidgets, loads the two-pass box, then runs
        /// CheckFormValues once. Counter trace: 0→1 here, 1→2 in OutputToWidgets, whose own
        /// CheckFormValues call sees 1 and returns; back to 0 here, and the final CheckFormValues
        /// does the work.
        /// </summary>
        public void JobFileToWidgets()
        {
            if (DisableCheckFormValues > 0)
                return;
            DisableCheckFormValues++;
            // Now we take care of any outputs that we currently have
            JobFile.OutputSection outputs = JobFile.Top.Contents.OutputSection;
            // Keeps SelectedOutput valid. With none selected, the first output is chosen. If the
            // selected output is no longer in the list, the first output is chosen, or null when
            // the list is empty.
            if (SelectedOutput == null && outputs.Outputs.Count > 0)
                SelectedOutput = outputs.Outputs[0];
            else if (SelectedOutput != null && outputs.Outputs.IndexOf(SelectedOutput) == -1)
                if (outputs.Outputs.Count > 0)
                    SelectedOutput = outputs.Outputs[0];
                else
                    SelectedOutput = null;
            // Rows are added in OutputSection.Outputs order, so a row's index equals its list
            // index, which listviewOutput_SelectedIndexChanged relies on. Clearing and reselecting
            // rows fires that handler, but it returns while the counter is raised, so the rebuild
            // does not change SelectedOutput.
            listviewOutput.Items.Clear();
            foreach (JobFile.Output output in outputs.Outputs)
            {
                listviewOutput.Items.Add(MakeListItemPair(output.Name, output.GetOutputTypeName()));
                if (output == SelectedOutput)
                    listviewOutput.SelectedIndices.Add(listviewOutput.Items.Count - 1);
            }
            OutputToWidgets();
            // Setting Checked fires checkboxTwoPass_CheckedChanged, which writes the same value
            // back to the job.
            checkboxTwoPass.Checked = JobFile.Top.Contents.EnableTwoPass;
            this.DisableCheckFormValues--;
            CheckFormValues();
        }

        /// <summary>
        /// The argument order matches the ten columns of listviewEncoding from left to right.
        /// </summary>
        void AddEncodingListItem(string name, string videoCodec, string videoLevel, string videoBitrate,
                                       string videoFrameRate, string videoFrameSize,
                                       string audioCodec, string audioChannels, string audioBitrate, string totalBitrate)
        {
            string[] items = new string[]  { name, videoCodec, videoLevel, videoBitrate,
                                             videoFrameRate, videoFrameSize,
                                             audioCodec, audioChannels, audioBitrate, totalBitrate };
            listviewEncoding.Items.Add(new ListViewItem(items));
        }
        /// <summary>
        /// The argument order matches the eight columns of listviewDestinations; the password
        /// column receives the already masked text.
        /// </summary>
        void AddDestinationsListItem(string name, string streamName, string type, string address, string port, string username, string password, string sdp)
        {
            string[] items = new string[] { name, streamName, type, address, port, username, password, sdp };
            listviewDestinations.Items.Add(new ListViewItem(items));
        }
        /// <summary>
        /// Appends one encoding-list row for an audience, with every field turned into text. A
        /// disabled stream shows None as its codec and blanks for its other fields, while the total
        /// bitrate is always shown. The row is selected if it holds the output's selected audience.
        /// </summary>
        void AudienceToWidgets(JobFile.Audience audience)
        {
            string audienceName = audience.Name;
            string strTotal;
            string strVideoCodec = "";
            string strVideoLevel = "";
            string strVideoRate = "";
            string strVideoFramerate = "";
            string strVideoFramesize = "";
            string audioCodec = "";
            string audioChannels = "";
            string audioRate = "";

            JobFile.VideoStream videoStream = audience.VideoStream;
            JobFile.AudioStream audioStream = audience.AudioStream;
            // The total comes from audience.GetTotalBitrate and does not depend on the enabled
            // checks below.
            strTotal = Utils.BitrateToPretty(audience.GetTotalBitrate());

            double audioBps = audience.GetAudioBitrate();
            if (audioStream.Enabled == false)
            {
                audioChannels = "";
                audioRate = "";
                audioCodec = None;
            }
            else
            {
                audioChannels = audioStream.Channels;
                int audioBitrate = audioStream.Bitrate;
                audioRate = Utils.BitrateToPretty(audioStream.Bitrate);
                audioCodec = audioStream.CodecName;
            }

            if (videoStream.Enabled == false)
            {
                strVideoCodec = None;
                strVideoLevel = "";
                strVideoRate = "";
                strVideoFramerate = "";
            }
            else
            {
                strVideoCodec = videoStream.DisplayedName;          // use this because it will disambiguate MPEG4 vs AVC/H.264
                strVideoLevel = videoStream.Level;
                double videoBps = audience.GetVideoBitrate();
                strVideoRate = Utils.BitrateToPretty(videoBps);
                // The frame rate is first formatted with three decimals, so 29.97 becomes "29.970"
                // and 15 becomes "15.000". The text then goes through
                // Utils.StripUnnecessaryDecimals before " fps" is added.
                strVideoFramerate = Utils.StripUnnecessaryDecimals(String.Format("{0:F3}", videoStream.MaxFramerate));
                strVideoFramerate += " fps";
                // An output width and height of 0 mean no resize. Otherwise, for example, 320 and
                // 240 show as "320 x 240".
                if (videoStream.OutputWidth == 0 && videoStream.OutputHeight == 0)
                {
                    strVideoFramesize = "No Resize";
                }
                else
                {
                    strVideoFramesize = String.Format("{0} x {1}",
                                                      videoStream.OutputWidth,
                                                      videoStream.OutputHeight);
                }
            }
            AddEncodingListItem(audience.Name, strVideoCodec, strVideoLevel, strVideoRate, strVideoFramerate, strVideoFramesize, audioCodec, audioChannels, audioRate, strTotal);
            // Rows are added in Audiences order, so the row index equals the audience's position.
            // Adding the index fires listviewEncoding_SelectedIndexChanged, which maps it back to
            // the same audience.
            if (SelectedOutput != null && audience == SelectedOutput.SelectedAudience)
                listviewEncoding.SelectedIndices.Add(listviewEncoding.Items.Count - 1);
        }

        /// <summary>
        /// Appends one server row. The type is found by casting to each known destination class
        /// with as. Each block that matches sets the type name and those of address, port,
        /// username, password and SDP file that the class has; the rest stay empty. File
        /// destinations are not listed here; the output file lives in the combo box.
        /// </summary>
        void DestinationToWidgets(JobFile.Destination destination)
        {
            string name = "";
            string destination_streamName = "";
            string type = "";
            string address = "";
            string port = "";
            string username = "";
            string password = "";
            string sdpFile = "";

            JobFile.HelixFileDestination fileDestination = destination as JobFile.HelixFileDestination;
            JobFile.HelixPushDestination pushDestination = destination as JobFile.HelixPushDestination;
            JobFile.HelixAdvancedPushDestination advancedPushDestination = destination as JobFile.HelixAdvancedPushDestination;
            JobFile.HelixPullDestination pullDestination = destination as JobFile.HelixPullDestination;
            JobFile.HelixMulticastDestination multicastDestination = destination as JobFile.HelixMulticastDestination;
            JobFile.HelixRTPPushDestination rtpPushDestination = destination as JobFile.HelixRTPPushDestination;
            JobFile.HelixRTPMulticastDestination rtpMulticastDestination = destination as JobFile.HelixRTPMulticastDestination;

            destination_streamName = destination.Streamname;
            name = destination.Name;
            Debug.Assert(fileDestination == null);           // can't be a file
            if (pushDestination != null)
            {
                type = "Push";
                address = pushDestination.Address;;
                port = pushDestination.HTTPPort.ToString();
                username = pushDestination.Username;
                password = pushDestination.Password;
            }

            if (advancedPushDestination != null)
            {
                type = "Adv. Push";
                address = advancedPushDestination.Address;
                port = advancedPushDestination.Port.ToString();
                username = "";
                password = advancedPushDestination.Password;
            }

            if (multicastDestination != null)
            {
                type = "Multicast";
                address = multicastDestination.MulticastAddress;
                port = multicastDestination.MulticastPort.ToString();
                username = "";
                password = multicastDestination.Password;
            }

            // Pull rows show the encoder's own address and listen port, not a server address, and
            // leave the username empty.
            if (pullDestination != null)
            {
                type = "Pull";
                port = pullDestination.EncoderListenPort.ToString();
                password = pullDestination.Password;
                address = pullDestination.EncoderAddress;
            }

            if (rtpPushDestination != null)
            {
                type = "RTP";
                address = rtpPushDestination.Address;
                port = rtpPushDestination.Port.ToString();
                sdpFile = rtpPushDestination.SDPFilename;
            }

            if (rtpMulticastDestination != null)
            {
                type = "RTP Multicast";
                address = rtpMulticastDestination.MulticastAddress;
                port = rtpMulticastDestination.MulticastPort.ToString();
                sdpFile = rtpMulticastDestination.SDPFilename;
            }


            // The password is shown as asterisks of the same length: "abc" gives "***", and an
            // empty password stays empty. The real value stays only in the destination object.
            int cnt = password.Length;
            password = "";
            while (cnt > 0)
            {
                password += "*";
                cnt--;
            }

            AddDestinationsListItem(name, destination_streamName, type, address, port, username, password, sdpFile);
            if (SelectedOutput != null && destination == SelectedOutput.SelectedDestination)
                listviewDestinations.SelectedIndices.Add(listviewDestinations.Items.Count - 1);
        }

        /// <summary>
        /// Refills the metadata, encoding and destination lists and the file controls for
        /// SelectedOutput only; the output list is not touched. It raises the counter for the whole
        /// time, so CheckFormValues calls from handlers fired by these changes do nothing, and then
        /// runs CheckFormValues once at the end.
        /// </summary>
        void OutputToWidgets()
        {
            DisableCheckFormValues++;

            listviewMetadata.Items.Clear();
            listviewEncoding.Items.Clear();
            listviewDestinations.Items.Clear();

            // fill the widgets out with what's known 
            listviewMetadata.Items.Clear();

            // With no output selected, the file name is blank, both checkboxes are cleared and the
            // three lists stay empty.
            if (SelectedOutput == null)
            {
                comboOutputFile.Text = "";
                checkboxProgressiveDownload.Checked = false;
                checkboxStreamingServer.Checked = false;
            }
            else
            {
                // Entries are gathered in a dictionary keyed by name, so a name that appears more
                // than once in ClipInfo is shown once, with the value of its last entry.
                Dictionary<string, string> allMeta = new Dictionary<string, string>();
                JobFile.ClipInfo clipInfo = SelectedOutput.ClipInfo;
                foreach (JobFile.ClipInfoEntry entry in SelectedOutput.ClipInfo._Contents)
                {
                    allMeta[entry.Name] = entry.Value;
                }

                foreach (KeyValuePair<string, string> item in allMeta)
                {
                    string key = item.Key;
                    string value = item.Value;
                    // Multi-line values are shown on one line. "\r\n" and "\n\r" are replaced
                    // before a lone "\n" or "\r", so "a\r\nb" becomes "a b" rather than "a  b".
                    value = value.Replace("\r\n", " ");
                    value = value.Replace("\n\r", " ");
                    value = value.Replace("\n", " ");
                    value = value.Replace("\r", " ");
                    listviewMetadata.Items.Add(MakeListItemPair(key, value));
                    // Metadata is selected by name, not by index, matching how
                    // listView5_SelectedIndexChanged stores it.
                    if (SelectedOutput != null && item.Key == SelectedOutput.SelectedMetadata)
                        listviewMetadata.SelectedIndices.Add(listviewMetadata.Items.Count - 1);
                }

                listviewEncoding.SelectedIndices.Clear();
                foreach (JobFile.Audience audience in SelectedOutput.Audiences)
                {
                    AudienceToWidgets(audience);
                }

                // Setting Text raises comboOutputFile_TextChanged, which may switch the
                // add-destination button before the final CheckFormValues sets it again.
                JobFile.HelixFileDestination fileOutput = SelectedOutput.FileDestination;
                comboOutputFile.Text = fileOutput.FileName;
                // For 3GPP and MP4 outputs the boxes show the stored flags; for other types both
                // show as checked. Setting Checked fires the CheckedChanged handlers when the
                // value changes, and they copy the shown value into FileDestination.
                if (SelectedOutput.OutputType == JobFile.Output.OutputTypeEnum.THREEGPP_R5 ||
                    SelectedOutput.OutputType == JobFile.Output.OutputTypeEnum.THREEGPP_R6 ||
                    SelectedOutput.OutputType == JobFile.Output.OutputTypeEnum.MP4)
                {
                    checkboxProgressiveDownload.Checked = fileOutput.ProgressiveDownload;
                    checkboxStreamingServer.Checked = fileOutput.StreamingServer;
                }
                else
                {
                    checkboxProgressiveDownload.Checked = true;
                    checkboxStreamingServer.Checked = true;
                }
                listviewDestinations.SelectedIndices.Clear();
                foreach (JobFile.Destination destination in SelectedOutput.Destinations)
                {
                    DestinationToWidgets(destination);
                }
            }
            this.DisableCheckFormValues--;
            CheckFormValues();
        }

        /// <summary>
        /// Static, so one selection is shared by every TabOutput instance and can be read elsewhere
        /// as TabOutput.SelectedOutput. Every per-output handler reads it and returns early when it
        /// is null.
        /// </summary>
        public static JobFile.Output SelectedOutput = null;

        /// <summary>
        /// Stops listviewOutput_SelectedIndexChanged from running again while it is selecting an
        /// output.
        /// </summary>
        int DisableOutputListviewEvents = 0;
        /// <summary>
        /// Switches the selected output and refills its detail widgets. The output list rows are
        /// not rebuilt.
        /// </summary>
        public void OnSelectOutput(JobFile.Output newOutput)
        {
            SelectedOutput = newOutput;
            OutputToWidgets();
        }

        /// <summary>
        /// Maps the first selected row to the output at the same index in OutputSection.Outputs.
        /// When the selection becomes empty, for example after a click on blank space,
        /// SelectedOutput is left as it was and the details keep showing that output. The index is
        /// checked against both the row count and the output count, so a list out of step with the
        /// job is ignored.
        /// </summary>
        private void listviewOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DisableCheckFormValues > 0)
                return;
            if (DisableOutputListviewEvents > 0)
                return;
            DisableOutputListviewEvents++;
            int selectedItem = -1;
            if (listviewOutput.SelectedIndices.Count > 0)
                selectedItem = listviewOutput.SelectedIndices[0];
            JobFile.OutputSection outputs = JobFile.Top.Contents.OutputSection;
            if (selectedItem >= 0 && selectedItem < listviewOutput.Items.Count &&
                selectedItem >= 0 && selectedItem < outputs.Outputs.Count)
            {
                JobFile.Output output = null;
                output = JobFile.Top.Contents.OutputSection.Outputs[selectedItem];
                OnSelectOutput(output);
            }
            DisableOutputListviewEvents--;
            string s = "null";
            if (SelectedOutput != null)
                s = SelectedOutput.ToString();
            // Writes the selected-row count and the selected output to the console.
            Console.WriteLine("selected: " + listviewOutput.SelectedIndices.Count + "ptr is " + s);
            CheckFormValues();
        }
        /// <summary>
        /// The designer wires listviewMetadata's selection event to this handler. It stores the
        /// first column of the selected row, the metadata name, as SelectedMetadata, or null when
        /// no row is selected.
        /// </summary>
        private void listView5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedOutput == null)
                return;
            int selectedItem = -1;
            if (listviewMetadata.SelectedIndices.Count > 0)
                selectedItem = listviewMetadata.SelectedIndices[0];
            SelectedOutput.SelectedMetadata = null;
            if (selectedItem != -1)
                SelectedOutput.SelectedMetadata = listviewMetadata.Items[selectedItem].SubItems[0].Text;
            CheckFormValues();
        }

        /// <summary>
        /// Builds a new popup on each click, holding only the types that
        /// CodecTable.IsAllowedToCreateOutputType permits, in the fixed order RA/RV, 3GPP R5, 3GPP
        /// R6, MP4, MP3, and shows it at the mouse position. The local menu hides the designer
        /// field of the same name, and the MP4 entry exists only in this menu.
        /// </summary>
        private void buttonAddOutput_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem rarv = null;
            ToolStripMenuItem threeGPP5 = null;
            ToolStripMenuItem threeGPP6 = null;
            ToolStripMenuItem mp4 = null;
            ToolStripMenuItem mp3 = null;
            if (CodecTable.IsAllowedToCreateOutputType(JobFile.Output.OutputTypeEnum.RA_RV))
            {
                rarv = new ToolStripMenuItem();
                rarv.Text = "RA/RV";
                rarv.Click += new EventHandler(menuItemOutputTypeRARV_Click);
            }
            if (CodecTable.IsAllowedToCreateOutputType(JobFile.Output.OutputTypeEnum.THREEGPP_R5))
            {
                threeGPP5 = new ToolStripMenuItem();
                threeGPP5.Text = "3GPP R5";
                threeGPP5.Click += new EventHandler(menuItemOutputType3GP_R5_Click);
            }
            if (CodecTable.IsAllowedToCreateOutputType(JobFile.Output.OutputTypeEnum.THREEGPP_R6))
            {
                threeGPP6 = new ToolStripMenuItem();
                threeGPP6.Text = "3GPP R6";
                threeGPP6.Click += new EventHandler(menuItemOutputType3GP_R6_Click);
            }
            if (CodecTable.IsAllowedToCreateOutputType(JobFile.Output.OutputTypeEnum.MP4))
            {
                mp4 = new ToolStripMenuItem();
                mp4.Text = "MP4";
                mp4.Click += new EventHandler(menuItemOutputTypeMP4_Click);
            }
            if (CodecTable.IsAllowedToCreateOutputType(JobFile.Output.OutputTypeEnum.MP3))
            {
                mp3 = new ToolStripMenuItem();
                mp3.Text = "MP3";
                mp3.Click += new EventHandler(menuItemOutputTypeMP3_Click);
            }
            var contextMenuNewOutput = new ContextMenuStrip();
            if (rarv != null)
                contextMenuNewOutput.Items.Add(rarv);
            if (threeGPP5 != null)
                contextMenuNewOutput.Items.Add(threeGPP5);
            if (threeGPP6 != null)
                contextMenuNewOutput.Items.Add(threeGPP6);
            if (mp4 != null)
                contextMenuNewOutput.Items.Add(mp4);
            if (mp3 != null)
                contextMenuNewOutput.Items.Add(mp3);
            contextMenuNewOutput.Show(Cursor.Position);
        }

        /// <summary>
        /// Adds an output of the given type with its default settings and makes it SelectedOutput
        /// before rebuilding. Because the new output is in the list, JobFileToWidgets keeps it
        /// selected and highlights its row.
        /// </summary>
        void addNewOutput(JobFile.Output.OutputTypeEnum outputType)
        {
            JobFile.Output newOutput = JobFile.Top.Contents.OutputSection.AddNewOutputWithDefaults(outputType);

            OnSelectOutput(newOutput);           // I do this because the OnViewOutput event isn't called by the widget upon initialization, and this will call setupOutputWindow
            JobFileToWidgets();
            listviewOutput.Focus();            
        }

        /// <summary>
        /// After confirmation, removes the selected output and selects the one now at the same
        /// position. Example: with three outputs, removing index 2 leaves two, the index clamps to
        /// 1 and the new last output is selected. Removing the only output gives index 0 with an
        /// empty list, so SelectedOutput stays null.
        /// </summary>
        void OnRemoveOutput()
        {
            JobFile.OutputSection outputs = JobFile.Top.Contents.OutputSection;
            if (SelectedOutput == null)
                return;
            DialogResult result;

            result = MessageBox.Show(
                "Are you sure you want to remove this output?",
                "User Confirmation Required",
                 MessageBoxButtons.YesNo);
            if (result != DialogResult.Yes)
                return;

            // The index must be read before the removal shifts the list.
            int selectedItem = JobFile.Top.Contents.OutputSection.Outputs.IndexOf(SelectedOutput);
            outputs.RemoveOutput(SelectedOutput);
            SelectedOutput = null;
            // try to preserve the location
            if (selectedItem >= outputs.Outputs.Count)
                selectedItem = outputs.Outputs.Count - 1;       // move it up by one
            if (selectedItem < 0)
                selectedItem = 0;
            if (selectedItem >= 0 && selectedItem < outputs.Outputs.Count)
                SelectedOutput = outputs.Outputs[selectedItem];
            JobFileToWidgets();
            CheckFormValues();
        }

        private void buttonRemoveOutput_Click(object sender, EventArgs e)
        {
            OnRemoveOutput();
        }
        
        /// <summary>
        /// Delete removes the output only when the remove button is enabled, that is, with an
        /// output selected and the encoder idle. Insert, Space and F2 start renaming the selected
        /// row while the encoder is idle.
        /// </summary>
        private void listviewOutput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && buttonRemoveOutput.Enabled)
            {
                OnRemoveOutput();
            }
            if (e.KeyCode == Keys.Insert || e.KeyCode == Keys.Space || e.KeyCode == Keys.F2)
            {
                if (!EncoderControl.IsEncoderRunning() && listviewOutput.SelectedItems.Count > 0)
                    listviewOutput.SelectedItems[0].BeginEdit();             // Edit State
            }
        }

        /// <summary>
        /// Renaming is blocked while the encoder runs, whichever way the edit was started.
        /// </summary>
        private void listviewOutput_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (EncoderControl.IsEncoderRunning())
                e.CancelEdit = true;
        }

        /// <summary>
        /// The label is null when the edit ends without a change. The name must differ from every
        /// other output's name by exact string comparison. On a clash a message is shown, the edit
        /// is cancelled and then restarted on the same row. The new name is stored on
        /// SelectedOutput, which is the edited row because editing starts from the selected row.
        /// </summary>
        private void listviewOutput_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (e.CancelEdit == true)
                return;
            string newName = e.Label;
            if (newName == null)
                return;

            foreach (JobFile.Output output in JobFile.Top.Contents.OutputSection.Outputs)
            {
                if (output != SelectedOutput && output.Name == newName)
                {
                    // whoops
                    String message = "Output already exists";
                    String caption = String.Format("Output '{0}' already exists: Output names must be unique", newName);
                    MessageBox.Show(caption, message);
                    e.CancelEdit = true;
                    listviewOutput.SelectedItems[0].BeginEdit();             // Edit State
                    return;
                }
            }
            // otherwise, save it
            SelectedOutput.Name = newName;
        }

        /// <summary>
        /// Opens the metadata dialog for a new entry with the name "Title" and an empty value. If
        /// the name already exists, overwriting must be confirmed, and both No and Cancel abort.
        /// The entry is stored with the language "eng" and selected by name, then all widgets are
        /// rebuilt.
        /// </summary>
        private void buttonAddMetadata_Click(object sender, EventArgs e)
        {
            if (SelectedOutput == null)
                return;
            TabOutputMetadata md = new TabOutputMetadata(SelectedOutput.OutputType, false);
            md.MetadataName = "Title";
            md.MetadataValue = "";
            if (md.ShowDialog() == DialogResult.OK)
            {
                if (SelectedOutput.ClipInfo.Contains(md.MetadataName))
                {
                    DialogResult result;
                    result = MessageBox.Show("Do you want to overwrite metadata entry for '" + md.MetadataName + "' ?",
                                             "Metadata entry already exists",
                                         MessageBoxButtons.YesNoCancel);
                    if (result != DialogResult.Yes)
                        return;
                }
                SelectedOutput.ClipInfo.SetEntry(md.MetadataName, md.MetadataValue, "eng");
                SelectedOutput.SelectedMetadata = md.MetadataName;
                JobFileToWidgets();
                listviewMetadata.Focus();           // after the update of widget to avoid side effect
            }
        }
        /// <summary>
        /// After confirmation, deletes the selected entry and selects the entry now at the same
        /// position in ClipInfo order. Example: with entries A, B, C, removing C at index 2 leaves
        /// two names, the index clamps to 1 and B is selected. Removing the only entry leaves
        /// nothing selected.
        /// </summary>
        void OnRemoveMetadata()
        {
            if (SelectedOutput == null)
                return;
            if (SelectedOutput.SelectedMetadata == null)
                return;
            DialogResult result;

            result = MessageBox.Show(
                "Do you want to remove this metadata entry?",
                "User Confirmation Required",
                 MessageBoxButtons.YesNo);
            if (result != DialogResult.Yes)
                return;
            // The position is taken from the list widget before the rebuild clears it.
            int selectionInWidget = listviewMetadata.SelectedIndices[0];

            SelectedOutput.ClipInfo.RemoveEntry(SelectedOutput.SelectedMetadata);
            SelectedOutput.SelectedMetadata = null;
            // attempts to move the selected item to the next one up, less confusing
            List<string> names = new List<string>();
            foreach (JobFile.ClipInfoEntry entry in SelectedOutput.ClipInfo._Contents)
            {
                names.Add(entry.Name);
            }
            if (selectionInWidget >= names.Count)
                selectionInWidget = names.Count - 1;       // move it up by one
            if (selectionInWidget < 0)
                selectionInWidget = 0;
            if (selectionInWidget < names.Count)
                SelectedOutput.SelectedMetadata = names[selectionInWidget];
            JobFileToWidgets();
        }
        private void buttonRemoveMetadata_Click(object sender, EventArgs e)
        {
            OnRemoveMetadata();
        }

        /// <summary>
        /// Delete acts only when the edit button is enabled, which requires a selected entry and an
        /// idle encoder.
        /// </summary>
        private void listviewMetadata_KeyDown(object sender, KeyEventArgs e)
        {
            if (buttonEditMetadata.Enabled == false)
                return;
            if (e.KeyCode == Keys.Delete)
            {
                OnRemoveMetadata();
            }
        }

        /// <summary>
        /// Opens the dialog in edit mode with the selected name and its current value. On OK the
        /// entry is written with an empty language string, where adding uses "eng", and everything
        /// is rebuilt.
        /// </summary>
        void OnEditMetadata()
        {
            if (SelectedOutput == null)
                return;
            if (SelectedOutput.SelectedMetadata == null)
                return;
            TabOutputMetadata md = new TabOutputMetadata(SelectedOutput.OutputType, true);
            md.MetadataName = SelectedOutput.SelectedMetadata;
            md.MetadataValue = SelectedOutput.ClipInfo.GetEntry(SelectedOutput.SelectedMetadata);
            if (md.ShowDialog() == DialogResult.OK)
            {
                SelectedOutput.ClipInfo.SetEntry(md.MetadataName, md.MetadataValue, "");
                JobFileToWidgets();
            }
        }
        private void buttonEditMetadata_Click(object sender, EventArgs e)
        {
            OnEditMetadata();
        }
        /// <summary>
        /// A double-click edits only under the same conditions that enable the edit button.
        /// </summary>
        private void listviewMetadata_DoubleClick(object sender, EventArgs e)
        {
            if (buttonEditMetadata.Enabled)
                OnEditMetadata();
        }

        private void button11_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// For RA/RV outputs with more than one audience, copies the output width and height from
        /// the given audience into every audience with video enabled, provided the source audience
        /// has video enabled. Example: a source set to 640 x 480 makes every other video audience
        /// 640 x 480, while audio-only audiences are left alone. Other output types and
        /// single-audience outputs are not changed.
        /// </summary>
        void FixMultirateRARVAudiences(JobFile.Audience copyFromAudience)
        {
            if (SelectedOutput == null)
                return;
            if (SelectedOutput.OutputType != JobFile.Output.OutputTypeEnum.RA_RV)
                return;
            if (SelectedOutput.Audiences.Count <= 1)
                return;
            foreach (JobFile.Audience otherAudience in SelectedOutput.Audiences)
            {
                if (otherAudience.VideoStream.Enabled && copyFromAudience.VideoStream.Enabled)
                {
                    otherAudience.VideoStream.OutputWidth = copyFromAudience.VideoStream.OutputWidth;
                    otherAudience.VideoStream.OutputHeight = copyFromAudience.VideoStream.OutputHeight;
                }
            }
        }


        /// <summary>
        /// Opens the template picker in add mode and passes the current audience count. Each chosen
        /// audience gets a name unique within the output and a consistency check, and R5 or MP4
        /// audiences added to an R6 output are converted to R6. The last one added becomes
        /// selected, then for RA/RV the first audience's frame size is applied to all the others.
        /// </summary>
        private void buttonAddAudience_Click(object sender, EventArgs e)
        {
            if (SelectedOutput == null)
                return;
            if (!SelectedOutput.IsAllowedToAddAnAudience())
                return;
            TabOutputAudienceTemplates newAudienceDlg = new TabOutputAudienceTemplates(SelectedOutput.OutputType,
                                                                  TabOutputAudienceTemplates.DialogTypeEnum.ADD_JOB, 
                                                                  new List<string>(), 
                                                                  false, 
                                                                  SelectedOutput.Audiences.Count);
            newAudienceDlg.ShowDialog();
            if (newAudienceDlg.DialogResult == DialogResult.OK)
            {
                JobFile.Audience lastadded = null;
                List<JobFile.Audience> allNew = newAudienceDlg.GetAudienceTemplates();
                for (int i = 0; i < allNew.Count; i++)
                {
                    JobFile.Audience newAudience = allNew[i];
                    SelectedOutput.MakeAudienceNameUnique(newAudience);
                    newAudience.ConsistencyCheck();
                    // if it's 3GPP R5 and the output is 3GPP R6, then we need to change it.
                    if (newAudience.OutputType == JobFile.Output.OutputTypeEnum.THREEGPP_R5 || newAudience.OutputType == JobFile.Output.OutputTypeEnum.MP4)        // MP4 compatible with 3GPP R5
                    {
                        if (SelectedOutput.OutputType == JobFile.Output.OutputTypeEnum.THREEGPP_R6)
                        {
                            newAudience.ConvertToThreeGPPR6();
                        }
                    }
                    SelectedOutput.Audiences.Add(newAudience);
                    lastadded = newAudience;                                           // the selection will be the last added one
                }
                if (lastadded != null)
                    SelectedOutput.SelectedAudience = lastadded;
                // Special RA/RV handling
                // need to do some special handling for RA_RV multirate so that multiple audiences have same width/height.
                if (SelectedOutput.Audiences.Count > 1)
                {
                    FixMultirateRARVAudiences(SelectedOutput.Audiences[0]);
                }
                JobFileToWidgets();
                listviewEncoding.Focus();
            }
        }
        /// <summary>
        /// The dialog edits a clone, so Cancel leaves the job untouched. On OK the clone replaces
        /// the original at the same index and becomes the selected audience. Its frame size is then
        /// pushed to the other RA/RV audiences, so resizing one audience resizes them all.
        /// </summary>
        void OnEditAudience()
        {
            if (SelectedOutput == null)
                return;
            if (SelectedOutput.SelectedAudience == null)
                return;
            JobFile.Audience newAudience = SelectedOutput.SelectedAudience.Clone();

            DialogResult result;
            TabOutputAudience2 audienceDlg = new TabOutputAudience2(SelectedOutput, newAudience);
            result = audienceDlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                newAudience.ConsistencyCheck();
                int index = SelectedOutput.Audiences.IndexOf(SelectedOutput.SelectedAudience);
                SelectedOutput.Audiences[index] = newAudience;
                SelectedOutput.SelectedAudience = newAudience;

                // need to do some special handling for RA_RV multirate so that multiple audiences have same width/height.
                this.FixMultirateRARVAudiences(newAudience);
                JobFileToWidgets();
            }
        }
        /// <summary>
        /// The index is saved before the dialog opens, so the destination the dialog returns can
        /// replace the original at the same position. The dialog receives the original object, and
        /// its Destination property supplies the replacement.
        /// </summary>
        void OnEditDestination()
        {
            if (SelectedOutput == null)
                return;
            if (SelectedOutput.SelectedDestination == null)
                return;
            // save so we can find it again
            int index = SelectedOutput.Destinations.IndexOf(SelectedOutput.SelectedDestination);
            Debug.Assert(index >= 0);
            TabOutputDestination destinationDlg = new TabOutputDestination(SelectedOutput, SelectedOutput.SelectedDestination);
            DialogResult result = destinationDlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                JobFile.Destination destination = SelectedOutput.SelectedDestination;
                JobFile.Destination newDestination = destinationDlg.Destination;
                // If the password changed and is set to be saved, sticky warning 906 is posted,
                // naming the job file, the server and the output. Any other OK result calls
                // SettingsAdvisor.RemoveNoticesByCode with code 906.
                if (destination.GetPassword() != newDestination.GetPassword() && newDestination.GetSavePassword())
                {
                    string title = "Password will be stored as plain text in job file.";
                    string body = String.Format("Password will be stored in job file {0} in server \"{1}\" in output \"{2}\" as plain text.  Security of the password is reliant on security of the file.",
                                                 JobFile.Top.Contents.CurrentFile, destinationDlg.Destination.Name, SelectedOutput.Name);
                    SettingsAdvisor.AddStickyNotice(SettingsAdvisorItem.SeverityEnum.WARNING, 906, title, body);
                }
                else
                    SettingsAdvisor.RemoveNoticesByCode(906);
                destinationDlg.Destination.ConsistencyCheck();
                SelectedOutput.Destinations[index] = destinationDlg.Destination;
                SelectedOutput.SelectedDestination = destinationDlg.Destination;
                JobFileToWidgets();
            }
        }
        /// <summary>
        /// Each of these menu handlers adds a new default output of its type through addNewOutput.
        /// </summary>
        private void menuItemOutputTypeRARV_Click(object sender, EventArgs e)
        {
            addNewOutput(JobFile.Output.OutputTypeEnum.RA_RV);
        }
        private void menuItemOutputType3GP_R5_Click(object sender, EventArgs e)
        {
            addNewOutput(JobFile.Output.OutputTypeEnum.THREEGPP_R5);
        }
        private void menuItemOutputType3GP_R6_Click(object sender, EventArgs e)
        {

            addNewOutput(JobFile.Output.OutputTypeEnum.THREEGPP_R6);
        }
        private void menuItemOutputTypeMP4_Click(object sender, EventArgs e)
        {

            addNewOutput(JobFile.Output.OutputTypeEnum.MP4);
        }
        private void menuItemOutputTypeMP3_Click(object sender, EventArgs e)
        {

            addNewOutput(JobFile.Output.OutputTypeEnum.MP3);
        }

        /// <summary>
        /// The row index equals the index in Audiences; with no row selected, SelectedAudience is
        /// cleared.
        /// </summary>
        private void listviewEncoding_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedOutput == null)
                return;
            int selectedItem = -1;
            if (listviewEncoding.SelectedIndices.Count > 0)
                selectedItem = listviewEncoding.SelectedIndices[0];
            SelectedOutput.SelectedAudience = null;
            if (selectedItem != -1)
            {
                SelectedOutput.SelectedAudience = SelectedOutput.Audiences[selectedItem];
                Debug.Assert(SelectedOutput.SelectedAudience != null);
            }
            CheckFormValues();
        }
        /// <summary>
        /// A double-click edits only when the edit button is enabled.
        /// </summary>
        private void listviewEncoding_DoubleClick(object sender, EventArgs e)
        {
            if (buttonEditAudience.Enabled == false)
                return;
            OnEditAudience();
        }

        /// <summary>
        /// After confirmation, removes the selected audience and selects the one now at the same
        /// position, clamped to the new end. Example: removing the first of two selects the former
        /// second, now at index 0. An empty list leaves no selection.
        /// </summary>
        void OnRemoveAudience()
        {
            if (SelectedOutput == null)
                return;
            if (SelectedOutput.SelectedAudience == null)
                return;
            DialogResult result;

            result = MessageBox.Show(
                "Do you want to remove this encoding entry?",
                "User Confirmation Required",
                 MessageBoxButtons.YesNo);
            if (result != DialogResult.Yes)
                return;
            int selectedItem = SelectedOutput.Audiences.IndexOf(SelectedOutput.SelectedAudience);
            SelectedOutput.Audiences.Remove(SelectedOutput.SelectedAudience);
            SelectedOutput.SelectedAudience = null;
            if (selectedItem >= SelectedOutput.Audiences.Count)
                selectedItem = SelectedOutput.Audiences.Count - 1;       // move it up by one
            if (selectedItem < 0)
                selectedItem = 0;
            if (selectedItem < SelectedOutput.Audiences.Count)
                SelectedOutput.SelectedAudience = SelectedOutput.Audiences[selectedItem];
            JobFileToWidgets();
        }
        void buttonRemoveAudience_Click(object sender, EventArgs e)
        {
            OnRemoveAudience();
        }
        /// <summary>
        /// Delete removes the audience only when the edit button is enabled.
        /// </summary>
        private void listviewEncoding_KeyDown(object sender, KeyEventArgs e)
        {
            if (buttonEditAudience.Enabled == false)
                return;
            if (e.KeyCode == Keys.Delete)
            {
                OnRemoveAudience();
            }
        }
        private void textOutputFile_TextChanged(object sender, EventArgs e)
        {

        }
        
        private void checkBoxEnableFileOutput_CheckedChanged(object sender, EventArgs e)
        {
            if (SelectedOutput == null)
                return;
            CheckFormValues();
        }
        
        /// <summary>
        /// The row index equals the index in Destinations, because DestinationToWidgets adds rows
        /// in that order.
        /// </summary>
        private void listviewDestinations_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedOutput == null)
                return;
            int selectedItem = -1;
            if (listviewDestinations.SelectedIndices.Count > 0)
                selectedItem = listviewDestinations.SelectedIndices[0];
            if (selectedItem == -1)
                SelectedOutput.SelectedDestination = null;
            else
                SelectedOutput.SelectedDestination = SelectedOutput.Destinations[selectedItem];
            CheckFormValues();
        }
        private void listviewDestinations_DoubleClick(object sender, EventArgs e)
        {
            if (buttonEditDestination.Enabled == false)
                return;
            OnEditDestination();
        }
        /// <summary>
        /// Repeats the per-output destination limit, then opens the template dialog in add mode for
        /// the output's type. The chosen destination gets a unique name and a consistency check, is
        /// appended and becomes selected.
        /// </summary>
        private void buttonAddDestination_Click(object sender, EventArgs e)
        {
            if (SelectedOutput == null)
                return;
            if (SelectedOutput.Destinations.Count >= SKU.NumberOfServerDestinationsPerOutput)
                return;
            TabOutputDestinationTemplates destinationDlg = new TabOutputDestinationTemplates(SelectedOutput.OutputType, TabOutputDestinationTemplates.DialogTypeEnum.ADD_JOB, null);
            destinationDlg.ShowDialog();
            if (destinationDlg.DialogResult == DialogResult.OK)
            {
                JobFile.Destination destination = destinationDlg.GetDestinationTemplate();
                SelectedOutput.MakeDestinationNameUnique(destination);
                destination.ConsistencyCheck();         // now it's time to see
                SelectedOutput.Destinations.Add(destination);
                SelectedOutput.SelectedDestination = destination;
                JobFileToWidgets();

                listviewDestinations.Focus();
            }        
        }

        /// <summary>
        /// After confirmation, removes the selected server and selects the one now at the same
        /// position, clamped to the new end the same way as for audiences.
        /// </summary>
        void OnRemoveServer()
        {
            if (SelectedOutput == null)
                return;
            if (SelectedOutput.SelectedDestination == null)
                return;
            DialogResult result;

            result = MessageBox.Show(
                "Are you sure you want to remove this destination server?",
                "User Confirmation Required",
                 MessageBoxButtons.YesNo);
            if (result != DialogResult.Yes)
                return;

            int selectedItem = SelectedOutput.Destinations.IndexOf(SelectedOutput.SelectedDestination);
            SelectedOutput.Destinations.Remove(SelectedOutput.SelectedDestination);
            SelectedOutput.SelectedDestination = null;
            // try to keep the same location
            if (selectedItem >= SelectedOutput.Destinations.Count)
                selectedItem = SelectedOutput.Destinations.Count - 1;       // move it up by one
            if (selectedItem < 0)
                selectedItem = 0;
            if (selectedItem < SelectedOutput.Destinations.Count)
                SelectedOutput.SelectedDestination = SelectedOutput.Destinations[selectedItem];
            JobFileToWidgets();
        }
        private void buttonRemoveDestination_Click(object sender, EventArgs e)
        {
            OnRemoveServer();
        }
        private void buttonEditDestination_Click(object sender, EventArgs e)
        {
            OnEditDestination();
        }
        private void buttonEditAudience_Click(object sender, EventArgs e)
        {
            OnEditAudience();
        }
        /// <summary>
        /// The file filter depends on the output type; MP4 offers both .mp4 and .m4a. On OK the
        /// chosen path goes into the combo box and directly into FileDestination, because the
        /// combo's Leave and KeyDown handlers are what normally copy its text into the job. Unlike
        /// those handlers, this one does not revalidate the job.
        /// </summary>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            if (SelectedOutput == null)
                return;
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            switch (SelectedOutput.OutputType)
            {
                case JobFile.Output.OutputTypeEnum.RA_RV:
                    saveFileDialog.Filter = "Real Media files (*.rm)|*.rm";
                    break;
                case JobFile.Output.OutputTypeEnum.MP3:
                    saveFileDialog.Filter = "MP3 Media files (*.mp3)|*.mp3";
                    break;
                case JobFile.Output.OutputTypeEnum.THREEGPP_R5:
                case JobFile.Output.OutputTypeEnum.THREEGPP_R6:
                    saveFileDialog.Filter = "3GPP Media files (*.3gp)|*.3gp";
                    break;
                case JobFile.Output.OutputTypeEnum.MP4:
                    saveFileDialog.Filter = "MP4 Media files (*.mp4)|*.mp4|MP4 Audio files (*.m4a)|*.m4a";
                    break;
                default:
                    saveFileDialog.Filter = "All Files (*.*)|*.*";
                    break;
            }

            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.comboOutputFile.Text = saveFileDialog.FileName;
                // it should cause updates, but the "set" event isn't being called.
                SelectedOutput.FileDestination.FileName = this.comboOutputFile.Text;
            }
            CheckFormValues();
        }

        /// <summary>
        /// Two-pass is a job-wide flag in JobFile.Top.Contents, not a per-output one, although the
        /// box is enabled only while an output is selected.
        /// </summary>
        private void checkboxTwoPass_CheckedChanged(object sender, EventArgs e)
        {
            JobFile.Top.Contents.EnableTwoPass = checkboxTwoPass.Checked;
            // that's all there is to it
        }
        /// <summary>
        /// Leaving the combo box saves its text as the file name and revalidates the job, so typing
        /// alone does not change the job.
        /// </summary>
        private void comboOutputFile_Leave(object sender, EventArgs e)
        {
            Console.WriteLine("COMBO_OUTPUT_LEAVE");
            if (SelectedOutput == null)
                return;             // don't think it can happen, but leaving this here...
            SelectedOutput.FileDestination.FileName = comboOutputFile.Text;
            Validation.RevalidateCurrentJobFile(false);
            CheckFormValues();
        }
        /// <summary>
        /// Pressing Enter saves the text and revalidates in the same way as leaving the box.
        /// </summary>
        private void comboOutputFile_KeyDown(object sender, KeyEventArgs e)
        {
            if (SelectedOutput == null)
                return;
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Return)
                return;
            SelectedOutput.FileDestination.FileName = comboOutputFile.Text;
            Validation.RevalidateCurrentJobFile(false);
            CheckFormValues();
        }
        /// <summary>
        /// Saves a clone of the selected audience as a template, so renaming it does not touch the
        /// audience in the job. The name dialog is shown again after each failed save until a save
        /// succeeds or the user cancels. The failure message shows a path built from
        /// DefaultAudienceTemplateDirectory, the template name and ".rpad", resolved against
        /// Program.BaseDirectory.
        /// </summary>
        private void buttonAudienceToTemplate_Click(object sender, EventArgs e)
        {
            if (SelectedOutput == null)
                return;
            if (SelectedOutput.SelectedAudience == null)
                return;
             // Putting up this widget with defaults in it...
            JobFile.Audience newAudience = (JobFile.Audience)SelectedOutput.SelectedAudience.Clone();
            SaveTemplateDialog saveConfirmation = new SaveTemplateDialog(newAudience.Name);
            while (true)
            {
                if (saveConfirmation.ShowDialog() != DialogResult.OK)
                    return;
                String relativeOrFullPath;
                newAudience.Name = saveConfirmation.TemplateName;
                bool ok = TabOutputAudienceTemplates.SaveAsTemplate(newAudience, out relativeOrFullPath);
                if (ok)
                    break;
                String FullPath = Utils.RelativeToAbsolute(Program.BaseDirectory, PreferencesFile.Preferences.DefaultAudienceTemplateDirectory + "\\" + newAudience.Name + ".rpad");
                String title = "Problem saving Audience";
                String msg = "Can't write to Audience file '" + FullPath + "'.  Please check permissions or contact technical support.";
                MessageBox.Show(msg, title, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Works like saving an audience template, but passes the output type to SaveAsTemplate and
        /// builds the path in the failure message from DefaultDestinationTemplateDirectory and
        /// ".rpsd".
        /// </summary>
        private void buttonDestinationToTemplate_Click(object sender, EventArgs e)
        {
            if (SelectedOutput == null)
                return;
            if (SelectedOutput.SelectedDestination == null)
                return;
            JobFile.Destination newDestination = (JobFile.Destination)SelectedOutput.SelectedDestination.Clone();
            SaveTemplateDialog saveConfirmation = new SaveTemplateDialog(newDestination.Name);
            while (true)
            {
               // Putting up this widget with defaults in it...
                if (saveConfirmation.ShowDialog() != DialogResult.OK)
                    return;
                String relativeName;
                newDestination.Name = saveConfirmation.TemplateName;
                bool ok = TabOutputDestinationTemplates.SaveAsTemplate(SelectedOutput.OutputType, newDestination, out relativeName);
 
                if (ok)
                    break;
                String FullPath = Utils.RelativeToAbsolute(Program.BaseDirectory, PreferencesFile.Preferences.DefaultDestinationTemplateDirectory + "\\" + newDestination.Name + ".rpsd");
                String title = "Problem saving Server";
                String msg = "Can't write to Server file '" + FullPath + "'.  Please check permissions or contact technical support.";
                MessageBox.Show(msg, title, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Rebuilds the designer's copy menu on each click: a "Copy to &gt;" submenu holding the
        /// AllOutputs entry, then one entry for each other output by name, shown at the mouse
        /// position.
        /// </summary>
        private void buttonCopyMetadata_Click(object sender, EventArgs e)
        {
            if (SelectedOutput == null)
                return;
            if (SelectedOutput.SelectedMetadata == null)
                return;
            
            // Just pop up the context menu...
            this.contextMenuCopyMetadata.Items.Clear();
            ToolStripMenuItem toplevel = null;
            {
                toplevel = new ToolStripMenuItem();
                toplevel.Text = "Copy to >";
                this.contextMenuCopyMetadata.Items.Add(toplevel);
            }
            {
                ToolStripMenuItem item = null;
                item = new ToolStripMenuItem();
                item.Click += new EventHandler(CopyMetadataHandler);
                item.Text = AllOutputs;
                toplevel.DropDownItems.Add(item);
            }
            foreach (JobFile.Output supportedOutput in JobFile.Top.Contents.OutputSection.Outputs)
            {
                if (supportedOutput != SelectedOutput)
                {
                    ToolStripMenuItem item = null;
                    item = new ToolStripMenuItem();
                    item.Click += new EventHandler(CopyMetadataHandler);
                    item.Text = supportedOutput.Name;
                    toplevel.DropDownItems.Add(item);
                }
            }
            contextMenuCopyMetadata.Show(Cursor.Position);
        }

        /// <summary>
        /// Copies one named entry from the source output to the destination as a new entry object.
        /// It never overwrites: if the destination already has that name, nothing happens. The
        /// entry is copied only when ClipInfo.IsCompatibleMetadata accepts it for the destination's
        /// output type, so a copy request can end with no change.
        /// </summary>
        void CopyMetadataToOutput(JobFile.Output destOutput, JobFile.Output srcOutput, string name)
        {
            JobFile.ClipInfo destCI = destOutput.ClipInfo;
            JobFile.ClipInfo srcCI = srcOutput.ClipInfo;
            if (destCI.Contains(name))
                return;             // skip if it's the destination's metadata
            JobFile.ClipInfoEntry entry;
            if (srcCI.FindEntry(name, out entry))
            {
                if (JobFile.ClipInfo.IsCompatibleMetadata(destOutput.OutputType, entry.Name, entry.Value))
                {
                    destCI._Contents.Add(new JobFile.ClipInfoEntry(entry.Name, entry.ValueType, entry.Value));
                }
            }
        }
        /// <summary>
        /// ToolStripMenuItem.ToString returns the item's Text, so the clicked item is identified by
        /// its text. AllOutputs copies the selected entry to every other output; any other text
        /// copies it to each output whose name matches.
        /// </summary>
        void CopyMetadataHandler(object sender, EventArgs e)
        {
            string whatClicked = sender.ToString();
            if (whatClicked == AllOutputs)
            {
                foreach (JobFile.Output destOutput in JobFile.Top.Contents.OutputSection.Outputs)
                {
                    if (destOutput != SelectedOutput)
                    {
                        this.CopyMetadataToOutput(destOutput, SelectedOutput, SelectedOutput.SelectedMetadata);
                    }
                }
                return;
            }
            foreach (JobFile.Output destOutput in JobFile.Top.Contents.OutputSection.Outputs)
            {
                if (whatClicked == destOutput.Name)
                {
                    this.CopyMetadataToOutput(destOutput, SelectedOutput, SelectedOutput.SelectedMetadata);
                }
            }
        }
        private void persistentOutputName_SelectedValueChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Writes the checkbox state into the file destination. It also runs when OutputToWidgets
        /// sets Checked.
        /// </summary>
        private void checkboxStreamingServer_CheckedChanged(object sender, EventArgs e)
        {
            if (SelectedOutput == null)
                return;
            SelectedOutput.FileDestination.StreamingServer = this.checkboxStreamingServer.Checked;
        }

        /// <summary>
        /// Writes the checkbox state into the file destination; like the streaming-server box, it
        /// also runs when OutputToWidgets loads the value.
        /// </summary>
        private void checkboxProgressiveDownload_CheckedChanged(object sender, EventArgs e)
        {
            if (SelectedOutput == null)
                return;
            SelectedOutput.FileDestination.ProgressiveDownload = this.checkboxProgressiveDownload.Checked;
        }
        /// <summary>
        /// Delete removes the selected server only when the edit button is enabled.
        /// </summary>
        private void listviewDestinations_KeyDown(object sender, KeyEventArgs e)
        {
            if (buttonEditDestination.Enabled == false)
                return;
            if (e.KeyCode == Keys.Delete)
            {
                OnRemoveServer();
            }
        }

        /// <summary>
        /// Without live archive, an output file and server destinations exclude each other. A
        /// non-empty name disables adding a destination as soon as it is typed, before the text is
        /// saved to the job. With live archive enabled this handler changes nothing.
        /// </summary>
        private void comboOutputFile_TextChanged(object sender, EventArgs e)
        {
            /* screen certain combinations for the SKU: Archive - no destination allowed; LiveServer - add destination disabled if file */
            bool fileExists = (this.comboOutputFile.Text != "");
            if (!SKU.EnableLiveArchive)
            {
                this.buttonAddDestination.Enabled = !fileExists;
            }
        }
    }
}
