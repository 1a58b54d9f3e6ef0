using System;
using System.Runtime.InteropServices;

namespace HelixProducerLib
{
    /// <summary>
    /// The preview's display size and scale, returned by GetDisplayInfo and sent with
    /// OnSizeScaleChanged. No caller reads a field of it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct DisplayInfo
    {
    }

    /// <summary>
    /// The statistics object: JobStats lists the running job's outputs and their streams.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProducerCtrlStatistics
    {
        JobStats JobStats { get; }
    }

    /// <summary>
    /// The coclass interface of the statistics object that Statistics and OnJobStatisticsUpdated hand out.
    /// </summary>
    public interface HelixProducerStats : IProducerCtrlStatistics
    {
    }

    /// <summary>
    /// Code and functional area of a WriteToLog message.
    /// </summary>
    public enum eLogCode
    {
    }

    public enum eLogFuncArea
    {
    }

    /// <summary>
    /// The kind of an MPEG-2 transport stream entry in a ProgramMapTable.
    /// </summary>
    public enum eStreamType
    {
    }

    /// <summary>
    /// Audio signal detection settings. Disabled is -1 when detection is off and 0 when it is on;
    /// durations and intervals are ints, the silence threshold a 4-byte float.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct AudioSignalDetection
    {
        public int Disabled;
        public float SilenceThreshold;
        public int SilenceThresholdDuration;
        public int SilenceReportingInterval;
        public int OutOfPhaseThresholdDuration;
        public int OutOfPhaseReportingInterval;
        public int ClippingThresholdDuration;
        public int ClippingReportingInterval;
        public int ChannelImbalanceThresholdDuration;
        public int ChannelImbalanceReportingInterval;
    }

    /// <summary>
    /// The folders the engine reads its templates and licence from and writes its temporary files to.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct FileLocations
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string AudiencesDirectory;
        [MarshalAs(UnmanagedType.BStr)]
        public string LicenseDirectory;
        [MarshalAs(UnmanagedType.BStr)]
        public string ServersDirectory;
        [MarshalAs(UnmanagedType.BStr)]
        public string TempDirectory;
    }

    /// <summary>
    /// The audio part of the source properties; Duration is in milliseconds, FileSize in bytes,
    /// and a BitDepth of 0 or less means the source has no audio.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct AudioSource
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string SourceType;
        [MarshalAs(UnmanagedType.BStr)]
        public string FileName;
        public long FileSize;
        [MarshalAs(UnmanagedType.BStr)]
        public string DeviceName;
        [MarshalAs(UnmanagedType.BStr)]
        public string DevicePort;
        public int BitDepth;
        [MarshalAs(UnmanagedType.BStr)]
        public string Channels;
        public long Duration;
        [MarshalAs(UnmanagedType.BStr)]
        public string Format;
    }
}
