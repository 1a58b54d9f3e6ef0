// Stand-in for the encoder engine, the ActiveX control whose CLSID the wrapper names. The engine
// itself is outside code that cannot be had; this class takes its place off Windows, where the
// AxHost stand-in creates it. It keeps the job it is given, measures the job's input, validates
// XML, and plays a job through its events (start, destinations, progress, done) in a few seconds
// on a timer, but encodes no media and captures nothing: it offers one audio and one video device
// of its own, whose settings dialogs open nothing. No licence is installed here. Members
// the program never calls fail with E_NOTIMPL; every failure is a COMException.
namespace AxHelixProducerLib {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Xml;
    using HelixProducerLib;
    using ComTypes = System.Runtime.InteropServices.ComTypes;

    [Guid("66F8592D-33E8-11D7-8A24-00045A785B71")]
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class EngineStandIn : IProducerCtrl, ComTypes.IConnectionPointContainer, ComTypes.IConnectionPoint, IDisposable {
        private const int E_NOTIMPL = unchecked((int)0x80004001);
        private const int E_UNEXPECTED = unchecked((int)0x8000FFFF);
        private const int E_INVALIDARG = unchecked((int)0x80070057);
        private const int E_FILENOTFOUND = unchecked((int)0x80070002);
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private const int CONNECT_E_CANNOTCONNECT = unchecked((int)0x80040202);

        private const string AudioDialogName = "Stand-in audio settings";
        private const string VideoDialogName = "Stand-in video settings";

        // A running job advances by this many percent per timer tick of TickMilliseconds, so a
        // pass takes two seconds.
        private const int TickMilliseconds = 100;
        private const int PercentPerTick = 5;

        // Event sinks joined through the connection point, by cookie.
        private readonly Dictionary<int, _IProducerCtrlEvents> sinks = new Dictionary<int, _IProducerCtrlEvents>();
        private int nextCookie = 1;

        // The kept job: its text, what was read from it, and the measured input.
        private string jobXml = "";
        private string jobFilename = "";
        private EngineJob job;
        private string inputKey;
        private HelixProducerSourceProperties source = EngineSource.None();
        private double currentInputTime;

        // The running job.
        private System.Windows.Forms.Timer runTimer;
        private bool running;
        private bool ticking;
        private int pass;
        private int percent;
        private int elapsedTicks;

        private int logMessageNumber;

        // The thread that created the control, on which every event is raised.
        private readonly Thread ownerThread;
        private readonly SynchronizationContext ownerContext;

        // Values the program sets and the engine only keeps.
        private bool doLogEvents;
        private string logFilename = "";
        private string logFileCategory = "";
        private string logEventsCategory = "";
        private bool showInputAudio, showInputVideo, showPrefilteredAudio, showPrefilteredVideo, showOutputAudio, showOutputVideo;
        private bool enableInputAudio, enableInputVideo, enablePrefilteredAudio, enablePrefilteredVideo, enableOutputAudio, enableOutputVideo;
        private eVideoScaleMode prefilteredVideoScaleMode;
        private string currentlyDisplayedOutputName = "";
        private string currentlyDisplayedAudienceName = "";
        private int statisticsUpdateInterval;
        private PrefilterVideoCropSettings cropSettings;
        private PrefilterVideoResizeSettings resizeSettings;
        private PrefilterVideoDeinterlaceSettings deinterlaceSettings;
        private PrefilterVideoNoiseReductionSettings noiseReductionSettings;
        private PrefilterVideoBlackLevelSettings blackLevelSettings;
        private PrefilterLogoOverlaySettings logoOverlaySettings;
        private HelixProducerPreferenceProperties preferences;

        public EngineStandIn() {
            this.ownerThread = Thread.CurrentThread;
            this.ownerContext = SynchronizationContext.Current;
            this.runTimer = new System.Windows.Forms.Timer();
            this.runTimer.Interval = TickMilliseconds;
            this.runTimer.Tick += this.RunTimerTick;
        }

        public void Dispose() {
            this.StopTimer();
            this.running = false;
            this.sinks.Clear();
        }

        // ---- identity and licence ----

        public string VersionString {
            // A fixed text is returned here, unlike the real control, which reports the version of
            // the engine that is installed.
            get { return "stand-in engine 0.1"; }
        }

        // No licence is installed here, and nothing may change that.
        public string LicenseXML {
            get { return ""; }
        }

        public string MachineID {
            get { return Environment.MachineName; }
        }

        // ---- the job ----

        public string JobXMLString {
            get { return this.jobXml; }
            set { this.SetJob(value); }
        }

        public string JobFilename {
            get { return this.jobFilename; }
            set {
                string text;
                try {
                    text = File.ReadAllText(value);
                }
                catch (Exception ex) {
                    throw this.Fail(E_FILENOTFOUND, "Cannot read the job file \"" + value + "\": " + ex.Message);
                }
                this.SetJob(text);
                this.jobFilename = value;
            }
        }

        public void ResetJob() {
            if (this.running) {
                throw this.Fail(E_UNEXPECTED, "A job is running; it cannot be reset.");
            }
            this.jobXml = "";
            this.jobFilename = "";
            this.job = null;
            this.inputKey = null;
            this.source = EngineSource.None();
            this.currentInputTime = 0;
        }

        /// <summary>
        /// Keeps the job text and takes its input; when the input differs from the last one it is
        /// measured and OnSourceChanged is raised.
        /// </summary>
        private void SetJob(string xml) {
            if (this.running) {
                throw this.Fail(E_UNEXPECTED, "A job is running; its job cannot be replaced.");
            }
            XmlDocument document;
            string error = EngineJob.Parse(xml, out document);
            if (error != null) {
                throw this.Fail(E_INVALIDARG, "The job is not well-formed XML: " + error);
            }
            EngineJob newJob = EngineJob.Read(document);
            this.jobXml = xml;
            this.job = newJob;

            string newKey = newJob.Input == null ? "" : newJob.Input.Key;
            if (newKey == this.inputKey) {
                return;
            }
            this.inputKey = newKey;
            this.currentInputTime = 0;
            if (newJob.Input == null) {
                this.source = EngineSource.None();
            }
            else if (newJob.Input.IsFile) {
                this.source = EngineSource.MeasureFile(newJob.Input.Filename);
                string openError = EngineSource.OpenError(newJob.Input.Filename);
                if (openError == null) {
                    this.Log(eLogCategory.hxLogCategoryInfo, "Input file \"" + newJob.Input.Filename + "\" opened.");
                }
                else {
                    this.Log(eLogCategory.hxLogCategoryErrors, "Input file \"" + newJob.Input.Filename + "\" cannot be opened: " + openError);
                }
            }
            else {
                this.source = EngineSource.MeasureCapture(newJob.Input);
            }
            HelixProducerSourceProperties measured = this.source;
            this.Raise(sink => sink.OnSourceChanged(measured));
        }

        public HelixProducerSourceProperties sourceProperties {
            get { return this.source; }
        }

        public bool IsReady {
            get {
                return this.job != null && this.job.Input != null && !this.running
                    && (!this.job.Input.IsFile || EngineSource.OpenError(this.job.Input.Filename) == null);
            }
        }

        public bool IsRunning {
            get { return this.running; }
        }

        // ---- validation ----

        public ValidationReturn ValidateJob(string bstrXML, bool bSchemaValidationOnly) {
            return EngineJob.ValidateJob(bstrXML, "Buffer");
        }

        public ValidationReturn ValidateJobFile(string bstrXMLFile, bool bSchemaValidationOnly) {
            string text;
            try {
                text = File.ReadAllText(bstrXMLFile);
            }
            catch (Exception ex) {
                return EngineJob.Invalid(EngineJob.UnreadableFileMessageID, "Cannot read file",
                    "\"" + bstrXMLFile + "\" cannot be read: " + ex.Message);
            }
            return EngineJob.ValidateJob(text, bstrXMLFile);
        }

        public ValidationReturn ValidateAudience(string bstrXML, bool bSchemaValidationOnly) {
            return EngineJob.Validate(bstrXML, "Buffer", "Audience");
        }

        public ValidationReturn ValidateServer(string bstrXML, bool bSchemaValidationOnly) {
            return EngineJob.Validate(bstrXML, "Buffer", "Destination");
        }

        // ---- running a job ----

        public void StartJob() {
            if (!this.IsReady) {
                throw this.Fail(E_UNEXPECTED, this.running ? "A job is already running." : "No job with an input is loaded.");
            }
            this.running = true;
            this.pass = 1;
            this.percent = 0;
            this.elapsedTicks = 0;
            this.Log(eLogCategory.hxLogCategoryInfo, "Job \"" + this.job.Name + "\" started.");
            this.Raise(sink => sink.OnJobStarted());
            this.RaiseDestinationEvents(eProducerCrtlEventType.hxEventDestinationStarted);
            if (this.job.TwoPass) {
                this.RaiseEvent(eProducerCrtlEventType.hxEventTwoPassAnalysisStarted, "");
            }
            this.runTimer.Start();
        }

        public void StopJob() {
            if (this.running) {
                this.EndJob(eProducerCrtlEventType.hxEventDestinationFinished, "stopped");
            }
        }

        public void CancelJob() {
            if (this.running) {
                this.EndJob(eProducerCrtlEventType.hxEventDestinationCanceled, "canceled");
            }
        }

        private void RunTimerTick(object sender, EventArgs e) {
            // A handler that pumps messages (a dialog) must not let a second tick in.
            if (!this.running || this.ticking) {
                return;
            }
            this.ticking = true;
            try {
                this.elapsedTicks++;
                this.percent = Math.Min(100, this.percent + PercentPerTick);
                eProducerCrtlEventType progressType = (this.job.TwoPass && this.pass == 1)
                    ? eProducerCrtlEventType.hxEventAnalysisProgress
                    : eProducerCrtlEventType.hxEventEncodeProgress;
                int percentNow = this.percent;
                double inputTime = this.InputTimeAt(percentNow);
                this.Raise(sink => sink.OnProgress(progressType, percentNow, inputTime, ""));

                int intervalTicks = this.statisticsUpdateInterval * 1000 / TickMilliseconds;
                if (this.running && intervalTicks > 0 && this.elapsedTicks % intervalTicks == 0) {
                    HelixProducerStats statistics = this.Statistics;
                    this.Raise(sink => sink.OnJobStatisticsUpdated(statistics));
                }

                if (!this.running || this.percent < 100) {
                    return;
                }
                if (this.job.TwoPass && this.pass == 1) {
                    this.RaiseEvent(eProducerCrtlEventType.hxEventTwoPassAnalysisFinished, "");
                    this.pass = 2;
                    this.percent = 0;
                    this.RaiseEvent(eProducerCrtlEventType.hxEventTwoPassEncodingUsingAnalysisStarted, "");
                    return;
                }
                if (this.job.TwoPass) {
                    this.RaiseEvent(eProducerCrtlEventType.hxEventTwoPassEncodingUsingAnalysisFinished, "");
                }
                this.EndJob(eProducerCrtlEventType.hxEventDestinationFinished, "finished");
            }
            finally {
                this.ticking = false;
            }
        }

        /// <summary>
        /// Ends the running job: each destination gets the given event, then IsRunning turns false
        /// and OnJobDone is raised.
        /// </summary>
        private void EndJob(eProducerCrtlEventType destinationEvent, string how) {
            this.StopTimer();
            this.RaiseDestinationEvents(destinationEvent);
            this.running = false;
            this.Log(eLogCategory.hxLogCategoryInfo, "Job \"" + this.job.Name + "\" " + how + ".");
            this.Raise(sink => sink.OnJobDone());
        }

        private void StopTimer() {
            this.runTimer.Stop();
        }

        // The input position reached at the given percent: a share of the input's length, or the
        // time spent for an input of unknown length.
        private double InputTimeAt(int percentDone) {
            if (this.source.Duration > 0) {
                return this.source.Duration / 1000.0 * percentDone / 100.0;
            }
            return this.elapsedTicks * TickMilliseconds / 1000.0;
        }

        private void RaiseDestinationEvents(eProducerCrtlEventType eventType) {
            foreach (EngineJob.Destination destination in this.job.Destinations) {
                this.RaiseEvent(eventType, destination.EventXml());
            }
        }

        private void RaiseEvent(eProducerCrtlEventType eventType, string xmlInfo) {
            this.Raise(sink => sink.OnEvent(eventType, xmlInfo, ""));
        }

        public HelixProducerStats Statistics {
            get { return new EngineStatistics(this.job); }
        }

        public int StatisticsUpdateInterval {
            get { return this.statisticsUpdateInterval; }
            set { this.statisticsUpdateInterval = value; }
        }

        // ---- devices: one stand-in device of each kind, which captures nothing ----

        public object GetAudioDevices() {
            return new object[] { EngineSource.AudioDeviceName };
        }

        public object GetVideoDevices() {
            return new object[] { EngineSource.VideoDeviceName };
        }

        public object GetAudioDeviceDialogNames(int ulDeviceID) {
            return ulDeviceID == EngineSource.DeviceID ? new object[] { AudioDialogName } : new object[0];
        }

        public object GetVideoDeviceDialogNames(int ulDeviceID) {
            return ulDeviceID == EngineSource.DeviceID ? new object[] { VideoDialogName } : new object[0];
        }

        // The device's dialog has nothing to show here: it opens nothing and changes no setting.
        public void LoadAudioDeviceDialog(int ulDeviceID, string bstrDialogName) {
            if (ulDeviceID != EngineSource.DeviceID || bstrDialogName != AudioDialogName) {
                throw this.Fail(E_INVALIDARG, "There is no audio device " + ulDeviceID + " with the dialog \"" + bstrDialogName + "\".");
            }
        }

        public void LoadVideoDeviceDialog(int ulDeviceID, string bstrDialogName) {
            if (ulDeviceID != EngineSource.DeviceID || bstrDialogName != VideoDialogName) {
                throw this.Fail(E_INVALIDARG, "There is no video device " + ulDeviceID + " with the dialog \"" + bstrDialogName + "\".");
            }
        }

        // ---- input preview ----

        public double CurrentInputTime {
            get { return this.currentInputTime; }
            set {
                if (this.job == null || this.job.Input == null || !this.job.Input.IsFile) {
                    throw this.Fail(E_UNEXPECTED, "There is no input file to seek in.");
                }
                double length = this.source.Duration / 1000.0;
                double time = Math.Max(0, value);
                if (length > 0) {
                    time = Math.Min(time, length);
                }
                this.currentInputTime = time;
                bool lastSample = length > 0 && time >= length;
                this.Raise(sink => sink.OnInputSeek(ePreviewType.hxInputPreview, time, lastSample));
            }
        }

        public bool ShowInputAudio { get { return this.showInputAudio; } set { this.showInputAudio = value; } }
        public bool ShowInputVideo { get { return this.showInputVideo; } set { this.showInputVideo = value; } }
        public bool ShowPrefilteredAudio { get { return this.showPrefilteredAudio; } set { this.showPrefilteredAudio = value; } }
        public bool ShowPrefilteredVideo { get { return this.showPrefilteredVideo; } set { this.showPrefilteredVideo = value; } }
        public bool ShowOutputAudio { get { return this.showOutputAudio; } set { this.showOutputAudio = value; } }
        public bool ShowOutputVideo { get { return this.showOutputVideo; } set { this.showOutputVideo = value; } }
        public bool EnableInputAudio { get { return this.enableInputAudio; } set { this.enableInputAudio = value; } }
        public bool EnableInputVideo { get { return this.enableInputVideo; } set { this.enableInputVideo = value; } }
        public bool EnablePrefilteredAudio { get { return this.enablePrefilteredAudio; } set { this.enablePrefilteredAudio = value; } }
        public bool EnablePrefilteredVideo { get { return this.enablePrefilteredVideo; } set { this.enablePrefilteredVideo = value; } }
        public bool EnableOutputAudio { get { return this.enableOutputAudio; } set { this.enableOutputAudio = value; } }
        public bool EnableOutputVideo { get { return this.enableOutputVideo; } set { this.enableOutputVideo = value; } }

        public eVideoScaleMode PrefilteredVideoScaleMode {
            get { return this.prefilteredVideoScaleMode; }
            set { this.prefilteredVideoScaleMode = value; }
        }

        public string CurrentlyDisplayedOutputName {
            get { return this.currentlyDisplayedOutputName; }
            set { this.currentlyDisplayedOutputName = value; }
        }

        public string CurrentlyDisplayedAudienceName {
            get { return this.currentlyDisplayedAudienceName; }
            set { this.currentlyDisplayedAudienceName = value; }
        }

        // ---- prefilters and preferences: kept ----

        // Kept as given; OnPrefilterVideoCropChanged is never raised in answer to this.
        public PrefilterVideoCropSettings PrefilterVideoCropSettings {
            get { return this.cropSettings; }
            set { this.cropSettings = value; }
        }

        public PrefilterVideoResizeSettings PrefilterVideoResizeSettings {
            get { return this.resizeSettings; }
            set { this.resizeSettings = value; }
        }

        public PrefilterVideoDeinterlaceSettings PrefilterVideoDeinterlaceSettings {
            get { return this.deinterlaceSettings; }
            set { this.deinterlaceSettings = value; }
        }

        public PrefilterVideoNoiseReductionSettings PrefilterVideoNoiseReductionSettings {
            get { return this.noiseReductionSettings; }
            set { this.noiseReductionSettings = value; }
        }

        public PrefilterVideoBlackLevelSettings PrefilterVideoBlackLevelSettings {
            get { return this.blackLevelSettings; }
            set { this.blackLevelSettings = value; }
        }

        public PrefilterLogoOverlaySettings PrefilterLogoOverlaySettings {
            get { return this.logoOverlaySettings; }
            set { this.logoOverlaySettings = value; }
        }

        public HelixProducerPreferenceProperties HelixProducerPreferenceProperties {
            get { return this.preferences; }
            set { this.preferences = value; }
        }

        // ---- logging ----

        public bool DoLogEvents {
            get { return this.doLogEvents; }
            set { this.doLogEvents = value; }
        }

        public string LogFilename {
            get { return this.logFilename; }
            set { this.logFilename = value; }
        }

        public string LogFileCategory {
            get { return this.logFileCategory; }
            set { this.logFileCategory = value; }
        }

        public string LogEventsCategory {
            get { return this.logEventsCategory; }
            set { this.logEventsCategory = value; }
        }

        // Raises OnLogMessage while DoLogEvents is on.
        private void Log(eLogCategory category, string message) {
            if (!this.doLogEvents) {
                return;
            }
            int number = ++this.logMessageNumber;
            DateTime now = DateTime.Now;
            this.Raise(sink => sink.OnLogMessage(number, message, now, category));
        }

        // Logs the failure as an error and returns the COMException to throw.
        private COMException Fail(int hresult, string message) {
            this.Log(eLogCategory.hxLogCategoryErrors, message);
            return new COMException(message, hresult);
        }

        /// <summary>
        /// Calls each joined sink on the thread that created the control (the program calls from
        /// that thread, and the run timer ticks on it). As across a COM boundary, a sink's failure
        /// does not reach the engine.
        /// </summary>
        private void Raise(Action<_IProducerCtrlEvents> call) {
            if (Thread.CurrentThread != this.ownerThread && this.ownerContext != null) {
                this.ownerContext.Send(state => this.Raise(call), null);
                return;
            }
            foreach (_IProducerCtrlEvents sink in new List<_IProducerCtrlEvents>(this.sinks.Values)) {
                try {
                    call(sink);
                }
                catch (Exception ex) {
                    Console.Error.WriteLine("engine stand-in: an event handler failed: " + ex);
                }
            }
        }

        // ---- connection point for _IProducerCtrlEvents ----

        public void EnumConnectionPoints(out ComTypes.IEnumConnectionPoints ppEnum) {
            throw NotImplemented();
        }

        public void FindConnectionPoint(ref Guid riid, out ComTypes.IConnectionPoint ppCP) {
            if (riid != typeof(_IProducerCtrlEvents).GUID) {
                throw new COMException("No connection point for " + riid + ".", CONNECT_E_NOCONNECTION);
            }
            ppCP = this;
        }

        public void GetConnectionInterface(out Guid pIID) {
            pIID = typeof(_IProducerCtrlEvents).GUID;
        }

        public void GetConnectionPointContainer(out ComTypes.IConnectionPointContainer ppCPC) {
            ppCPC = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie) {
            _IProducerCtrlEvents sink = pUnkSink as _IProducerCtrlEvents;
            if (sink == null) {
                throw new COMException("The sink does not implement _IProducerCtrlEvents.", CONNECT_E_CANNOTCONNECT);
            }
            pdwCookie = this.nextCookie++;
            this.sinks.Add(pdwCookie, sink);
        }

        public void Unadvise(int dwCookie) {
            if (!this.sinks.Remove(dwCookie)) {
                throw new COMException("No connection with cookie " + dwCookie + ".", CONNECT_E_NOCONNECTION);
            }
        }

        public void EnumConnections(out ComTypes.IEnumConnections ppEnum) {
            throw NotImplemented();
        }

        // ---- members the program never calls ----

        private static COMException NotImplemented() {
            return new COMException("Not implemented by the stand-in engine.", E_NOTIMPL);
        }

        public void ReleaseResources() { throw NotImplemented(); }
        public void StartJobPreview() { throw NotImplemented(); }
        public void FlushLog() { throw NotImplemented(); }
        public object GetAudiences() { throw NotImplemented(); }
        public object GetServers() { throw NotImplemented(); }
        public object GetSystemConfig(eEnumerationType eEnType) { throw NotImplemented(); }
        public void AddCustomRealMediaEvent(string bstrEventName, string bstrEventValue, double lfStartTimeInSecs, double lfDurationInSecs) { throw NotImplemented(); }
        public void AddRealMediaEvent(eRMEventType RMEventType, string bstrEventValue, double lfStartTimeInSecs, double lfDurationInSecs) { throw NotImplemented(); }
        public object GetJobOutputs() { throw NotImplemented(); }
        public object GetJobOutputAudiences(string bstrOutput) { throw NotImplemented(); }
        public void ShowControls(bool bInputAudio, bool vbInputVideo, bool vbPrefilteredAudio, bool vbPrefilteredVideo, bool vbOutputAudio, bool vbOutputVideo) { throw NotImplemented(); }
        public void SeekInputToNextSample() { throw NotImplemented(); }
        public void SeekInputToPreviousSample() { throw NotImplemented(); }
        public void SeekInputToFirstSample() { throw NotImplemented(); }
        public void SeekInputToLastSample() { throw NotImplemented(); }
        public DisplayInfo GetDisplayInfo(ePreviewType previewType) { throw NotImplemented(); }
        public ValidationReturn ValidateAudienceFile(string bstrXMLFile, bool bSchemaValidationOnly) { throw NotImplemented(); }
        public ValidationReturn ValidateServerFile(string bstrXMLFile, bool bSchemaValidationOnly) { throw NotImplemented(); }
        public void WriteToLog(eLogCode LogCode, eLogFuncArea LogFuncArea, string bstrMsg) { throw NotImplemented(); }
        public void WriteToLogApproved(eLogCode LogCode, eLogFuncArea LogFuncArea, string bstrMsg) { throw NotImplemented(); }
        public ProgramAssociationTable[] GetProgramAssociationTable(MpegTS mpeg2ts) { throw NotImplemented(); }
        public ProgramMapTable[] GetProgramMapTable(MpegTS mpeg2ts) { throw NotImplemented(); }

        public int MajorVersion { get { throw NotImplemented(); } }
        public int MinorVersion { get { throw NotImplemented(); } }
        public double JobDuration { get { throw NotImplemented(); } }
        public double ElapsedDuration { get { throw NotImplemented(); } }
        public double JobStartTime { get { throw NotImplemented(); } }
        public bool IsInputSeekable { get { throw NotImplemented(); } }
        public double AudioGain { get { throw NotImplemented(); } set { throw NotImplemented(); } }
        public string TempDirectory { get { throw NotImplemented(); } set { throw NotImplemented(); } }
        public string AudiencesDirectory { get { throw NotImplemented(); } set { throw NotImplemented(); } }
        public string ServersDirectory { get { throw NotImplemented(); } set { throw NotImplemented(); } }
        public string CodecMappingFilename { get { throw NotImplemented(); } set { throw NotImplemented(); } }
        public bool EnableRealMediaEvents { get { throw NotImplemented(); } set { throw NotImplemented(); } }
        public int CurrentlyDisplayedOutputIndex { get { throw NotImplemented(); } set { throw NotImplemented(); } }
        public int CurrentlyDisplayedAudienceIndex { get { throw NotImplemented(); } set { throw NotImplemented(); } }
        public string SettingsAdvisorMessageFile { get { throw NotImplemented(); } set { throw NotImplemented(); } }
        public double StartPosition { get { throw NotImplemented(); } set { throw NotImplemented(); } }
        public double EndPosition { get { throw NotImplemented(); } set { throw NotImplemented(); } }
        public string AudioCodecSettingsFile { get { throw NotImplemented(); } set { throw NotImplemented(); } }
        public string VideoCodecSettingsFile { get { throw NotImplemented(); } set { throw NotImplemented(); } }
    }
}
