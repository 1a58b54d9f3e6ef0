/*
 * Hosts a COM producer control inside a Windows Forms AxHost so that a form can configure it, run
 * jobs on it and receive its notifications as ordinary .NET events. When AxHost calls
 * AttachInterfaces, the control's IProducerCtrl interface is stored in the ocx field. Every
 * property and method here then forwards directly to that interface, or throws
 * InvalidActiveXStateException while ocx is still null. CreateSink connects an event multicaster,
 * which holds a reference back to this host, to the control's _IProducerCtrlEvents connection
 * point, and DetachSink disconnects it through the saved cookie. Each .NET event stores its
 * subscribers in a private delegate field, and the matching internal RaiseOn method invokes that
 * field only when it is non-null.
 */
namespace AxHelixProducerLib {
    /// <summary>
    /// The same class id is passed as a string to the AxHost base constructor below, which uses it
    /// to create the hosted COM control, so the two must be kept in step. DefaultEvent makes
    /// OnJobStarted the event the Forms designer wires up by default, and DesignTimeVisible lets
    /// the control appear on a design surface.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{66f8592d-33e8-11d7-8a24-00045a785b71}")]
    [System.ComponentModel.DefaultEvent("OnJobStarted")]
    [System.ComponentModel.DesignTimeVisible(true)]
    public class AxHelixProducer : System.Windows.Forms.AxHost {
        /// <summary>
        /// Interface pointer to the hosted control. The only code that assigns it is
        /// AttachInterfaces, so it remains null until AxHost has created the control and the cast
        /// there has succeeded. Every public member checks it before forwarding a call.
        /// </summary>
        private HelixProducerLib.IProducerCtrl ocx;
        
        /// <summary>
        /// Sink object created in CreateSink with a reference to this host, and registered with the
        /// control's event connection point. Keeping it in a field holds a managed reference to the
        /// sink for as long as the host lives.
        /// </summary>
        private AxHelixProducerEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Registration handle returned when the sink is connected. DetachSink calls Disconnect on
        /// it to end event delivery. It is still null if CreateSink threw before this field was
        /// assigned.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Invocation list behind OnJobStarted. It is null whenever nobody is subscribed, and
        /// RaiseOnOnJobStarted tests for that before invoking.
        /// </summary>
        private System.EventHandler onJobStartedHandler;
        
        /// <summary>
        /// Invocation list behind OnJobDone. Like the other handler fields, it is changed only
        /// through the synchronized add and remove accessors and read by its RaiseOn method.
        /// </summary>
        private System.EventHandler onJobDoneHandler;
        
        /// <summary>
        /// Subscribers of OnEvent. The field has the same name as its delegate type, so inside this
        /// class the bare identifier refers to the field, which is why every use qualifies it with
        /// this.
        /// </summary>
        private _IProducerCtrlEvents_OnEventEventHandler _IProducerCtrlEvents_OnEventEventHandler;
        
        /// <summary>
        /// Subscribers of OnLogMessage. It is null until the first add and again after the last
        /// matching remove.
        /// </summary>
        private _IProducerCtrlEvents_OnLogMessageEventHandler _IProducerCtrlEvents_OnLogMessageEventHandler;
        
        /// <summary>
        /// Subscribers of OnProgress. It is read only by RaiseOnOnProgress.
        /// </summary>
        private _IProducerCtrlEvents_OnProgressEventHandler _IProducerCtrlEvents_OnProgressEventHandler;
        
        /// <summary>
        /// Subscribers of OnInputSeek. It is read only by RaiseOnOnInputSeek.
        /// </summary>
        private _IProducerCtrlEvents_OnInputSeekEventHandler _IProducerCtrlEvents_OnInputSeekEventHandler;
        
        /// <summary>
        /// Subscribers of OnSizeScaleChanged. It is read only by RaiseOnOnSizeScaleChanged.
        /// </summary>
        private _IProducerCtrlEvents_OnSizeScaleChangedEventHandler _IProducerCtrlEvents_OnSizeScaleChangedEventHandler;
        
        /// <summary>
        /// Subscribers of OnPrefilterVideoCropChanged. It is read only by
        /// RaiseOnOnPrefilterVideoCropChanged.
        /// </summary>
        private _IProducerCtrlEvents_OnPrefilterVideoCropChangedEventHandler _IProducerCtrlEvents_OnPrefilterVideoCropChangedEventHandler;
        
        /// <summary>
        /// Subscribers of OnSourceChanged. It is read only by RaiseOnOnSourceChanged.
        /// </summary>
        private _IProducerCtrlEvents_OnSourceChangedEventHandler _IProducerCtrlEvents_OnSourceChangedEventHandler;
        
        /// <summary>
        /// Subscribers of OnJobStatisticsUpdated. Unlike its neighbours, this field has a short
        /// camel-case name, so the event accessors and RaiseOnOnJobStatisticsUpdated refer to it by
        /// that name.
        /// </summary>
        private _IProducerCtrlEvents_OnJobStatisticsUpdatedEventHandler onJobStatisticsUpdatedHandler;
        
        /// <summary>
        /// Subscribers of OnSettingsAdvisorMessages. It is read only by
        /// RaiseOnOnSettingsAdvisorMessages.
        /// </summary>
        private _IProducerCtrlEvents_OnSettingsAdvisorMessagesEventHandler _IProducerCtrlEvents_OnSettingsAdvisorMessagesEventHandler;

        /// <summary>
        /// Hands the class id to AxHost, which creates the COM control from it. This constructor
        /// does not set ocx itself; ocx is filled in only when AxHost later calls AttachInterfaces.
        /// </summary>
        public AxHelixProducer() : 
                base("66f8592d-33e8-11d7-8a24-00045a785b71") {
        }
        /// <summary>
        /// Read-only version text fetched from the control on every access, exposed under dispatch
        /// id 1. Hidden designer serialization keeps the Forms designer from writing it into
        /// generated initialization code. Without a setter, that code could not assign it anyway.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string VersionString {
            get {
                // Every member below repeats this guard. The exception carries the member name and
                // whether a get, a set or a method call was attempted, so a caller can tell which
                // access came before the control was attached.
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VersionString", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VersionString;
            }
        }
        /// <summary>
        /// Integer forwarded unchanged from the control, with no range check here. Reading it
        /// together with MinorVersion takes two separate COM calls, so the pair is not fetched as
        /// one unit.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual int MajorVersion {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MajorVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MajorVersion;
            }
        }
        /// <summary>
        /// Second half of the version pair, at dispatch id 3. Like MajorVersion, it is a live read
        /// with nothing cached on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int MinorVersion {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MinorVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MinorVersion;
            }
        }
        /// <summary>
        /// Double forwarded as the control reports it. This wrapper converts no units and rounds
        /// nothing, so any interpretation of the number belongs to the control.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual double JobDuration {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("JobDuration", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.JobDuration;
            }
        }
        /// <summary>
        /// Read-only double fetched through a fresh interface call each time. A timer that polls it
        /// therefore makes one COM call per tick, not a cheap field read.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual double ElapsedDuration {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ElapsedDuration", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ElapsedDuration;
            }
        }
        /// <summary>
        /// Read-only double, passed back unchanged. The wrapper keeps no copy, so two reads can
        /// differ if the control's value changes in between.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual double JobStartTime {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("JobStartTime", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.JobStartTime;
            }
        }
        /// <summary>
        /// Flag read live from the control. The wrapper holds no job state of its own, and
        /// StartJob, StopJob and CancelJob do not consult this value before forwarding.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual bool IsRunning {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsRunning", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IsRunning;
            }
        }
        /// <summary>
        /// Flag read live from the control, at dispatch id 8. Like IsRunning, it is not checked by
        /// any method in this class before a call is forwarded.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual bool IsReady {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsReady", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IsReady;
            }
        }
        /// <summary>
        /// Read-write string forwarded in both directions. The setter passes value through as
        /// given, including null or an empty string, with no path checks on this side.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual string JobFilename {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("JobFilename", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.JobFilename;
            }
            // The setter raises the same guard with PropertySet as the invoke kind, so a too-early
            // assignment can be told apart from a too-early read.
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("JobFilename", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.JobFilename = value;
            }
        }
        /// <summary>
        /// Read-write XML text for the job. The setter does no parsing or validation. ValidateJob
        /// accepts an XML string and returns the control's ValidationReturn, so it can be called
        /// first if a check is wanted before assignment.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual string JobXMLString {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("JobXMLString", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.JobXMLString;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("JobXMLString", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.JobXMLString = value;
            }
        }
        /// <summary>
        /// Read-write double handed to the control as is. No clamping or range check happens in
        /// this wrapper, so any limits are enforced, if at all, by the control.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual double AudioGain {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AudioGain", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AudioGain;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AudioGain", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AudioGain = value;
            }
        }
        /// <summary>
        /// Read-write path string at dispatch id 22. The dispatch ids are not contiguous after 11;
        /// each attribute carries the id the property is dispatched under, so the number must not
        /// be changed to close the gap.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual string LogFilename {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LogFilename", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LogFilename;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LogFilename", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LogFilename = value;
            }
        }
        /// <summary>
        /// Read-write category string, forwarded without checking its content.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual string LogFileCategory {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LogFileCategory", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LogFileCategory;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LogFileCategory", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LogFileCategory = value;
            }
        }
        /// <summary>
        /// Read-write category string, forwarded without checking its content. It sits next to
        /// DoLogEvents at dispatch id 25.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual string LogEventsCategory {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LogEventsCategory", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LogEventsCategory;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LogEventsCategory", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LogEventsCategory = value;
            }
        }
        /// <summary>
        /// Read-write flag forwarded both ways. FlushLog is a separate method, and setting this
        /// flag does not call it.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual bool DoLogEvents {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DoLogEvents", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DoLogEvents;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DoLogEvents", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DoLogEvents = value;
            }
        }
        /// <summary>
        /// Read-write directory string. The wrapper neither creates nor checks the directory before
        /// forwarding it.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual string TempDirectory {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TempDirectory", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TempDirectory;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TempDirectory", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TempDirectory = value;
            }
        }
        /// <summary>
        /// Read-write directory string. GetAudiences and ValidateAudienceFile are separate calls,
        /// and this setter triggers neither of them.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual string AudiencesDirectory {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AudiencesDirectory", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AudiencesDirectory;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AudiencesDirectory", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AudiencesDirectory = value;
            }
        }
        /// <summary>
        /// Read-write directory string. It is forwarded unchanged, and GetServers is a separate
        /// call.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        public virtual string ServersDirectory {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ServersDirectory", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ServersDirectory;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ServersDirectory", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ServersDirectory = value;
            }
        }
        /// <summary>
        /// Read-write filename string, forwarded unchanged with no existence check.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual string CodecMappingFilename {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CodecMappingFilename", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CodecMappingFilename;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CodecMappingFilename", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CodecMappingFilename = value;
            }
        }
        /// <summary>
        /// Read-write flag at dispatch id 34. AddRealMediaEvent and AddCustomRealMediaEvent forward
        /// regardless of its value, because this wrapper never reads it itself.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        public virtual bool EnableRealMediaEvents {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableRealMediaEvents", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EnableRealMediaEvents;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableRealMediaEvents", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EnableRealMediaEvents = value;
            }
        }
        /// <summary>
        /// The six Show flags run from here to ShowOutputVideo. Each one is a separate read-write
        /// bool with its own dispatch id, 37 through 42. Setting them one at a time makes six COM
        /// calls, whereas ShowControls passes six flags in a single call.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        public virtual bool ShowInputAudio {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowInputAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShowInputAudio;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowInputAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShowInputAudio = value;
            }
        }
        /// <summary>
        /// Read-write flag at dispatch id 38, forwarded unchanged.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        public virtual bool ShowInputVideo {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowInputVideo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShowInputVideo;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowInputVideo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShowInputVideo = value;
            }
        }
        /// <summary>
        /// Read-write flag at dispatch id 39, forwarded unchanged.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        public virtual bool ShowPrefilteredAudio {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowPrefilteredAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShowPrefilteredAudio;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowPrefilteredAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShowPrefilteredAudio = value;
            }
        }
        /// <summary>
        /// Read-write flag at dispatch id 40, forwarded unchanged.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        public virtual bool ShowPrefilteredVideo {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowPrefilteredVideo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShowPrefilteredVideo;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowPrefilteredVideo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShowPrefilteredVideo = value;
            }
        }
        /// <summary>
        /// Read-write flag at dispatch id 41, forwarded unchanged.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        public virtual bool ShowOutputAudio {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowOutputAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShowOutputAudio;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowOutputAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShowOutputAudio = value;
            }
        }
        /// <summary>
        /// Read-write flag at dispatch id 42, the last of the Show group. The Enable group that
        /// follows uses ids 43 to 48 in the same order of input, prefiltered and output, audio
        /// before video.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        public virtual bool ShowOutputVideo {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowOutputVideo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShowOutputVideo;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowOutputVideo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShowOutputVideo = value;
            }
        }
        /// <summary>
        /// The first of six Enable flags, ids 43 to 48. Each is an independent read-write bool, and
        /// the wrapper imposes no relationship between an Enable flag and its matching Show flag.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        public virtual bool EnableInputAudio {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableInputAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EnableInputAudio;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableInputAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EnableInputAudio = value;
            }
        }
        /// <summary>
        /// Read-write flag at dispatch id 44, forwarded unchanged.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        public virtual bool EnableInputVideo {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableInputVideo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EnableInputVideo;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableInputVideo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EnableInputVideo = value;
            }
        }
        /// <summary>
        /// Read-write flag at dispatch id 45, forwarded unchanged.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        public virtual bool EnablePrefilteredAudio {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnablePrefilteredAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EnablePrefilteredAudio;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnablePrefilteredAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EnablePrefilteredAudio = value;
            }
        }
        /// <summary>
        /// Read-write flag at dispatch id 46, forwarded unchanged.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        public virtual bool EnablePrefilteredVideo {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnablePrefilteredVideo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EnablePrefilteredVideo;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnablePrefilteredVideo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EnablePrefilteredVideo = value;
            }
        }
        /// <summary>
        /// Read-write flag at dispatch id 47, forwarded unchanged.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        public virtual bool EnableOutputAudio {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableOutputAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EnableOutputAudio;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableOutputAudio", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EnableOutputAudio = value;
            }
        }
        /// <summary>
        /// Read-write flag at dispatch id 48, forwarded unchanged.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        public virtual bool EnableOutputVideo {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableOutputVideo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EnableOutputVideo;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableOutputVideo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EnableOutputVideo = value;
            }
        }
        /// <summary>
        /// Read-write value of the library's eVideoScaleMode enum. C# allows any integer to be cast
        /// to an enum type, and the setter forwards whatever value it receives without checking
        /// that it is a defined member.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        public virtual HelixProducerLib.eVideoScaleMode PrefilteredVideoScaleMode {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrefilteredVideoScaleMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PrefilteredVideoScaleMode;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrefilteredVideoScaleMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PrefilteredVideoScaleMode = value;
            }
        }
        /// <summary>
        /// Read-write int index passed straight through. No bounds check against the job's outputs
        /// happens here; GetJobOutputs is the call that returns them.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        public virtual int CurrentlyDisplayedOutputIndex {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentlyDisplayedOutputIndex", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurrentlyDisplayedOutputIndex;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentlyDisplayedOutputIndex", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CurrentlyDisplayedOutputIndex = value;
            }
        }
        /// <summary>
        /// Read-write name string for the displayed output, forwarded unchanged. The wrapper does
        /// not keep it in step with CurrentlyDisplayedOutputIndex; any link between the two lives
        /// in the control.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        public virtual string CurrentlyDisplayedOutputName {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentlyDisplayedOutputName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurrentlyDisplayedOutputName;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentlyDisplayedOutputName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CurrentlyDisplayedOutputName = value;
            }
        }
        /// <summary>
        /// Read-write int index, forwarded without a bounds check. GetJobOutputAudiences is the
        /// call that returns audiences for an output name.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        public virtual int CurrentlyDisplayedAudienceIndex {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentlyDisplayedAudienceIndex", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurrentlyDisplayedAudienceIndex;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentlyDisplayedAudienceIndex", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CurrentlyDisplayedAudienceIndex = value;
            }
        }
        /// <summary>
        /// Read-write audience name, forwarded unchanged. Like the output pair, it is not
        /// reconciled with its index property on this side.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        public virtual string CurrentlyDisplayedAudienceName {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentlyDisplayedAudienceName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurrentlyDisplayedAudienceName;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentlyDisplayedAudienceName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CurrentlyDisplayedAudienceName = value;
            }
        }
        /// <summary>
        /// Read-only flag fetched live. The four SeekInputTo methods forward without checking it,
        /// so a caller that wants to avoid an unseekable input has to read this first.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        public virtual bool IsInputSeekable {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsInputSeekable", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IsInputSeekable;
            }
        }
        /// <summary>
        /// Read-write double position, forwarded as given. Setting it is a separate path from the
        /// SeekInputTo methods, and the wrapper does not check the value against StartPosition or
        /// EndPosition.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        public virtual double CurrentInputTime {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentInputTime", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurrentInputTime;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentInputTime", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CurrentInputTime = value;
            }
        }
        /// <summary>
        /// Read-write reference to a settings object of the library type. The getter returns the
        /// control's object and the setter passes the given reference, including null, without
        /// copying it on this side.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        public virtual HelixProducerLib.PrefilterVideoCropSettings PrefilterVideoCropSettings {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrefilterVideoCropSettings", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PrefilterVideoCropSettings;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrefilterVideoCropSettings", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PrefilterVideoCropSettings = value;
            }
        }
        /// <summary>
        /// Read-write settings object reference, forwarded without copying. The same rules apply as
        /// for PrefilterVideoCropSettings.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        public virtual HelixProducerLib.PrefilterVideoResizeSettings PrefilterVideoResizeSettings {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrefilterVideoResizeSettings", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PrefilterVideoResizeSettings;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrefilterVideoResizeSettings", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PrefilterVideoResizeSettings = value;
            }
        }
        /// <summary>
        /// Read-only XML string returned by the control, exposed under dispatch id 66. It has no
        /// setter, so the wrapper offers no way to assign it.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        public virtual string LicenseXML {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LicenseXML", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LicenseXML;
            }
        }
        /// <summary>
        /// Read-only identifier string from the control, fetched on each access.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        public virtual string MachineID {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MachineID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MachineID;
            }
        }
        /// <summary>
        /// Read-only statistics object. Browsable(false) hides it from the property grid in
        /// addition to the hidden serialization used by every property here. OnJobStatisticsUpdated
        /// is the event tied to the statistics name.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        [System.ComponentModel.Browsable(false)]
        public virtual HelixProducerLib.HelixProducerStats Statistics {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Statistics", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Statistics;
            }
        }
        /// <summary>
        /// Read-write int forwarded without a range check, so zero or a negative value reaches the
        /// control unchanged.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        public virtual int StatisticsUpdateInterval {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StatisticsUpdateInterval", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StatisticsUpdateInterval;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StatisticsUpdateInterval", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StatisticsUpdateInterval = value;
            }
        }
        /// <summary>
        /// The lower-case name is the one the interface exposes, and this wrapper keeps it.
        /// Read-only, returning the control's object reference at dispatch id 70.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(70)]
        public virtual HelixProducerLib.HelixProducerSourceProperties sourceProperties {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("sourceProperties", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.sourceProperties;
            }
        }
        /// <summary>
        /// Read-write filename string, forwarded unchanged. OnSettingsAdvisorMessages is a separate
        /// event, and this setter raises nothing itself.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(71)]
        public virtual string SettingsAdvisorMessageFile {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SettingsAdvisorMessageFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SettingsAdvisorMessageFile;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SettingsAdvisorMessageFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SettingsAdvisorMessageFile = value;
            }
        }
        /// <summary>
        /// Read-write double. No check here makes it smaller than EndPosition; both values go
        /// straight to the control.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(79)]
        public virtual double StartPosition {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StartPosition;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StartPosition = value;
            }
        }
        /// <summary>
        /// Read-write double, forwarded as given. The wrapper does not compare it with
        /// StartPosition, so a reversed pair reaches the control unchanged.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(80)]
        public virtual double EndPosition {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EndPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EndPosition;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EndPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EndPosition = value;
            }
        }
        /// <summary>
        /// Read-write filename string, forwarded unchanged with no existence check.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(81)]
        public virtual string AudioCodecSettingsFile {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AudioCodecSettingsFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AudioCodecSettingsFile;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AudioCodecSettingsFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AudioCodecSettingsFile = value;
            }
        }
        /// <summary>
        /// Read-write filename string, forwarded unchanged with no existence check.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(82)]
        public virtual string VideoCodecSettingsFile {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VideoCodecSettingsFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VideoCodecSettingsFile;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VideoCodecSettingsFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.VideoCodecSettingsFile = value;
            }
        }
        /// <summary>
        /// Read-write settings object reference, forwarded in both directions without copying or a
        /// null check.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(83)]
        public virtual HelixProducerLib.PrefilterVideoDeinterlaceSettings PrefilterVideoDeinterlaceSettings {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrefilterVideoDeinterlaceSettings", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PrefilterVideoDeinterlaceSettings;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrefilterVideoDeinterlaceSettings", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PrefilterVideoDeinterlaceSettings = value;
            }
        }
        /// <summary>
        /// Read-write settings object reference, forwarded without copying or a null check.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(84)]
        public virtual HelixProducerLib.PrefilterVideoNoiseReductionSettings PrefilterVideoNoiseReductionSettings {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrefilterVideoNoiseReductionSettings", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PrefilterVideoNoiseReductionSettings;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrefilterVideoNoiseReductionSettings", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PrefilterVideoNoiseReductionSettings = value;
            }
        }
        /// <summary>
        /// Read-write settings object reference, forwarded without copying or a null check.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(85)]
        public virtual HelixProducerLib.PrefilterVideoBlackLevelSettings PrefilterVideoBlackLevelSettings {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrefilterVideoBlackLevelSettings", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PrefilterVideoBlackLevelSettings;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrefilterVideoBlackLevelSettings", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PrefilterVideoBlackLevelSettings = value;
            }
        }
        /// <summary>
        /// Read-write settings object reference, forwarded without copying or a null check.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(86)]
        public virtual HelixProducerLib.PrefilterLogoOverlaySettings PrefilterLogoOverlaySettings {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrefilterLogoOverlaySettings", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PrefilterLogoOverlaySettings;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrefilterLogoOverlaySettings", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PrefilterLogoOverlaySettings = value;
            }
        }
        /// <summary>
        /// Read-write preferences object, the last property at dispatch id 87. Like the other
        /// object-valued properties, the reference passes through unchanged.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(87)]
        public virtual HelixProducerLib.HelixProducerPreferenceProperties HelixProducerPreferenceProperties {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HelixProducerPreferenceProperties", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HelixProducerPreferenceProperties;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HelixProducerPreferenceProperties", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HelixProducerPreferenceProperties = value;
            }
        }
        
        /// <summary>
        /// Event with custom accessors that store subscribers in onJobStartedHandler. Both
        /// accessors are MethodImplOptions.Synchronized, so each locks on this instance and two
        /// threads subscribing at once cannot lose one another's handler. Handlers get plain
        /// EventArgs with no payload.
        /// </summary>
        public event System.EventHandler OnJobStarted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Delegate.Combine with a null list returns value itself, so the first
                // subscription needs no special case. Adding the same handler twice puts it in the
                // list twice, and it then runs twice.
                this.onJobStartedHandler = ((System.EventHandler)(System.Delegate.Combine(this.onJobStartedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Delegate.Remove drops the last occurrence of value. Removing a handler that was
                // never added leaves the list as it was. Removing the only handler sets the field
                // back to null, which the raise method treats as having no subscribers.
                this.onJobStartedHandler = ((System.EventHandler)(System.Delegate.Remove(this.onJobStartedHandler, value)));
            }
        }
        
        /// <summary>
        /// Same synchronized accessor pattern as OnJobStarted, backed by onJobDoneHandler, with
        /// plain EventArgs.
        /// </summary>
        public event System.EventHandler OnJobDone {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.onJobDoneHandler = ((System.EventHandler)(System.Delegate.Combine(this.onJobDoneHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.onJobDoneHandler = ((System.EventHandler)(System.Delegate.Remove(this.onJobDoneHandler, value)));
            }
        }
        
        /// <summary>
        /// Typed event whose handlers receive the library's _IProducerCtrlEvents_OnEventEvent
        /// argument object. Subscriptions go into the like-named field under the same instance
        /// lock.
        /// </summary>
        public event _IProducerCtrlEvents_OnEventEventHandler OnEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this._IProducerCtrlEvents_OnEventEventHandler = ((_IProducerCtrlEvents_OnEventEventHandler)(System.Delegate.Combine(this._IProducerCtrlEvents_OnEventEventHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this._IProducerCtrlEvents_OnEventEventHandler = ((_IProducerCtrlEvents_OnEventEventHandler)(System.Delegate.Remove(this._IProducerCtrlEvents_OnEventEventHandler, value)));
            }
        }
        
        /// <summary>
        /// Typed event for log messages. Add and remove lock this instance and rebuild the
        /// invocation list in _IProducerCtrlEvents_OnLogMessageEventHandler.
        /// </summary>
        public event _IProducerCtrlEvents_OnLogMessageEventHandler OnLogMessage {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this._IProducerCtrlEvents_OnLogMessageEventHandler = ((_IProducerCtrlEvents_OnLogMessageEventHandler)(System.Delegate.Combine(this._IProducerCtrlEvents_OnLogMessageEventHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this._IProducerCtrlEvents_OnLogMessageEventHandler = ((_IProducerCtrlEvents_OnLogMessageEventHandler)(System.Delegate.Remove(this._IProducerCtrlEvents_OnLogMessageEventHandler, value)));
            }
        }
        
        /// <summary>
        /// Typed event for progress. Subscribers are kept in its own field, and RaiseOnOnProgress
        /// invokes them with the sender and argument object it is given.
        /// </summary>
        public event _IProducerCtrlEvents_OnProgressEventHandler OnProgress {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this._IProducerCtrlEvents_OnProgressEventHandler = ((_IProducerCtrlEvents_OnProgressEventHandler)(System.Delegate.Combine(this._IProducerCtrlEvents_OnProgressEventHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this._IProducerCtrlEvents_OnProgressEventHandler = ((_IProducerCtrlEvents_OnProgressEventHandler)(System.Delegate.Remove(this._IProducerCtrlEvents_OnProgressEventHandler, value)));
            }
        }
        
        /// <summary>
        /// Typed event for input seeks. The SeekInputTo methods are separate calls, and nothing in
        /// this class raises this event directly from them.
        /// </summary>
        public event _IProducerCtrlEvents_OnInputSeekEventHandler OnInputSeek {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this._IProducerCtrlEvents_OnInputSeekEventHandler = ((_IProducerCtrlEvents_OnInputSeekEventHandler)(System.Delegate.Combine(this._IProducerCtrlEvents_OnInputSeekEventHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this._IProducerCtrlEvents_OnInputSeekEventHandler = ((_IProducerCtrlEvents_OnInputSeekEventHandler)(System.Delegate.Remove(this._IProducerCtrlEvents_OnInputSeekEventHandler, value)));
            }
        }
        
        /// <summary>
        /// Typed event for size and scale changes, stored under the same synchronized add and
        /// remove pattern.
        /// </summary>
        public event _IProducerCtrlEvents_OnSizeScaleChangedEventHandler OnSizeScaleChanged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this._IProducerCtrlEvents_OnSizeScaleChangedEventHandler = ((_IProducerCtrlEvents_OnSizeScaleChangedEventHandler)(System.Delegate.Combine(this._IProducerCtrlEvents_OnSizeScaleChangedEventHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this._IProducerCtrlEvents_OnSizeScaleChangedEventHandler = ((_IProducerCtrlEvents_OnSizeScaleChangedEventHandler)(System.Delegate.Remove(this._IProducerCtrlEvents_OnSizeScaleChangedEventHandler, value)));
            }
        }
        
        /// <summary>
        /// Typed event for crop changes. Its handlers receive the library's crop-changed argument
        /// object unchanged.
        /// </summary>
        public event _IProducerCtrlEvents_OnPrefilterVideoCropChangedEventHandler OnPrefilterVideoCropChanged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this._IProducerCtrlEvents_OnPrefilterVideoCropChangedEventHandler = ((_IProducerCtrlEvents_OnPrefilterVideoCropChangedEventHandler)(System.Delegate.Combine(this._IProducerCtrlEvents_OnPrefilterVideoCropChangedEventHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this._IProducerCtrlEvents_OnPrefilterVideoCropChangedEventHandler = ((_IProducerCtrlEvents_OnPrefilterVideoCropChangedEventHandler)(System.Delegate.Remove(this._IProducerCtrlEvents_OnPrefilterVideoCropChangedEventHandler, value)));
            }
        }
        
        /// <summary>
        /// Typed event for source changes, backed by
        /// _IProducerCtrlEvents_OnSourceChangedEventHandler.
        /// </summary>
        public event _IProducerCtrlEvents_OnSourceChangedEventHandler OnSourceChanged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this._IProducerCtrlEvents_OnSourceChangedEventHandler = ((_IProducerCtrlEvents_OnSourceChangedEventHandler)(System.Delegate.Combine(this._IProducerCtrlEvents_OnSourceChangedEventHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this._IProducerCtrlEvents_OnSourceChangedEventHandler = ((_IProducerCtrlEvents_OnSourceChangedEventHandler)(System.Delegate.Remove(this._IProducerCtrlEvents_OnSourceChangedEventHandler, value)));
            }
        }
        
        /// <summary>
        /// Typed event backed by onJobStatisticsUpdatedHandler, the one typed handler field with a
        /// short name. Both accessors lock this instance like the others.
        /// </summary>
        public event _IProducerCtrlEvents_OnJobStatisticsUpdatedEventHandler OnJobStatisticsUpdated {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.onJobStatisticsUpdatedHandler = ((_IProducerCtrlEvents_OnJobStatisticsUpdatedEventHandler)(System.Delegate.Combine(this.onJobStatisticsUpdatedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.onJobStatisticsUpdatedHandler = ((_IProducerCtrlEvents_OnJobStatisticsUpdatedEventHandler)(System.Delegate.Remove(this.onJobStatisticsUpdatedHandler, value)));
            }
        }
        
        /// <summary>
        /// Typed event for settings advisor messages, the last of the eleven events, with the same
        /// synchronized storage.
        /// </summary>
        public event _IProducerCtrlEvents_OnSettingsAdvisorMessagesEventHandler OnSettingsAdvisorMessages {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this._IProducerCtrlEvents_OnSettingsAdvisorMessagesEventHandler = ((_IProducerCtrlEvents_OnSettingsAdvisorMessagesEventHandler)(System.Delegate.Combine(this._IProducerCtrlEvents_OnSettingsAdvisorMessagesEventHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this._IProducerCtrlEvents_OnSettingsAdvisorMessagesEventHandler = ((_IProducerCtrlEvents_OnSettingsAdvisorMessagesEventHandler)(System.Delegate.Remove(this._IProducerCtrlEvents_OnSettingsAdvisorMessagesEventHandler, value)));
            }
        }
        
        /// <summary>
        /// Asks the control to validate a job given by filename. bSchemaValidationOnly is forwarded
        /// unchanged, and the control's ValidationReturn comes back without the wrapper reading or
        /// interpreting it.
        /// </summary>
        public virtual HelixProducerLib.ValidationReturn ValidateJobFile(string bstrXMLFile, bool bSchemaValidationOnly) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ValidateJobFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            HelixProducerLib.ValidationReturn ret = this.ocx.ValidateJobFile(bstrXMLFile, bSchemaValidationOnly);
            return ret;
        }
        
        /// <summary>
        /// Same as ValidateJobFile, but takes the XML text itself rather than a filename. Neither
        /// argument is checked for null here.
        /// </summary>
        public virtual HelixProducerLib.ValidationReturn ValidateJob(string bstrXML, bool bSchemaValidationOnly) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ValidateJob", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            HelixProducerLib.ValidationReturn ret = this.ocx.ValidateJob(bstrXML, bSchemaValidationOnly);
            return ret;
        }
        
        /// <summary>
        /// Validates an audience definition by filename, passing the schema-only flag through. The
        /// result is returned exactly as the control produced it.
        /// </summary>
        public virtual HelixProducerLib.ValidationReturn ValidateAudienceFile(string bstrXMLFile, bool bSchemaValidationOnly) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ValidateAudienceFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            HelixProducerLib.ValidationReturn ret = this.ocx.ValidateAudienceFile(bstrXMLFile, bSchemaValidationOnly);
            return ret;
        }
        
        /// <summary>
        /// Validates audience XML given as a string. It is the in-memory counterpart of
        /// ValidateAudienceFile and forwards both arguments unchanged.
        /// </summary>
        public virtual HelixProducerLib.ValidationReturn ValidateAudience(string bstrXML, bool bSchemaValidationOnly) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ValidateAudience", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            HelixProducerLib.ValidationReturn ret = this.ocx.ValidateAudience(bstrXML, bSchemaValidationOnly);
            return ret;
        }
        
        /// <summary>
        /// Validates a server definition by filename and returns the control's ValidationReturn
        /// uninspected.
        /// </summary>
        public virtual HelixProducerLib.ValidationReturn ValidateServerFile(string bstrXMLFile, bool bSchemaValidationOnly) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ValidateServerFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            HelixProducerLib.ValidationReturn ret = this.ocx.ValidateServerFile(bstrXMLFile, bSchemaValidationOnly);
            return ret;
        }
        
        /// <summary>
        /// Validates server XML given as a string, with the same forwarding as ValidateServerFile.
        /// </summary>
        public virtual HelixProducerLib.ValidationReturn ValidateServer(string bstrXML, bool bSchemaValidationOnly) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ValidateServer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            HelixProducerLib.ValidationReturn ret = this.ocx.ValidateServer(bstrXML, bSchemaValidationOnly);
            return ret;
        }
        
        /// <summary>
        /// Forwards a reset to the control. The wrapper has no job state of its own, so nothing
        /// local is cleared.
        /// </summary>
        public virtual void ResetJob() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResetJob", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ResetJob();
        }
        
        /// <summary>
        /// Returns whatever the control gives back, typed as object because the interface returns a
        /// COM variant. The caller must cast it to the concrete type.
        /// </summary>
        public virtual object GetJobOutputs() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetJobOutputs", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object ret = this.ocx.GetJobOutputs();
            return ret;
        }
        
        /// <summary>
        /// Takes an output identifier string and returns the control's answer as object. No check
        /// here ties bstrOutput to the values from GetJobOutputs.
        /// </summary>
        public virtual object GetJobOutputAudiences(string bstrOutput) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetJobOutputAudiences", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object ret = this.ocx.GetJobOutputAudiences(bstrOutput);
            return ret;
        }
        
        /// <summary>
        /// Forwards six bools by position in the order written. Swapping two of them still
        /// compiles, so named arguments at the call site prevent silent mix-ups. The parameter
        /// names are passed through as they stand.
        /// </summary>
        public virtual void ShowControls(bool bInputAudio, bool vbInputVideo, bool vbPrefilteredAudio, bool vbPrefilteredVideo, bool vbOutputAudio, bool vbOutputVideo) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowControls", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowControls(bInputAudio, vbInputVideo, vbPrefilteredAudio, vbPrefilteredVideo, vbOutputAudio, vbOutputVideo);
        }
        
        /// <summary>
        /// Forwards a single-step seek. IsInputSeekable is not consulted first, so any failure on
        /// an unseekable input comes from the control.
        /// </summary>
        public virtual void SeekInputToNextSample() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SeekInputToNextSample", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SeekInputToNextSample();
        }
        
        /// <summary>
        /// Forwards a single-step seek backwards, with no check of IsInputSeekable or
        /// CurrentInputTime.
        /// </summary>
        public virtual void SeekInputToPreviousSample() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SeekInputToPreviousSample", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SeekInputToPreviousSample();
        }
        
        /// <summary>
        /// Forwards a seek to the first sample. Like the other seeks, it has no local preconditions
        /// beyond the attached control.
        /// </summary>
        public virtual void SeekInputToFirstSample() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SeekInputToFirstSample", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SeekInputToFirstSample();
        }
        
        /// <summary>
        /// Forwards a seek to the last sample. It completes the four seek calls, all of which share
        /// the single null guard.
        /// </summary>
        public virtual void SeekInputToLastSample() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SeekInputToLastSample", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SeekInputToLastSample();
        }
        
        /// <summary>
        /// Passes the ePreviewType value unchanged and returns the control's DisplayInfo as is. As
        /// with any enum, an undefined numeric value is not rejected here.
        /// </summary>
        public virtual HelixProducerLib.DisplayInfo GetDisplayInfo(HelixProducerLib.ePreviewType previewType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDisplayInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            HelixProducerLib.DisplayInfo ret = this.ocx.GetDisplayInfo(previewType);
            return ret;
        }
        
        /// <summary>
        /// Forwards a flush request. Whether logging is enabled through DoLogEvents is not checked
        /// on this side.
        /// </summary>
        public virtual void FlushLog() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FlushLog", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FlushLog();
        }
        
        /// <summary>
        /// Returns the control's audience list as a plain object, so the caller must cast it.
        /// </summary>
        public virtual object GetAudiences() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAudiences", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object ret = this.ocx.GetAudiences();
            return ret;
        }
        
        /// <summary>
        /// Returns the control's server list as a plain object, so the caller must cast it.
        /// </summary>
        public virtual object GetServers() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetServers", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object ret = this.ocx.GetServers();
            return ret;
        }
        
        /// <summary>
        /// The eEnumerationType argument chooses what the control enumerates. The result comes back
        /// as object, and its shape depends on that choice.
        /// </summary>
        public virtual object GetSystemConfig(HelixProducerLib.eEnumerationType eEnType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSystemConfig", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object ret = this.ocx.GetSystemConfig(eEnType);
            return ret;
        }
        
        /// <summary>
        /// Forwards a named event with a value, a start time and a duration, all unchanged. The
        /// wrapper does not check that the duration is non-negative or that EnableRealMediaEvents
        /// is set.
        /// </summary>
        public virtual void AddCustomRealMediaEvent(string bstrEventName, string bstrEventValue, double lfStartTimeInSecs, double lfDurationInSecs) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddCustomRealMediaEvent", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddCustomRealMediaEvent(bstrEventName, bstrEventValue, lfStartTimeInSecs, lfDurationInSecs);
        }
        
        /// <summary>
        /// Like AddCustomRealMediaEvent, but the event kind is an eRMEventType value rather than a
        /// free name. All four arguments pass straight through.
        /// </summary>
        public virtual void AddRealMediaEvent(HelixProducerLib.eRMEventType rMEventType, string bstrEventValue, double lfStartTimeInSecs, double lfDurationInSecs) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddRealMediaEvent", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddRealMediaEvent(rMEventType, bstrEventValue, lfStartTimeInSecs, lfDurationInSecs);
        }
        
        /// <summary>
        /// Forwards the start request without consulting IsReady or IsRunning. Any state rules are
        /// enforced by the control, and its job notifications reach callers through OnJobStarted
        /// and the other events.
        /// </summary>
        public virtual void StartJob() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartJob", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StartJob();
        }
        
        /// <summary>
        /// Forwards a stop request with no local state check.
        /// </summary>
        public virtual void StopJob() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopJob", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StopJob();
        }
        
        /// <summary>
        /// Forwards a cancel request. It is a separate interface call from StopJob, and the wrapper
        /// treats the two in exactly the same way.
        /// </summary>
        public virtual void CancelJob() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CancelJob", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CancelJob();
        }
        
        /// <summary>
        /// Forwards a release request. It does not touch ocx, the sink or the cookie, so the
        /// wrapper stays attached and further calls are still forwarded.
        /// </summary>
        public virtual void ReleaseResources() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReleaseResources", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ReleaseResources();
        }
        
        /// <summary>
        /// Returns the control's audio device list as object, for the caller to cast.
        /// </summary>
        public virtual object GetAudioDevices() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAudioDevices", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object ret = this.ocx.GetAudioDevices();
            return ret;
        }
        
        /// <summary>
        /// Returns the control's video device list as object, for the caller to cast.
        /// </summary>
        public virtual object GetVideoDevices() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetVideoDevices", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object ret = this.ocx.GetVideoDevices();
            return ret;
        }
        
        /// <summary>
        /// ulDeviceID is an int here and is forwarded without a range or sign check. The names come
        /// back as object.
        /// </summary>
        public virtual object GetAudioDeviceDialogNames(int ulDeviceID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAudioDeviceDialogNames", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object ret = this.ocx.GetAudioDeviceDialogNames(ulDeviceID);
            return ret;
        }
        
        /// <summary>
        /// Video counterpart of GetAudioDeviceDialogNames, with the same unchecked int device id
        /// and an object result.
        /// </summary>
        public virtual object GetVideoDeviceDialogNames(int ulDeviceID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetVideoDeviceDialogNames", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object ret = this.ocx.GetVideoDeviceDialogNames(ulDeviceID);
            return ret;
        }
        
        /// <summary>
        /// Forwards a device id and a dialog name. A name from GetAudioDeviceDialogNames for the
        /// same id is what pairs naturally with it, but this wrapper does not enforce that.
        /// </summary>
        public virtual void LoadAudioDeviceDialog(int ulDeviceID, string bstrDialogName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadAudioDeviceDialog", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.LoadAudioDeviceDialog(ulDeviceID, bstrDialogName);
        }
        
        /// <summary>
        /// Video counterpart of LoadAudioDeviceDialog, passing both arguments through unchanged.
        /// </summary>
        public virtual void LoadVideoDeviceDialog(int ulDeviceID, string bstrDialogName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadVideoDeviceDialog", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.LoadVideoDeviceDialog(ulDeviceID, bstrDialogName);
        }
        
        /// <summary>
        /// AxHost calls this override when it is time to hook up events. The multicaster is built
        /// first because the cookie constructor needs it as the sink. Any exception is caught and
        /// discarded, so if connecting fails, no error reaches the caller and no events arrive.
        /// </summary>
        protected override void CreateSink() {
            try {
                // The sink gets a reference to this host, which gives it a way to reach the
                // internal RaiseOn methods below.
                this.eventMulticaster = new AxHelixProducerEventMulticaster(this);
                // ConnectionPointCookie looks up the _IProducerCtrlEvents connection point on ocx
                // and registers the multicaster with it. If ocx is null or the sink does not
                // implement that interface, it throws, and cookie stays null.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(HelixProducerLib._IProducerCtrlEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// AxHost calls this override to unhook events. Disconnect ends the registration made in
        /// CreateSink. If cookie is null because the connection never succeeded, the resulting
        /// exception is caught and discarded here.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// AxHost calls this override once the COM object exists. GetOcx returns that object, and
        /// the cast to IProducerCtrl queries it for the interface. If the cast throws, the
        /// exception is discarded, ocx stays null, and every property and method keeps throwing
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((HelixProducerLib.IProducerCtrl)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// The RaiseOn methods are internal, and nothing in this class calls them. Each one invokes
        /// its handler field only if it has subscribers, and passes sender and e through unchanged.
        /// If a handler throws, the handlers after it in the list do not run.
        /// </summary>
        internal void RaiseOnOnJobStarted(object sender, System.EventArgs e) {
            if ((this.onJobStartedHandler != null)) {
                this.onJobStartedHandler(sender, e);
            }
        }
        
        /// <summary>
        /// Invokes OnJobDone subscribers in the order they were added, passing the given sender and
        /// EventArgs.
        /// </summary>
        internal void RaiseOnOnJobDone(object sender, System.EventArgs e) {
            if ((this.onJobDoneHandler != null)) {
                this.onJobDoneHandler(sender, e);
            }
        }
        
        /// <summary>
        /// Invokes OnEvent subscribers with the library's argument object, exactly as it was
        /// received.
        /// </summary>
        internal void RaiseOnOnEvent(object sender, _IProducerCtrlEvents_OnEventEvent e) {
            if ((this._IProducerCtrlEvents_OnEventEventHandler != null)) {
                this._IProducerCtrlEvents_OnEventEventHandler(sender, e);
            }
        }
        
        /// <summary>
        /// Invokes OnLogMessage subscribers. Nothing is raised when the field is null.
        /// </summary>
        internal void RaiseOnOnLogMessage(object sender, _IProducerCtrlEvents_OnLogMessageEvent e) {
            if ((this._IProducerCtrlEvents_OnLogMessageEventHandler != null)) {
                this._IProducerCtrlEvents_OnLogMessageEventHandler(sender, e);
            }
        }
        
        /// <summary>
        /// Invokes OnProgress subscribers with the given sender and progress argument object.
        /// </summary>
        internal void RaiseOnOnProgress(object sender, _IProducerCtrlEvents_OnProgressEvent e) {
            if ((this._IProducerCtrlEvents_OnProgressEventHandler != null)) {
                this._IProducerCtrlEvents_OnProgressEventHandler(sender, e);
            }
        }
        
        /// <summary>
        /// Invokes OnInputSeek subscribers, passing the seek argument object through unchanged.
        /// </summary>
        internal void RaiseOnOnInputSeek(object sender, _IProducerCtrlEvents_OnInputSeekEvent e) {
            if ((this._IProducerCtrlEvents_OnInputSeekEventHandler != null)) {
                this._IProducerCtrlEvents_OnInputSeekEventHandler(sender, e);
            }
        }
        
        /// <summary>
        /// Invokes OnSizeScaleChanged subscribers, passing the argument object through unchanged.
        /// </summary>
        internal void RaiseOnOnSizeScaleChanged(object sender, _IProducerCtrlEvents_OnSizeScaleChangedEvent e) {
            if ((this._IProducerCtrlEvents_OnSizeScaleChangedEventHandler != null)) {
                this._IProducerCtrlEvents_OnSizeScaleChangedEventHandler(sender, e);
            }
        }
        
        /// <summary>
        /// Invokes OnPrefilterVideoCropChanged subscribers, passing the argument object through
        /// unchanged.
        /// </summary>
        internal void RaiseOnOnPrefilterVideoCropChanged(object sender, _IProducerCtrlEvents_OnPrefilterVideoCropChangedEvent e) {
            if ((this._IProducerCtrlEvents_OnPrefilterVideoCropChangedEventHandler != null)) {
                this._IProducerCtrlEvents_OnPrefilterVideoCropChangedEventHandler(sender, e);
            }
        }
        
        /// <summary>
        /// Invokes OnSourceChanged subscribers, passing the argument object through unchanged.
        /// </summary>
        internal void RaiseOnOnSourceChanged(object sender, _IProducerCtrlEvents_OnSourceChangedEvent e) {
            if ((this._IProducerCtrlEvents_OnSourceChangedEventHandler != null)) {
                this._IProducerCtrlEvents_OnSourceChangedEventHandler(sender, e);
            }
        }
        
        /// <summary>
        /// Invokes the short-named onJobStatisticsUpdatedHandler list. The interval set through
        /// StatisticsUpdateInterval is not read here.
        /// </summary>
        internal void RaiseOnOnJobStatisticsUpdated(object sender, _IProducerCtrlEvents_OnJobStatisticsUpdatedEvent e) {
            if ((this.onJobStatisticsUpdatedHandler != null)) {
                this.onJobStatisticsUpdatedHandler(sender, e);
            }
        }
        
        /// <summary>
        /// Invokes OnSettingsAdvisorMessages subscribers. It is the last of the eleven raise
        /// methods, all of which follow the same null-check-then-invoke shape.
        /// </summary>
        internal void RaiseOnOnSettingsAdvisorMessages(object sender, _IProducerCtrlEvents_OnSettingsAdvisorMessagesEvent e) {
            if ((this._IProducerCtrlEvents_OnSettingsAdvisorMessagesEventHandler != null)) {
                this._IProducerCtrlEvents_OnSettingsAdvisorMessagesEventHandler(sender, e);
            }
        }
    }
}
