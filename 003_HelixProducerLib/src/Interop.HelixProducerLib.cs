namespace HelixProducerLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The CoClass attribute lets callers write new HelixDuration(), which actually creates
    /// HelixDurationClass. The Guid is the same as the class's Guid, so changing one without the
    /// other breaks activation.
    /// </summary>
    [Guid("80F6E410-210B-454C-B523-97D7C2541FF3"), CoClass(typeof(HelixDurationClass)), ComConversionLoss, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public interface HelixDuration : IDuration
    {
    }

#if !HELIX_002
    /// <summary>
    /// This is ComImport with no managed bodies. Every extern member is routed through the runtime
    /// to the COM object, and each DispId must agree with the one on IDuration.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("80F6E410-210B-454C-B523-97D7C2541FF3"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class HelixDurationClass : IDuration, HelixDuration
    {
        /// <summary>
        /// The days, hours and minutes are whole numbers and only the seconds part takes fractions.
        /// For example, (0, 1, 30, 15.5) describes 1 h 30 min 15.5 s.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetDuration([In] int ldays, [In] int lhrs, [In] int lmins, [In] double lfsecs);
        /// <summary>
        /// This takes the same four parts as SetDuration, but the value is added to the current
        /// span instead of replacing it.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddDuration([In] int ldays, [In] int lhrs, [In] int lmins, [In] double lfsecs);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern void AddSeconds([In] double lfSeconds);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        public virtual extern void AddMinutes([In] int lMinutes);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        public virtual extern void AddHours([In] int lHours);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        public virtual extern void AddDays([In] int ldays);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDurationAsString();
    }

    /// <summary>
    /// As with HelixDuration, the CoClass attribute makes new HelixProducer() create
    /// HelixProducerClass, and the Guid has to stay equal to the class's Guid.
    /// </summary>
    [Guid("66F8592D-33E8-11D7-8A24-00045A785B71"), CoClass(typeof(HelixProducerClass)), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public interface HelixProducer : IProducerCtrl, _IProducerCtrlEvents_Event
    {
    }

    [ComSourceInterfaces("HelixProducerLib._IProducerCtrlEvents\0\0"), Guid("66F8592D-33E8-11D7-8A24-00045A785B71"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
    public partial class HelixProducerClass : IProducerCtrl, HelixProducer, _IProducerCtrlEvents_Event
    {
        /// <summary>
        /// Members here must keep the same DispId as the matching IProducerCtrl member. The class
        /// implements that interface, and a mismatch sends calls to the wrong method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        public virtual extern void StartJob();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        public virtual extern void StopJob();
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CancelJob();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        public virtual extern void ReleaseResources();
        /// <summary>
        /// UnmanagedType.Struct marshals the result as a VARIANT. Callers get back a boxed object,
        /// often an array, and must cast it to the expected element type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAudioDevices();
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetVideoDevices();
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAudioDeviceDialogNames([In] int ulDeviceID);
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetVideoDeviceDialogNames([In] int ulDeviceID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        public virtual extern void LoadAudioDeviceDialog([In] int ulDeviceID, [In, MarshalAs(UnmanagedType.BStr)] string bstrDialogName);
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LoadVideoDeviceDialog([In] int ulDeviceID, [In, MarshalAs(UnmanagedType.BStr)] string bstrDialogName);
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FlushLog();
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAudiences();
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetServers();
        [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetSystemConfig([In] eEnumerationType eEnType);
        /// <summary>
        /// Start time and duration are in seconds and passed as doubles, so fractions of a second
        /// are kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x23)]
        public virtual extern void AddCustomRealMediaEvent([In, MarshalAs(UnmanagedType.BStr)] string bstrEventName, [In, MarshalAs(UnmanagedType.BStr)] string bstrEventValue, [In] double lfStartTimeInSecs, [In] double lfDurationInSecs);
        [DispId(0x24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddRealMediaEvent([In] eRMEventType RMEventType, [In, MarshalAs(UnmanagedType.BStr)] string bstrEventValue, [In] double lfStartTimeInSecs, [In] double lfDurationInSecs);
        [DispId(0x36), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetJobOutputs();
        [DispId(0x37), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetJobOutputAudiences([In, MarshalAs(UnmanagedType.BStr)] string bstrOutput);
        /// <summary>
        /// These bool parameters have no MarshalAs, so COM interop passes them as VARIANT_BOOL,
        /// where true is -1 rather than 1.
        /// </summary>
        [DispId(0x38), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowControls(bool bInputAudio, bool vbInputVideo, bool vbPrefilteredAudio, bool vbPrefilteredVideo, bool vbOutputAudio, bool vbOutputVideo);
        [DispId(0x3b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SeekInputToNextSample();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(60)]
        public virtual extern void SeekInputToPreviousSample();
        [DispId(0x3d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SeekInputToFirstSample();
        [DispId(0x3e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SeekInputToLastSample();
        /// <summary>
        /// DisplayInfo is returned by value as a record, so its managed layout must match the
        /// native one.
        /// </summary>
        [DispId(0x3f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern DisplayInfo GetDisplayInfo([In] ePreviewType previewType);
        /// <summary>
        /// The File variants take a path to the XML, while ValidateJob and similar methods take the
        /// XML text itself. The bool argument limits the check to schema validation only.
        /// </summary>
        [DispId(0x48), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ValidationReturn ValidateJobFile([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLFile, [In] bool bSchemaValidationOnly);
        [DispId(0x49), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ValidationReturn ValidateJob([In, MarshalAs(UnmanagedType.BStr)] string bstrXML, [In] bool bSchemaValidationOnly);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4a)]
        public virtual extern ValidationReturn ValidateAudienceFile([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLFile, [In] bool bSchemaValidationOnly);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4b)]
        public virtual extern ValidationReturn ValidateAudience([In, MarshalAs(UnmanagedType.BStr)] string bstrXML, [In] bool bSchemaValidationOnly);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4c)]
        public virtual extern ValidationReturn ValidateServerFile([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLFile, [In] bool bSchemaValidationOnly);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4d)]
        public virtual extern ValidationReturn ValidateServer([In, MarshalAs(UnmanagedType.BStr)] string bstrXML, [In] bool bSchemaValidationOnly);
        [DispId(0x4e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetJob();
    }

    /// <summary>
    /// The same ordering rule applies here: methods map to vtable slots by position after the
    /// IDispatch members, so keep this sequence as it is.
    /// </summary>
    [Guid("99A69374-E4A2-4609-8F04-1B0B53325FFC"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IDuration
    {
        [DispId(1)]
        void SetDuration([In] int ldays, [In] int lhrs, [In] int lmins, [In] double lfsecs);
        [DispId(6)]
        void AddDuration([In] int ldays, [In] int lhrs, [In] int lmins, [In] double lfsecs);
        [DispId(7)]
        void AddSeconds([In] double lfSeconds);
        [DispId(8)]
        void AddMinutes([In] int lMinutes);
        [DispId(9)]
        void AddHours([In] int lHours);
        [DispId(10)]
        void AddDays([In] int ldays);
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDurationAsString();
    }

    /// <summary>
    /// Declaration order here sets the vtable slots of this dual interface, so adding, removing or
    /// reordering members breaks early-bound calls. The DispId values must also match the type
    /// library, because late-bound callers dispatch on those numbers and not on names.
    /// </summary>
    [Guid("D5D9D0A5-4E61-489D-BE07-7A16674D9895"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IProducerCtrl
    {
        [DispId(12)]
        void StartJob();
        [DispId(13)]
        void StopJob();
        [DispId(14)]
        void CancelJob();
        [DispId(15)]
        void ReleaseResources();
        [DispId(0x10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAudioDevices();
        [DispId(0x11)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetVideoDevices();
        [DispId(0x12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAudioDeviceDialogNames([In] int ulDeviceID);
        [DispId(0x13)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetVideoDeviceDialogNames([In] int ulDeviceID);
        [DispId(20)]
        void LoadAudioDeviceDialog([In] int ulDeviceID, [In, MarshalAs(UnmanagedType.BStr)] string bstrDialogName);
        [DispId(0x15)]
        void LoadVideoDeviceDialog([In] int ulDeviceID, [In, MarshalAs(UnmanagedType.BStr)] string bstrDialogName);
        [DispId(0x1a)]
        void FlushLog();
        [DispId(0x1f)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAudiences();
        [DispId(0x20)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetServers();
        [DispId(0x21)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetSystemConfig([In] eEnumerationType eEnType);
        [DispId(0x23)]
        void AddCustomRealMediaEvent([In, MarshalAs(UnmanagedType.BStr)] string bstrEventName, [In, MarshalAs(UnmanagedType.BStr)] string bstrEventValue, [In] double lfStartTimeInSecs, [In] double lfDurationInSecs);
        [DispId(0x24)]
        void AddRealMediaEvent([In] eRMEventType RMEventType, [In, MarshalAs(UnmanagedType.BStr)] string bstrEventValue, [In] double lfStartTimeInSecs, [In] double lfDurationInSecs);
        [DispId(0x36)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetJobOutputs();
        [DispId(0x37)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetJobOutputAudiences([In, MarshalAs(UnmanagedType.BStr)] string bstrOutput);
        [DispId(0x38)]
        void ShowControls(bool bInputAudio, bool vbInputVideo, bool vbPrefilteredAudio, bool vbPrefilteredVideo, bool vbOutputAudio, bool vbOutputVideo);
        [DispId(0x3b)]
        void SeekInputToNextSample();
        [DispId(60)]
        void SeekInputToPreviousSample();
        [DispId(0x3d)]
        void SeekInputToFirstSample();
        [DispId(0x3e)]
        void SeekInputToLastSample();
        [DispId(0x3f)]
        DisplayInfo GetDisplayInfo([In] ePreviewType previewType);
        [DispId(0x48)]
        ValidationReturn ValidateJobFile([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLFile, [In] bool bSchemaValidationOnly);
        [DispId(0x49)]
        ValidationReturn ValidateJob([In, MarshalAs(UnmanagedType.BStr)] string bstrXML, [In] bool bSchemaValidationOnly);
        [DispId(0x4a)]
        ValidationReturn ValidateAudienceFile([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLFile, [In] bool bSchemaValidationOnly);
        [DispId(0x4b)]
        ValidationReturn ValidateAudience([In, MarshalAs(UnmanagedType.BStr)] string bstrXML, [In] bool bSchemaValidationOnly);
        [DispId(0x4c)]
        ValidationReturn ValidateServerFile([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLFile, [In] bool bSchemaValidationOnly);
        [DispId(0x4d)]
        ValidationReturn ValidateServer([In, MarshalAs(UnmanagedType.BStr)] string bstrXML, [In] bool bSchemaValidationOnly);
        [DispId(0x4e)]
        void ResetJob();
    }

    /// <summary>
    /// Sequential layout with Pack=1 leaves no padding between fields. Field order and types must
    /// match the native record byte for byte, or every later field is read at the wrong offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1), Guid("B514A3E3-A63B-524C-C91A-8136A8AC2574")]
    public struct HelixProducerPreferenceProperties
    {
        public HelixProducerLib.SNMP SNMP;
        public HelixProducerLib.AudioSignalDetection AudioSignalDetection;
        public HelixProducerLib.VideoSignalDetection VideoSignalDetection;
        public HelixProducerLib.LogFile LogFile;
        public HelixProducerLib.LogEvents LogEvents;
        public HelixProducerLib.FileLocations FileLocations;
    }

    /// <summary>
    /// With Pack=1 the three long fields sit back to back at offsets 0, 8 and 16, and AudioSource
    /// starts at offset 24. Changing a field's type or order moves every offset after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1), Guid("DF68B0F6-C92A-490C-B56F-2302A9BA7684")]
    public struct HelixProducerSourceProperties
    {
        public long Duration;
        public long FileStartPosition;
        public long FileEndPosition;
        public HelixProducerLib.AudioSource AudioSource;
        public HelixProducerLib.VideoSource VideoSource;
    }

    /// <summary>
    /// Outputs arrives as a SAFEARRAY of VT_RECORD elements of type OutputStats. The element
    /// struct's layout must match the native record for the array to unmarshal correctly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1), Guid("948B08D7-89A0-4EEF-96BF-C80AEB212472")]
    public struct JobStats
    {
        /// <summary>
        /// BStr fields are allocated by COM and freed by the marshaler when the struct is copied. A
        /// null BSTR arrives here as a null string.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string Name;
        /// <summary>
        /// Declared as System.Array because the rank and bounds come from the SAFEARRAY. Cast it to
        /// OutputStats[] only after checking that the array is one-dimensional.
        /// </summary>
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(HelixProducerLib.OutputStats))]
        public Array Outputs;
    }

    /// <summary>
    /// With Pack=1 the int flag takes the first 4 bytes and the two BStr pointers follow
    /// immediately after it, with no alignment gap.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1), Guid("C637B4A5-F63A-614E-C72E-6947A6FC3853")]
    public struct LogEvents
    {
        /// <summary>
        /// This is declared as int, not bool, so the native 4-byte field is read exactly as stored.
        /// Any nonzero value should be treated as set.
        /// </summary>
        public int Disabled;
        [MarshalAs(UnmanagedType.BStr)]
        public string Category;
        [MarshalAs(UnmanagedType.BStr)]
        public string FunctionalArea;
    }
#endif
}
