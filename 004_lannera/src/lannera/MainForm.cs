/*
 * Main job window logic. It keeps the input tab widgets, the XML tab and the shared job file
 * (JobFile.Top.Contents) in step, and sends menu, toolbar, drag-and-drop and timeline actions to
 * EncoderControl. Change handlers write user edits straight into the job file. JobFileToWidgets
 * pushes job file values back out to the widgets. CheckFormValues recomputes enabled and visible
 * state from the job file and the encoder state. Two guards, the DisableCheckFormValues flag and
 * the DisableEvents counter, stop widget updates made by the code from being taken as user edits.
 * The encoder preview control is moved between the input and monitoring tabs whenever the selected
 * tab changes.
 */
#define DEBUG

using System;
using System.Text;
using System.IO;

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using HelixProducerLib;
using JobFile;

namespace lannera
{
    public partial class MainForm : lannera.LocationPersistentForm
    {
        //
        // public
        //
        public static MainForm MainFormInstance = null;
        /// <summary>
        /// Audio device names as last loaded into the audio combo, with "None" at index 0.
        /// UpdateAudioDeviceList joins them into one string and compares it with the fresh list to
        /// decide whether the combo must be refilled.
        /// </summary>
        public List<string> KnownAudioDevices = new List<string>();
        /// <summary>
        /// Video device names as last loaded into the video combo, with "None" at index 0, compared
        /// as a joined string in UpdateVideoDeviceList.
        /// </summary>
        public List<string> KnownVideoDevices = new List<string>();

        //
        // private
        //
        private static bool SettingsAdvisorOpen = false;
        /// <summary>
        /// Tab index before the current selection. It starts at -1, so the first tab change is
        /// never taken as leaving the XML tab (index 3).
        /// </summary>
        private static int LastSelectedTab = -1;

        /// <summary>
        /// While true, CheckFormValues disables both device configuration buttons, so no second
        /// device dialog can be opened from them while one is showing.
        /// </summary>
        private bool ForceDeviceDialogDisabled;
        /// <summary>
        /// Counter rather than flag, so nested suppressions add up. Handlers that check it ignore
        /// events while it is above zero. Periodic raises it once before a forced close, which
        /// makes MainForm_FormClosing skip the save prompt.
        /// </summary>
        private int DisableEvents;
        /// <summary>
        /// Drives Periodic, which checks the licence every 300 ms (every 1 ms in repro mode).
        /// </summary>
        private System.Windows.Forms.Timer PeriodicTimer;
        /// <summary>
        /// Fires once, one second after construction, and stops itself in DoKillSplashScreen.
        /// </summary>
        private System.Windows.Forms.Timer KillSplashTimer;
        /// <summary>
        /// Encoder running state as last seen by OnEncoderStateChange. A change in it triggers a
        /// full CheckAllFormValues, which locks or unlocks the input widgets.
        /// </summary>
        private bool EncoderRunning;
        /// <summary>
        /// Set when the licence checks decide to close the GUI. The timer keeps ticking, and this
        /// flag makes Periodic show each message and call Close only once.
        /// </summary>
        private bool DoExitGui;
        /// <summary>
        /// Cleared by OnNew and OnOpen and set when the encoder reports a new input, together with
        /// LastKnownInputProps.
        /// </summary>
        private bool LastKnownInputPropsIsValid;
        private EncoderControl.InputProperties LastKnownInputProps;
        /// <summary>
        /// Together with EncoderTimer, this times one encode from the first event seen while
        /// running to the first event seen while stopped.
        /// </summary>
        private bool EncoderWasRunning;
        private DateTime EncoderTimer;

        public MainForm()
        {
            // The static instance is set first, because the static advisor methods and
            // statusStrip1_Resize reach the form only through MainFormInstance.
            MainFormInstance = this;

            // make sure encoderControl is created before any InitializeComponent()
            EncoderControl.CreateInstance();

            this.InitializeComponent();

            // Overrides the icon loaded from resources in InitializeComponent with the
            // licence-branded one.
            this.Icon = SKU.BrandedIcon;

            // The device combos are filled before the first CheckFormValues, so the device
            // configuration buttons are enabled according to a real selection.
            this.UpdateAudioDeviceList();
            this.UpdateVideoDeviceList();
            this.CheckFormValues();

            // fold things up
            PanelInputAudioDelay.Fold();
            PanelInputAudioGain.Fold();
            PanelInputBlackLevel.Fold();
            PanelInputCropping.Fold();
            PanelInputVideoDeinterlace.Fold();
            this.PanelInputVideoNoiseReduction.Fold();
            PanelInputVideoResize.Fold();

            // Sets the status text and the start/stop/cancel controls before any encode has run.
            // With the encoder not running, the status label reads "Encoder Status: Idle".
            this.OnEncoderStateChange();

            // Pushes the current job file into the widgets and serialises it into the XML tab text
            // box.
            JobFileToWidgets();
            JobFileToXmlTab();

            // another IMPORTANT WORKAROUND:
            // Force a full update of the form on startup, especially prefilters, because we haven't actually
            // set any values in a job file yet, but we know we have valid values.
            //
            CheckFormValues();

            // and now somehow the title is wrong, so set it here
            UpdateTitle();

            // Starts on a new job. OnNew also clears the cached input, refreshes every widget and
            // resets the producer to stopped.
            OnNew(true);

            // Layout is suspended while the encoder preview control is moved into the input tab's
            // preview panel.
            this.SuspendLayout();
            MoveProducerActivexToInputTab();
            this.ResumeLayout();

            SKU.LicenseChangedEvent += new SKU.LicenseChangedEventHandler(SKU_LicenseChangedEvent);

            // These values replace the window size and minimum size set in InitializeComponent.
            // Setting the minimum equal to the size keeps the window from shrinking below
            // 1040x760; OpenSettingsAdvisor raises that minimum further.
            this.Size = new System.Drawing.Size(1040, 760);
            this.MinimumSize = new System.Drawing.Size(1040, 760);

            KillSplashTimer = new System.Windows.Forms.Timer();
            KillSplashTimer.Interval = 1000;
            KillSplashTimer.Tick += new EventHandler(this.DoKillSplashScreen);
            KillSplashTimer.Start();

            PeriodicTimer = new System.Windows.Forms.Timer();
            // In repro mode the timer ticks every 1 ms, and each tick also runs 1000 extra licence
            // checks in Periodic.
            if (Program.LicenseXMLPropertyRepro)
                PeriodicTimer.Interval = 1;
            else
                PeriodicTimer.Interval = 300;
            PeriodicTimer.Tick += new EventHandler(this.Periodic);
            PeriodicTimer.Start();

            // Input changes, encoder state changes and crop changes made in the preview all reach
            // the form through these static EncoderControl events.
            EncoderControl.OnInputChanged += new EncoderControl.OnInputChangedHandler(this.EncoderControl_OnInputChanged);
            EncoderControl.EncoderChangeEvent += new EncoderControl.EncoderChangeEventHandler(this.EncoderControl_EncoderChangeEvent);
            EncoderControl.CropChangedEvent += new EncoderControl.CropChangedEventHandler(this.EncoderControl_CropChangedEvent);

            // Every change to the job file triggers a revalidation of the current job.
            JobFile.Top.JobfileChanged += new JobFile.Top.JobfileChangedEvent(this.Top_JobfileChanged);

            StartUpAdvisorChecks();

            // When the licence disables file input, CheckFormValues leaves the File radio checked
            // but disabled. Checking Device raises inputRadioButtonDevice_CheckedChanged, which
            // moves the job over to capture input.
            if (inputRadioButtonFile.Checked && !inputRadioButtonFile.Enabled)
            {
                inputRadioButtonDevice.Checked = true;
            }

            // Starts the source properties view from an empty set of input properties.
            sourceProperties.OnInputChange(new EncoderControl.InputProperties());

            Validation.ValidationCanEncodeStateEvent += new Validation.ValidationCanEncodeStateHandler(Validation_ValidationCanEncodeStateEvent);

            // A job file named at startup is opened with the dirty check skipped.
            if (Program.ForceLoadJobFileOnStartup != null)
            {
                OnOpen(Program.ForceLoadJobFileOnStartup, true);
            }

            if (Program.DebugDialogs)
            {
                this.labelDebugBanner.Visible = true;
            }

            // Reached only once every step above has run without throwing.
            Program.StartedSuccessfully = true;

            SettingsAdvisor.UpdateNotices();
        } // end MainForm constructor

        /// <summary>
        /// Validation can allow or block the start of an encode, so the job controls are recomputed
        /// whenever it reports a new state.
        /// </summary>
        void Validation_ValidationCanEncodeStateEvent(bool canEncode)
        {
            CheckEncodingControlsState();
        }

        void Top_JobfileChanged()
        {
            Validation.RevalidateCurrentJobFile(false);
        }

        void SKU_LicenseChangedEvent()
        {
            UpdateTitle();
        }

        /// <summary>
        /// Copies the four crop margins reported by the encoder into the job file's cropping
        /// prefilter, then refreshes the cropping panel from it.
        /// </summary>
        private void EncoderControl_CropChangedEvent(EncoderControl.CropChangedEventArgs ea)
        {
            JobFile.InputCroppingPrefilter inputCrop = JobFile.Top.Contents.InputSection.InputCroppingPrefilter;
            EncoderControl.GetInputProperties();

            inputCrop.Left = ea.Left;
            inputCrop.Top = ea.Top;
            inputCrop.Right = ea.Right;
            inputCrop.Bottom = ea.Bottom;
            PanelInputCropping.SetPrefilter(inputCrop);
        }

        // can run on any thread, usually the encoder worker thread
        public void OnEncoderStateChange()
        {
            // The job controls are refreshed on every call, whether or not the running state
            // changed.
            CheckEncodingControlsState();

            string stateString = "";
            int percent = EncoderControl.PercentProgress;

            // The widget lock is recomputed only on a transition between idle and running, not on
            // every progress update.
            if (EncoderControl.IsEncoderRunning() != EncoderRunning)
            {
                EncoderRunning = EncoderControl.IsEncoderRunning();
                CheckAllFormValues();
            }

            if (EncoderRunning)
            {
                // Multi-pass jobs show the pass, so pass 1 of 2 reads "Running (Pass 1/2)".
                if (EncoderControl.NumberOfPasses > 1)
                {
                    stateString = String.Format("Running (Pass {0}/{1})", EncoderControl.CurrentPass, EncoderControl.NumberOfPasses);
                }
                else
                {
                    stateString = "Running";
                }

                // Percent is clamped to 0..100, so 105 shows as 100% and -3 as 0%.
                if (percent > 100)
                    percent = 100;
                if (percent < 0)
                    percent = 0;

                toolStripProgressBar.Visible = true;

                // File input has a known length, so the bar shows percent of 100. Capture input
                // gets SetProgressBar(false, 0, 0) and a blank percentage instead.
                if (JobFile.Top.Contents.InputSection.FileInput.Enabled)
                {
                    toolStripProgressBar.SetProgressBar(true, percent, 100);
                    toolStripPercentage.Text = String.Format("{0}%", percent);
                }
                else
                {
                    toolStripProgressBar.SetProgressBar(false, 0, 0);
                    toolStripPercentage.Text = "";
                }
            }
            else
            {
                // When idle, the bar is hidden and reset to 0 of 100 for the next run.
                toolStripProgressBar.Visible = false;
                toolStripProgressBar.SetProgressBar(true, 0, 100);
                toolStripPercentage.Text = "";

                toolStripPercentage.Text = "";
                stateString = "Idle";
            }

            toolStripStatusLabel.Text = "Encoder Status: " + stateString;
        }

        private void EncoderControl_EncoderChangeEvent()
        {
            // Records the start time on the first event seen while the encoder runs. The stop
            // branch below prints the elapsed time to the console and re-arms the timing.
            if (!EncoderWasRunning && EncoderControl.IsEncoderRunning())
            {
                EncoderTimer = DateTime.Now;
                EncoderWasRunning = true;
            }

            if (EncoderWasRunning && !EncoderControl.IsEncoderRunning())
            {
                Console.WriteLine("ENCODE TOOK: {0}", DateTime.Now - EncoderTimer);
                EncoderWasRunning = false;
            }

            OnEncoderStateChange();
        }


        //
        // UTILITY to workaround a snotty MS invalid cross thread operation in winndows forms when
        // reflection acts like a virus... http://support.microsoft.com/?scid=kb;en-us;814472&spid=3641&sid=global
        // Swallow the WM_ERASEBKGND message;
        //

        public const int WM_ERASEBKGND = 0x0014;

        /// <summary>
        /// Returning 1 for WM_ERASEBKGND tells Windows the background has been erased, so the
        /// default erase never runs for this form. All other messages go to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int msg = m.Msg;

            if (m.Msg == WM_ERASEBKGND)
            {
                m.Result = (IntPtr)1;
                return;
            }

            base.WndProc(ref m);
        }

        // split off the things after the : in a combobox
        static string SplitKeyFromNodeValue(string nodeText)
        {
            // Returns the text before the first colon: "Width: 640" gives "Width". Text with no
            // colon is returned whole.
            int idx = nodeText.IndexOf(":");
            if (idx == -1)
                return nodeText;
            return nodeText.Substring(0, idx);
        }

        /// <summary>
        /// Handles a new input reported by the encoder. It caches the input properties, enables the
        /// timeline only for a positive duration, fills in the end time, the resolution constraints
        /// and the crop source size, sets the timeline title and length, and finally resets the
        /// producer.
        /// </summary>
        private void EncoderControl_OnInputChanged()
        {
            JobFile.FileInput inputFile = JobFile.Top.Contents.InputSection.FileInput;
            JobFile.CaptureInput inputCapture = JobFile.Top.Contents.InputSection.CaptureInput;

            EncoderControl.InputProperties input = EncoderControl.GetInputProperties();

            // Duration is in milliseconds. A zero duration, as from a live device, leaves the
            // timeline and its handles disabled.
            bool validTime = input.Duration > 0;

            LastKnownInputProps = input;
            LastKnownInputPropsIsValid = true;

            timelineMain.Enabled = validTime;
            timelineMain.StartEnabled = validTime;
            timelineMain.EndEnabled = validTime;

            // With end trimming off, the end time follows the input length: 90500 ms gives an
            // EndTime of 90.5 s.
            if (!inputFile.EndTimeEnabled)
                inputFile.EndTime = input.Duration / 1000.0;

            // set the current tools and initial test settings
            JobFile.InputCroppingPrefilter inputCrop = JobFile.Top.Contents.InputSection.InputCroppingPrefilter;

            // Only a known frame size updates the resolution constraints and the crop source size.
            // Both dimensions must be non-zero, and the widgets are then refreshed from the
            // updated job file.
            if (input.VideoWidth != 0 && input.VideoHeight != 0)
            {
                // Set resolution constraints now that we know them from input to videomedian filter et al
                JobFile.Top.Contents.ToInputResolutionConstraints(input);

                // set input cropping to have defaults to match the input source
                inputCrop.SourceWidth = input.VideoWidth;
                inputCrop.SourceHeight = input.VideoHeight;

                JobFileToWidgets();
            }

            // Handle setting the clip title for the input timeline control
            string clipTitle;
            double duration = 0;

            // Title priority is video device, video file name, audio file name, then audio device.
            // Both "" and "NA" count as absent, and file paths are cut to the file name, so
            // "c:\clips\a.avi" shows as "a.avi".
            if (input.VideoDevice != "" && input.VideoDevice != "NA")
                clipTitle = input.VideoDevice;
            else if (input.VideoFilename != "" && input.VideoFilename != "NA")
                clipTitle = System.IO.Path.GetFileName(input.VideoFilename);
            else if (input.AudioFilename != "" && input.AudioFilename != "NA")
                clipTitle = System.IO.Path.GetFileName(input.AudioFilename);
            else if (input.AudioDevice != "" && input.AudioDevice != "NA")
                clipTitle = input.AudioDevice;
            else
                clipTitle = "";

            if (input.Duration > 0)
                duration = input.Duration / 1000.0;

            timelineMain.ClipTitle = clipTitle;
            timelineMain.ClipDuration = duration;

            if (input.Duration > 0 && input.VideoFramerate > 0)
            {
                // Zero-based index of the last frame: 10000 ms at 25 fps gives (int)250 - 1 = 249.
                timelineMain.MaxFrame = (int)(input.Duration * input.VideoFramerate / 1000.0) - 1;
            }
            else
            {
                timelineMain.MaxFrame = 0;
            }

            // Runs after MaxFrame is set, so the start and end frames are placed on a timeline of
            // the new length.
            JobFileToTimeline();

            // throw this here so it gets worked off when the state changes, which will satisfy the
            // producer32 bug that causes the producer to be wedged with invalid input file immediately after
            // the input changed notification.  causes an unnecssary GETINFO/trimbuffer status change but that's okay
            sourceProperties.OnInputChange(input);
            EncoderControl.ResetProducerToStopped();

        }
        //
        // advisor stuff 
        //

        private void StartUpAdvisorChecks()
        {
        }

        /// <summary>
        /// Shows the advisor strip above the tabs by growing the window by the advisor's height. If
        /// the window cannot grow that far, the tab control shrinks to make up the difference.
        /// Example: with an 80 px advisor and a window that grows from 760 only to 830, the
        /// increase is 70, so the tab control shrinks by 10 and moves down by 80.
        /// </summary>
        public static void OpenSettingsAdvisor()
        {
            if (SettingsAdvisorOpen) return;

            MainFormInstance.SuspendLayout();

            int AdvisorHeight, mainWindowHeight;
            AdvisorHeight = MainFormInstance.settingsAdvisor1.Size.Height;
            mainWindowHeight = MainFormInstance.Height;

            // First increase our size.
            MainFormInstance.Height += AdvisorHeight;

            // The reason for the silliness below is that the sizing may not end
            // up exact due to our minimum encoder window size.
            MainFormInstance.SettingsAdvisorMainWindowHeightIncrease = MainFormInstance.Height - mainWindowHeight;
            // The shortfall between the advisor height and the growth the window actually got is
            // taken out of the tab control's height.
            MainFormInstance.SettingsAdvisorTabControlHeightDecrease = AdvisorHeight - MainFormInstance.SettingsAdvisorMainWindowHeightIncrease;

            MainFormInstance.TabControl.Height -= MainFormInstance.SettingsAdvisorTabControlHeightDecrease;

            MainFormInstance.TabControl.Location = new Point(MainFormInstance.TabControl.Location.X,
                                              MainFormInstance.TabControl.Location.Y + AdvisorHeight);

            // The minimum height rises by the growth actually applied, so the user cannot shrink
            // the window until the advisor overlaps the tabs.
            MainFormInstance.MinimumSize = new Size(MainFormInstance.MinimumSize.Width,
                                         MainFormInstance.MinimumSize.Height + MainFormInstance.SettingsAdvisorMainWindowHeightIncrease);

            MainFormInstance.settingsAdvisor1.Visible = true;

            SettingsAdvisorOpen = true;

            MainFormInstance.ResumeLayout();
            MainFormInstance.Update();
        }

        // Saved during open/close/etc.
        private int SettingsAdvisorMainWindowHeightIncrease;
        /// <summary>
        /// These two values are written by OpenSettingsAdvisor and read by CloseSettingsAdvisor, so
        /// the window can be shrunk by exactly the amount it grew.
        /// </summary>
        private int SettingsAdvisorTabControlHeightDecrease;

        /// <summary>
        /// Hides the advisor. It moves the tab control back up and grows it by the advisor height,
        /// then lowers the minimum and the window height by the stored increase. It does nothing
        /// when the advisor is already closed.
        /// </summary>
        public static void CloseSettingsAdvisor()
        {
            if (!SettingsAdvisorOpen) return;

            MainFormInstance.SuspendLayout();

            int AdvisorHeight;
            AdvisorHeight = MainFormInstance.settingsAdvisor1.Size.Height;

            MainFormInstance.TabControl.Location = new Point(MainFormInstance.TabControl.Location.X,
                                              MainFormInstance.TabControl.Location.Y - AdvisorHeight);

            MainFormInstance.TabControl.Height += AdvisorHeight;
            MainFormInstance.MinimumSize = new Size(MainFormInstance.MinimumSize.Width,
                                         MainFormInstance.MinimumSize.Height - MainFormInstance.SettingsAdvisorMainWindowHeightIncrease);
            MainFormInstance.Height -= MainFormInstance.SettingsAdvisorMainWindowHeightIncrease;
            MainFormInstance.settingsAdvisor1.Visible = false;

            SettingsAdvisorOpen = false;

            MainFormInstance.ResumeLayout();
            MainFormInstance.Update();
        }

        public void ToggleSettingsAdvisor()
        {
            if (SettingsAdvisorOpen)
                CloseSettingsAdvisor();
            else
                OpenSettingsAdvisor();
        }

        // run once after first timer tick after splash screen appears to give a bit for the form to polish itself on windows forms layout engine
        private void DoKillSplashScreen(object sender, System.EventArgs e)
        {
            // Stops the timer first, so the splash screen is dismissed on the first tick only.
            Log.LogTimerCall("DoKillSplashScreen");
            KillSplashTimer.Stop();
            SplashScreen.KillSplashScreen();
        }

        /// <summary>
        /// Licence watchdog run on every timer tick. A corrupt licence, or one that does not allow
        /// the GUI, shows a message once and closes the form.
        /// </summary>
        private void Periodic(object sender, System.EventArgs ea)
        {
            Log.LogTimerCall("Periodic");

            if (Program.LicenseXMLPropertyRepro)
            {
                for (int i = 0; i < 1000; i++)
                {
                    Thread.Sleep(0);
                    EncoderControl.LicenseIsCorrupted();
                }
            }

            if (EncoderControl.LicenseIsCorrupted() && !DoExitGui)
            {
                // Raised before Close, so MainForm_FormClosing returns early and no save prompt
                // appears during the forced exit.
                DisableEvents += 1;

                DoExitGui = true;
                MessageBox.Show("License file is corrupt or invalid", "Unable to start");
                Close();
            }

            if (!SKU.EnableGUI && !DoExitGui)
            {
                DisableEvents += 1;

                DoExitGui = true;
                MessageBox.Show("Your current license file does not allow GUI use.\nDepending on the license, command line tool may be available", "Unable to start Producer GUI", MessageBoxButtons.OK);
                Close();
            }
        }


        // WorkaroundToStringDuplicates treat "None" the same if we get a dupe audio device named None
        // which should never happen because we won't see any "None" devices
        private const string None = "None";

        /// <summary>
        /// Joins the list with ", ": ["None", "Mic"] gives "None, Mic", and an empty list gives "".
        /// </summary>
        private string ListToString(List<string> list)
        {

            string result = "";
            foreach (string s in list)
            {
                if (result != "") result += ", ";
                result += s;
            }
            return result;
        }

        /// <summary>
        /// Refreshes the input-side widget state and then the output tab's own state.
        /// </summary>
        public void CheckAllFormValues()
        {
            CheckFormValues();
            this.outputTab.CheckFormValues();
        }

        /// <summary>
        /// Guard against CheckFormValues re-entering itself. The radio, device combo and input file
        /// handlers also read it, and ignore changes made while it is set.
        /// </summary>
        bool DisableCheckFormValues;

        /// <summary>
        /// Recomputes which input widgets are enabled and visible. While the encoder runs, every
        /// input edit is locked. Otherwise the licence, the job file's input type and the trim and
        /// duration checkboxes decide. The whole body runs with the guard set, so widget changes
        /// made here cannot call back into it.
        /// </summary>
        private void CheckFormValues()
        {
            if (DisableCheckFormValues)
                return;

            DisableCheckFormValues = true;

            JobFile.InputSection inputSection = JobFile.Top.Contents.InputSection;
            EncoderControl.InputProperties inputProps = EncoderControl.GetInputProperties();

            if (EncoderControl.IsEncoderRunning())
            {
                timelineMain.Enabled = false;
                newToolStripMenuItem.Enabled = false;
                openToolStripMenuItem.Enabled = false;
                toolbarNew.Enabled = false;
                toolbarOpen.Enabled = false;
                avPanel.Enabled = false;
                devicePanel.Enabled = false;
                inputRadioButtonDevice.Enabled = false;
                inputRadioButtonFile.Enabled = false;

                maskedStartTime.Enabled = false;
                maskedEndTime.Enabled = false;

                PanelInputCropping.SetEditEnabled(false);
                PanelInputVideoDeinterlace.SetEditEnabled(false);
                this.PanelInputVideoNoiseReduction.SetEditEnabled(false);
                PanelInputVideoResize.SetEditEnabled(false);
                PanelInputBlackLevel.SetEditEnabled(false);
                PanelInputAudioGain.SetEditEnabled(false);
                PanelInputAudioDelay.SetEditEnabled(false);
            }
            else
            {
                JobFile.FileInput inputFile = JobFile.Top.Contents.InputSection.FileInput;

                bool validTime = inputProps.Duration > 0;

                timelineMain.Enabled = validTime;
                newToolStripMenuItem.Enabled = true;
                openToolStripMenuItem.Enabled = true;
                toolbarNew.Enabled = true;
                toolbarOpen.Enabled = true;
                avPanel.Enabled = true;
                devicePanel.Enabled = true;

                // The File and Device radios are enabled only when the licence allows that kind of
                // input.
                inputRadioButtonDevice.Enabled = SKU.EnableInputCapture;
                inputRadioButtonFile.Enabled = SKU.EnableInputFile;

                if (Program.DisableDurationEditField)
                {
                    maskedStartTime.Enabled = false;
                    maskedEndTime.Enabled = false;
                }
                else
                {
                    maskedStartTime.Enabled = true;
                    maskedEndTime.Enabled = true;
                }

                PanelInputCropping.SetEditEnabled(true);
                PanelInputVideoDeinterlace.SetEditEnabled(true);
                this.PanelInputVideoNoiseReduction.SetEditEnabled(true);
                PanelInputVideoResize.SetEditEnabled(true);
                PanelInputBlackLevel.SetEditEnabled(true);
                PanelInputAudioGain.SetEditEnabled(true);
                PanelInputAudioDelay.SetEditEnabled(true);

                // The radios and panels mirror the job file's input type. The guard is set, so the
                // radio handlers return early and nothing is written back to the job.
                if (inputFile.Enabled)
                {
                    avPanel.Visible = true;
                    devicePanel.Visible = false;

                    inputRadioButtonDevice.Checked = false;
                    inputRadioButtonFile.Checked = true;
                }
                else
                {
                    avPanel.Visible = false;
                    devicePanel.Visible = true;

                    inputRadioButtonDevice.Checked = true;
                    inputRadioButtonFile.Checked = false;
                }

                // The duration and trim boxes are editable only while their checkbox is ticked.
                // DisableDurationEditField overrides the trim boxes either way.
                if (checkDuration.Checked)
                {
                    maskedDuration.Enabled = true;
                }
                else
                {
                    maskedDuration.Enabled = false;
                }

                if (Program.DisableDurationEditField)
                {
                    maskedStartTime.Enabled = false;
                    maskedEndTime.Enabled = false;
                }
                else
                {
                    if (checkEndTimeEnabled.Checked)
                    {
                        maskedEndTime.Enabled = true;
                    }
                    else
                    {
                        maskedEndTime.Enabled = false;
                    }

                    if (checkStartTimeEnabled.Checked)
                    {
                        maskedStartTime.Enabled = true;
                    }
                    else
                    {
                        maskedStartTime.Enabled = false;
                    }
                }

                // Index 0 is "None", so a device configuration button is enabled only when a real
                // device is selected and no device dialog is open.
                inputAudioDeviceBrowse.Enabled = (inputAudioDevice.SelectedIndex > 0) && (!ForceDeviceDialogDisabled);
                inputVideoDeviceBrowse.Enabled = (inputVideoDevice.SelectedIndex > 0) && (!ForceDeviceDialogDisabled);
            }

            CheckEncodingControlsState();

            DisableCheckFormValues = false;
        }

        /// <summary>
        /// Refills the audio combo only when the device list has changed, then restores the
        /// selection from the job file. The job index is offset by one for "None": job index 1
        /// gives combo index 2. Job index -1, or an index past the list, selects "None".
        /// </summary>
        private void UpdateAudioDeviceList()
        {
            List<string> list = new List<string>();

            int selectedAudioDeviceIndex = JobFile.Top.Contents.InputSection.CaptureInput.AudioDeviceIndex;

            //
            // NOTE: yes, workaroiund to STUPID STRINGCOMPARE ONLY COMPARING CHARACTERS
            // UNIQUE to ascii <=> kanji character asymetric poop, so we encode the list as IEEE Strings
            // and do a straight string compare == on those values
            //
            list.Add(None);
            list.AddRange(EncoderControl.GetAudioDevices());

            string listAsString = ListToString(list);

            if (listAsString != ListToString(KnownAudioDevices))
            {
                // The selection is cleared before Items.Clear, so the combo holds no selection
                // while it is emptied.
                inputAudioDevice.SelectedIndex = -1;
                inputAudioDevice.Items.Clear();
                foreach (string s in list)
                {
                    inputAudioDevice.Items.Add(s);
                }

                KnownAudioDevices = list;

                // require +1 because first index is always none
                if (selectedAudioDeviceIndex + 1 >= 0 && selectedAudioDeviceIndex + 1 < inputAudioDevice.Items.Count)
                    inputAudioDevice.SelectedIndex = selectedAudioDeviceIndex + 1;

                if (inputAudioDevice.SelectedIndex == -1)
                    inputAudioDevice.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Video twin of UpdateAudioDeviceList: it refills only on a change and restores the job's
        /// video device index plus one, falling back to "None".
        /// </summary>
        private void UpdateVideoDeviceList()
        {
            List<string> list = new List<string>();

            int selectedVideoDeviceIndex = JobFile.Top.Contents.InputSection.CaptureInput.VideoDeviceIndex;

            //
            // NOTE: yes, workaroiund to STUPID STRINGCOMPARE ONLY COMPARING CHARACTERS
            // UNIQUE to ascii <=> kanji character asymetric poop, so we encode the list as IEEE Strings
            // and do a straight string compare == on those values
            //
            list.Add(None);
            list.AddRange(EncoderControl.GetVideoDevices());

            if (ListToString(list) != ListToString(KnownVideoDevices))
            {
                inputVideoDevice.SelectedIndex = -1;
                inputVideoDevice.Items.Clear();
                foreach (string s in list)
                {
                    inputVideoDevice.Items.Add(s);
                }

                KnownVideoDevices = list;

                // require +1 because first index is always none
                if (selectedVideoDeviceIndex + 1 >= 0 && selectedVideoDeviceIndex + 1 < inputVideoDevice.Items.Count)
                    inputVideoDevice.SelectedIndex = selectedVideoDeviceIndex + 1;

                if (inputVideoDevice.SelectedIndex == -1)
                    inputVideoDevice.SelectedIndex = 0;
            }
        }

        // Update the form with the new settings in the jobfile
        public void JobFileToWidgets()
        {
            // Pushes every input setting from the job file into the widgets, then into the
            // prefilter panels, the output tab and the monitoring tab. Trim and duration values
            // are written outside the DisableCheckFormValues guard, so their handlers run and
            // store the same values back.
            JobFile.FileInput inputFile = JobFile.Top.Contents.InputSection.FileInput;
            JobFile.CaptureInput inputCapture = JobFile.Top.Contents.InputSection.CaptureInput;

            // The device lists are refreshed only for capture jobs, before the device indexes
            // below are applied.
            if (inputCapture.Enabled)
            {
                // call these here just to refill them out while we have our JOB APPLIED MSZO DEVICES
                this.UpdateAudioDeviceList();
                this.UpdateVideoDeviceList();
            }

            // The guard covers only the file name combo, so comboInputFile_TextChanged does not
            // store the name again and reset the trim and prefilter settings.
            DisableCheckFormValues = true;

            // NOTE NOTE NOTE: i thought i was just using the CheckFormvalues thing to signal
            // if getting set now from the code instead of by the user, but no, there's real logic
            // in this CheckFormValues that nixes the editability state.  we're gonna have to put together a common change
            // routine properly.  I think there actually were other bugs because of this, like checkfdormvalues(), hacked to
            // make fix.  too bad.
            comboInputFile.Text = inputFile.Filename;
            DisableCheckFormValues = false;

            maskedStartTime.Text = Utils.DoubleToMaskedDuration(inputFile.StartTime, false);
            // Changing this checkbox raises inputStartTimeEnabled_CheckedChanged when
            // DisableEvents is zero, which calls back into this method. The second pass writes the
            // same values, so no further events follow.
            checkStartTimeEnabled.Checked = inputFile.StartTimeEnabled;

            maskedEndTime.Text = Utils.DoubleToMaskedDuration(inputFile.EndTime, false);
            checkEndTimeEnabled.Checked = inputFile.EndTimeEnabled;

            JobFileToTimeline();

            // Guarded so the device combo and radio handlers do not reset the producer, change the
            // input type or reset the prefilters while the job is being loaded.
            DisableCheckFormValues = true;

            if (inputCapture.VideoDeviceIndex + 1 < inputVideoDevice.Items.Count && inputCapture.VideoDeviceIndex + 1 >= 0)
            {
                inputVideoDevice.SelectedIndex = inputCapture.VideoDeviceIndex + 1;
            }
            else
            {
                inputVideoDevice.SelectedIndex = 0;
            }

            if (inputCapture.AudioDeviceIndex + 1 < inputAudioDevice.Items.Count && inputCapture.AudioDeviceIndex + 1 >= 0)
            {
                inputAudioDevice.SelectedIndex = inputCapture.AudioDeviceIndex + 1;
            }
            else
            {
                inputAudioDevice.SelectedIndex = 0;
            }

            if (inputFile.Enabled)
            {
                inputRadioButtonFile.Checked = true;
                inputRadioButtonDevice.Checked = false;
            }
            else
            {
                inputRadioButtonFile.Checked = false;
                inputRadioButtonDevice.Checked = true;
            }

            DisableCheckFormValues = false;

            // Setting this checkbox raises checkDuration_CheckedChanged, which recomputes form
            // state and writes the same flag back.
            checkDuration.Checked = inputCapture.DurationEnabled;
            maskedDuration.Text = Utils.DoubleToMaskedDuration(inputCapture.Duration, false);

            PanelInputCropping.SetPrefilter(JobFile.Top.Contents.InputSection.InputCroppingPrefilter);
            PanelInputVideoDeinterlace.SetPrefilter(JobFile.Top.Contents.InputSection.DeinterlacePrefilter);
            this.PanelInputVideoNoiseReduction.SetPrefilter(JobFile.Top.Contents.InputSection.VideoNoiseReductionPrefilter);
            PanelInputVideoResize.SetPrefilter(JobFile.Top.Contents.InputSection.VideoResizePrefilter);
            PanelInputBlackLevel.SetPrefilter(JobFile.Top.Contents.InputSection.BlackLevelPrefilter);
            PanelInputAudioGain.SetPrefilter(JobFile.Top.Contents.InputSection.AudioGainPrefilter);
            PanelInputAudioDelay.SetPrefilter(JobFile.Top.Contents.InputSection.AudioDelayCompPrefilter);

            outputTab.JobFileToWidgets();
            monitoringControl.UpdateMonitoringTab();
        }

        // Reset settings to 'defaults'
        // crop to 32x32x32x32
        // change encode start/end times to 0->end of input file
        // turn off the capture duration
        //
        // but don't reset info based on the actual input source, or
        // the definition of the output file encoding to be created
        //
        // NOTE: this could be auto run anytime, or when the user clicks the revert
        // to defaults button, but it doesn't touch ANY output stuff
        private void ResetInputAndPrefilterSettingsToDefaults(bool resolutionChangedOnly)
        {
            // Resets the cropping prefilter, if it is enabled, to 32 px margins on all four sides.
            // Unless resolutionChangedOnly is set, it also turns off file trimming and the capture
            // duration. It then refreshes the widgets.
            JobFile.InputCroppingPrefilter cropping = JobFile.Top.Contents.InputSection.InputCroppingPrefilter;
            if (cropping.Enabled)
            {
                cropping.Left = 32;
                cropping.Top = 32;
                cropping.Right = 32;
                cropping.Bottom = 32;
            }

            // don't take these actions when the user hit refresh, or
            // when the resolution change, these only need to be done when
            // a new input is opened
            if (!resolutionChangedOnly)
            {
                JobFile.FileInput inputFile = JobFile.Top.Contents.InputSection.FileInput;
                JobFile.CaptureInput inputCapture = JobFile.Top.Contents.InputSection.CaptureInput;

                if (inputFile.Enabled)
                {
                    inputFile.StartTimeEnabled = false;
                    inputFile.EndTimeEnabled = false;
                }
                if (inputCapture.Enabled)
                {
                    inputCapture.DurationEnabled = false;
                }
            }

            // this is safe to call.. it's just like clicking the cancel job button to reset back 
            // everything to theh defaults
            JobFileToWidgets();
        }

        // Grab all the settings from the form into the jobfile
        public void WidgetsToJobFile()
        {

        }

        /// <summary>
        /// Title format is "{product} {major}.{minor} - {current job file}".
        /// </summary>
        public void UpdateTitle()
        {
            this.Text = String.Format("{0} {1}.{2} - {3}", SKU.ProductFullName, SKU.MajorVersion, SKU.MinorVersion, JobFile.Top.Contents.CurrentFile);
        }

        // called when you want to use New or Open, or exit, returns true if they
        // chose to move on, or if they chose to save all their stuff, probably oughta be renamed
        // from "OnNew" or something
        public bool OnExit()
        {
            // Pending widget state is synced before the job file asks whether to save. A CANCEL
            // result keeps the window open and makes this return false; any other result returns
            // true.
            this.CheckFormValues();
            WidgetsToJobFile();

            if (JobFile.Top.Contents.ExitInteractive() == JobFile.Top.ResultEnum.CANCEL)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Starts a new job. The producer's preview cache is reset before the prompt, so it is
        /// cleared even when the user cancels. Only an OK from NewInteractive goes on to clear the
        /// cached input, the output selection and every widget.
        /// </summary>
        public void OnNew(bool disableDirtyCheck)
        {
            CheckFormValues();
            WidgetsToJobFile();

            EncoderControl.ResetProducerPreviewCache();

            if (JobFile.Top.Contents.NewInteractive() != JobFile.Top.ResultEnum.OK)
                return;

            this.LastKnownInputPropsIsValid = false;
            this.outputTab.OnSelectOutput(null);
            JobFileToWidgets();

            JobFileToXmlTab();
            CheckFormValues();
            UpdateTitle();

            // In debug mode the new job is written to its file right away, and the assertion
            // checks that this left the job clean.
            if (Program.DebugMode)
            {
                // HACK HACK HACK Serialize to a file named noname.rpjf as you can't do anything if you exit in the post-new state
                CheckFormValues();
                WidgetsToJobFile();
                JobFile.Top.Contents.Serialize(JobFile.Top.SerializeFormat.FILE);
                System.Diagnostics.Debug.Assert(!JobFile.Top.Contents.IsDirty());
            }
            EncoderControl.ResetProducerToStopped();
        }

        /// <summary>
        /// Loads a job file, either the given one or one chosen by the user. A false return from
        /// LoadFromFileInteractive leaves everything as it was, apart from the preview cache reset.
        /// </summary>
        public void OnOpen(string forceFileName, bool ignoreDirtyCheck)
        {
            EncoderControl.ResetProducerPreviewCache();

            if (!JobFile.Top.LoadFromFileInteractive(forceFileName, ignoreDirtyCheck))
                return;

            // The working directory follows the newly loaded job.
            EncoderControl.SetupWorkingDirectory();

            this.LastKnownInputPropsIsValid = false;

            JobFileToWidgets();
            JobFileToXmlTab();
            CheckFormValues();
            UpdateTitle();
            EncoderControl.ResetProducerToStopped();
        }

        /// <summary>
        /// Dropping focus first commits an edit still open in a widget, so the saved job holds it.
        /// After saving, the job is revalidated, the sticky advisor notices are removed and the
        /// title shows the saved file.
        /// </summary>
        public void OnSave()
        {
            // fiddle the current focus because of the EditComboBox failing to register
            // it's content change events.
            ResetFocusWorkaround();

            // also sync the edit in progress widgets when the user presses ctrl+S
            CheckFormValues();
            WidgetsToJobFile();

            JobFile.Top.SaveToFileInteractive(false);
            Validation.RevalidateCurrentJobFile(true);
            SettingsAdvisor.RemoveStickyNotices();
            UpdateTitle();
        }

        /// <summary>
        /// Same as OnSave but prompts for a name, then re-derives the working directory for the new
        /// file location.
        /// </summary>
        public void OnSaveAs()
        {
            // fiddle the current focus because of the EditComboBox failing to register
            // it's content change events.
            ResetFocusWorkaround();

            // also sync the edit in progress widgets when the user presses ctrl+S
            CheckFormValues();
            WidgetsToJobFile();

            JobFile.Top.SaveToFileInteractive(true);
            EncoderControl.SetupWorkingDirectory();
            Validation.RevalidateCurrentJobFile(true);
            SettingsAdvisor.RemoveStickyNotices();
            UpdateTitle();
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            this.CheckFormValues();
        }

        private void textBox1_TextChanged(object sender, System.EventArgs e)
        {
            this.CheckFormValues();
        }

        private void JobChoose_Click(object sender, System.EventArgs e)
        {
            // FilterIndex is 1-based, so 2 preselects "All files".
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            dialog.FilterIndex = 2;
            dialog.RestoreDirectory = true;

            dialog.ShowDialog();
        }
        /// <summary>
        /// Recomputes the form state only; the encoder itself is left alone.
        /// </summary>
        private void CancelJob_Click(object sender, System.EventArgs e)
        {
            CheckFormValues();
        }

        // drop the focus so any edit in progress gets committed
        private void ResetFocusWorkaround()
        {
            System.Console.WriteLine("RESET_FOCUS_WORKAROUND");
            this.ActiveControl = null;
        }

        /// <summary>
        /// Commits any pending edit, then starts a new job with the dirty check.
        /// </summary>
        private void openJobToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ResetFocusWorkaround();
            OnNew(false);
        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void button3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Commits any pending edit, then opens a job chosen by the user.
        /// </summary>
        private void openJobToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ResetFocusWorkaround();
            OnOpen(null, false);
        }

        /// <summary>
        /// Handler for ToolStripOpenButton: commits any pending edit, then opens a job.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            ResetFocusWorkaround();
            OnOpen(null, false);
        }

        /// <summary>
        /// Handler for ToolStripSaveButton: commits any pending edit, then saves.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            ResetFocusWorkaround();
            OnSave();
        }

        /// <summary>
        /// Both radios raise CheckedChanged when either flips, and each handler sets both input
        /// flags in the job. Checked File means file input on and capture off. It is skipped while
        /// the form is being filled from the job file.
        /// </summary>
        private void inputRadioButtonFile_CheckedChanged(object sender, EventArgs e)
        {
            if (DisableCheckFormValues)
                return;

            if (inputRadioButtonFile.Checked)
            {
                JobFile.Top.Contents.InputSection.FileInput.Enabled = true;
                JobFile.Top.Contents.InputSection.CaptureInput.Enabled = false;
            }
            else
            {
                JobFile.Top.Contents.InputSection.FileInput.Enabled = false;
                JobFile.Top.Contents.InputSection.CaptureInput.Enabled = true;
            }

            // "we]ll deal with teh resolution changes, when we ge the resolution change event from the encoder"
            ResetInputAndPrefilterSettingsToDefaults(true);

            // The producer is reset so it drops the previous input type.
            EncoderControl.ResetProducerToStopped();

            CheckFormValues();
        }

        /// <summary>
        /// Checked Device means capture on and file input off. It is skipped while
        /// DisableCheckFormValues is set.
        /// </summary>
        private void inputRadioButtonDevice_CheckedChanged(object sender, EventArgs e)
        {
            if (DisableCheckFormValues)
                return;

            if (inputRadioButtonDevice.Checked)
            {
                JobFile.Top.Contents.InputSection.FileInput.Enabled = false;
                JobFile.Top.Contents.InputSection.CaptureInput.Enabled = true;
            }
            else
            {
                JobFile.Top.Contents.InputSection.FileInput.Enabled = true;
                JobFile.Top.Contents.InputSection.CaptureInput.Enabled = true;
            }

            // "we]ll deal with teh resolution changes, when we ge the resolution change event from the encoder"
            ResetInputAndPrefilterSettingsToDefaults(true);

            EncoderControl.ResetProducerToStopped();

            CheckFormValues();
        }

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Stores the start trim flag. Unticking it also puts StartTime back to 0. The widgets are
        /// then refreshed from the job file.
        /// </summary>
        private void inputStartTimeEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (DisableEvents > 0)
                return;

            JobFile.FileInput inputFile = JobFile.Top.Contents.InputSection.FileInput;

            inputFile.StartTimeEnabled = checkStartTimeEnabled.Checked;

            // If we're not doing start times, reset it to zero
            if (inputFile.StartTimeEnabled == false)
            {
                inputFile.StartTime = 0;
            }

            JobFileToWidgets();
            CheckFormValues();
        }

        /// <summary>
        /// Stores the end trim flag. Unticking it moves EndTime back to the input's length, for
        /// example 120000 ms gives 120 s. With no known length, the previous end time is kept.
        /// </summary>
        private void inputStopTimeEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (DisableEvents > 0)
                return;

            JobFile.FileInput inputFile = JobFile.Top.Contents.InputSection.FileInput;

            inputFile.EndTimeEnabled = checkEndTimeEnabled.Checked;

            // If we're not doing end times, reset it to the end
            if (inputFile.EndTimeEnabled == false)
            {
                EncoderControl.InputProperties input = EncoderControl.GetInputProperties();

                double duration = input.Duration / 1000.0;
                if (duration > 0)
                {
                    inputFile.EndTime = duration;
                }
            }

            JobFileToWidgets();
            CheckFormValues();
        }

        /// <summary>
        /// Lets the user pick a media file. A different file first resets the trim, capture
        /// duration and crop settings. Setting the combo text may already store the name through
        /// comboInputFile_TextChanged; ApplyInputFilename then finds it unchanged and only resets
        /// the producer.
        /// </summary>
        private void inputFileNameBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "All Media Files|*.aif;*.aifc;*.aiff;*.avi;*.dv;*.mpg;*.mpeg;*.m1v;*.mp2;*.mp3;*.m4a;*.mpa;*.mpv2;*.m3u;*.and;*.mov;*.qt;*.au;*.wav;*.wma;*.wmv;*.3gp;*.asf;*.mp4;*.snd;*.vob;*.divx;*.ivf;*.rle;*.vwp|AIFF Files (*.aif, *.aifc, *.aiff)|*.aif;*.aifc;*.aiff|AVI Files (*.avi)|*.avi|Digital Video Files (*.dv)|*.dv|MPEG Files (*.mpg, *.mpeg, *.m1v, *.mp2, *.mp3, *.m4a; *.mpa, *.mpe, *.mpv2, *.m3u)|*.mpg;*.mpeg;*.m1v;*.mp2;*.mp3;*.m4a;*.mpa;*.mpe;*.mpv2;*.m3u|QuickTime Files (*.mov, *.qt)|*.mov;*.qt|Sun Audio Files (*.au)|*.au|WAV Files (*.wav)|*.wav|Windows Media Files (*.wma, *.wmv)|*.wma;*.wmv|All Files (*.*)|*.*";
            dialog.FilterIndex = 0;
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                if (JobFile.Top.Contents.InputSection.FileInput.Filename != dialog.FileName)
                {
                    ResetInputAndPrefilterSettingsToDefaults(false);
                }
                comboInputFile.Text = dialog.FileName;

                ApplyInputFilename();
            }
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.OnNew(false);
        }

        private void toolStripButton2_Click_1(object sender, EventArgs e)
        {
            this.OnNew(false);
        }

        /// <summary>
        /// The Open menu item is wired to this handler, so it opens a job.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.OnOpen(null, false);
        }

        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            this.OnOpen(null, false);
        }

        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            OnSave();
        }

        /// <summary>
        /// The Save menu item is wired to this handler.
        /// </summary>
        private void saveToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            OnSave();
        }

        private void output_Load(object sender, EventArgs e)
        {

        }

        private void JobFileToXmlTab()
        {
            // The XML tab always shows the job serialised in the same format used for saving to
            // file.
            string xml = JobFile.Top.Contents.Serialize(JobFile.Top.SerializeFormat.FILE);

            this.textXml.Text = xml;
        }

        /// <summary>
        /// Parses the edited XML back into the job. It runs only after Ctrl+T has made the box
        /// editable. The text is written to a temporary file and loaded with CreateFromFile. On
        /// success CurrentFile is put back, since loading pointed it at the temporary file. A write
        /// failure shows the exception and leaves the job unchanged.
        /// </summary>
        private void XmlTabToJobFile()
        {
            if (textXml.ReadOnly)
                return;

            string s = this.textXml.Text;
            string tmp = System.IO.Path.GetTempFileName();

            string origFile = JobFile.Top.Contents.CurrentFile;

            try
            {
                StreamWriter sr = new StreamWriter(tmp);
                sr.Write(s);
                sr.Dispose();
                sr = null;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), "Can't write to temporary file " + tmp);
                return;
            }

            // deserialize the written xml back into the job file
            if (JobFile.Top.CreateFromFile(tmp))
            {
                // we have to set the current value of teh filename back to the
                // filename we were just using, since the load points it at the tmp file
                JobFile.Top.Contents.CurrentFile = origFile;
            }
        }

        /// <summary>
        /// Moves the shared preview control into the input tab at full panel size. It is detached
        /// from its previous parent first, then switched to input preview mode.
        /// </summary>
        private void MoveProducerActivexToInputTab()
        {
            EncoderControl.Instance.Location = new Point(0, 0);
            EncoderControl.Instance.Size = this.panelPreviewContainer.Size;

            if (EncoderControl.Instance.Parent != null)
                EncoderControl.Instance.Parent.Controls.Remove(EncoderControl.Instance);

            this.panelPreviewContainer.Controls.Add(EncoderControl.Instance);
            EncoderControl.Instance.Parent = this.panelPreviewContainer;
            EncoderControl.SetPreviewInputState();
        }

        /// <summary>
        /// Moves the preview control into the monitoring tab's preview panel. It is placed 30 px
        /// down, with its height reduced by the same 30 px, and switched to monitor mode.
        /// </summary>
        private void MoveProducerActivexToMonitorTab()
        {
            EncoderControl.Instance.Location = new Point(0, 30);
            EncoderControl.Instance.Size = new Size(monitoringControl.panelPreview.Size.Width, monitoringControl.panelPreview.Size.Height - 30);

            if (EncoderControl.Instance.Parent != null)
                EncoderControl.Instance.Parent.Controls.Remove(EncoderControl.Instance);

            this.monitoringControl.panelPreview.Controls.Add(EncoderControl.Instance);
            EncoderControl.Instance.Parent = this.monitoringControl.panelPreview;

            EncoderControl.SetPreviewMonitorState();
        }

        /// <summary>
        /// Tab indexes are 0 Input, 1 Output, 2 Monitoring and 3 XML. Every tab except Monitoring
        /// hosts the preview on the input tab.
        /// </summary>
        private void TabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (TabControl.SelectedIndex == 2)
            {
                monitoringControl.UpdateMonitoringTab();
                MoveProducerActivexToMonitorTab();
            }
            else
            {
                MoveProducerActivexToInputTab();
            }

            // Entering the XML tab re-serialises the job. Leaving it parses the text back and
            // refreshes the form: going from XML to Output sees LastSelectedTab 3 and reparses.
            if (TabControl.SelectedIndex == 3)
            {
                WidgetsToJobFile();
                JobFileToXmlTab();
            }
            else if (LastSelectedTab == 3)
            {
                XmlTabToJobFile();
                JobFileToWidgets();
                CheckFormValues();
            }

            LastSelectedTab = TabControl.SelectedIndex;
        }

        private void persistentComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void persistentComboBox1_Leave(object sender, EventArgs e)
        {
            EncoderControl.ResetProducerToStopped();
        }

        /// <summary>
        /// The menu item's text is the dialog name, and ToolStripItem.ToString returns Text, so the
        /// clicked item names which dialog to open. The combo index minus one skips "None".
        /// </summary>
        private void OnOpenAudioDialog(object sender, EventArgs e)
        {
            int deviceIndex = inputAudioDevice.SelectedIndex - 1;

            if (deviceIndex < 0)
                return;

            // The device buttons stay disabled for as long as the dialog is open, then are
            // re-enabled by the second CheckFormValues.
            ForceDeviceDialogDisabled = true;
            this.CheckFormValues();

            EncoderControl.LoadAudioDeviceDialog(deviceIndex, sender.ToString());

            ForceDeviceDialogDisabled = false;
            this.CheckFormValues();
        }


        /// <summary>
        /// Builds a popup at the cursor, with one item for each configuration dialog the selected
        /// audio device offers. With "None" selected, nothing is shown.
        /// </summary>
        private void inputAudioDeviceBrowse_Click(object sender, EventArgs e)
        {
            int deviceIndex = inputAudioDevice.SelectedIndex - 1;

            if (deviceIndex < 0)
                return;

            contextMenu.Items.Clear();

            foreach (string dialogName in EncoderControl.GetAudioDialogs(deviceIndex))
            {
                ToolStripMenuItem dropdownItem = new ToolStripMenuItem();

                dropdownItem.Text = dialogName;
                dropdownItem.Click += new EventHandler(OnOpenAudioDialog);
                contextMenu.Items.Add(dropdownItem);
            }

            contextMenu.Show(Cursor.Position);
        }


        /// <summary>
        /// Opens a video device dialog. The dialog may change the capture frame size through the
        /// ref parameters, but only a capture-enabled job sends its current size in or takes the
        /// new one back.
        /// </summary>
        private void OnOpenVideoDialog(object sender, EventArgs e)
        {
            int deviceIndex = inputVideoDevice.SelectedIndex - 1;

            if (deviceIndex < 0)
                return;

            ForceDeviceDialogDisabled = true;
            this.CheckFormValues();

            JobFile.CaptureInput captureInput = JobFile.Top.Contents.InputSection.CaptureInput;

            int videoFrameWidth = 0;
            int videoFrameHeight = 0;
            if (captureInput.Enabled)
            {
                videoFrameWidth = captureInput.VideoFrameWidth;
                videoFrameHeight = captureInput.VideoFrameHeight;
            }

            EncoderControl.LoadVideoDeviceDialog(deviceIndex, sender.ToString(), ref videoFrameWidth, ref videoFrameHeight);

            if (captureInput.Enabled)
            {
                // A new frame size resets the crop margins before the new size is stored.
                if (captureInput.VideoFrameWidth != videoFrameWidth || captureInput.VideoFrameHeight != videoFrameHeight)
                {
                    ResetInputAndPrefilterSettingsToDefaults(true);
                }
                captureInput.VideoFrameWidth = videoFrameWidth;
                captureInput.VideoFrameHeight = videoFrameHeight;
            }

            ForceDeviceDialogDisabled = false;
            this.CheckFormValues();
        }

        /// <summary>
        /// Builds the popup of configuration dialogs for the selected video device, each item wired
        /// to OnOpenVideoDialog.
        /// </summary>
        private void inputVideoDeviceBrowse_Click(object sender, EventArgs e)
        {
            int deviceIndex = inputVideoDevice.SelectedIndex - 1;

            if (deviceIndex < 0)
                return;

            contextMenu.Items.Clear();

            foreach (string dialogName in EncoderControl.GetVideoDialogs(deviceIndex))
            {
                ToolStripMenuItem dropdownItem = new ToolStripMenuItem();

                dropdownItem.Text = dialogName;
                dropdownItem.Click += new EventHandler(OnOpenVideoDialog);
                contextMenu.Items.Add(dropdownItem);
            }

            contextMenu.Show(Cursor.Position);
        }


        // when the audio device changes in the drop-down, apply it to the current jobfile,
        // which needs a refactoring so that all input values are stored in one uniform place, so you can just generate
        // EncoderControl.InputProperties from JobFile.InputSection, without this weird extraction back and forth, with names and indexes
        private void inputAudioDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the audio device in the job as combo index minus one, so "None" or no
            // selection stores -1. The producer is then reset.
            if (DisableCheckFormValues)
                return;


            // set the dumb-ass text too
            int i = inputAudioDevice.SelectedIndex;

            if (i < 0) i = 0;

            JobFile.CaptureInput inputCapture = JobFile.Top.Contents.InputSection.CaptureInput;
            inputCapture.AudioDeviceIndex = i - 1;

            EncoderControl.ResetProducerToStopped();
            CheckFormValues();
        }

        /// <summary>
        /// Stores the video device as combo index minus one, then resets the producer. It also
        /// fully resets the trim, capture duration and crop settings, since the new source may
        /// differ in size and length.
        /// </summary>
        private void inputVideoDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DisableCheckFormValues)
                return;



            // set the dumb-ass text too
            int i = inputVideoDevice.SelectedIndex;

            if (i < 0) i = 0;

            JobFile.CaptureInput inputCapture = JobFile.Top.Contents.InputSection.CaptureInput;
            inputCapture.VideoDeviceIndex = i - 1;

            EncoderControl.ResetProducerToStopped();

            ResetInputAndPrefilterSettingsToDefaults(false);

            CheckFormValues();
        }

        private void checkDuration_CheckedChanged(object sender, EventArgs e)
        {
            // CheckFormValues reads the checkbox itself, not the job flag, to enable the duration
            // box, so it can run before the flag is stored.
            CheckFormValues();

            JobFile.CaptureInput inputCapture = JobFile.Top.Contents.InputSection.CaptureInput;
            inputCapture.DurationEnabled = checkDuration.Checked;
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnSaveAs();
        }

        // new consolidated onchange handler for the form
        private void comboInputFile_TextChanged(object sender, EventArgs e)
        {
            if (DisableCheckFormValues)
                return;

            // The text is stored only when it names an existing file whose lowercased path ends
            // with an entry in AllowedInputExtensions. Any other text leaves the job unchanged.
            JobFile.FileInput fileInput = JobFile.Top.Contents.InputSection.FileInput;
            string text = comboInputFile.Text;

            // only take the text over when it names an existing file with an allowed extension
            if (System.IO.File.Exists(text))
            {
                foreach (string ext in SKU.AllowedInputExtensions)
                {
                    if (text.ToLower().EndsWith(ext))
                    {
                        fileInput.Filename = comboInputFile.Text;

                        // "we]ll deal with teh resolution changes, when we ge the resolution change event from the encoder"
                        ResetInputAndPrefilterSettingsToDefaults(false);

                        return;
                    }
                }
            }

            return;
        }

        private void inputSettingsTabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // These menu items select tabs 0 to 3: Input, Output, Monitoring and XML.
            TabControl.SelectedIndex = 0;
        }

        private void outputSettingsTabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TabControl.SelectedIndex = 1;
        }

        private void xmlTabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TabControl.SelectedIndex = 2;
        }

        private void previewTabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TabControl.SelectedIndex = 3;
        }

        // Force update of encoder state
        private void CheckEncodingControlsState()
        {
            // Start is offered only when both sections are ready and the encoder is idle. Stop and
            // Cancel are offered only while it runs. Validation can veto Start alone.
            bool menuStartJobEnabled = false;
            bool menuStopJobEnabled = false;
            bool menuCancelJobEnabled = false;

            bool validInput = (JobFile.Top.Contents.InputSection.ReadyToEncode() &&
                                JobFile.Top.Contents.OutputSection.ReadyToEncode());

            if (validInput)
            {
                if (EncoderControl.IsEncoderRunning())
                {
                    menuStopJobEnabled = true;
                    menuCancelJobEnabled = true;
                }
                else
                {
                    menuStartJobEnabled = true;
                }
            }

            if (Validation.ValidationDisallowsEncoder)
            {
                menuStartJobEnabled = false;
            }

            this.menuStartJob.Enabled = menuStartJobEnabled;
            this.menuStopJob.Enabled = menuStopJobEnabled;
            this.menuCancelJob.Enabled = menuCancelJobEnabled;
            this.toolbarStartJob.Enabled = menuStartJobEnabled;
            this.toolbarStopJob.Enabled = menuStopJobEnabled;
            this.toolbarCancelJob.Enabled = menuCancelJobEnabled;

            // fool with the shortcut keys so they don't cancel each other
            if (!menuStopJobEnabled)
            {
                // Ctrl+J goes to whichever item is usable: Start while idle, Stop while running.
                // It is never assigned to both at once.
                this.menuStopJob.ShortcutKeys = Keys.None;
                this.menuStartJob.ShortcutKeys = Keys.J | Keys.Control;
            }
            else
            {
                this.menuStartJob.ShortcutKeys = Keys.None;
                this.menuStopJob.ShortcutKeys = Keys.J | Keys.Control;
            }
        }

        public void OnStartJob()
        {
            // These three calls pass straight to EncoderControl; the state shown in the UI follows
            // from the encoder's change events.
            EncoderControl.Start();
        }

        public void OnStopJob()
        {
            EncoderControl.Stop();
        }

        public void OnCancelJob()
        {
            EncoderControl.Cancel();
        }

        private void toolbarStartJob_Click(object sender, EventArgs e)
        {
            // Dropping focus may commit an edit, and that can change the job. Enabled is checked
            // afterwards, so a job that just became invalid does not start.
            ResetFocusWorkaround();
            if (!toolbarStartJob.Enabled)
                return;

            OnStartJob();
        }

        private void toolbarStopJob_Click(object sender, EventArgs e)
        {
            ResetFocusWorkaround();
            OnStopJob();
        }

        private void toolbarCancelJob_Click(object sender, EventArgs e)
        {
            ResetFocusWorkaround();
            OnCancelJob();
        }

        private void menuStartJob_Click(object sender, EventArgs e)
        {
            OnStartJob();
        }

        private void menuStopJob_Click(object sender, EventArgs e)
        {
            OnStopJob();
        }

        private void menuCancelJob_Click(object sender, EventArgs e)
        {
            OnCancelJob();
        }

        private void JobFileToTimeline()
        {
            // Sets the timeline handles from the job's trim times. End is set before start because
            // start must stay at or before end. At 25 fps, with a start of 2 s and an end of 10 s,
            // EndFrame becomes 250 and then StartFrame becomes 50. A framerate of 0 puts both at
            // 0.
            JobFile.FileInput inputFile = JobFile.Top.Contents.InputSection.FileInput;
            EncoderControl.InputProperties input = EncoderControl.GetInputProperties();

            // If the producer hasn't initialized yet, clear these out

            if (input.VideoFramerate == 0)
            {
                timelineMain.StartFrame = 0;
                timelineMain.EndFrame = 0;
                return;
            }

            // Caution: This order is important, since the start frame must always stay <= the end frame
            // if I set start first, then we fail because the start is greater than the end time
            timelineMain.StartFrame = 0;
            timelineMain.EndFrame = (int)(inputFile.EndTime * input.VideoFramerate);
            timelineMain.StartFrame = (int)(inputFile.StartTime * input.VideoFramerate);
        }

        private void maskedDuration_TextChanged(object sender, EventArgs e)
        {
            // Parses the masked capture duration into the job, unless DisableEvents shows the text
            // was set by the code.
            JobFile.CaptureInput inputCapture = JobFile.Top.Contents.InputSection.CaptureInput;

            // Only update these values if they're done with their edit (ignore rapid-fire updates)
            if (DisableEvents == 0)
            {
                double duration = Utils.MaskedDurationToDouble(maskedDuration.Text);

                inputCapture.Duration = duration;
            }
        }

        private void maskedStartTime_TextChanged(object sender, EventArgs e)
        {
            // Stores the typed start time and moves the timeline handles to match, unless the
            // change came from the code.
            JobFile.FileInput inputFile = JobFile.Top.Contents.InputSection.FileInput;

            // Only update these values if they're done with their edit (ignore rapid-fire updates)
            if (DisableEvents == 0)
            {
                double startTime = Utils.MaskedDurationToDouble(maskedStartTime.Text);
                inputFile.StartTime = startTime;

                JobFileToTimeline();
            }
        }

        private void maskedEndTime_TextChanged(object sender, EventArgs e)
        {
            // Stores the typed end time and moves the timeline handles to match, unless the change
            // came from the code.
            JobFile.FileInput inputFile = JobFile.Top.Contents.InputSection.FileInput;

            // Only update these values if they're done with their edit (ignore rapid-fire updates)
            if (DisableEvents == 0)
            {
                double endTime = Utils.MaskedDurationToDouble(maskedEndTime.Text);
                inputFile.EndTime = endTime;

                JobFileToTimeline();
            }
        }

        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            new About().ShowDialog();
        }

        private void preferencesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Preferences pref = new Preferences();
            pref.ShowDialog();
        }

        private void toolStripButton16_Click(object sender, EventArgs e)
        {

        }

        private void toolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void exitToolStripMenuItemX_Click(object sender, EventArgs e)
        {
            // Goes through the normal close path, so MainForm_FormClosing can still offer to save
            // or cancel.
            Close();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Forced closes from Periodic have DisableEvents raised and skip the prompt. Otherwise
            // a cancelled exit prompt keeps the form open.
            if (DisableEvents > 0)
                return;

            if (!OnExit())
            {
                e.Cancel = true;
            }
        }

        private void textXml_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Ctrl+T flips the XML box between read-only and editable. XmlTabToJobFile parses the text
        /// only while it is editable.
        /// </summary>
        private void textXml_KeyDown(object sender, KeyEventArgs e)
        {
            // toggle editability, since i can't get anything else to work for the fucking life of an INSANELY BUGGED WINDOWS FORMS ENGINE
            if (e.Control && e.KeyCode == Keys.T)
            {
                textXml.ReadOnly = !textXml.ReadOnly;
            }
        }

        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // the reason for this not relative filenaming is because we launch a shell process
            // instead of a URL process.. the latter would start a download if the shell process
            // couldn't find the resource
            string url;
            // The help page path depends on the product family; any other family falls through to
            // the last page. Process.Start opens a file path through its shell association, and a
            // failure shows a message.
            switch (SKU._ProductFamily)
            {
                case SKU._ProductFamilyEnum.HELIX_MOBILE_PRODUCER:
                    url = Program.BaseDirectory + "docs\\HelixMobileProducer\\html\\HelixMobileProducer.html";
                    break;

                case SKU._ProductFamilyEnum.HELIX_PRODUCER:
                    url = Program.BaseDirectory + "docs\\HelixProducer\\html\\HelixProducer.html";
                    break;

                case SKU._ProductFamilyEnum.REAL_PRODUCER:
                default:
                    url = Program.BaseDirectory + "docs\\RealProducer\\html\\RealProducer.html";
                    break;
            }

            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch
            {
                MessageBox.Show("Can't open '" + url + "' for displaying", "Unable to show help", MessageBoxButtons.OK);
            }
        }

        private void statusStrip1_Resize(object sender, EventArgs e)
        {
            // Keeps the progress bar at two thirds of the client width: 1024 px gives 682 px.
            toolStripProgressBar.Width = MainFormInstance.ClientSize.Width * 2 / 3;
        }

        /// <summary>
        /// Stores the combo text as the input file, resets trim and crop when the name changes,
        /// and resets the producer. Enter, leaving the combo, browsing and drag-drop all apply the
        /// file this way.
        /// </summary>
        private void ApplyInputFilename()
        {
            JobFile.FileInput fileInput = JobFile.Top.Contents.InputSection.FileInput;

            if (fileInput.Filename != comboInputFile.Text)
            {
                fileInput.Filename = comboInputFile.Text;

                ResetInputAndPrefilterSettingsToDefaults(false);
            }

            EncoderControl.ResetProducerToStopped();
        }

        private void comboInputFile_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the file combo applies the typed name right away.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                ApplyInputFilename();
            }
        }

        private void comboInputFile_Leave(object sender, EventArgs e)
        {
            // Leaving the combo applies the typed name as well.
            ApplyInputFilename();
        }

        private void completingEdit1_TextUpdate(object sender, EventArgs e)
        {

        }

        private void outputTab_Resize(object sender, EventArgs e)
        {
            // These two handlers only log the new sizes through Program.Debug.
            Program.Debug(String.Format("outputTab resize {0}, {1}", outputTab.Size.Width, outputTab.Size.Height));
        }

        private void TabControl_ClientSizeChanged(object sender, EventArgs e)
        {
            Program.Debug(String.Format("tabControl clientresize {0}, {1}", TabControl.ClientSize.Width, TabControl.ClientSize.Height));
        }

        private void buttonKill_Click(object sender, EventArgs e)
        {
            // Asks the encoder control to reset the producer.
            EncoderControl.Instance.SafeResetProducer();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ToggleSettingsAdvisor();
        }

        private void comboInputFile_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void timelineTriangleControl2_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Turns timeline handle moves into trim times. Frame numbers are divided by the framerate,
        /// so frame 50 at 25 fps gives 2 s. A trim flag is updated only for the handle that moved.
        /// The widgets are then synced, and the preview seeks to the current frame. Nothing happens
        /// without a known framerate.
        /// </summary>
        private void timelineMain_TimelineChangedEvent(TimelineControl.TimelineChangedEventArgs ea)
        {
            EncoderControl.InputProperties input = EncoderControl.GetInputProperties();

            // The DisableEvents check is sort of a hack - disabling it on a true state should mean
            // we apply edits to GUI forms, but we ignore wanting to set the job file.  This is 
            // part of a larger badness in the GUI system - the OnJobFileLoaded() method should start
            // this way and we should end this way for all widgets/forms/etc, and the same with any events
            // that could cascade later..
            if (DisableEvents != 0)
                return;

            if (input.VideoFramerate > 0)
            {
                bool startChanged, endChanged;

                double dStartFrame = ea.StartFrame / input.VideoFramerate;
                double dEndFrame = ea.EndFrame / input.VideoFramerate;

                JobFile.FileInput fileInput = JobFile.Top.Contents.InputSection.FileInput;

                startChanged = (fileInput.StartTime != dStartFrame);
                endChanged = (fileInput.EndTime != dEndFrame);

                // Apply these to the job file
                fileInput.StartTime = dStartFrame;
                fileInput.EndTime = dEndFrame;

                // Enable or disable times as appropriate
                if (startChanged)
                {
                    if (fileInput.StartTime > 0)
                        fileInput.StartTimeEnabled = true;
                    else
                        fileInput.StartTimeEnabled = false;
                }

                // Enable or disable times as appropriate
                if (endChanged)
                {
                    // An end handle before the last frame turns end trimming on; an end handle at
                    // the last frame turns it off.
                    if (timelineMain.EndFrame < timelineMain.MaxFrame)
                        fileInput.EndTimeEnabled = true;
                    else
                        fileInput.EndTimeEnabled = false;
                }

                // Raised while the widgets are updated, so the checkbox and masked box handlers do
                // not write back to the job or call JobFileToWidgets.
                DisableEvents += 1;

                // Update the widgets with the new settings
                checkStartTimeEnabled.Checked = fileInput.StartTimeEnabled;
                checkEndTimeEnabled.Checked = fileInput.EndTimeEnabled;
                maskedStartTime.Text = Utils.DoubleToMaskedDuration(fileInput.StartTime, false);
                maskedEndTime.Text = Utils.DoubleToMaskedDuration(fileInput.EndTime, false);

                EncoderControl.SetCurrentInputTime(ea.CurrentFrame / input.VideoFramerate);
                DisableEvents -= 1;

                CheckFormValues();
            }
        }

        private void treeInputProperties_EnabledChanged(object sender, EventArgs e)
        {

        }

        private void samplesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the samples folder in the shell; a failure is ignored.
            try
            {
                System.Diagnostics.Process.Start(Program.BaseDirectory + "\\samples");
            }
            catch
            {
            }

        }

        private void inputAudioDevice_Enter(object sender, EventArgs e)
        {
            // Refreshing on focus picks up audio devices connected since the last refresh.
            this.UpdateAudioDeviceList();
        }

        private void inputVideoDevice_Enter(object sender, EventArgs e)
        {
            // Refreshing on focus picks up video devices connected since the last refresh.
            this.UpdateVideoDeviceList();
        }

        private void toolbarSettingsAdvisor_Click(object sender, EventArgs e)
        {
            ToggleSettingsAdvisor();
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Logged only when the form actually closes, after any cancel in FormClosing.
            Log.Write("GUI Exiting Normally");
        }

        private bool IsValidDragAndDropFilename(string filename)
        {
            // Job file extensions are matched case-sensitively. Input extensions are lowercased on
            // both sides, so "CLIP.AVI" passes when ".avi" is allowed, but "JOB.XML" is not taken
            // as a job file.
            if (filename.EndsWith(".xml") || filename.EndsWith(".rpjf"))
                return true;

            foreach (string ext in SKU.AllowedInputExtensions)
            {
                if (filename.ToLower().EndsWith(ext.ToLower()))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only the first dropped file is checked. The drag is refused while encoding, for other
        /// file types, and when reading the drop data throws.
        /// </summary>
        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            // don't allow to run if currently encoding
            if (!EncoderControl.IsEncoderRunning())
            {
                try
                {
                    System.Array a = (System.Array)e.Data.GetData(DataFormats.FileDrop);
                    if (a != null)
                    {
                        string s = a.GetValue(0).ToString();

                        // allow copy only for job files and allowed input files
                        if (IsValidDragAndDropFilename(s) && e.Data.GetDataPresent(DataFormats.FileDrop))
                            e.Effect = DragDropEffects.Copy;
                        else
                            e.Effect = DragDropEffects.None;

                        return;
                    }
                }
                catch
                {
                }
            }

            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Opens a dropped job file with the dirty check, or switches to file input and applies a
        /// dropped media file. Drops during an encode are ignored, and so are any exceptions. The
        /// window is activated before and after, so focus stays here once any dialog has closed.
        /// </summary>
        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            // don't allow to run if currently encoding
            if (EncoderControl.IsEncoderRunning())
                return;

            Activate();

            try
            {
                System.Array a = (System.Array)e.Data.GetData(DataFormats.FileDrop);
                if (a != null)
                {
                    string s = a.GetValue(0).ToString();

                    if (s.EndsWith(".xml") || s.EndsWith(".rpjf"))
                    {
                        OnOpen(s, false);
                    }
                    else
                    {
                        foreach (string ext in SKU.AllowedInputExtensions)
                        {
                            if (s.ToLower().EndsWith(ext.ToLower()))
                            {
                                inputRadioButtonFile.Checked = true;
                                comboInputFile.Text = s;
                                ApplyInputFilename();
                                break;
                            }
                        }
                    }

                    Activate();
                }
            }
            catch (System.Exception)
            {
            }
        }

        private void productFeedbackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds a mail link whose subject carries the product's short name, and opens it
            // through the shell. A failure shows a message.
            string url = "mailto:encoder-feedback@vendor.example?subject=" + SKU.ProductShortName + " Feedback";

            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch
            {
                MessageBox.Show("Can't open email client to send feedback", "Unable to send feedback", MessageBoxButtons.OK);
            }

        }

    }
}
