/*
 * Wraps a single shared encoding SDK control and turns it into a UI-thread-friendly encoder for
 * the rest of the program. SDK callbacks only record flags, event records and advisor messages. A
 * 10 ms timer (PollQueue) later replays them as static events on the UI thread, so listeners never
 * run inside an SDK callback. Static methods push job XML, prefilter settings, preferences,
 * preview layout and seek targets into the control. They validate templates and jobs, read input
 * properties and statistics, and start, stop or cancel encoding. Most SDK calls first clear the
 * pending error list, so a failure report shows only the ERROR log lines gathered since that call
 * began. Because the control, the flags and the events are all static, only one instance is
 * expected, and it is published through Instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace lannera
{
	public class EncoderControl : UserControl
	{

		//
		// component code
		//
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets the base control
		/// release its own handle. The static SDK control is not touched here; it lives on across
		/// instances until UnsafeRecreateProducer replaces it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-style setup: black background and a 606x435 default size, which matches the
		/// size UnsafeRecreateProducer falls back to when no earlier control exists. Layout is
		/// suspended so these property changes cause no repeated relayout.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();

			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.BackColor = Color.Black;
			this.Name = "EncoderControl";
			this.Size = new System.Drawing.Size(606, 435);

			this.ResumeLayout(false);
		}


		// Events
		public static event EncoderEventHandler EncoderEvent;
		/// <summary>
		/// Raised from PollQueue on every poll tick, whether or not anything changed, so handlers
		/// must be cheap and idempotent.
		/// </summary>
		public static event EncoderChangeEventHandler EncoderChangeEvent;
		/// <summary>
		/// Raised every 5 seconds by StatsChangetimer, independent of whether an encode is running.
		/// </summary>
		public static event EncodingStatsChangeHandler EncodingStatsChange;
		/// <summary>
		/// Raised after a producer reset (SafeResetProducer) and, via PollQueue, after the SDK
		/// reports a source change.
		/// </summary>
		public static event OnInputChangedHandler OnInputChanged;
		/// <summary>
		/// Raised from PollQueue with only the most recent crop values if several crop callbacks
		/// arrived between two poll ticks.
		/// </summary>
		public static event CropChangedEventHandler CropChangedEvent;
		/// <summary>
		/// Filled by the SDK advisor callback and drained as one batch per poll tick; the consumer
		/// sees the whole batch together.
		/// </summary>
		public Queue<ValidationError> AsyncSettingsAdvisorQueue = new Queue<ValidationError>();
		/// <summary>
		/// Encoder event records waiting for PollQueue; at most 100 are delivered per 10 ms tick,
		/// so a burst is spread across ticks rather than lost.
		/// </summary>
		public Queue<EncoderEventArgs> EventQueue = new Queue<EncoderEventArgs>();

		/// <summary>
		/// Set by the constructor itself, so a control created by the designer also becomes the
		/// shared instance that static code such as ResetProducerToStopped calls into.
		/// </summary>
		public static EncoderControl Instance = null;

		/// <summary>
		/// The one SDK control shared by every static method; it is replaced wholesale by
		/// UnsafeRecreateProducer, which is why nothing should hold on to an old reference.
		/// </summary>
		private static AxHelixProducerLib.AxHelixProducer Producer;

		/// <summary>
		/// One-shot timer: PostInit disposes it on its first tick.
		/// </summary>
		private System.Windows.Forms.Timer PostInitTimer;
		/// <summary>
		/// Drives EncodingStatsChange every 5 seconds.
		/// </summary>
		private System.Windows.Forms.Timer StatsChangetimer;

		//
		// seeking
		//
		private static System.Windows.Forms.Timer SeekTimer;
		/// <summary>
		/// Fallback that clears SeekBusy 500 ms after a seek is issued, in case no input-preview
		/// seek callback arrives.
		/// </summary>
		private static System.Windows.Forms.Timer SeekClearTimer = new System.Windows.Forms.Timer();
		/// <summary>
		/// True while a seek has been sent to the SDK and not yet confirmed; SeekTimer issues no
		/// new seek while it is set.
		/// </summary>
		private static bool SeekBusy;
		/// <summary>
		/// Set when a new target arrives; SeekTimer consumes it, so several requests during one
		/// busy period collapse into one seek to the last target.
		/// </summary>
		private static bool SeekDirty;
		/// <summary>
		/// Latest requested input time; only the value present when SeekTimer fires is ever sent.
		/// </summary>
		private static double SeekTarget;

		//
		// event task queue
		//
		public System.Windows.Forms.Timer QueuePollTimer;

		/// <summary>
		/// Set by the job-done callback; PollQueue clears it and resets the producer to its stopped
		/// preview state.
		/// </summary>
		private bool QueueOnJobDone;
		/// <summary>
		/// Set by the source-changed callback; PollQueue turns it into one OnInputChanged call,
		/// however many callbacks arrived.
		/// </summary>
		private bool QueueOnSourceChange;
		/// <summary>
		/// Paired with QueueCropChangedEventArgs; only the last crop reported before a poll tick
		/// reaches CropChangedEvent.
		/// </summary>
		private bool QueueOnPrefilterVideoCropChanged;
		private CropChangedEventArgs QueueCropChangedEventArgs;
	

		//
		// public methods
		//

		public EncoderControl() : base() {
			// Published before InitializeComponent and the producer creation so static helpers
			// called during construction already see this instance.
			Instance = this;
			InitializeComponent();
			// Creating the SDK control first is required: template preloading, licensing, the
			// version string and the timers below all go through Producer.
			SafeRecreateProducer();

			{
				// Times the template preload and validation and prints the duration to the
				// console; the timing has no other effect.
				DateTime start = DateTime.Now;
				TabOutputAudienceTemplates.PreloadAudienceTemplates();
				TabOutputDestinationTemplates.PreloadDestinationTemplates();
				DateTime end = DateTime.Now;
				Console.WriteLine("PRELOAD+VALIDATE TEMPLATES TOOK: {0}", end-start);
			}

			// Licensing and the codec table are loaded only outside the development environment;
			// UnsafeRecreateProducer also returns early there, so Producer stays unset in that
			// case.
			if (Program.RunningInsideVisualStudio() == false)
			{
				// An unreadable machine ID leaves the empty string, so the SKU update still runs
				// with no machine ID instead of aborting construction.
				string MachineID = "";
				try
				{
					MachineID = Producer.MachineID;
				}
				catch (Exception) {}
				ResetErrorState();
				try
				{
					SKU.UpdateSKUBasedOnLicense(MachineID, Producer.LicenseXML);
				}
				catch (Exception ex)
				{
					ShowActivexException("Producer.LicenseXML", ex);
				}
			
				CodecTable.LoadCodecTable();
			}

			// The poll timer is created once per instance; its 10 ms interval bounds how late
			// queued SDK callbacks reach UI listeners.
			if (QueuePollTimer == null)
			{
				QueuePollTimer = new Timer();
				QueuePollTimer.Interval = 10;
				QueuePollTimer.Tick += new EventHandler(PollQueue);
				QueuePollTimer.Start();
			}


			// PostInit runs once roughly 150 ms after construction; subscribing after Start is
			// harmless because a Windows Forms timer can only tick once the message loop runs.
			PostInitTimer = new Timer();
			PostInitTimer.Interval = 150;
			PostInitTimer.Start();
			PostInitTimer.Tick += new EventHandler(PostInit);

			StatsChangetimer = new Timer();
			StatsChangetimer.Interval = 5000; //5 secs
			StatsChangetimer.Tick += new EventHandler(StatsChangetimer_Tick);
			StatsChangetimer.Start();

			// Starts from a single-pass state and an empty error list before reading the SDK
			// version string.
			ResetPasses();
			ResetErrorState();
			try
			{
				Program.SDKVersionString = Producer.VersionString;
			}
			catch (Exception ex)
			{
				ShowActivexException("VersionString", ex);
			}
		}

		/// <summary>
		/// Does no work of its own: it only tells listeners that statistics may be re-read, for
		/// example through SafeGetOutputStats.
		/// </summary>
		void StatsChangetimer_Tick(object sender, EventArgs e)
		{
			Log.LogTimerCall("StatsChangetimer_Tick");

			if (EncodingStatsChange != null)
				EncodingStatsChange();
		}

		/// <summary>
		/// Does nothing when an instance already exists, including one created by the designer,
		/// because the constructor already sets Instance.
		/// </summary>
		public static void CreateInstance()
		{
			if (Instance != null)
				return;

			Instance = new EncoderControl();
			// Anchored on all four sides so the encoder view stretches with its parent; the
			// 345x320 size is only the starting layout.
			Instance.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
						| AnchorStyles.Left)
						| AnchorStyles.Right));
			Instance.BackColor = System.Drawing.Color.Black;

			Instance.Location = new System.Drawing.Point(0, 0);
			Instance.Margin = new System.Windows.Forms.Padding(0);
			Instance.Name = "encoderControl1";
			Instance.Size = new System.Drawing.Size(345, 320);
			Instance.TabIndex = 0;
		}

		/// <summary>
		/// On failure the error is reported and preferences are not applied, because they would be
		/// written to a control that failed to initialize.
		/// </summary>
		public void SafeRecreateProducer()
		{
			try
			{
				UnsafeRecreateProducer();
			}
			catch (Exception ex)
			{
				ShowActivexException("Producer SDK initialization", ex);
				return;
			}

			PreferencesFile.ApplySettingsToProducer();
		}

		/// <summary>
		/// Clears the current job in the SDK, reapplies preferences (a reset may drop them), then
		/// tells listeners the input changed; on failure none of the follow-up steps run.
		/// </summary>
		public void SafeResetProducer()
		{
			try
			{
				Producer.ResetJob();
			}
			catch (Exception ex)
			{
				ShowActivexException("Producer SDK reset", ex);
				return;
			}

			PreferencesFile.ApplySettingsToProducer();

			if (OnInputChanged != null)
				OnInputChanged();
		}

		/// <summary>
		/// Rebuilds the SDK control in place: size, position, parent and the six Show* preview
		/// flags carry over from the old control, while the defaults below apply on first creation.
		/// Every event handler is attached to the new control before it is added to a parent, so no
		/// callback from it is missed.
		/// </summary>
		public void UnsafeRecreateProducer()
		{
			if (Program.RunningInsideVisualStudio() == true)
				return;

			System.Drawing.Size OldSize = new System.Drawing.Size(606, 435);
			System.Drawing.Point OldLocation = new System.Drawing.Point(0, 0);
			Control OldParent = this;
			bool OldShowInputAudio = false;
			bool OldShowInputVideo = false;
			bool OldShowOutputAudio = true;
			bool OldShowOutputVideo = true;
			bool OldShowPrefilteredAudio = true;
			bool OldShowPrefilteredVideo = true;

			// A fresh control has no playback position, so the remembered input time starts again
			// at zero.
			LastKnownCurrentInputTime = 0;

			if (Producer != null)
			{
				OldSize = Producer.Size;
				OldLocation = Producer.Location;
				OldParent = Producer.Parent;

				OldShowInputAudio = Producer.ShowInputAudio;
				OldShowInputVideo = Producer.ShowInputVideo;
				OldShowOutputAudio = Producer.ShowOutputAudio;
				OldShowOutputVideo = Producer.ShowOutputVideo;
				OldShowPrefilteredAudio = Producer.ShowPrefilteredAudio;
				OldShowPrefilteredVideo = Producer.ShowPrefilteredVideo;

				// The old control is disposed before its replacement exists, so only one SDK
				// control is alive at a time.
				Producer.Dispose();
			}
			Producer = null;

			// BeginInit/EndInit bracket the ActiveX setup so its properties are batched until it
			// is added to the parent.
			Producer = new AxHelixProducerLib.AxHelixProducer();
			((System.ComponentModel.ISupportInitialize)(Producer)).BeginInit();

			Producer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Producer.Enabled = true;
			
			Producer.Location = OldLocation;

			Producer.Margin = new System.Windows.Forms.Padding(0);
			Producer.Name = "Producer";
			Producer.Size = OldSize;
			Producer.TabIndex = 0;
			// Kept hidden while it is configured and made visible only at the end of this method.
			Producer.Visible = false;

			Producer.OnJobStarted += new EventHandler(Encoder_OnJobStarted);
			Producer.OnLogMessage += new AxHelixProducerLib._IProducerCtrlEvents_OnLogMessageEventHandler(Encoder_OnLogMessage);
			Producer.OnEvent += new AxHelixProducerLib._IProducerCtrlEvents_OnEventEventHandler(Encoder_OnEvent);
			Producer.OnProgress += new AxHelixProducerLib._IProducerCtrlEvents_OnProgressEventHandler(Encoder_OnProgress);
			Producer.OnJobDone += new EventHandler(Encoder_OnJobDone);

			Producer.OnInputSeek += new AxHelixProducerLib._IProducerCtrlEvents_OnInputSeekEventHandler(Producer_OnInputSeek);

			Producer.OnSourceChanged += new AxHelixProducerLib._IProducerCtrlEvents_OnSourceChangedEventHandler(Producer_OnSourceChanged);
			Producer.OnPrefilterVideoCropChanged += new AxHelixProducerLib._IProducerCtrlEvents_OnPrefilterVideoCropChangedEventHandler(Producer_OnPrefilterVideoCropChanged);
			Producer.OnSettingsAdvisorMessages += new AxHelixProducerLib._IProducerCtrlEvents_OnSettingsAdvisorMessagesEventHandler(Producer_OnSettingsAdvisorMessages);


			{				
				// A new 5 ms seek timer is created on every rebuild; it polls SeekDirty/SeekBusy
				// to throttle seeks into the SDK.
				SeekTimer = new System.Windows.Forms.Timer();
				SeekTimer.Interval = 5;
				SeekTimer.Tick += new EventHandler(SeekTimer_Tick);
				SeekTimer.Start();	
			}

			// On first creation OldParent is this control, so the SDK control is hosted inside
			// EncoderControl; on a rebuild it goes back to the previous parent.
			OldParent.Controls.Add(Producer);
			((System.ComponentModel.ISupportInitialize)(Producer)).EndInit();


			// The preview flags are restored only after EndInit, once the control is sited and
			// initialized.
			Producer.ShowInputAudio = OldShowInputAudio;
			Producer.ShowInputVideo = OldShowInputVideo;
			Producer.ShowOutputAudio = OldShowOutputAudio;
			Producer.ShowOutputVideo = OldShowOutputVideo;
			Producer.ShowPrefilteredAudio = OldShowPrefilteredAudio;
			Producer.ShowPrefilteredVideo = OldShowPrefilteredVideo;

			// Input preview audio and video start disabled; SetPreviewInputState and
			// SetPreviewMonitorState later choose what is shown.
			Producer.EnableInputAudio = false;
			Producer.EnableInputVideo = false;

			Producer.StatisticsUpdateInterval = 3;
			Producer.DoLogEvents = true;

			// Fixed scaling for the prefiltered preview; SetPreviewMonitorState switches this to
			// stretch while monitoring.
			Producer.PrefilteredVideoScaleMode = HelixProducerLib.eVideoScaleMode.eScaleModeFixed;

			Producer.Visible = true;
		}

		/// <summary>
		/// Sends at most one seek per idle period. Example: calls with 1.0, 2.0 and 3.0 while busy
		/// leave SeekTarget at 3.0, so the next free tick seeks only to 3.0.
		/// </summary>
		private void SeekTimer_Tick(object sender, EventArgs e)
		{
			Log.LogTimerCall("SeekTimer_Tick");

			if (SeekBusy)
				return;
			if (!SeekDirty)
				return;
			// Cleared before the call, so a target whose assignment throws is dropped rather than
			// retried.
			SeekDirty = false;

			try
			{
				Producer.CurrentInputTime = SeekTarget;
				// Set only after the SDK accepted the new time; a thrown exception leaves the
				// seeker free.
				SeekBusy = true;
			}
			catch (Exception)
			{
			}

			// Restarts the 500 ms fallback so SeekBusy is cleared even when no input-preview seek
			// confirmation arrives.
			SeekClearTimer.Stop();
			SeekClearTimer.Interval = 500;
			SeekClearTimer.Tick += new EventHandler(SeekClearTimer_Tick);
			SeekClearTimer.Start();
		}

		/// <summary>
		/// Fallback release of the seek lock; the normal release is Producer_OnInputSeek.
		/// </summary>
		private void SeekClearTimer_Tick(object sender, EventArgs e)
		{
			Log.LogTimerCall("SeekClearTimer_Tick");

			SeekBusy = false;
		}

		private void Producer_OnInputSeek(object sender, AxHelixProducerLib._IProducerCtrlEvents_OnInputSeekEvent e)
		{
			Log.LogEvent("Producer_OnInputSeek");

			// Only an input-preview seek confirms a seek issued by SeekTimer; seeks reported for
			// other preview types leave the lock in place.
			if (e.eVideoType == HelixProducerLib.ePreviewType.hxInputPreview)
			{
				SeekBusy = false;
				if (SeekClearTimer != null)
					SeekClearTimer.Stop();
			}
		}

		

		/// <summary>
		/// Runs in the SDK callback, so it only queues; each message becomes a ValidationError tied
		/// to the job file open at that moment, for PollQueue to hand to the validation code.
		/// </summary>
		private void Producer_OnSettingsAdvisorMessages(object sender, AxHelixProducerLib._IProducerCtrlEvents_OnSettingsAdvisorMessagesEvent e)
		{
			Log.LogEvent("Producer_OnSettingsAdvisorMessages");

			string Filename = JobFile.Top.Contents.CurrentFile;

			Console.WriteLine("OnSettingsAdvisorMessages count= {0}", e.@return.Message.Length);
			foreach (HelixProducerLib.SettingsAdvisorMessage msg in e.@return.Message)
			{
				this.AsyncSettingsAdvisorQueue.Enqueue(new ValidationError(Filename, msg));
			}
		}

		/// <summary>
		/// Copies the SDK crop rectangle into the program's own struct and flags it for PollQueue;
		/// a later crop before the next tick overwrites this one.
		/// </summary>
		private void Producer_OnPrefilterVideoCropChanged(object sender, AxHelixProducerLib._IProducerCtrlEvents_OnPrefilterVideoCropChangedEvent e)
		{
			Log.LogEvent("Producer_OnPrefilterVideoCropChanged");

			Console.WriteLine("OnPrefilterVideoCropChanged {0}, {1}, {2}, {3}",
				e.cropSettings.CropLeft,
				e.cropSettings.CropTop,
				e.cropSettings.CropRight,
				e.cropSettings.CropBottom);

			EncoderControl.CropChangedEventArgs ea = new CropChangedEventArgs();
			ea.Left = e.cropSettings.CropLeft;
			ea.Top = e.cropSettings.CropTop;
			ea.Right = e.cropSettings.CropRight;
			ea.Bottom = e.cropSettings.CropBottom;

			QueueOnPrefilterVideoCropChanged = true;
			QueueCropChangedEventArgs = ea;
		}

		/// <summary>
		/// Only raises a flag; PollQueue turns it into OnInputChanged on the UI thread.
		/// </summary>
		private void Producer_OnSourceChanged(object sender, AxHelixProducerLib._IProducerCtrlEvents_OnSourceChangedEvent e)
		{
			Log.LogEvent("Producer_OnSourceChanged");

			QueueOnSourceChange = true;
		}
		/// <summary>
		/// The license XML is read from the SDK once and cached; when
		/// Program.LicenseXMLPropertyRepro is set it is re-read on every call. An empty cached
		/// string reports the license as corrupted.
		/// </summary>
		public static bool LicenseIsCorrupted()
		{
			if (CachedLicenseXMLLoaded == false || Program.LicenseXMLPropertyRepro == true)
			{
				CachedLicenseXML = Producer.LicenseXML;
				CachedLicenseXMLLoaded = true;
			}
			if (CachedLicenseXML == "")
				return true;

			return false;
		}


		// seek stuff here
		public static void SetCurrentInputTime(double time)
		{
			SeekDirty = true;
			SeekTarget = time;
		}

		/// <summary>
		/// A settings-advisor message translated into the program's severity scale, with the SDK's
		/// generic buffer name replaced by the job file name.
		/// </summary>
		public struct ValidationError
		{
			public SettingsAdvisorItem.SeverityEnum Severity;
			public int MessageID;
			public string Title;
			public string Message;

			/// <summary>
			/// Only quoted forms are replaced. Example: Title "Input \"Buffer\" has no audio" with
			/// filename job.xml becomes "Input \"job.xml\" has no audio", while an unquoted Buffer
			/// is left alone.
			/// </summary>
			private static string ReplaceBufferWithFilename(string text, string filename)
			{
				string quotedUpperBuffer = "\"Buffer\"";
				string quotedLowerBuffer = "\"buffer\"";
				filename = string.Format("\"{0}\"", filename);

				text = text.Replace(quotedUpperBuffer, filename);
				text = text.Replace(quotedLowerBuffer, filename);
				return text;
			}

			// setup this ValidationError from a raw SDK message
			public ValidationError(string JobFilename, HelixProducerLib.SettingsAdvisorMessage message) : this()
			{
				// The level is matched case-insensitively; any unknown or unexpected level is
				// treated as ERROR, so nothing is shown with less severity than it may deserve.
				switch (message.Level.ToLower())
				{
					case "error":
						Severity = SettingsAdvisorItem.SeverityEnum.ERROR;
						break;
					case "warn":
						Severity = SettingsAdvisorItem.SeverityEnum.WARNING;
						break;
					case "alert":
						Severity = SettingsAdvisorItem.SeverityEnum.ALERT;
						break;
					case "info":
						Severity = SettingsAdvisorItem.SeverityEnum.INFO;
						break;
					default:
						Severity = SettingsAdvisorItem.SeverityEnum.ERROR;
						break;
				}

				this.MessageID = message.MessageID;
				this.Title = ReplaceBufferWithFilename(message.Title, JobFilename);
				this.Message = ReplaceBufferWithFilename(message.Message, JobFilename);
			}
		}

		/// <summary>
		/// Crop margins reported by the SDK, as plain integer edges copied one for one from its
		/// crop settings.
		/// </summary>
		public struct CropChangedEventArgs
		{
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;
		}

		public delegate void CropChangedEventHandler(CropChangedEventArgs ea);
		public delegate void EncoderChangeEventHandler();
		public delegate void EncoderEventHandler(EncoderEventArgs ev);
		public delegate void EncodingStatsChangeHandler();
		public delegate void OnInputChangedHandler();

		//
		// validation
		//
		static private Dictionary<string, bool> ValidationCache = new Dictionary<string, bool>();
		/// <summary>
		/// Results are cached by the template text alone, and the audience and server validators
		/// share this cache, so identical text returns the first result whatever file or validator
		/// it came from. A null reference or COM failure is stored as invalid and is not retried
		/// until the text changes.
		/// </summary>
		public static bool _ValidateAudienceTemplate(string audienceFileContents, string audienceFilename)
		{
			if (ValidationCache.ContainsKey(audienceFileContents))
				return ValidationCache[audienceFileContents];

			bool ValidAudienceTemplate = false;

			
			ResetErrorState();
			DateTime start = DateTime.Now;
			try
			{
				HelixProducerLib.ValidationReturn validation = Producer.ValidateAudience(audienceFileContents, false);
				// A Valid value of zero means failure; the SDK's messages are only printed to the
				// console here, and the caller gets just the boolean.
				if (validation.Valid == 0)
				{
					Console.WriteLine("Destination template {0} fails validation (Valid= {1}, Errorcount={2})",
						audienceFilename, validation.Valid, validation.Message.Length);
					foreach (HelixProducerLib.SettingsAdvisorMessage m in validation.Message)
					{
						Console.WriteLine(m.Title);
					}
				}
				else
				{
					Console.WriteLine("Destination template {0} validates ok", audienceFilename);
				}
				ValidAudienceTemplate = validation.Valid != 0;
			}
			catch (System.NullReferenceException ex)
			{
				Console.WriteLine("Validate exception: {0}", ex);
			}
			catch (System.Runtime.InteropServices.COMException)
			{
			}
			DateTime end = DateTime.Now;

			ValidationCache[audienceFileContents] = ValidAudienceTemplate;

			return ValidAudienceTemplate;
		}

		/// <summary>
		/// A failed read leaves ReadError unused; whatever ReadFile returned is validated and
		/// cached like any other text.
		/// </summary>
		public static bool ValidateAudienceTemplateFile(string audienceFilename)
		{
			string ReadError;
			string audience = Utils.ReadFile(audienceFilename, out ReadError);

			return _ValidateAudienceTemplate(audience, audienceFilename);
		}



		/// <summary>
		/// Same scheme as _ValidateAudienceTemplate, using the SDK's server validator; it shares
		/// the same contents-keyed cache.
		/// </summary>
		public static bool _ValidateServerTemplate(string serverFileContents, string serverFilename)
		{
			if (ValidationCache.ContainsKey(serverFileContents))
				return ValidationCache[serverFileContents];

			bool ValidServerTemplate = false;

			ResetErrorState();
			DateTime start = DateTime.Now;
			try
			{
				HelixProducerLib.ValidationReturn validation = Producer.ValidateServer(serverFileContents, false);
				if (validation.Valid == 0)
				{
					Console.WriteLine("Server template {0} fails validation (Valid= {1}, Errorcount={2})",
						serverFilename, validation.Valid, validation.Message.Length);
					foreach (HelixProducerLib.SettingsAdvisorMessage m in validation.Message)
					{
						// With DebugDialogs on, each failing message also opens a modal box, which
						// blocks the UI thread until it is dismissed.
						if (Program.DebugDialogs)
							MessageBox.Show(m.Message, "ValidateServerTemplate error: "+serverFilename);
						Console.WriteLine(m.Title);
					}
				}
				else
				{
					Console.WriteLine("Server template {0} validates ok", serverFilename);
				}
				ValidServerTemplate = validation.Valid != 0;
			}
			catch (System.NullReferenceException ex)
			{
				Console.WriteLine("Validate exception: {0}", ex);
			}
			catch (System.Runtime.InteropServices.COMException)
			{
			}
			DateTime end = DateTime.Now;

			ValidationCache[serverFileContents] = ValidServerTemplate;
			return ValidServerTemplate;
		}

		/// <summary>
		/// Reads the file and delegates; like the audience variant, a read error is not checked
		/// here.
		/// </summary>
		public static bool ValidateServerTemplateFile(string serverFilename)
		{
			string ReadError;
			string serverContents = Utils.ReadFile(serverFilename, out ReadError);

			return _ValidateServerTemplate(serverContents, serverFilename);
		}

		/// <summary>
		/// Unlike the template validators, this ignores the Valid flag and returns every SDK
		/// message converted to ValidationError; an exception yields an empty or partial list after
		/// reporting the failure.
		/// </summary>
		public static List<ValidationError> ValidateJobFile(string jobFilename)
		{
			List<ValidationError> errors = new List<ValidationError>();

			ResetErrorState();
			try
			{
				HelixProducerLib.ValidationReturn validation = Producer.ValidateJobFile(jobFilename, false);

				foreach (HelixProducerLib.SettingsAdvisorMessage m in validation.Message)
				{
					ValidationError err = new ValidationError(jobFilename, m);
					errors.Add(err);
				}
			}
			catch (System.NullReferenceException ex)
			{
				ShowActivexException("ValidateJobFile", ex);
			}
			catch (System.Runtime.InteropServices.COMException ex)
			{
				if (Program.DebugDialogs)
					MessageBox.Show("Producer.ValidateJobFile caused COMException: " + ex.Message);
				ShowActivexException("ValidateJobFile", ex);
			}

			return errors;
		}

		/// <summary>
		/// Validates XML already in memory instead of a file on disk and prints how long the SDK
		/// validation took; the error handling is the same as ValidateJobFile.
		/// </summary>
		public static List<ValidationError> ValidateJobXml(string xml, string jobFilename)
		{
			List<ValidationError> errors = new List<ValidationError>();

			ResetErrorState();
			try
			{
				DateTime start = DateTime.Now;
				HelixProducerLib.ValidationReturn validation = Producer.ValidateJob(xml, false);
				DateTime end = DateTime.Now;
				Console.WriteLine("VALIDATE WHOLE JOB TOOK: {0}", end - start);

				foreach (HelixProducerLib.SettingsAdvisorMessage m in validation.Message)
				{
					ValidationError err = new ValidationError(jobFilename, m);
					errors.Add(err);
				}
			}
			catch (System.NullReferenceException ex)
			{
				ShowActivexException("ValidateJob", ex);
			}
			catch (System.Runtime.InteropServices.COMException ex)
			{
				if (Program.DebugDialogs)
					MessageBox.Show("Producer.ValidateJobFile caused COMException: " + ex.Message);
				ShowActivexException("ValidateJob", ex);
			}

			return errors;
		}

		/// <summary>
		/// Returns the SDK message objects unconverted, so callers see the raw levels and the
		/// unreplaced buffer names.
		/// </summary>
		public static List<HelixProducerLib.SettingsAdvisorMessage> ValidateJobFileGetRawSDKErrors(string filename, string xml, ref string errors)
		{
			List<HelixProducerLib.SettingsAdvisorMessage> sdkErrors = new List<HelixProducerLib.SettingsAdvisorMessage>();

			ResetErrorState();
			try
			{
				HelixProducerLib.ValidationReturn validation = Producer.ValidateJob(xml, false);

				foreach (HelixProducerLib.SettingsAdvisorMessage m in validation.Message)
				{
					sdkErrors.Add(m);
				}
			}
			catch (System.NullReferenceException ex)
			{
				ShowActivexException("ValidateJob", ex);
			}
			catch (System.Runtime.InteropServices.COMException ex)
			{
				ShowActivexException("ValidateJob", ex);
			}

			return sdkErrors;
		}

		/// <summary>
		/// Upgrades by a round trip: the XML is loaded into the SDK and read back in the SDK's
		/// current format, and xml is replaced only on success. Queue processing is paused so
		/// PollQueue does not act on callbacks from this temporary load, and finally always resumes
		/// it. Only COM failures are caught here.
		/// </summary>
		public static bool UpgradeJobFile(ref string xml, out string errors)
		{
			ResetErrorState();

			errors = "";

			try
			{
				DisableEncoderQueueProcessing = true;
				Producer.JobXMLString = xml;
				xml = Producer.JobXMLString;
				return true;
			}
			catch (System.Runtime.InteropServices.COMException ex)
			{
				ShowActivexException("Job Upgrade", ex);
				errors += "Unable to perform automatic upgrade of this jobfile";
				return false;
			}
			finally
			{
				DisableEncoderQueueProcessing = false;
			}
		}

		//
		// various shared preloads
		//
		public struct InputProperties
		{
			public int AudioBitDepth;
			public string AudioChannels;
			public string AudioDevice;
			public string AudioDevicePort;
			public long _AudioDuration;
			public string AudioFilename;
			public long AudioFileSize;
			public string AudioFormat;
			public string AudioSourceType;
			public long Duration;
			public string VideoDevice;
			public string VideoDevicePort;
			public long _VideoDuration;
			public string VideoFilename;
			public long VideoFileSize;
			public string VideoFormat;
			public double VideoFramerate;
			public int VideoHeight;
			public int VideoWidth;
			public string VideoSourceType;
		}

		/// <summary>
		/// Fields are read one by one; if any read throws, the fields already read are kept, the
		/// rest keep default values, and the failure is reported.
		/// </summary>
		public static InputProperties GetInputProperties()
		{
			InputProperties ip = new InputProperties();
			ResetErrorState();
			try
			{
				ip.AudioBitDepth = Producer.sourceProperties.AudioSource.BitDepth;
				ip.AudioChannels = Producer.sourceProperties.AudioSource.Channels;
				ip.AudioDevice = Producer.sourceProperties.AudioSource.DeviceName;
				ip.AudioDevicePort = Producer.sourceProperties.AudioSource.DevicePort;
				ip._AudioDuration = Producer.sourceProperties.AudioSource.Duration;
				ip.AudioFilename = Producer.sourceProperties.AudioSource.FileName;
				ip.AudioFileSize = Producer.sourceProperties.AudioSource.FileSize;
				ip.AudioFormat = Producer.sourceProperties.AudioSource.Format;
				ip.AudioSourceType = Producer.sourceProperties.AudioSource.SourceType;
				ip.Duration = Producer.sourceProperties.Duration;
				ip.VideoDevice = Producer.sourceProperties.VideoSource.DeviceName;
				ip.VideoDevicePort = Producer.sourceProperties.VideoSource.DevicePort;
				ip._VideoDuration = Producer.sourceProperties.VideoSource.Duration;
				ip.VideoFilename = Producer.sourceProperties.VideoSource.FileName;
				ip.VideoFileSize = Producer.sourceProperties.VideoSource.FileSize;
				ip.VideoFormat = Producer.sourceProperties.VideoSource.Format;
				ip.VideoFramerate = Producer.sourceProperties.VideoSource.Framerate;
				ip.VideoHeight = Producer.sourceProperties.VideoSource.Height;
				ip.VideoWidth = Producer.sourceProperties.VideoSource.Width;
				ip.VideoSourceType = Producer.sourceProperties.VideoSource.SourceType;
			}
			catch (System.Exception ex)
			{
				ShowActivexException("InputProperties", ex);
			}

			return ip;
		}

		/// <summary>
		/// The timeline is offered only when the current input reports a positive duration; a
		/// failed property read leaves Duration at 0 and so disables it.
		/// </summary>
		public static bool MayUseTimeline()
		{
			InputProperties p = GetInputProperties();
			return p.Duration > 0;
		}

		//
		// private methods
		//
		static private List<string> pendingActivexErrors = new List<string>();
		/// <summary>
		/// Replaces the list rather than clearing it, so only ERROR log lines arriving after this
		/// call are attached to the next failure report.
		/// </summary>
		static private void ResetErrorState()
		{
			pendingActivexErrors = new List<string>();
		}

		/// <summary>
		/// The pending SDK error lines are joined with newlines and passed with the exception to
		/// the shared handler; with no pending lines an empty string is passed.
		/// </summary>
		public static void ShowActivexException(string function, Exception ex)
		{
			if (Program.RunningInsideVisualStudio() == true)
				return;

			// To give the GUI a chance to register the error event, give the GUI a 
			// chance to get in there.
			System.Threading.Thread.Sleep(5);

			string errors = "";
			foreach (string s in pendingActivexErrors)
			{
				if (errors != "")
					errors += "\n";
				errors += s;
			}

			ExceptionHandling.HandleException(ExceptionHandling.ExceptionType.ACTIVEX, function, ex, errors);
		}

		/// <summary>
		/// Remembered until Start, which tells the SDK which output to display.
		/// </summary>
		public static void SetPreviewedOutput(string name)
		{
			PreviewedOutputName = name;
		}

		public static void SetPreviewedAudience(string name)
		{
			PreviewedAudienceName = name;
		}

		/// <summary>
		/// Ignored until a job has been sent to the SDK and while an encode runs. COM rejection is
		/// only logged to the console, so the caller gets no failure signal.
		/// </summary>
		public static void ApplyCroppingPrefilterChange(bool enabled, int left, int top, int right, int bottom)
		{
			if (JobInitialized == false)
				return;

			if (IsEncoderRunning() == true)
				return;

			HelixProducerLib.PrefilterVideoCropSettings prefilter = new HelixProducerLib.PrefilterVideoCropSettings();

			// The SDK takes flags as integers 1/0 rather than booleans.
			if (enabled == true)
				prefilter.Enabled = 1;
			else
				prefilter.Enabled = 0;

			prefilter.CropLeft = left;
			prefilter.CropTop = top;
			prefilter.CropRight = right;
			prefilter.CropBottom = bottom;

			// Input dimensions are read only for the console trace; the crop values are passed
			// through unclipped.
			EncoderControl.InputProperties InputProps = EncoderControl.GetInputProperties();
			Console.WriteLine("ApplyCroppingPrefilterChange {0}, {1}, {2}, {3}, [w={4}, h={5}]",
				left, top, right, bottom, InputProps.VideoWidth, InputProps.VideoHeight);

			try
			{
				Producer.PrefilterVideoCropSettings = prefilter;
			}
			catch (COMException )
			{
				Console.WriteLine("APPLY_CROP_FAILED");
			}
		}

		/// <summary>
		/// Same gating as the crop change: nothing happens before a job is loaded or during an
		/// encode, and each flag is sent to the SDK as 1 or 0.
		/// </summary>
		public static void ApplyDeinterlacePrefilterChange(bool enabled, bool manual, bool deinterlace, bool inverseTelecine)
		{
			if (JobInitialized == false)
				return;

			if (IsEncoderRunning() == true)
				return;

			HelixProducerLib.PrefilterVideoDeinterlaceSettings prefilter = new HelixProducerLib.PrefilterVideoDeinterlaceSettings();

			if (enabled == true)
				prefilter.Enabled = 1;
			else
				prefilter.Enabled = 0;

			if (manual == true)
				prefilter.Manual = 1;
			else
				prefilter.Manual = 0;

			if (deinterlace == true)
				prefilter.Deinterlace = 1;
			else
				prefilter.Deinterlace = 0;

			if (inverseTelecine == true)
				prefilter.InverseTelecine = 1;
			else
				prefilter.InverseTelecine = 0;


			try
			{
				Producer.PrefilterVideoDeinterlaceSettings = prefilter;
			}
			catch (COMException )
			{
				Console.WriteLine("APPLY_DEINTERLACE_FAILED");
			}
		}

		/// <summary>
		/// Two noise levels only: noiseLevelHigh maps to level 1, otherwise level 0; the usual job
		/// and running checks apply.
		/// </summary>
		public static void ApplyNoiseReductionPrefilterChange(bool enabled, bool noiseLevelHigh)
		{
			if (JobInitialized == false)
				return;

			if (IsEncoderRunning() == true)
				return;

			HelixProducerLib.PrefilterVideoNoiseReductionSettings prefilter = new HelixProducerLib.PrefilterVideoNoiseReductionSettings();
			
			if (enabled == true)
				prefilter.Enabled= 1;
			else
				prefilter.Enabled = 0;

			if (noiseLevelHigh == true)
				prefilter.Level = 1;
			else
				prefilter.Level = 0;

			try
			{
				Producer.PrefilterVideoNoiseReductionSettings = prefilter;
			}
			catch (COMException )
			{
				Console.WriteLine("APPLY_NOISE_REDUCTION_FAILED");
			}
		}

		/// <summary>
		/// Width and height go to the SDK as given; whether they are acceptable is left to the SDK,
		/// whose rejection is only printed to the console.
		/// </summary>
		public static void ApplyResizePrefilterChange(bool enabled, int width, int height)
		{
			if (JobInitialized == false)
				return;

			if (IsEncoderRunning() == true)
				return;

			Console.WriteLine("ApplyResizePrefilterChange {0} x {1}", width, height);

			HelixProducerLib.PrefilterVideoResizeSettings prefilter = new HelixProducerLib.PrefilterVideoResizeSettings();

			if (enabled == true)
				prefilter.Enabled = 1;
			else
				prefilter.Enabled = 0;

			prefilter.ResizeWidth = width;
			prefilter.ResizeHeight = height;

			try
			{
				Producer.PrefilterVideoResizeSettings = prefilter;
			}
			catch (COMException )
			{
				Console.WriteLine("APPLY_RESIZE_FAILED");
			}
		}

		/// <summary>
		/// Only the enabled flag is set; all other black-level settings keep the SDK struct's
		/// defaults.
		/// </summary>
		public static void ApplyBlackLevelPrefilterChange(bool enabled)
		{
			if (JobInitialized == false)
				return;

			if (IsEncoderRunning() == true)
				return;

			HelixProducerLib.PrefilterVideoBlackLevelSettings prefilter = new HelixProducerLib.PrefilterVideoBlackLevelSettings();

			if (enabled == true)
				prefilter.Enabled = 1;
			else
				prefilter.Enabled = 0;

			try
			{
				Producer.PrefilterVideoBlackLevelSettings = prefilter;
			}
			catch (COMException )
			{
				Console.WriteLine("APPLY_BLACKLEVEL_FAILED");
			}
		}



		//
		// Get available input sources
		//

		public static List<string> GetAudioDevices()
		{
			// The SDK returns an object array; each entry is stored as its string form, in SDK
			// order. On failure the list holds whatever was copied before the exception.
			List<string> devices = new List<string>();

			ResetErrorState();
			try
			{
				foreach (object device in (object[])Producer.GetAudioDevices())
				{
					devices.Add(device.ToString());
				}
			}
			catch (Exception ex)
			{
				ShowActivexException("GetAudioDevices", ex);			
			}

			return devices;
		}

		/// <summary>
		/// index is the position of a device in the GetAudioDevices list; the names returned can be
		/// passed to LoadAudioDeviceDialog.
		/// </summary>
		public static List<string> GetAudioDialogs(int index)
		{
			List<string> dialogs = new List<string>();

			ResetErrorState();
			try
			{
				foreach (object dialog in (object[])Producer.GetAudioDeviceDialogNames(index))
				{
					dialogs.Add(dialog.ToString());
				}
			}
			catch (Exception ex)
			{
				ShowActivexException("GetAudioDeviceDialogNames", ex);						
			}

			return dialogs;
		}

		/// <summary>
		/// Same pattern as GetAudioDevices for video capture devices.
		/// </summary>
		public static List<string> GetVideoDevices()
		{
			List<string> devices = new List<string>();

			ResetErrorState();
			try
			{
				foreach (object device in (object[])Producer.GetVideoDevices())
				{
					devices.Add(device.ToString());
				}
			}
			catch (Exception ex)
			{
				ShowActivexException("GetVideoDevices", ex);						
			}

			return devices;
		}

		/// <summary>
		/// index refers to the GetVideoDevices order; the returned names feed
		/// LoadVideoDeviceDialog.
		/// </summary>
		public static List<string> GetVideoDialogs(int index)
		{
			List<string> dialogs = new List<string>();

			ResetErrorState();
			try
			{
				foreach (object dialog in (object[])Producer.GetVideoDeviceDialogNames(index))
				{
					dialogs.Add(dialog.ToString());
				}
			}
			catch (Exception ex)
			{
				ShowActivexException("GetVideoDeviceDialogNames", ex);						
			}

			return dialogs;
		}








		/// <summary>
		/// Input mode shows only prefiltered video at fixed scale. With preview disabled every pane
		/// is hidden and every Enable* flag cleared; in the normal branch the Enable* flags are
		/// left as they were.
		/// </summary>
		public static void SetPreviewInputState()
		{
			if (Program.DisablePreview)
			{
				Producer.ShowInputAudio = false;
				Producer.ShowInputVideo = false;
				Producer.ShowOutputAudio = false;
				Producer.ShowOutputVideo = false;
				Producer.ShowPrefilteredAudio = false;
				Producer.ShowPrefilteredVideo = false;

				Producer.EnableInputAudio = false;
				Producer.EnableInputVideo = false;
				Producer.EnablePrefilteredAudio = false;
				Producer.EnablePrefilteredVideo = false;
				Producer.EnableOutputAudio = false;
				Producer.EnableOutputVideo = false;

				Producer.PrefilteredVideoScaleMode = HelixProducerLib.eVideoScaleMode.eScaleModeFixed;
			}
			else
			{
				Producer.ShowInputAudio = false;
				Producer.ShowInputVideo = false;
				Producer.ShowOutputAudio = false;
				Producer.ShowOutputVideo = false;
				Producer.ShowPrefilteredAudio = false;
				Producer.ShowPrefilteredVideo = true; // prefiltered video only

				Producer.PrefilteredVideoScaleMode = HelixProducerLib.eVideoScaleMode.eScaleModeFixed;
			}
		}

		/// <summary>
		/// Monitor mode shows output and prefiltered audio and video, with stretch scaling; the
		/// disabled branch matches SetPreviewInputState.
		/// </summary>
		public static void SetPreviewMonitorState()
		{
			if (Program.DisablePreview)
			{
				Producer.ShowInputAudio = false;
				Producer.ShowInputVideo = false;
				Producer.ShowOutputAudio = false;
				Producer.ShowOutputVideo = false;
				Producer.ShowPrefilteredAudio = false;
				Producer.ShowPrefilteredVideo = false;

				Producer.EnableInputAudio = false;
				Producer.EnableInputVideo = false;
				Producer.EnablePrefilteredAudio = false;
				Producer.EnablePrefilteredVideo = false;
				Producer.EnableOutputAudio = false;
				Producer.EnableOutputVideo = false;

				Producer.PrefilteredVideoScaleMode = HelixProducerLib.eVideoScaleMode.eScaleModeFixed;
			}
			else
			{
				Producer.ShowInputAudio = false;
				Producer.ShowInputVideo = false;
				Producer.ShowOutputAudio = true;
				Producer.ShowOutputVideo = true;
				Producer.ShowPrefilteredAudio = true;
				Producer.ShowPrefilteredVideo = true;

				Producer.PrefilteredVideoScaleMode = HelixProducerLib.eVideoScaleMode.eScaleModeStretch;
			}
		}

		/// <summary>
		/// Opens the named device settings dialog in the SDK; failures are reported, not thrown.
		/// </summary>
		public static void LoadAudioDeviceDialog(int device, string dialog)
		{
			ResetErrorState();
			try
			{
				Producer.LoadAudioDeviceDialog(device, dialog);
			}
			catch (Exception ex)
			{
				ShowActivexException("LoadAudioDeviceDialog ", ex);			
			}
		}

		/// <summary>
		/// After the dialog closes the job XML is read back; only when it has capture input enabled
		/// are width and height overwritten with the capture frame size, otherwise the caller's
		/// values stay unchanged.
		/// </summary>
		public static void LoadVideoDeviceDialog(int device, string dialog, ref int width, ref int height)
		{
			ResetErrorState();
			try
			{
				Producer.LoadVideoDeviceDialog(device, dialog);
			}
			catch (Exception ex)
			{
				ShowActivexException("LoadVideoDeviceDialog ", ex);			
			}

			JobFile.Top Job = JobFile.Top.CreateFromString(Producer.JobXMLString);
			if (Job != null)
			{
				if (Job.InputSection.CaptureInput.Enabled)
				{
					width = Job.InputSection.CaptureInput.VideoFrameWidth;
					height = Job.InputSection.CaptureInput.VideoFrameHeight;
				}
			}
		}


		//
		// encoding stats
		//
		public struct OutputStats
		{
			public string Name;
			public string OutputType;
			public int TotalBitrate;
			public int MinBitrate;
			public int MaxBitrate;
			public List<OutputStreamStats> Streams;
		}

		/// <summary>
		/// Per-stream statistics; the string fields are never null when filled by
		/// UnsafeGetOutputStats.
		/// </summary>
		public struct OutputStreamStats
		{
			public string Name;
			public string AudioCodecName;
			public int AudioBitrate;
			public int AudioLatency;
			public string VideoCodecName;
			public string VideoCodecLevel;
			public int VideoAvgBitrate;
			public int VideoMinBitrate;
			public int VideoMaxBitrate;
			public string VideoComplexity;
			public string VideoMinComplexity;
			public string VideoMaxComplexity;
			public double VideoFps;
			public double VideoMaxFps;
			public double VideoMinFps;
			public int VideoLatency;
			public int VideoTargetBitrate;
			public int VideoBitrate;
			public int VideoQualityIndex;
			public int VideoMaxQuality;
			public int VideoMinQuality;
		}

		/// <summary>
		/// Last percentage reported by the SDK progress callback; nothing here resets it between
		/// jobs.
		/// </summary>
		public static int PercentProgress = 0;
		/// <summary>
		/// Becomes 2 when the SDK announces two-pass analysis; ResetPasses sets it back to 1.
		/// </summary>
		public static int NumberOfPasses = 1;
		public static int CurrentPass = 1;


		/// <summary>
		/// Guard for PollQueue: set during a poll (preventing re-entry) and during UpgradeJobFile.
		/// </summary>
		public static bool DisableEncoderQueueProcessing = false;
		/// <summary>
		/// While true, Encoder_OnEvent drops all SDK events; set while ResetProducerToStopped loads
		/// a preview job.
		/// </summary>
		public static bool IgnoreProducerEvents = false;
		/// <summary>
		/// Set once any job has been sent to the SDK; the prefilter Apply methods do nothing until
		/// then.
		/// </summary>
		private static bool JobInitialized = false;
		/// <summary>
		/// Set by Stop or Cancel so repeated clicks send only one stop; PollQueue clears it once
		/// the SDK stops reporting a running job.
		/// </summary>
		private static bool EncoderStopping = false;

		private static bool WasEncoderRunning = false;
		private static double LastKnownCurrentInputTime = 0;

		/// <summary>
		/// CachedLicenseXMLLoaded and CachedLicenseXML hold the license text read by
		/// LicenseIsCorrupted.
		/// </summary>
		private static bool CachedLicenseXMLLoaded = false;
		private static string CachedLicenseXML = null;


		static private string PreviewedOutputName = null;
		static private string PreviewedAudienceName = null;

		public static void ResetPasses()
		{
			NumberOfPasses = 1;
			CurrentPass = 1;
		}

		//
		// queued event processing on the GUI thread
		//
		public void PollQueue(object sender, EventArgs args)
		{
			Log.LogTimerCall("PollQueue");

			if (DisableEncoderQueueProcessing)
				return;

			// EncoderStopping is released here rather than in Stop, so the stop guard holds until
			// the SDK actually reports it is no longer running.
			if (IsEncoderRunning() == false)
				EncoderStopping = false;

			// Blocks re-entry if a listener pumps messages, for example through a modal dialog,
			// while this tick is running.
			DisableEncoderQueueProcessing = true;

			if (QueueOnJobDone)
			{
				QueueOnJobDone = false;
				ResetProducerToStopped();
			}

			if (QueueOnSourceChange)
			{
				QueueOnSourceChange = false;
				if (OnInputChanged != null)
					OnInputChanged();
			}

			if (QueueOnPrefilterVideoCropChanged)
			{
				QueueOnPrefilterVideoCropChanged = false;
				if (CropChangedEvent != null)
					CropChangedEvent(QueueCropChangedEventArgs);
			}

			OnEncoderStateChange();

			if (EventQueue.Count != 0)
			{
				// At 100 events per 10 ms tick, a burst of 250 events is delivered over three
				// ticks.
				for (int i = 0; i < 100; i++)
				{
					EncoderEventArgs ev = Deque();
					if (ev == null)
						break;
					if (EncoderEvent != null)
						EncoderEvent(ev);
				}
			}

			List<ValidationError> advisorMessages = new List<ValidationError>();
			while (AsyncSettingsAdvisorQueue.Count != 0)
			{
				advisorMessages.Add(AsyncSettingsAdvisorQueue.Dequeue());
			}
			if (advisorMessages.Count != 0)
			{
				Validation.HandleAsyncSettingsAdvisorMessage(advisorMessages);
				SettingsAdvisor.UpdateNotices();
			}

			DisableEncoderQueueProcessing = false;
		}

		/// <summary>
		/// An empty queue makes Dequeue throw InvalidOperationException, which is turned into null
		/// to end the delivery loop.
		/// </summary>
		public EncoderEventArgs Deque()
		{
			try
			{
				return EventQueue.Dequeue();
			}
			catch (InvalidOperationException)
			{
				return null;
			}
		}

		/// <summary>
		/// Every ERROR event is also added to the pending error list so that ShowActivexException
		/// can show the SDK's own error lines with the exception.
		/// </summary>
		public void Enqueue(EncoderEventArgs ev)
		{
			if (ev.Type == EncoderEventArgs.EventTypeEnum.ERROR && pendingActivexErrors != null)
			{
				Console.WriteLine("MSG " + ev.Message);
				pendingActivexErrors.Add(ev.Message);
			}
			EventQueue.Enqueue(ev);
		}

		/// <summary>
		/// Runs once after startup: disposing the timer stops further ticks, then event logging is
		/// switched on again on the finished control.
		/// </summary>
		public void PostInit(object sender, EventArgs eArgs)
		{
			Log.LogTimerCall("PostInit");

			PostInitTimer.Dispose();
			PostInitTimer = null;

			ResetErrorState();
			try
			{
				Producer.DoLogEvents = true;
			}
			catch (Exception ex)
			{
				ShowActivexException("DoLogEvents", ex);
			}
		}

		/// <summary>
		/// Each call clears the pending error list and records the answer in WasEncoderRunning; an
		/// SDK failure is reported and treated as not running.
		/// </summary>
		public static bool IsEncoderRunning()
		{
			ResetErrorState();
			try
			{
				WasEncoderRunning = Producer.IsRunning;
				return WasEncoderRunning;
			}
			catch (Exception ex)
			{
				ShowActivexException("IsRunning", ex);
				return false;
			}
		}

		//
		// Delay reset of producer until user stops clicking. Only apply one quick reset
		// every second.
		//
		private static string LastPreviewJobFile = "";
		private static bool LastPreviewStateEmpty = true;
		private static string LastPreviewXmlJobfile = "";
		/// <summary>
		/// Clearing the remembered XML forces the next ResetProducerToStopped to push the job even
		/// if it has not changed.
		/// </summary>
		public static void ResetProducerPreviewCache()
		{
			LastPreviewXmlJobfile = "";
		}

		/// <summary>
		/// Loads the current job into the SDK as a preview while no encode runs. Unchanged XML is
		/// skipped. The crop fields, which the SDK itself rewrites, are copied from the live job.
		/// An unusable input file is disabled. If neither a file nor a capture device remains, the
		/// SDK is reset instead.
		/// </summary>
		public static void ResetProducerToStopped()
		{
			if (IsEncoderRunning() == true)
				return;

			DateTime start = DateTime.Now;
			string Xml = JobFile.Top.Contents.Serialize(JobFile.Top.SerializeFormat.SDK);
			DateTime end = DateTime.Now;

			// Comparing the serialized XML makes repeated calls cheap; the XML is recorded before
			// parsing, so XML that fails to parse is also skipped on the next call.
			if (Xml == LastPreviewXmlJobfile)
				return;

			LastPreviewXmlJobfile = Xml;


			start = DateTime.Now;
			JobFile.Top Job = new JobFile.Top();
			string err = Job.DeserializeFromString(Xml);
			end = DateTime.Now;
			if (err != "")
			{
				return;
			}

			// The file name is copied so the preview job keeps the same base path for relative
			// paths.
			Job.CurrentFile = JobFile.Top.Contents.CurrentFile;

			// override the things that get changed by the producer
			Job.InputSection.InputCroppingPrefilter.Left = JobFile.Top.Contents.InputSection.InputCroppingPrefilter.Left;
			Job.InputSection.InputCroppingPrefilter.Top  = JobFile.Top.Contents.InputSection.InputCroppingPrefilter.Top;
			Job.InputSection.InputCroppingPrefilter.Width  = JobFile.Top.Contents.InputSection.InputCroppingPrefilter.Width;
			Job.InputSection.InputCroppingPrefilter.Height  = JobFile.Top.Contents.InputSection.InputCroppingPrefilter.Height;
			Job.InputSection.InputCroppingPrefilter.InputResolutionLoadedFromFile =
				JobFile.Top.Contents.InputSection.InputCroppingPrefilter.InputResolutionLoadedFromFile;
			Job.InputSection.InputCroppingPrefilter.InputResolutionKnown =
				JobFile.Top.Contents.InputSection.InputCroppingPrefilter.InputResolutionKnown;
			Job.InputSection.InputCroppingPrefilter.Right = JobFile.Top.Contents.InputSection.InputCroppingPrefilter.Right;
			Job.InputSection.InputCroppingPrefilter.Bottom = JobFile.Top.Contents.InputSection.InputCroppingPrefilter.Bottom;
			Job.InputSection.InputCroppingPrefilter.SourceWidth = JobFile.Top.Contents.InputSection.InputCroppingPrefilter.SourceWidth;
			Job.InputSection.InputCroppingPrefilter.SourceHeight = JobFile.Top.Contents.InputSection.InputCroppingPrefilter.SourceHeight;
			// Producer events caused by loading this preview job are ignored until the load below
			// is finished.
			IgnoreProducerEvents = true;

			// don't give the producer invalid input filenames
			if (Job.InputSection.FileInput.HasValidInputFile() == false)
			{
				Job.InputSection.FileInput.Enabled = false;
			}

			Xml = Job.Serialize(JobFile.Top.SerializeFormat.SDK);

			
			bool EmptyFileSource = false;

			// test if serialization results in no inputs... need to assume nothing
			// and reset if there is
			if (Job.InputSection.FileInput.Enabled == false || Job.InputSection.FileInput.Filename == "")
			{
				if (Job.InputSection.CaptureInput.Enabled == false || Job.InputSection.CaptureInput.HasValidInputDevice() == false)
				{
					EmptyFileSource = true;	
				}
			}

			if (EmptyFileSource == true)
			{
				// Resets only when the source changes from present to empty. LastPreviewStateEmpty
				// starts true, so an empty source at startup causes no reset, while a source that
				// disappears later causes exactly one.
				if (LastPreviewStateEmpty != EmptyFileSource)
				{
					start = DateTime.Now;
					EncoderControl.Instance.SafeResetProducer();
					end = DateTime.Now;
				}
			}
			else
			{
				// The working directory is moved to the job's folder before the XML is handed
				// over, as SetJobContents also does.
				EncoderControl.SetupWorkingDirectory();

				try
				{
					LastPreviewJobFile = Xml;
					Producer.JobXMLString = Xml;
					EncoderControl.JobInitialized = true;
				}
				catch (COMException ex)
				{
					EncoderControl.ShowActivexException("Producer.JobXMLString", ex);
				}
			}

			LastPreviewStateEmpty = EmptyFileSource;

			IgnoreProducerEvents = false;

			DateTime after = DateTime.Now;
		}

		/// <summary>
		/// Pending one-shot timer for DelayedResetProducerToStopped; null when no delayed reset is
		/// waiting.
		/// </summary>
		private static System.Windows.Forms.Timer DelayedResetTimer = null;
		/// <summary>
		/// The timer is disposed before the reset so it fires only once.
		/// </summary>
		public static void DelayedResetProc(object sender, EventArgs args)
		{
			DelayedResetTimer.Dispose();
			DelayedResetTimer = null;

			Log.LogTimerCall("DelayedResetProc");

			ResetProducerToStopped();
		}

		/// <summary>
		/// Debounces preview resets: each call cancels the pending timer and starts a new 1000 ms
		/// one, so clicks 300 ms apart cause a single reset one second after the last click.
		/// </summary>
		public static void DelayedResetProducerToStopped()
		{
			if (DelayedResetTimer != null)
			{
				DelayedResetTimer.Dispose();
				DelayedResetTimer = null;
			}

			DelayedResetTimer = new System.Windows.Forms.Timer();
			DelayedResetTimer.Tick += new EventHandler(DelayedResetProc);
			DelayedResetTimer.Interval = 1000;
			DelayedResetTimer.Start();
		}



		//
		// encoding start, stop and launch
		//
		public static void Start()
		{
			// Pass counters and sticky advisor notices from a previous run are cleared before the
			// new job is sent.
			ResetPasses();

			SettingsAdvisor.RemoveStickyNotices();

			ResetErrorState();
			try
			{
				// A rejected job (false) stops the start; an exception is only reported, and the
				// method still goes on to query IsReady.
				if (SetJobContents(JobFile.Top.Contents.Serialize(JobFile.Top.SerializeFormat.SDK)) == false)
					return;
			}
			catch (Exception ex)
			{
				ShowActivexException("SetJobContents", ex);
			}

			try
			{
				// The output and audience chosen for preview are applied only after the job is
				// loaded, since the names refer to the new job; failures here are logged and do
				// not block the start.
				if (PreviewedOutputName != null)
					Producer.CurrentlyDisplayedOutputName = PreviewedOutputName;
				if (PreviewedAudienceName != null)
					Producer.CurrentlyDisplayedAudienceName = PreviewedAudienceName;
			}
			catch (Exception ex)
			{
				System.Console.WriteLine("Can't set previewed output/audience: " + ex.Message);
			}

			bool IsReady;
			try
			{
				IsReady = Producer.IsReady;
			}
			catch (Exception ex)
			{
				IsReady = false;
				ShowActivexException("IsReady", ex);
			}
			// StartJob is called only when the SDK reports ready; otherwise Start returns quietly,
			// and only an exception from IsReady is reported.
			if (IsReady == true)
			{
				try
				{
					Producer.StartJob();
				}
				catch (Exception ex)
				{
					ShowActivexException("StartJob", ex);
				}
			}
		}

		public static void Stop()
		{
			// Ignores repeated stops until PollQueue sees the encoder is no longer running.
			if (EncoderStopping == true)
				return;

			ResetPasses();

			ResetErrorState();
			try
			{
				// Set before StopJob so a stop that throws still blocks repeats until the running
				// check clears it.
				EncoderStopping = true;
				Producer.StopJob();
			}
			catch (Exception ex)
			{
				ShowActivexException("StopJob", ex);
			}

			// If the SDK still reports running, this reset does nothing; the job-done callback
			// then triggers it from PollQueue.
			ResetProducerToStopped();
		}

		/// <summary>
		/// Same guard and follow-up as Stop, but asks the SDK to cancel the job rather than stop
		/// it.
		/// </summary>
		public static void Cancel()
		{
			if (EncoderStopping == true)
				return;

			ResetPasses();

			ResetErrorState();
			try
			{
				EncoderStopping = true;
				Producer.CancelJob();
			}
			catch (Exception ex)
			{
				ShowActivexException("CancelJob", ex);
			}

			ResetProducerToStopped();
		}

		public void ClearJob()
		{ }

		/// <summary>
		/// Hands the SDK a job file path instead of XML; success marks a job as loaded so prefilter
		/// changes are accepted.
		/// </summary>
		public static bool SetJobFilename(string filename)
		{
			ResetErrorState();
			try
			{
				Producer.JobFilename = filename;
				JobInitialized = true;
				return true;
			}
			catch (Exception ex)
			{
				ShowActivexException("JobFilename", ex);
				return false;
			}
		}

		/// <summary>
		/// The working directory is set first, as in ResetProducerToStopped; with DebugDialogs on,
		/// the full XML is also written to the log.
		/// </summary>
		public static bool SetJobContents(string xml)
		{
			ResetErrorState();
			SetupWorkingDirectory();

			if (Program.DebugDialogs)
				Log.Write("Encoded jobfile:\n"+xml);

			try
			{
				Producer.JobXMLString = xml;
				JobInitialized = true;
				return true;
			}
			catch (Exception ex)
			{
				ShowActivexException("JobXMLString", ex);
				return false;
			}
		}

		/// <summary>
		/// Turns null SDK strings into empty strings so the statistics structs never hold null.
		/// </summary>
		private static string _EnsureNotNull(string s)
		{
			if (s == null)
				return "";
			return s;
		}

		/// <summary>
		/// Not guarded: any SDK failure propagates to the caller. Each SDK output becomes one
		/// OutputStats with one OutputStreamStats per stream, in SDK order.
		/// </summary>
		public static List<OutputStats> UnsafeGetOutputStats()
		{
			List<OutputStats> stats = new List<OutputStats>();


			foreach (HelixProducerLib.OutputStats oStat in Producer.Statistics.JobStats.Outputs)
			{
				OutputStats output = new OutputStats();
				output.Streams = new List<OutputStreamStats>();
				output.Name = _EnsureNotNull(oStat.Name);
				output.OutputType = _EnsureNotNull(oStat.OutputType);
				output.TotalBitrate = oStat.TotalBitrate;
				output.MinBitrate = oStat.TotalBitrateMin;
				output.MaxBitrate = oStat.TotalBitrateMax;
				foreach (HelixProducerLib.OutputStreamStats osStat in oStat.OutputStreams)
				{
					OutputStreamStats stream = new OutputStreamStats();
					stream.AudioBitrate = osStat.AudioBitrate;
					stream.AudioCodecName = _EnsureNotNull(osStat.AudioCodecName);
					stream.AudioLatency = osStat.AudioLatency;
					stream.Name = _EnsureNotNull(osStat.Name);
					stream.VideoAvgBitrate = osStat.VideoBitrateAvg;
					stream.VideoMaxBitrate = osStat.VideoBitrateMax;
					stream.VideoMinBitrate = osStat.VideoBitrateMin;
					stream.VideoCodecName = _EnsureNotNull(osStat.VideoCodecName);
					stream.VideoCodecLevel = _EnsureNotNull(osStat.VideoCodecLevel);
					stream.VideoComplexity = _EnsureNotNull(osStat.VideoComplexity);
					stream.VideoMaxComplexity = _EnsureNotNull(osStat.VideoComplexityMax);
					stream.VideoMinComplexity = _EnsureNotNull(osStat.VideoComplexityMin);
					stream.VideoFps = osStat.VideoFPS;
					stream.VideoMaxFps = osStat.VideoFPSMax;
					stream.VideoMinFps = osStat.VideoFPSMin;
					stream.VideoLatency = osStat.VideoLatency;
					stream.VideoQualityIndex = osStat.VideoQualityIndex;
					stream.VideoMaxQuality = osStat.VideoQualityMax;
					stream.VideoMinQuality = osStat.VideoQualityMin;
					stream.VideoTargetBitrate = osStat.VideoTargetBitrate;
					output.Streams.Add(stream);
				}
				stats.Add(output);
			}

			return stats;
		}

		/// <summary>
		/// Any failure yields an empty list, so callers cannot tell an error from a job with no
		/// outputs.
		/// </summary>
		public static List<OutputStats> SafeGetOutputStats()
		{
			ResetErrorState();
			try
			{
				return UnsafeGetOutputStats();
			}
			catch (Exception)
			{
			}

			return new List<OutputStats>();
		}


		//
		// preferences
		//
		public static void ApplyPreferencesSettings()
		{
			if (Producer == null)
				return;

			if (IsEncoderRunning() == true)
				return;

			ResetErrorState();
			try
			{
				PreferencesFile Preferences = PreferencesFile.Preferences;

				HelixProducerLib.HelixProducerPreferenceProperties props = new HelixProducerLib.HelixProducerPreferenceProperties();

				// AudioSignalDetection
				if (Preferences.AudioSignalDetectionDisabled == true)
					props.AudioSignalDetection.Disabled = -1;
				else
					props.AudioSignalDetection.Disabled = 0;

				props.AudioSignalDetection.ChannelImbalanceReportingInterval = Preferences.ChannelImbalanceReportingInterval;
				props.AudioSignalDetection.ChannelImbalanceThresholdDuration = Preferences.ChannelImbalanceThresholdDuration;
				props.AudioSignalDetection.ClippingReportingInterval = Preferences.ClippingReportingInterval;
				props.AudioSignalDetection.ClippingThresholdDuration = Preferences.ClippingThresholdDuration;
				props.AudioSignalDetection.OutOfPhaseReportingInterval = Preferences.OutOfPhaseReportingInterval;
				props.AudioSignalDetection.OutOfPhaseThresholdDuration = Preferences.OutOfPhaseThresholdDuration;
				props.AudioSignalDetection.SilenceReportingInterval = Preferences.SilenceReportingInterval;
				props.AudioSignalDetection.SilenceThreshold = (float)Preferences.SilenceThreshold;
				props.AudioSignalDetection.SilenceThresholdDuration = Preferences.SilenceThresholdDuration;

				// VideoSignalDetection
				if (Preferences.VideoSignalDetectionDisabled == true)
					props.VideoSignalDetection.Disabled = -1;
				else
					props.VideoSignalDetection.Disabled = 0;

				props.VideoSignalDetection.FramePollInterval = Preferences.FramePollInterval;
				props.VideoSignalDetection.FrozenSignalComplexityChangeThreshold = (float)Preferences.FrozenSignalComplexityChangeThreshold;
				props.VideoSignalDetection.FrozenSignalReportingInterval = Preferences.FrozenSignalReportingInterval;
				props.VideoSignalDetection.FrozenSignalThresholdDuration = Preferences.FrozenSignalThresholdDuration;
				props.VideoSignalDetection.NoisySignalComplexityThreshold = (float)Preferences.NoisySignalComplexityThreshold;
				props.VideoSignalDetection.NoisySignalReportingInterval = Preferences.NoisySignalReportingInterval;
				props.VideoSignalDetection.NoisySignalThresholdDuration = Preferences.NoisySignalThresholdDuration;
				props.VideoSignalDetection.NoSignalComplexityThreshold = (float)Preferences.NoSignalComplexityThreshold;
				props.VideoSignalDetection.NoSignalReportingInterval = Preferences.NoSignalReportingInterval;
				props.VideoSignalDetection.NoSignalThresholdDuration = Preferences.NoSignalThresholdDuration;

				// FileLocations
				props.FileLocations.AudiencesDirectory = Preferences.DefaultAudienceTemplateDirectory;
				// The license directory is always the licenses folder under the program base
				// directory and is not taken from preferences.
				props.FileLocations.LicenseDirectory = Program.BaseDirectory + "licenses";
				props.FileLocations.ServersDirectory = Preferences.DefaultDestinationTemplateDirectory;

				// The match ignores case, but the whole path is lowercased before the
				// substitution, so "%TEMP%\Jobs" becomes the system temp path followed by "\jobs".
				if (Preferences.DefaultTemporaryDirectory.ToLower().Contains("%temp%"))
				{
					props.FileLocations.TempDirectory = Preferences.DefaultTemporaryDirectory.ToLower().Replace("%temp%", Path.GetTempPath());
				}
				else
				{
					props.FileLocations.TempDirectory = Preferences.DefaultTemporaryDirectory;
				}

				// LogFile
				if (Preferences.FileLogging.Disabled == true)
					props.LogFile.Disabled = -1;
				else
					props.LogFile.Disabled = 0;

				props.LogFile.Category = PreferencesFile.ListToCommaSeparated(Preferences.FileLogging.Category);
				if (Preferences.FileLogging.EnableRolling == true)
					props.LogFile.EnableRolling = -1;
				else
					props.LogFile.EnableRolling = 0;
				if (Preferences.FileLogging.LogDetailedMessageFormat == true)
					props.LogFile.Format = "detailed";
				else
					props.LogFile.Format = "short";

				props.LogFile.FormatSeparator = Preferences.FileLogging.FormatSeparator;
				props.LogFile.FunctionalArea = PreferencesFile.TextToFunctionalArea(Preferences.FileLogging.FunctionalArea);

				//The Producer code Launches all logs in the working/savefile directory so we need to add an absolute path when applying settings
				string path = Utils.RelativeToAbsolute(Program.BaseDirectory, Preferences.FileLogging.Filename);
				props.LogFile.LogFilename = path;

				props.LogFile.RollSize = Preferences.FileLogging.SizeLimit;
				props.LogFile.RollTimeIntervalType = Preferences.FileLogging.TimeLimit;
				// Any roll type other than SIZE is sent as time-based rolling.
				if (Preferences.FileLogging.RollType == PreferencesFile.LogRollTypeEnum.SIZE)
					props.LogFile.RollType = "size";
				else
					props.LogFile.RollType = "time";

				// LogEvents
				if (Preferences.ScreenLogging.Disabled == true)
					props.LogEvents.Disabled = -1;
				else
					props.LogEvents.Disabled = 0;

				props.LogEvents.Category = PreferencesFile.ListToCommaSeparated(Preferences.ScreenLogging.Category);
				props.LogEvents.FunctionalArea = PreferencesFile.ListToCommaSeparated(Preferences.ScreenLogging.FunctionalArea);

				// SNMP
				if (Preferences.SnmpDisabled == true)
					props.SNMP.Disabled = -1;
				else
					props.SNMP.Disabled = 0;

				props.SNMP.MasterAddress = Preferences.MasterAddress;
				props.SNMP.MasterPort = Preferences.MasterPort;

				if (Preferences.SendTraps == true)
					props.SNMP.SendTraps = -1;
				else
					props.SNMP.SendTraps = 0;

				props.SNMP.Trap_CPUUsage = Preferences.TrapCpuUsage;
				props.SNMP.Trap_MemUsage1 = Preferences.TrapMemUsage1;
				props.SNMP.Trap_MemUsage2 = Preferences.TrapMemUsage2;
				props.SNMP.Trap_MemUsage3 = Preferences.TrapMemUsage3;
				props.SNMP.TrapRepeatInterval = Preferences.TrapRepeatInterval;

				// All sections reach the SDK together here; an exception in any earlier step means
				// none of the new preferences are applied.
				Producer.HelixProducerPreferenceProperties = props;
				props = new HelixProducerLib.HelixProducerPreferenceProperties();
			}
			catch (Exception ex)
			{
				ShowActivexException("Applying Preferences", ex);
			}
		}



		//
		// PRIVATE STUFF
		//

		// events
		public void OnEncoderStateChange()
		{
			// Called from PollQueue each tick, so listeners are polled rather than told of a
			// specific change.
			if (EncoderChangeEvent != null)
				EncoderChangeEvent();
		}

		/// <summary>
		/// Only stores the latest percentage; listeners read PercentProgress themselves.
		/// </summary>
		private void Encoder_OnProgress(object sender, AxHelixProducerLib._IProducerCtrlEvents_OnProgressEvent e)
		{
			Log.LogEvent("Encoder_OnProgress");

			PercentProgress = e.lPercentProgress;
		}
	
		private void Encoder_OnJobStarted(object sender, EventArgs e)
		{
			Log.LogEvent("Encoder_OnJobStarted");

			// Goes through the queue so the "Encoding started" entry reaches listeners on the UI
			// thread.
			Enqueue(new EncoderEventArgs(EncoderEventArgs.EventTypeEnum.INFO,
				DateTime.Now, "Encoding started"));
		}

		private void Encoder_OnJobDone(object sender, EventArgs e)
		{
			Log.LogEvent("Encoder_OnJobDone");

			// The flag makes PollQueue restore the preview job once the encode has ended.
			QueueOnJobDone = true;
			Enqueue(new EncoderEventArgs(EncoderEventArgs.EventTypeEnum.INFO,
				DateTime.Now, "Encoding stopped"));
		}

		/// <summary>
		/// Maps SDK events to status lines. Two-pass start sets 2 passes at pass 1, analysis finish
		/// moves to pass 2, and destination errors are queued as ERROR. Progress and input events
		/// only go to the console and leave Status empty, so they are not queued.
		/// </summary>
		private void Encoder_OnEvent(object sender, AxHelixProducerLib._IProducerCtrlEvents_OnEventEvent e)
		{
			Log.LogEvent("Encoder_OnEvent");

			if (IgnoreProducerEvents == true)
				return;

			EncoderEventArgs.EventTypeEnum EvType = EncoderEventArgs.EventTypeEnum.INFO;
			string Status = "";
			switch (e.eEventType)
			{
				case HelixProducerLib.eProducerCrtlEventType.hxEventTwoPassAnalysisStarted:
					NumberOfPasses = 2;
					CurrentPass = 1;
					EvType = EncoderEventArgs.EventTypeEnum.INFO;
					Status = "Two pass analysis started";
					break;
	
				case HelixProducerLib.eProducerCrtlEventType.hxEventTwoPassAnalysisFinished:
					CurrentPass = 2;
					EvType = EncoderEventArgs.EventTypeEnum.INFO;
					Status = "Two pass analysis finished";
					break;

				case HelixProducerLib.eProducerCrtlEventType.hxEventTwoPassEncodingUsingAnalysisStarted:
					EvType = EncoderEventArgs.EventTypeEnum.INFO;
					Status = "Two pass encoding using analysis started";
					break;

				case HelixProducerLib.eProducerCrtlEventType.hxEventTwoPassEncodingUsingAnalysisFinished:
					EvType = EncoderEventArgs.EventTypeEnum.INFO;
					Status = "Two pass encoding using analysis finished";
					break;

				// destination failures
				case HelixProducerLib.eProducerCrtlEventType.hxEventDestinationStarted:
					EvType = EncoderEventArgs.EventTypeEnum.INFO;
					Status = "Destination started";
					break;
				case HelixProducerLib.eProducerCrtlEventType.hxEventDestinationListening:
					EvType = EncoderEventArgs.EventTypeEnum.INFO;
					Status = "Destination listening";
					break;
				case HelixProducerLib.eProducerCrtlEventType.hxEventDestinationBroadcasting:
					EvType = EncoderEventArgs.EventTypeEnum.INFO;
					Status = "Destination broadcasting";
					break;
				case HelixProducerLib.eProducerCrtlEventType.hxEventDestinationReconnecting:
					EvType = EncoderEventArgs.EventTypeEnum.INFO;
					Status = "Destination reconnecting";
					break;
				case HelixProducerLib.eProducerCrtlEventType.hxEventDestinationFinished:
					EvType = EncoderEventArgs.EventTypeEnum.INFO;
					Status = "Destination finished";
					break;
				case HelixProducerLib.eProducerCrtlEventType.hxEventDestinationError:
					EvType = EncoderEventArgs.EventTypeEnum.ERROR;
					Status = "Destination error";
					break;

				case HelixProducerLib.eProducerCrtlEventType.hxEventAnalysisProgress:
					Console.WriteLine("hxEventAnalysisProgress");
					break;
				case HelixProducerLib.eProducerCrtlEventType.hxEventDestinationCanceled:
					Console.WriteLine("hxEventDestinationCanceled");
					break;
				case HelixProducerLib.eProducerCrtlEventType.hxEventDestinationMergeProgress:
					Console.WriteLine("hxEventDestinationMergeProgress");
					break;
				case HelixProducerLib.eProducerCrtlEventType.hxEventEncodeProgress:
					Console.WriteLine("hxEventEncodeProgress");
					break;
				case HelixProducerLib.eProducerCrtlEventType.hxEventInputError:
					Console.WriteLine("hxEventInputError");
					break;
				case HelixProducerLib.eProducerCrtlEventType.hxEventInputFinished:
					Console.WriteLine("hxEventInputFinished");
					break;
				case HelixProducerLib.eProducerCrtlEventType.hxEventInputStarted:
					Console.WriteLine("hxEventInputStarted");
					break;
			}

			// An empty Status marks an event that is not forwarded to listeners.
			if (Status == "")
				return;
			Enqueue(new EncoderEventArgs(EvType, DateTime.Now, Status));
		}

		/// <summary>
		/// Log categories map to INFO, ERROR or WARNING; diagnostic and unknown categories become
		/// INFO. The SDK's own timestamp is kept, and ERROR lines also go into the pending error
		/// list through Enqueue.
		/// </summary>
		private void Encoder_OnLogMessage(object sender, AxHelixProducerLib._IProducerCtrlEvents_OnLogMessageEvent e)
		{
			Log.LogEvent("Encoder_OnLogMessage");

			EncoderEventArgs.EventTypeEnum Type;
			switch (e.eLogCategory)
			{
				case HelixProducerLib.eLogCategory.hxLogCategoryInfo:
					Type = EncoderEventArgs.EventTypeEnum.INFO;
					break;
				case HelixProducerLib.eLogCategory.hxLogCategoryErrors:
					Type = EncoderEventArgs.EventTypeEnum.ERROR;
					break;
				case HelixProducerLib.eLogCategory.hxLogCategoryDiagnostic:
					Type = EncoderEventArgs.EventTypeEnum.INFO;
					break;
				case HelixProducerLib.eLogCategory.hxLogCategoryWarning:
					Type = EncoderEventArgs.EventTypeEnum.WARNING;
					break;
				default:
					Type = EncoderEventArgs.EventTypeEnum.INFO;
					break;
			}

			Enqueue(new EncoderEventArgs(Type, e.timeStamp, e.bstrMessageString));
		}

		/// <summary>
		/// Makes the job file's folder the process working directory, so relative paths in the job
		/// resolve against it; any failure leaves the directory as it was.
		/// </summary>
		public static void SetupWorkingDirectory()
		{
			try
			{
				Directory.SetCurrentDirectory(Utils.SafeGetDirectoryName(JobFile.Top.Contents.CurrentFile));
			}
			catch (Exception)
			{}
		}
	}
}
