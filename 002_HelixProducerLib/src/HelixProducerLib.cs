/*
 * Gives .NET code a typed view of a native COM automation object and of the fixed-layout records
 * that cross to and from it. Every call on IProducerCtrl is routed by the runtime's COM interop
 * layer to the native object, and the managed side keeps no state of its own. Strings cross as
 * BSTRs and object results as VARIANTs. Struct arguments, results and property values are copied
 * whole in each direction, and the records nest: JobStats holds OutputStats, which hold stream,
 * server and file records. Nothing here has a body, so member order, types, attributes and GUIDs
 * are the entire contract with the native side.
 */
using System;

namespace HelixProducerLib
{
    /// <summary>
    /// ComImport marks the interface as implemented by a native COM object rather than by managed
    /// code. The Guid is the interface identifier the runtime requests through QueryInterface when
    /// an object is cast to IProducerCtrl; an object that lacks it makes the cast throw
    /// InvalidCastException. With no InterfaceType attribute the interface is treated as dual.
    /// Early-bound calls therefore use vtable slots in declaration order after the IDispatch
    /// methods, while late-bound calls use the DispId values. Reordering, inserting or removing
    /// members shifts those slots and routes calls to the wrong native method, even though every
    /// DispId still looks right.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("D5D9D0A5-4E61-489D-BE07-7A16674D9895")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    public interface IProducerCtrl
    {
        /// <summary>
        /// InternalCall on a ComImport member only means there is no managed body; the runtime
        /// supplies the call path. PreserveSig is not set, so a failing HRESULT from the native
        /// call is raised as a managed exception (COMException for most codes). A non-error status
        /// such as S_FALSE is dropped, which is why a void method like this one cannot report
        /// partial success.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartJob();
        
        [System.Runtime.InteropServices.DispId(13)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StopJob();
        
        [System.Runtime.InteropServices.DispId(14)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CancelJob();
        
        [System.Runtime.InteropServices.DispId(15)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ReleaseResources();
        
        /// <summary>
        /// StartJobPreview carries DispId 94, far from the numbers around it. The DispId matters
        /// only to late-bound callers. Early-bound calls depend on this declaration staying between
        /// ReleaseResources and GetAudioDevices, because that position fixes its vtable slot.
        /// </summary>
        [System.Runtime.InteropServices.DispId(94)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartJobPreview();
        
        /// <summary>
        /// UnmanagedType.Struct on an object return means the native side hands back a VARIANT. The
        /// marshaler converts it to whatever managed type matches its contents: a SAFEARRAY becomes
        /// a managed array, and an empty VARIANT becomes null. Callers must check the runtime type
        /// before casting, since the declaration promises only object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetAudioDevices();
        
        [System.Runtime.InteropServices.DispId(17)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetVideoDevices();
        
        /// <summary>
        /// The device id crosses as a 32-bit int by value, and [In] keeps the direction one-way, so
        /// nothing is copied back. The result is unwrapped from a VARIANT in the same way as the
        /// device lists, so the same type checks apply before use.
        /// </summary>
        [System.Runtime.InteropServices.DispId(18)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetAudioDeviceDialogNames([System.Runtime.InteropServices.In()] int ulDeviceID);
        
        [System.Runtime.InteropServices.DispId(19)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetVideoDeviceDialogNames([System.Runtime.InteropServices.In()] int ulDeviceID);
        
        /// <summary>
        /// The dialog name is marshaled into a newly allocated BSTR that the marshaler frees as
        /// soon as the call returns. Under the COM ownership rule for [In] strings, the native side
        /// must copy the text if it needs to keep it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LoadAudioDeviceDialog([System.Runtime.InteropServices.In()] int ulDeviceID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrDialogName);
        
        [System.Runtime.InteropServices.DispId(21)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LoadVideoDeviceDialog([System.Runtime.InteropServices.In()] int ulDeviceID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrDialogName);
        
        [System.Runtime.InteropServices.DispId(26)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FlushLog();
        
        [System.Runtime.InteropServices.DispId(31)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetAudiences();
        
        [System.Runtime.InteropServices.DispId(32)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetServers();
        
        /// <summary>
        /// The enum argument crosses as its underlying integer value. The numbering of the managed
        /// enum members must therefore match the numbering the native object expects, or a
        /// different configuration kind is requested.
        /// </summary>
        [System.Runtime.InteropServices.DispId(33)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetSystemConfig([System.Runtime.InteropServices.In()] eEnumerationType eEnType);
        
        /// <summary>
        /// Both times cross as 8-byte doubles, and each string travels as its own BSTR. A null
        /// managed string is passed as a null BSTR, not an empty one, so the native side can tell
        /// the two apart.
        /// </summary>
        [System.Runtime.InteropServices.DispId(35)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddCustomRealMediaEvent([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrEventName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrEventValue, [System.Runtime.InteropServices.In()] double lfStartTimeInSecs, [System.Runtime.InteropServices.In()] double lfDurationInSecs);
        
        /// <summary>
        /// Has the same shape as AddCustomRealMediaEvent, except the first argument is an enum
        /// value instead of a name. That value travels as its integer, so the enum numbering must
        /// agree with the native side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(36)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddRealMediaEvent([System.Runtime.InteropServices.In()] eRMEventType RMEventType, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrEventValue, [System.Runtime.InteropServices.In()] double lfStartTimeInSecs, [System.Runtime.InteropServices.In()] double lfDurationInSecs);
        
        [System.Runtime.InteropServices.DispId(54)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetJobOutputs();
        
        [System.Runtime.InteropServices.DispId(55)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetJobOutputAudiences([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrOutput);
        
        /// <summary>
        /// Each bool without MarshalAs is marshaled as a VARIANT_BOOL in COM interop, so true
        /// crosses as -1 and false as 0. The six flags are positional: swapping two arguments at a
        /// call site toggles different controls and produces no compile error.
        /// </summary>
        [System.Runtime.InteropServices.DispId(56)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ShowControls(bool bInputAudio, bool vbInputVideo, bool vbPrefilteredAudio, bool vbPrefilteredVideo, bool vbOutputAudio, bool vbOutputVideo);
        
        [System.Runtime.InteropServices.DispId(59)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SeekInputToNextSample();
        
        [System.Runtime.InteropServices.DispId(60)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SeekInputToPreviousSample();
        
        [System.Runtime.InteropServices.DispId(61)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SeekInputToFirstSample();
        
        [System.Runtime.InteropServices.DispId(62)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SeekInputToLastSample();
        
        /// <summary>
        /// The previewType enum crosses as its integer value. The result comes back through the
        /// hidden retval parameter that the runtime adds because PreserveSig is off, and a failing
        /// HRESULT throws instead of returning a value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(63)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        HelixProducerLib.DisplayInfo GetDisplayInfo([System.Runtime.InteropServices.In()] ePreviewType previewType);
        
        /// <summary>
        /// All four Validate pairs share one signature: a BSTR, a flag that crosses as
        /// VARIANT_BOOL, and a ValidationReturn result. Only the DispId and the declaration slot
        /// decide which native routine runs. Swapping two of these declarations would silently swap
        /// which validator a caller reaches.
        /// </summary>
        [System.Runtime.InteropServices.DispId(72)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        HelixProducerLib.ValidationReturn ValidateJobFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLFile, [System.Runtime.InteropServices.In()] bool bSchemaValidationOnly);
        
        [System.Runtime.InteropServices.DispId(73)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        HelixProducerLib.ValidationReturn ValidateJob([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML, [System.Runtime.InteropServices.In()] bool bSchemaValidationOnly);
        
        [System.Runtime.InteropServices.DispId(74)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        HelixProducerLib.ValidationReturn ValidateAudienceFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLFile, [System.Runtime.InteropServices.In()] bool bSchemaValidationOnly);
        
        [System.Runtime.InteropServices.DispId(75)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        HelixProducerLib.ValidationReturn ValidateAudience([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML, [System.Runtime.InteropServices.In()] bool bSchemaValidationOnly);
        
        [System.Runtime.InteropServices.DispId(76)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        HelixProducerLib.ValidationReturn ValidateServerFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLFile, [System.Runtime.InteropServices.In()] bool bSchemaValidationOnly);
        
        [System.Runtime.InteropServices.DispId(77)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        HelixProducerLib.ValidationReturn ValidateServer([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML, [System.Runtime.InteropServices.In()] bool bSchemaValidationOnly);
        
        [System.Runtime.InteropServices.DispId(78)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ResetJob();
        
        /// <summary>
        /// Both enums cross as their integer values and the message as a BSTR. WriteToLogApproved
        /// has the identical signature, so only its slot and DispId distinguish the two calls.
        /// </summary>
        [System.Runtime.InteropServices.DispId(89)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WriteToLog([System.Runtime.InteropServices.In()] eLogCode LogCode, [System.Runtime.InteropServices.In()] eLogFuncArea LogFuncArea, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrMsg);
        
        [System.Runtime.InteropServices.DispId(90)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WriteToLogApproved([System.Runtime.InteropServices.In()] eLogCode LogCode, [System.Runtime.InteropServices.In()] eLogFuncArea LogFuncArea, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrMsg);
        
        /// <summary>
        /// MpegTS is a struct passed by value with [In]. The marshaler builds an unmanaged copy,
        /// with fresh BSTRs for its five string fields, and frees it after the call; nothing the
        /// native side writes flows back. The returned array is converted into a new managed array
        /// of ProgramAssociationTable records, using the default SAFEARRAY marshaling for COM
        /// interop returns.
        /// </summary>
        [System.Runtime.InteropServices.DispId(91)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        HelixProducerLib.ProgramAssociationTable[] GetProgramAssociationTable([System.Runtime.InteropServices.In()] HelixProducerLib.MpegTS mpeg2ts);
        
        /// <summary>
        /// Follows the same MpegTS copying rules as GetProgramAssociationTable. Because the struct
        /// is passed by value, neither call can change the caller's instance, so one filled MpegTS
        /// can be passed to both calls.
        /// </summary>
        [System.Runtime.InteropServices.DispId(92)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        HelixProducerLib.ProgramMapTable[] GetProgramMapTable([System.Runtime.InteropServices.In()] HelixProducerLib.MpegTS mpeg2ts);
        
        // The properties, in DispId order; 001's wrapper reads and writes each of them.
        [System.Runtime.InteropServices.DispId(1)]
        string VersionString { get; }
        /// <summary>
        /// A get-only property maps to a single native get method. A property with both accessors
        /// maps to a get and a put method that share one DispId and take consecutive vtable slots.
        /// Adding or removing a setter therefore also shifts the slot of every later member.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        int MajorVersion { get; }
        [System.Runtime.InteropServices.DispId(3)]
        int MinorVersion { get; }
        [System.Runtime.InteropServices.DispId(4)]
        double JobDuration { get; }
        [System.Runtime.InteropServices.DispId(5)]
        double ElapsedDuration { get; }
        [System.Runtime.InteropServices.DispId(6)]
        double JobStartTime { get; }
        /// <summary>
        /// bool properties cross as VARIANT_BOOL as well. When reading, the marshaler turns 0 into
        /// false and any nonzero value into true.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        bool IsRunning { get; }
        [System.Runtime.InteropServices.DispId(8)]
        bool IsReady { get; }
        /// <summary>
        /// Setting a string property passes a BSTR that the marshaler frees after the put call
        /// returns. Getting one receives a BSTR owned by the caller, which the marshaler copies
        /// into a managed string and then frees.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        string JobFilename { get; set; }
        [System.Runtime.InteropServices.DispId(10)]
        string JobXMLString { get; set; }
        [System.Runtime.InteropServices.DispId(11)]
        double AudioGain { get; set; }
        [System.Runtime.InteropServices.DispId(22)]
        string LogFilename { get; set; }
        [System.Runtime.InteropServices.DispId(23)]
        string LogFileCategory { get; set; }
        [System.Runtime.InteropServices.DispId(24)]
        string LogEventsCategory { get; set; }
        [System.Runtime.InteropServices.DispId(25)]
        bool DoLogEvents { get; set; }
        [System.Runtime.InteropServices.DispId(27)]
        string TempDirectory { get; set; }
        [System.Runtime.InteropServices.DispId(28)]
        string AudiencesDirectory { get; set; }
        [System.Runtime.InteropServices.DispId(29)]
        string ServersDirectory { get; set; }
        [System.Runtime.InteropServices.DispId(30)]
        string CodecMappingFilename { get; set; }
        [System.Runtime.InteropServices.DispId(34)]
        bool EnableRealMediaEvents { get; set; }
        [System.Runtime.InteropServices.DispId(37)]
        bool ShowInputAudio { get; set; }
        [System.Runtime.InteropServices.DispId(38)]
        bool ShowInputVideo { get; set; }
        [System.Runtime.InteropServices.DispId(39)]
        bool ShowPrefilteredAudio { get; set; }
        [System.Runtime.InteropServices.DispId(40)]
        bool ShowPrefilteredVideo { get; set; }
        [System.Runtime.InteropServices.DispId(41)]
        bool ShowOutputAudio { get; set; }
        [System.Runtime.InteropServices.DispId(42)]
        bool ShowOutputVideo { get; set; }
        [System.Runtime.InteropServices.DispId(43)]
        bool EnableInputAudio { get; set; }
        [System.Runtime.InteropServices.DispId(44)]
        bool EnableInputVideo { get; set; }
        [System.Runtime.InteropServices.DispId(45)]
        bool EnablePrefilteredAudio { get; set; }
        [System.Runtime.InteropServices.DispId(46)]
        bool EnablePrefilteredVideo { get; set; }
        [System.Runtime.InteropServices.DispId(47)]
        bool EnableOutputAudio { get; set; }
        [System.Runtime.InteropServices.DispId(48)]
        bool EnableOutputVideo { get; set; }
        [System.Runtime.InteropServices.DispId(49)]
        eVideoScaleMode PrefilteredVideoScaleMode { get; set; }
        /// <summary>
        /// The index and name of the displayed output are separate native properties. Nothing on
        /// the managed side caches either one, so every read goes back to the native object and
        /// reflects whatever it currently reports.
        /// </summary>
        [System.Runtime.InteropServices.DispId(50)]
        int CurrentlyDisplayedOutputIndex { get; set; }
        [System.Runtime.InteropServices.DispId(51)]
        string CurrentlyDisplayedOutputName { get; set; }
        [System.Runtime.InteropServices.DispId(52)]
        int CurrentlyDisplayedAudienceIndex { get; set; }
        [System.Runtime.InteropServices.DispId(53)]
        string CurrentlyDisplayedAudienceName { get; set; }
        [System.Runtime.InteropServices.DispId(57)]
        bool IsInputSeekable { get; }
        [System.Runtime.InteropServices.DispId(58)]
        double CurrentInputTime { get; set; }
        /// <summary>
        /// Struct-typed properties return a copy, so p.PrefilterVideoCropSettings.CropLeft = 8 does
        /// not compile. Read the value into a local, change the field, and assign the whole struct
        /// back; the put call then sends every field again, not just the changed one. The same
        /// holds for the resize, deinterlace, noise reduction, black level and logo overlay
        /// properties below.
        /// </summary>
        [System.Runtime.InteropServices.DispId(64)]
        PrefilterVideoCropSettings PrefilterVideoCropSettings { get; set; }
        [System.Runtime.InteropServices.DispId(65)]
        PrefilterVideoResizeSettings PrefilterVideoResizeSettings { get; set; }
        [System.Runtime.InteropServices.DispId(66)]
        string LicenseXML { get; }
        [System.Runtime.InteropServices.DispId(67)]
        string MachineID { get; }
        [System.Runtime.InteropServices.DispId(68)]
        HelixProducerStats Statistics { get; }
        [System.Runtime.InteropServices.DispId(69)]
        int StatisticsUpdateInterval { get; set; }
        [System.Runtime.InteropServices.DispId(70)]
        HelixProducerSourceProperties sourceProperties { get; }
        [System.Runtime.InteropServices.DispId(71)]
        string SettingsAdvisorMessageFile { get; set; }
        [System.Runtime.InteropServices.DispId(79)]
        double StartPosition { get; set; }
        [System.Runtime.InteropServices.DispId(80)]
        double EndPosition { get; set; }
        [System.Runtime.InteropServices.DispId(81)]
        string AudioCodecSettingsFile { get; set; }
        [System.Runtime.InteropServices.DispId(82)]
        string VideoCodecSettingsFile { get; set; }
        [System.Runtime.InteropServices.DispId(83)]
        PrefilterVideoDeinterlaceSettings PrefilterVideoDeinterlaceSettings { get; set; }
        [System.Runtime.InteropServices.DispId(84)]
        PrefilterVideoNoiseReductionSettings PrefilterVideoNoiseReductionSettings { get; set; }
        [System.Runtime.InteropServices.DispId(85)]
        PrefilterVideoBlackLevelSettings PrefilterVideoBlackLevelSettings { get; set; }
        [System.Runtime.InteropServices.DispId(86)]
        PrefilterLogoOverlaySettings PrefilterLogoOverlaySettings { get; set; }
        [System.Runtime.InteropServices.DispId(87)]
        HelixProducerPreferenceProperties HelixProducerPreferenceProperties { get; set; }
    }
    
    /// <summary>
    /// Sequential layout with Pack=1 puts fields in declaration order with no padding, and the
    /// unmanaged copy must match the native record byte for byte; the same applies to every struct
    /// in this namespace. The Guid identifies the record type to the runtime's record marshaling
    /// and must not change. In this record a BSTR pointer is followed directly by the Outputs
    /// array.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [System.Runtime.InteropServices.Guid("948B08D7-89A0-4EEF-96BF-C80AEB212472")]
    public struct JobStats
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Name;
        /// <summary>
        /// Array fields in COM structs are marshaled as SAFEARRAYs by default. Outputs therefore
        /// arrives as a new managed array whose length comes from the native array, and each
        /// OutputStats element brings its own nested arrays with it.
        /// </summary>
        public HelixProducerLib.OutputStats[] Outputs;
    }
    
    /// <summary>
    /// With Pack=1 the first BSTR pointer starts right after the 4-byte Disabled int. In a 64-bit
    /// process Category sits at offset 4 and FunctionalArea at 12, for 20 bytes in all. Default
    /// packing would place them at 8 and 16, for 24 bytes.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [System.Runtime.InteropServices.Guid("C637B4A5-F63A-614E-C72E-6947A6FC3853")]
    public struct LogEvents
    {
        public int Disabled;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Category;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string FunctionalArea;
    }
    
    /// <summary>
    /// In a 64-bit process the six BSTRs and three ints pack back to back. LogFilename is at 4,
    /// EnableRolling at 44, RollType at 48, RollSize at 56 and RollTimeIntervalType at 60, for 68
    /// bytes in all. Inserting or retyping any field moves every offset after it.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [System.Runtime.InteropServices.Guid("641AD30E-63EF-40CF-B392-C5E49D191286")]
    public struct LogFile
    {
        public int Disabled;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string LogFilename;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Category;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string FunctionalArea;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Format;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string FormatSeparator;
        public int EnableRolling;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string RollType;
        public int RollSize;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string RollTimeIntervalType;
    }
    
    /// <summary>
    /// In a 64-bit process Address is at 0, Transport at 8, the three ints at 16, 20 and 24, and
    /// ProgramID, VideoID and AudioID at 28, 36 and 44, for 52 bytes. All eight fields must be set
    /// as the native side expects before the struct is passed to a program-table call.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [System.Runtime.InteropServices.Guid("23549679-A9B1-4C1E-8102-817881B56269")]
    public struct MpegTS
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Address;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Transport;
        public int Port;
        public int MediaConnectionTimeout;
        public int NoMediaTimeout;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string ProgramID;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string VideoID;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string AudioID;
    }
    
    /// <summary>
    /// Two BSTRs, 16 bytes in a 64-bit process. This is the element type of
    /// SettingsAdvisorMessage.Param, so each parameter of an advisor message is one name string and
    /// one value string.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [System.Runtime.InteropServices.Guid("8643A500-B6C3-4B6C-910A-A29FC0BE33E4")]
    public struct NameValuePair
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Name;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Value;
    }
    
    /// <summary>
    /// In a 64-bit process Name is at 0, OutputFile at 8 and ClipSize at 16. DiskSpaceAvailable
    /// then starts at 20 rather than the 24 default packing would give, and DiskTime follows at 28,
    /// for 36 bytes.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [System.Runtime.InteropServices.Guid("E0A0767A-C441-4E1F-904C-F28E071F7823")]
    public struct OutputDestinationFileStats
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Name;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string OutputFile;
        public int ClipSize;
        /// <summary>
        /// DiskSpaceAvailable is a 64-bit long, so counts above the int range come through intact.
        /// ClipSize is a 32-bit int and tops out at 2,147,483,647.
        /// </summary>
        public long DiskSpaceAvailable;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string DiskTime;
    }
    
    /// <summary>
    /// Counters and latencies are 32-bit ints, except PacketsResent, which is an 8-byte double. In
    /// a 64-bit process it starts at offset 20, right after PacketsSent, and its eight bytes set
    /// the offset of every later field.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [System.Runtime.InteropServices.Guid("982FD40B-63EF-40CF-B392-A6F55C193256")]
    public struct OutputDestinationServerStats
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Name;
        public int MediaBitrate;
        public int PacketizedBitrate;
        public int PacketsSent;
        public double PacketsResent;
        public int LatePackets;
        public int AvgLatency;
        public int MinLatency;
        public int MaxLatency;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string OutputStream;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string ServerAddress;
        public int ServerPort;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string BroadcastType;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string OutputSDPFile;
    }
    
    /// <summary>
    /// TotalBitrate and its min and max are plain ints. Each of the three trailing arrays marshals
    /// as its own SAFEARRAY, so one output can carry stream, server-destination and
    /// file-destination lists of independent lengths, including empty ones.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [System.Runtime.InteropServices.Guid("3358397D-5B6B-4C27-A986-5649CD62B434")]
    public struct OutputStats
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Name;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string OutputType;
        public int TotalBitrate;
        public int TotalBitrateMin;
        public int TotalBitrateMax;
        public HelixProducerLib.OutputStreamStats[] OutputStreams;
        public HelixProducerLib.OutputDestinationServerStats[] OutputDestinationServers;
        public HelixProducerLib.OutputDestinationFileStats[] OutputDestinationFiles;
    }
    
    /// <summary>
    /// Audio and video figures sit side by side in one record. The three complexity fields are
    /// BSTRs while the other video measures are ints or doubles, so complexity values must be
    /// parsed before any numeric comparison.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [System.Runtime.InteropServices.Guid("A4514E44-60D4-4CAD-AE14-0CBD9DEB0680")]
    public struct OutputStreamStats
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Name;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string AudioCodecName;
        public int AudioBitrate;
        public int AudioLatency;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string VideoCodecName;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string VideoCodecLevel;
        public int VideoTargetBitrate;
        public int VideoBitrateAvg;
        public int VideoBitrateMin;
        public int VideoBitrateMax;
        public int VideoLatency;
        public int VideoQualityIndex;
        public int VideoQualityMax;
        public int VideoQualityMin;
        public double VideoFPS;
        public double VideoFPSMax;
        public double VideoFPSMin;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string VideoComplexity;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string VideoComplexityMin;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string VideoComplexityMax;
    }
    
    /// <summary>
    /// X and Y are BSTRs rather than numbers, so positions must be formatted as text before
    /// assignment and parsed after reading. The property setter sends the whole record, so every
    /// field needs a value before assigning it back.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [System.Runtime.InteropServices.Guid("186B5EED-0BD9-4852-862A-1079E2F8A590")]
    public struct PrefilterLogoOverlaySettings
    {
        public int Enabled;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string X;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Y;
        public double Scale;
        public double Visibility;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string FileName;
        public int Transparency;
    }
    
    /// <summary>
    /// Caption, font, position, colors and box dimensions all travel as strings. TextSize is an
    /// int, and the two visibility values are 8-byte doubles.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [System.Runtime.InteropServices.Guid("3B304BC4-D45C-4F43-954B-93A00C71E2B7")]
    public struct PrefilterTextOverlaySettings
    {
        public int Enabled;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Caption;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string TextFont;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string TextPosition;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string TextColor;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string BackgroundColor;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string BoxWidth;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string BoxHeight;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string BoxPosX;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string BoxPosY;
        public double Visibility;
        public double BackgroundVisibility;
        public int TextSize;
    }
    
    /// <summary>
    /// A single 4-byte int, so Pack=1 has no effect on this record.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [System.Runtime.InteropServices.Guid("7C1F3F18-9E84-41D5-87C3-6AE4F55DA52F")]
    public struct PrefilterVideoBlackLevelSettings
    {
        public int Enabled;
    }
    
    /// <summary>
    /// Five 4-byte ints at offsets 0, 4, 8, 12 and 16, for 20 bytes in all. Each field is already
    /// 4-byte aligned, so Pack=1 changes nothing here.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [System.Runtime.InteropServices.Guid("20B43C97-D169-4F50-A7CA-FC914B9F81B8")]
    public struct PrefilterVideoCropSettings
    {
        /// <summary>
        /// Enabled is an int rather than a bool, so it crosses as four bytes and carries whatever
        /// integer the caller stores, not a normalized true or false.
        /// </summary>
        public int Enabled;
        public int CropLeft;
        public int CropTop;
        public int CropRight;
        public int CropBottom;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [System.Runtime.InteropServices.Guid("2A5B8C6C-C6AA-4552-B119-E2735474B221")]
    public struct PrefilterVideoDeinterlaceSettings
    {
        public int Enabled;
        public int Manual;
        public int Deinterlace;
        public int InverseTelecine;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [System.Runtime.InteropServices.Guid("84E6AA15-78BD-4BFD-AB8F-521C169C87A8")]
    public struct PrefilterVideoNoiseReductionSettings
    {
        public int Enabled;
        public int Level;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [System.Runtime.InteropServices.Guid("CBF1F704-3258-4D48-9C34-E66BE4F92BF3")]
    public struct PrefilterVideoResizeSettings
    {
        public int Enabled;
        public int ResizeWidth;
        public int ResizeHeight;
    }
    
    /// <summary>
    /// In a 64-bit process Description starts at 4, ProgramNumber at 12 and Duration at 16, for 24
    /// bytes. Default packing would give 8, 16 and 24, for 32 bytes.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [System.Runtime.InteropServices.Guid("10F95918-07E2-49AB-8DC8-501D6DD70890")]
    public struct ProgramAssociationTable
    {
        public int ProgramID;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Description;
        public int ProgramNumber;
        public long Duration;
    }
    
    /// <summary>
    /// StreamType is an enum and crosses as its underlying integer. A value the native side sends
    /// that has no named member still arrives intact as a number.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [System.Runtime.InteropServices.Guid("18195563-7A02-4C4C-B5A8-179C4DCC22C1")]
    public struct ProgramMapTable
    {
        public int ProgramID;
        public int StreamID;
        public HelixProducerLib.eStreamType StreamType;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string DataType;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Description;
        public long Duration;
    }
    
    /// <summary>
    /// MasterAddress is the only BSTR. It separates the leading Disabled int from the run of seven
    /// ints after it, so in a 64-bit process MasterPort starts at offset 12.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [System.Runtime.InteropServices.Guid("AB67B2F4-C92A-490C-B56F-2313B9CA7532")]
    public struct SNMP
    {
        public int Disabled;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string MasterAddress;
        public int MasterPort;
        public int SendTraps;
        public int TrapRepeatInterval;
        public int Trap_CPUUsage;
        public int Trap_MemUsage1;
        public int Trap_MemUsage2;
        public int Trap_MemUsage3;
    }
    
    /// <summary>
    /// This is the element type of ValidationReturn.Message. Each message carries its own Param
    /// array of NameValuePair records, so reading a validation result copies both the messages and
    /// their parameters as nested SAFEARRAYs.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [System.Runtime.InteropServices.Guid("8CB73122-F7BD-4999-9A56-8398C1ACCBFC")]
    public struct SettingsAdvisorMessage
    {
        public int MessageID;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Title;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Message;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Level;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Category;
        public HelixProducerLib.NameValuePair[] Param;
    }
    
    /// <summary>
    /// Valid is a 2-byte short, so with Pack=1 the Message array pointer starts at offset 2.
    /// Default packing would put it at 8 in a 64-bit process. Valid is not a bool in this
    /// declaration, so compare it as a number.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [System.Runtime.InteropServices.Guid("52252762-A17B-4262-A09F-F0845C705D0C")]
    public struct ValidationReturn
    {
        public short Valid;
        public HelixProducerLib.SettingsAdvisorMessage[] Message;
    }
    
    /// <summary>
    /// The floats are 4-byte singles, so all eleven fields are four bytes wide and the record is 44
    /// bytes, with offsets in steps of 4. After the first two ints, the fields form three groups,
    /// each a float threshold followed by a duration and a reporting interval.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [System.Runtime.InteropServices.Guid("41AECA24-415B-41CE-A4F8-536A14E1CFC2")]
    public struct VideoSignalDetection
    {
        public int Disabled;
        public int FramePollInterval;
        public float NoSignalComplexityThreshold;
        public int NoSignalThresholdDuration;
        public int NoSignalReportingInterval;
        public float NoisySignalComplexityThreshold;
        public int NoisySignalThresholdDuration;
        public int NoisySignalReportingInterval;
        public float FrozenSignalComplexityChangeThreshold;
        public int FrozenSignalThresholdDuration;
        public int FrozenSignalReportingInterval;
    }
    
    /// <summary>
    /// In a 64-bit process every field is already naturally aligned, so Pack=1 changes nothing
    /// here. SourceType is at 0, FileSize at 16, Width and Height at 40 and 44, Framerate at 48,
    /// Duration at 56 and Format at 64, for 72 bytes.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [System.Runtime.InteropServices.Guid("97CEAB90-415B-41CE-A4F8-709B13D2CCE2")]
    public struct VideoSource
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string SourceType;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string FileName;
        public long FileSize;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string DeviceName;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string DevicePort;
        public int Width;
        public int Height;
        public double Framerate;
        public long Duration;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Format;
    }
}
