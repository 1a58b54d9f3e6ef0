/*
 * Turns the engine's callbacks into .NET events on the AxHelixProducer wrapper. The engine calls a
 * method of AxHelixProducerEventMulticaster. That method copies the call's parameters into a new
 * argument object and passes it, with the wrapper as sender, to the matching RaiseOn method of the
 * parent given at construction. The callbacks that carry no values pass EventArgs.Empty instead.
 * The argument classes only hold values: they do no checking or parsing, and their fields are
 * public and writable.
 */
namespace AxHelixProducerLib {
    // The event types of the wrapper: a delegate and an argument class for each engine event
    // that carries values, and the sink that hands the engine's events to the wrapper. The
    // argument fields keep the engine's parameter names, their first letter lower-cased.
    public delegate void _IProducerCtrlEvents_OnEventEventHandler(object sender, _IProducerCtrlEvents_OnEventEvent e);
    public delegate void _IProducerCtrlEvents_OnLogMessageEventHandler(object sender, _IProducerCtrlEvents_OnLogMessageEvent e);
    public delegate void _IProducerCtrlEvents_OnProgressEventHandler(object sender, _IProducerCtrlEvents_OnProgressEvent e);
    public delegate void _IProducerCtrlEvents_OnInputSeekEventHandler(object sender, _IProducerCtrlEvents_OnInputSeekEvent e);
    public delegate void _IProducerCtrlEvents_OnSizeScaleChangedEventHandler(object sender, _IProducerCtrlEvents_OnSizeScaleChangedEvent e);
    public delegate void _IProducerCtrlEvents_OnPrefilterVideoCropChangedEventHandler(object sender, _IProducerCtrlEvents_OnPrefilterVideoCropChangedEvent e);
    public delegate void _IProducerCtrlEvents_OnSourceChangedEventHandler(object sender, _IProducerCtrlEvents_OnSourceChangedEvent e);
    public delegate void _IProducerCtrlEvents_OnJobStatisticsUpdatedEventHandler(object sender, _IProducerCtrlEvents_OnJobStatisticsUpdatedEvent e);
    public delegate void _IProducerCtrlEvents_OnSettingsAdvisorMessagesEventHandler(object sender, _IProducerCtrlEvents_OnSettingsAdvisorMessagesEvent e);
    /// <summary>
    /// Holds one OnEvent call exactly as the engine sent it. Neither string is parsed or checked
    /// for null here, so a handler that reads the XML must handle an empty or null string itself.
    /// </summary>
    public class _IProducerCtrlEvents_OnEventEvent {
        public HelixProducerLib.eProducerCrtlEventType eEventType;
        public string bstrEventXMLInfo;
        public string bstrMoreInfo;
        
        public _IProducerCtrlEvents_OnEventEvent(HelixProducerLib.eProducerCrtlEventType eEventType, string bstrEventXMLInfo, string bstrMoreInfo) {
            this.eEventType = eEventType;
            this.bstrEventXMLInfo = bstrEventXMLInfo;
            this.bstrMoreInfo = bstrMoreInfo;
        }
    }
    
    /// <summary>
    /// The message number and category pass through unchecked, so a handler sees whatever values
    /// the engine sent, including ones outside the enum's named members.
    /// </summary>
    public class _IProducerCtrlEvents_OnLogMessageEvent {
        public int lMessageNumber;
        public string bstrMessageString;
        public System.DateTime timeStamp;
        public HelixProducerLib.eLogCategory eLogCategory;
        
        public _IProducerCtrlEvents_OnLogMessageEvent(int lMessageNumber, string bstrMessageString, System.DateTime timeStamp, HelixProducerLib.eLogCategory eLogCategory) {
            this.lMessageNumber = lMessageNumber;
            this.bstrMessageString = bstrMessageString;
            this.timeStamp = timeStamp;
            this.eLogCategory = eLogCategory;
        }
    }
    
    /// <summary>
    /// lPercentProgress is stored as given and is not clamped here, so a handler that shows a bar
    /// should keep it within 0 to 100 itself. The time is a double number of seconds, so it can
    /// hold fractions such as 12.5.
    /// </summary>
    public class _IProducerCtrlEvents_OnProgressEvent {
        public HelixProducerLib.eProducerCrtlEventType eEventType;
        public int lPercentProgress;
        public double lfTimeInSeconds;
        public string bstrProgressXMLInfo;
        
        public _IProducerCtrlEvents_OnProgressEvent(HelixProducerLib.eProducerCrtlEventType eEventType, int lPercentProgress, double lfTimeInSeconds, string bstrProgressXMLInfo) {
            this.eEventType = eEventType;
            this.lPercentProgress = lPercentProgress;
            this.lfTimeInSeconds = lfTimeInSeconds;
            this.bstrProgressXMLInfo = bstrProgressXMLInfo;
        }
    }
    
    /// <summary>
    /// bLastSample lets a handler tell the final sample of a seek from the samples before it.
    /// </summary>
    public class _IProducerCtrlEvents_OnInputSeekEvent {
        public HelixProducerLib.ePreviewType eVideoType;
        public double previewTimeInSeconds;
        public bool bLastSample;
        
        public _IProducerCtrlEvents_OnInputSeekEvent(HelixProducerLib.ePreviewType eVideoType, double previewTimeInSeconds, bool bLastSample) {
            this.eVideoType = eVideoType;
            this.previewTimeInSeconds = previewTimeInSeconds;
            this.bLastSample = bLastSample;
        }
    }
    
    /// <summary>
    /// DisplayInfo is a struct, so this field holds a copy taken when the callback ran. Changing
    /// the field does not reach the engine's value.
    /// </summary>
    public class _IProducerCtrlEvents_OnSizeScaleChangedEvent {
        public HelixProducerLib.DisplayInfo displayInfo;
        
        public _IProducerCtrlEvents_OnSizeScaleChangedEvent(HelixProducerLib.DisplayInfo displayInfo) {
            this.displayInfo = displayInfo;
        }
    }
    
    public class _IProducerCtrlEvents_OnPrefilterVideoCropChangedEvent {
        public HelixProducerLib.PrefilterVideoCropSettings cropSettings;
        
        public _IProducerCtrlEvents_OnPrefilterVideoCropChangedEvent(HelixProducerLib.PrefilterVideoCropSettings cropSettings) {
            this.cropSettings = cropSettings;
        }
    }
    
    public class _IProducerCtrlEvents_OnSourceChangedEvent {
        public HelixProducerLib.HelixProducerSourceProperties sourceProperties;
        
        public _IProducerCtrlEvents_OnSourceChangedEvent(HelixProducerLib.HelixProducerSourceProperties sourceProperties) {
            this.sourceProperties = sourceProperties;
        }
    }
    
    /// <summary>
    /// HelixProducerStats is an interface, so this field holds a reference to the engine's
    /// statistics object. Reading pStatistics.JobStats calls into that object when the property is
    /// read, not when the event was raised.
    /// </summary>
    public class _IProducerCtrlEvents_OnJobStatisticsUpdatedEvent {
        public HelixProducerLib.HelixProducerStats pStatistics;
        
        public _IProducerCtrlEvents_OnJobStatisticsUpdatedEvent(HelixProducerLib.HelixProducerStats pStatistics) {
            this.pStatistics = pStatistics;
        }
    }
    
    public class _IProducerCtrlEvents_OnSettingsAdvisorMessagesEvent {
        /// <summary>
        /// The @ lets the field keep the engine's parameter name, which is the C# keyword return.
        /// Handlers read it as e.@return.
        /// </summary>
        public HelixProducerLib.ValidationReturn @return;
        
        public _IProducerCtrlEvents_OnSettingsAdvisorMessagesEvent(HelixProducerLib.ValidationReturn @return) {
            this.@return = @return;
        }
    }
    
    /// <summary>
    /// The sink joined to the engine's _IProducerCtrlEvents connection point; it raises each
    /// event on the wrapper, with the wrapper as sender.
    /// </summary>
    public class AxHelixProducerEventMulticaster : HelixProducerLib._IProducerCtrlEvents {
        /// <summary>
        /// Set only by the constructor and never changed. Every callback calls a method on it, so a
        /// sink built with a null parent throws NullReferenceException on its first event.
        /// </summary>
        private AxHelixProducer parent;
        
        public AxHelixProducerEventMulticaster(AxHelixProducer parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// Like OnJobDone, this callback has no values to carry, so no argument object is
        /// allocated. A subclass may override any of these virtual callbacks to change how the
        /// event is raised.
        /// </summary>
        public virtual void OnJobStarted() {
            this.parent.RaiseOnOnJobStarted(this.parent, System.EventArgs.Empty);
        }
        
        public virtual void OnJobDone() {
            this.parent.RaiseOnOnJobDone(this.parent, System.EventArgs.Empty);
        }
        
        /// <summary>
        /// A new argument object is built for each call, so objects from earlier events are never
        /// overwritten by later ones.
        /// </summary>
        public virtual void OnEvent(HelixProducerLib.eProducerCrtlEventType eEventType, string bstrEventXMLInfo, string bstrMoreInfo) {
            this.parent.RaiseOnOnEvent(this.parent, new _IProducerCtrlEvents_OnEventEvent(eEventType, bstrEventXMLInfo, bstrMoreInfo));
        }
        
        /// <summary>
        /// The engine's TimeStamp parameter is stored in the field timeStamp.
        /// </summary>
        public virtual void OnLogMessage(int lMessageNumber, string bstrMessageString, System.DateTime TimeStamp, HelixProducerLib.eLogCategory eLogCategory) {
            this.parent.RaiseOnOnLogMessage(this.parent, new _IProducerCtrlEvents_OnLogMessageEvent(lMessageNumber, bstrMessageString, TimeStamp, eLogCategory));
        }
        
        public virtual void OnProgress(HelixProducerLib.eProducerCrtlEventType eEventType, int lPercentProgress, double lfTimeInSeconds, string bstrProgressXMLInfo) {
            this.parent.RaiseOnOnProgress(this.parent, new _IProducerCtrlEvents_OnProgressEvent(eEventType, lPercentProgress, lfTimeInSeconds, bstrProgressXMLInfo));
        }
        
        public virtual void OnInputSeek(HelixProducerLib.ePreviewType eVideoType, double previewTimeInSeconds, bool bLastSample) {
            this.parent.RaiseOnOnInputSeek(this.parent, new _IProducerCtrlEvents_OnInputSeekEvent(eVideoType, previewTimeInSeconds, bLastSample));
        }
        
        public virtual void OnSizeScaleChanged(HelixProducerLib.DisplayInfo DisplayInfo) {
            this.parent.RaiseOnOnSizeScaleChanged(this.parent, new _IProducerCtrlEvents_OnSizeScaleChangedEvent(DisplayInfo));
        }
        
        public virtual void OnPrefilterVideoCropChanged(HelixProducerLib.PrefilterVideoCropSettings cropSettings) {
            this.parent.RaiseOnOnPrefilterVideoCropChanged(this.parent, new _IProducerCtrlEvents_OnPrefilterVideoCropChangedEvent(cropSettings));
        }
        
        public virtual void OnSourceChanged(HelixProducerLib.HelixProducerSourceProperties sourceProperties) {
            this.parent.RaiseOnOnSourceChanged(this.parent, new _IProducerCtrlEvents_OnSourceChangedEvent(sourceProperties));
        }
        
        /// <summary>
        /// Only the reference is handed on, so the statistics object is not copied.
        /// </summary>
        public virtual void OnJobStatisticsUpdated(HelixProducerLib.HelixProducerStats pStatistics) {
            this.parent.RaiseOnOnJobStatisticsUpdated(this.parent, new _IProducerCtrlEvents_OnJobStatisticsUpdatedEvent(pStatistics));
        }
        
        /// <summary>
        /// The validation result is passed through without being inspected, whatever messages it
        /// holds.
        /// </summary>
        public virtual void OnSettingsAdvisorMessages(HelixProducerLib.ValidationReturn @return) {
            this.parent.RaiseOnOnSettingsAdvisorMessages(this.parent, new _IProducerCtrlEvents_OnSettingsAdvisorMessagesEvent(@return));
        }
    }
}
