/*
 * Declares the value-type records that pass across the COM boundary: log, SNMP, signal-detection
 * and source descriptions, prefilter switches, statistics and validation results. Every struct
 * uses sequential layout with Pack = 1, so fields sit in declaration order with no padding, and
 * the managed order must match the native record exactly. Strings travel as BSTRs. Nested
 * collections travel as SAFEARRAYs of records, which is how OutputStats holds stream and
 * destination stats, and how ValidationReturn holds SettingsAdvisorMessage, which in turn holds
 * NameValuePair. Each struct carries a Guid that identifies the record type to COM when it appears
 * inside a VT_RECORD array.
 */
using System;
using System.Runtime.InteropServices;

namespace HelixProducerLib
{
    /// <summary>
    /// Field order here is the binary contract. Under Pack = 1, inserting, removing or reordering a
    /// field shifts every later offset, including the BSTR pointers, so the other side would read
    /// strings from the wrong place.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Guid("641AD30E-63EF-40CF-B392-C5E49D191286")]
    public struct LogFile
    {
        public int Disabled;
        /// <summary>
        /// Each BStr field is marshaled as a COM string pointer. In the struct it takes pointer
        /// size, 4 bytes in a 32-bit process and 8 in a 64-bit one, rather than holding characters
        /// inline.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)] public string LogFilename;
        [MarshalAs(UnmanagedType.BStr)] public string Category;
        [MarshalAs(UnmanagedType.BStr)] public string FunctionalArea;
        [MarshalAs(UnmanagedType.BStr)] public string Format;
        [MarshalAs(UnmanagedType.BStr)] public string FormatSeparator;
        public int EnableRolling;
        [MarshalAs(UnmanagedType.BStr)] public string RollType;
        public int RollSize;
        [MarshalAs(UnmanagedType.BStr)] public string RollTimeIntervalType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Guid("8643A500-B6C3-4B6C-910A-A29FC0BE33E4")]
    public struct NameValuePair
    {
        /// <summary>
        /// This is the element type of SettingsAdvisorMessage.Param, so its layout governs every
        /// element of that SAFEARRAY.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]public string Name;
        [MarshalAs(UnmanagedType.BStr)]public string Value;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Guid("982FD40B-63EF-40CF-B392-A6F55C193256")]
    public struct OutputDestinationServerStats
    {
        [MarshalAs(UnmanagedType.BStr)]public string Name;
        public int MediaBitrate;
        public int PacketizedBitrate;
        public int PacketsSent;
        /// <summary>
        /// Pack = 1 puts this double right after the three ints. In a 64-bit process Name takes 8
        /// bytes and the ints take 12, so PacketsResent starts at offset 20 instead of the 24 that
        /// natural alignment would give.
        /// </summary>
        public double PacketsResent;
        public int LatePackets;
        public int AvgLatency;
        public int MinLatency;
        public int MaxLatency;
        [MarshalAs(UnmanagedType.BStr)] public string OutputStream;
        [MarshalAs(UnmanagedType.BStr)] public string ServerAddress;
        public int ServerPort;
        [MarshalAs(UnmanagedType.BStr)] public string BroadcastType;
        [MarshalAs(UnmanagedType.BStr)] public string OutputSDPFile;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Guid("E0A0767A-C441-4E1F-904C-F28E071F7823")]
    public struct OutputDestinationFileStats
    {
        [MarshalAs(UnmanagedType.BStr)]public string Name;
        [MarshalAs(UnmanagedType.BStr)]public string OutputFile;
        public int ClipSize;
        /// <summary>
        /// For the same reason DiskSpaceAvailable lands at offset 20 in a 64-bit process, after two
        /// 8-byte BSTRs and ClipSize, and at offset 12 in a 32-bit one.
        /// </summary>
        public long DiskSpaceAvailable;
        [MarshalAs(UnmanagedType.BStr)]public string DiskTime;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Guid("A4514E44-60D4-4CAD-AE14-0CBD9DEB0680")]
    public struct OutputStreamStats
    {
        [MarshalAs(UnmanagedType.BStr)]public string Name;
        [MarshalAs(UnmanagedType.BStr)]public string AudioCodecName;
        public int AudioBitrate;
        public int AudioLatency;
        [MarshalAs(UnmanagedType.BStr)]public string VideoCodecName;
        [MarshalAs(UnmanagedType.BStr)]public string VideoCodecLevel;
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
        [MarshalAs(UnmanagedType.BStr)] public string VideoComplexity;
        [MarshalAs(UnmanagedType.BStr)] public string VideoComplexityMin;
        [MarshalAs(UnmanagedType.BStr)] public string VideoComplexityMax;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Guid("3358397D-5B6B-4C27-A986-5649CD62B434")]
    public struct OutputStats
    {
        [MarshalAs(UnmanagedType.BStr)]public string Name;
        [MarshalAs(UnmanagedType.BStr)]public string OutputType;
        public int TotalBitrate;
        public int TotalBitrateMin;
        public int TotalBitrateMax;
        /// <summary>
        /// Each of the three arrays is declared as the untyped Array. Its elements are built as the
        /// record type named in SafeArrayUserDefinedSubType, so readers must cast them to
        /// OutputStreamStats here and to the matching destination stats struct below.
        /// </summary>
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(OutputStreamStats))]
        public Array OutputStreams;
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(OutputDestinationServerStats))]
        public Array OutputDestinationServers;
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(OutputDestinationFileStats))]
        public Array OutputDestinationFiles;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Guid("186B5EED-0BD9-4852-862A-1079E2F8A590")]
    public struct PrefilterLogoOverlaySettings
    {
        /// <summary>
        /// Enabled and the other switches in these prefilter records are plain 4-byte ints rather
        /// than bool, so callers set numeric values and each flag keeps a fixed four-byte slot in
        /// the layout.
        /// </summary>
        public int Enabled;
        public int Left;
        public int Top;
        public int Scale;
        [MarshalAs(UnmanagedType.BStr)] public string FileName;
        public int Transparency;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Guid("7C1F3F18-9E84-41D5-87C3-6AE4F55DA52F")]
    public struct PrefilterVideoBlackLevelSettings
    {
        public int Enabled;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Guid("2A5B8C6C-C6AA-4552-B119-E2735474B221")]
    public struct PrefilterVideoDeinterlaceSettings
    {
        public int Enabled;
        public int Manual;
        public int Deinterlace;
        public int InverseTelecine;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Guid("84E6AA15-78BD-4BFD-AB8F-521C169C87A8")]
    public struct PrefilterVideoNoiseReductionSettings
    {
        public int Enabled;
        public int Level;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Guid("CBF1F704-3258-4D48-9C34-E66BE4F92BF3")]
    public struct PrefilterVideoResizeSettings
    {
        public int Enabled;
        public int ResizeWidth;
        public int ResizeHeight;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Guid("AB67B2F4-C92A-490C-B56F-2313B9CA7532")]
    public struct SNMP
    {
        public int Disabled;
        [MarshalAs(UnmanagedType.BStr)] public string MasterAddress;
        public int MasterPort;
        public int SendTraps;
        public int TrapRepeatInterval;
        public int Trap_CPUUsage;
        public int Trap_MemUsage1;
        public int Trap_MemUsage2;
        public int Trap_MemUsage3;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Guid("8CB73122-F7BD-4999-9A56-8398C1ACCBFC")]
    public struct SettingsAdvisorMessage
    {
        public int MessageID;
        [MarshalAs(UnmanagedType.BStr)]public string Title;
        [MarshalAs(UnmanagedType.BStr)]public string Message;
        [MarshalAs(UnmanagedType.BStr)]public string Level;
        [MarshalAs(UnmanagedType.BStr)]public string Category;
        /// <summary>
        /// Param holds NameValuePair records, which makes ValidationReturn a two-level nesting of
        /// SAFEARRAYs: each message in ValidationReturn.Message carries its own Param array.
        /// </summary>
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(NameValuePair))]
        public Array Param;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Guid("52252762-A17B-4262-A09F-F0845C705D0C")]
    public struct ValidationReturn
    {
        /// <summary>
        /// Valid is 16 bits wide, unlike the int flags elsewhere, so under Pack = 1 the Message
        /// array pointer starts at offset 2.
        /// </summary>
        public short Valid;
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(SettingsAdvisorMessage))]
        public Array Message;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Guid("41AECA24-415B-41CE-A4F8-536A14E1CFC2")]
    public struct VideoSignalDetection
    {
        public int Disabled;
        public int FramePollInterval;
        /// <summary>
        /// The three thresholds are 4-byte floats and the other eight fields are 4-byte ints. The
        /// record therefore has no alignment gaps, and its size is 44 bytes with or without Pack =
        /// 1.
        /// </summary>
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

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Guid("97CEAB90-415B-41CE-A4F8-709B13D2CCE2")]
    public struct VideoSource
    {
        [MarshalAs(UnmanagedType.BStr)]public string SourceType;
        [MarshalAs(UnmanagedType.BStr)]public string FileName;
        /// <summary>
        /// FileSize and Duration are 64-bit. In a 32-bit process FileSize starts at offset 8, after
        /// two 4-byte BSTR pointers.
        /// </summary>
        public long FileSize;
        [MarshalAs(UnmanagedType.BStr)]public string DeviceName;
        [MarshalAs(UnmanagedType.BStr)]public string DevicePort;
        public int Width;
        public int Height;
        public double Framerate;
        public long Duration;
        [MarshalAs(UnmanagedType.BStr)]public string Format;
    }
}
