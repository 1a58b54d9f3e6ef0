namespace HelixProducerLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IDuration is a dual interface, so the runtime binds these members to vtable slots in
    /// declaration order. Reordering or inserting members shifts every later slot, even though the
    /// DispIds stay correct for late-bound callers.
    /// </summary>
    [Guid("99A69374-E4A2-4609-8F04-1B0B53325FFC")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface IDuration
    {
        /// <summary>
        /// InternalCall with Runtime code type means there is no managed body. The call goes
        /// straight through the COM interop stub, so argument types must match the type library
        /// exactly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        void SetDuration(
            [In] int ldays,
            [In] int lhrs,
            [In] int lmins,
            [In] double lfsecs);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        void AddDuration(
            [In] int ldays,
            [In] int lhrs,
            [In] int lmins,
            [In] double lfsecs);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        void AddSeconds(
            [In] double lfSeconds);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        void AddMinutes(
            [In] int lMinutes);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        void AddHours(
            [In] int lHours);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        void AddDays(
            [In] int ldays);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDurationAsString();
    }

    /// <summary>
    /// Pack=1 removes all padding, so each field sits immediately after the previous one. Field
    /// order and field types must match the native layout byte for byte. Moving or resizing any
    /// field shifts every later offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    [Guid("B514A3E3-A63B-524C-C91A-8136A8AC2574")]
    public struct HelixProducerPreferenceProperties
    {
        /// <summary>
        /// Each nested struct contributes its own packed size. A change inside any of them moves
        /// all the fields that follow in this struct.
        /// </summary>
        public SNMP SNMP;
        public AudioSignalDetection AudioSignalDetection;
        public VideoSignalDetection VideoSignalDetection;
        public LogFile LogFile;
        public LogEvents LogEvents;
        public FileLocations FileLocations;
    }

    /// <summary>
    /// Sequential layout with Pack=1 applies here too. The three long fields are 64-bit in C#, so
    /// together they occupy 24 bytes before AudioSource begins.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    [Guid("DF68B0F6-C92A-490C-B56F-2302A9BA7684")]
    public struct HelixProducerSourceProperties
    {
        public long Duration;
        public long FileStartPosition;
        public long FileEndPosition;
        public AudioSource AudioSource;
        public VideoSource VideoSource;
    }

    /// <summary>
    /// ComImport with FCanCreate lets callers write "new HelixDurationClass()", which creates the
    /// COM object through the class GUID. That GUID must stay identical to the registered coclass.
    /// </summary>
    [ComImport]
    [Guid("80F6E410-210B-454C-B523-97D7C2541FF3")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class HelixDurationClass : IDuration, HelixDuration
    {
        /// <summary>
        /// Class members must repeat the interface's DispIds. A mismatch makes an
        /// explicit-interface call and a direct class call resolve differently.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void SetDuration([In] int ldays, [In] int lhrs, [In] int lmins, [In] double lfsecs);
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddDuration([In] int ldays, [In] int lhrs, [In] int lmins, [In] double lfsecs);
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddSeconds([In] double lfSeconds);
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddMinutes([In] int lMinutes);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddHours([In] int lHours);
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddDays([In] int ldays);
        /// <summary>
        /// A BStr return is converted to a managed string. The native BSTR is then freed by the
        /// marshaler, so no caller releases it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDurationAsString();
    }

#if HELIX_COCLASS
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("66F8592D-33E8-11D7-8A24-00045A785B71")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("HelixProducerLib._IProducerCtrlEvents\x0000\x0000")]
    public class HelixProducerClass : IProducerCtrl, HelixProducer, _IProducerCtrlEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        public virtual extern void StartJob();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        public virtual extern void StopJob();
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CancelJob();
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReleaseResources();
        /// <summary>
        /// 0x5e is 94, which is out of sequence with its neighbours 12 to 15. The DispId, not the
        /// position in this class, decides which native method runs.
        /// </summary>
        [DispId(0x5e)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StartJobPreview();
        /// <summary>
        /// UnmanagedType.Struct marshals the return as a VARIANT. The caller receives whatever it
        /// carried, boxed as object, and has to cast it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAudioDevices();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetVideoDevices();
        /// <summary>
        /// ulDeviceID is declared as a 32-bit signed int. Values at or above 2^31 arrive here as
        /// negative numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAudioDeviceDialogNames([In] int ulDeviceID);
        [DispId(0x13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetVideoDeviceDialogNames([In] int ulDeviceID);
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LoadAudioDeviceDialog([In] int ulDeviceID, [MarshalAs(UnmanagedType.BStr), In] string bstrDialogName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        public virtual extern void LoadVideoDeviceDialog([In] int ulDeviceID, [In, MarshalAs(UnmanagedType.BStr)] string bstrDialogName);
        [DispId(0x1a)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FlushLog();
        [DispId(0x1f)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAudiences();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetServers();
        /// <summary>
        /// eEnType is passed as the enum's underlying integer, so its values must line up with the
        /// native enumeration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x21)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetSystemConfig([In] eEnumerationType eEnType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x23)]
        public virtual extern void AddCustomRealMediaEvent([MarshalAs(UnmanagedType.BStr), In] string bstrEventName, [MarshalAs(UnmanagedType.BStr), In] string bstrEventValue, [In] double lfStartTimeInSecs, [In] double lfDurationInSecs);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x24)]
        public virtual extern void AddRealMediaEvent([In] eRMEventType RMEventType, [MarshalAs(UnmanagedType.BStr), In] string bstrEventValue, [In] double lfStartTimeInSecs, [In] double lfDurationInSecs);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x36)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetJobOutputs();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x37)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetJobOutputAudiences([MarshalAs(UnmanagedType.BStr), In] string bstrOutput);
        /// <summary>
        /// These plain bool parameters have no MarshalAs. They are marshaled with the default
        /// mapping for this member, which must agree with the native parameter type.
        /// </summary>
        [DispId(0x38)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowControls(bool bInputAudio, bool vbInputVideo, bool vbPrefilteredAudio, bool vbPrefilteredVideo, bool vbOutputAudio, bool vbOutputVideo);
        [DispId(0x3b)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SeekInputToNextSample();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(60)]
        public virtual extern void SeekInputToPreviousSample();
        [DispId(0x3d)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SeekInputToFirstSample();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3e)]
        public virtual extern void SeekInputToLastSample();
        /// <summary>
        /// A struct returned by value is copied out of native memory. Changing the copy does not
        /// change the encoder's state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3f)]
        public virtual extern DisplayInfo GetDisplayInfo([In] ePreviewType previewType);
        /// <summary>
        /// When bSchemaValidationOnly is true, only schema checking is requested. The same flag
        /// applies to all six Validate* methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x48)]
        public virtual extern ValidationReturn ValidateJobFile([MarshalAs(UnmanagedType.BStr), In] string bstrXMLFile, [In] bool bSchemaValidationOnly);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x49)]
        public virtual extern ValidationReturn ValidateJob([MarshalAs(UnmanagedType.BStr), In] string bstrXML, [In] bool bSchemaValidationOnly);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4a)]
        public virtual extern ValidationReturn ValidateAudienceFile([MarshalAs(UnmanagedType.BStr), In] string bstrXMLFile, [In] bool bSchemaValidationOnly);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4b)]
        public virtual extern ValidationReturn ValidateAudience([In, MarshalAs(UnmanagedType.BStr)] string bstrXML, [In] bool bSchemaValidationOnly);
        [DispId(0x4c)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ValidationReturn ValidateServerFile([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLFile, [In] bool bSchemaValidationOnly);
        [DispId(0x4d)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ValidationReturn ValidateServer([MarshalAs(UnmanagedType.BStr), In] string bstrXML, [In] bool bSchemaValidationOnly);
        [DispId(0x4e)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetJob();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x59)]
        public virtual extern void WriteToLog([In] eLogCode LogCode, [In] eLogFuncArea LogFuncArea, [MarshalAs(UnmanagedType.BStr), In] string bstrMsg);
        /// <summary>
        /// DispId 90 appears in decimal here while its neighbours use hex: 0x59 is 89 and 0x5b is
        /// 91.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(90)]
        public virtual extern void WriteToLogApproved([In] eLogCode LogCode, [In] eLogFuncArea LogFuncArea, [MarshalAs(UnmanagedType.BStr), In] string bstrMsg);
        /// <summary>
        /// Array returns depend on the marshaler's default array conversion, so the element types
        /// must stay blittable-compatible with the native table entries.
        /// </summary>
        [DispId(0x5b)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ProgramAssociationTable[] GetProgramAssociationTable([In] MpegTS mpeg2ts);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x5c)]
        public virtual extern ProgramMapTable[] GetProgramMapTable([In] MpegTS mpeg2ts);
    }
#endif
}
