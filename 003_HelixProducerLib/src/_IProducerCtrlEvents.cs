/*
 * Defines the dispatch-only event interface the COM control raises, the enums its events and
 * related calls use, and one delegate per event with the same parameters. Because the interface is
 * IDispatch-based, the caller picks a method by its DispId rather than by vtable position, so the
 * numbers 1 to 11 are the contract. Struct arguments such as PrefilterVideoCropSettings and
 * ValidationReturn use the record definitions. Log and progress events carry values from
 * eLogCategory and eProducerCrtlEventType.
 */
using System;
using System.Runtime.InteropServices;

namespace HelixProducerLib
{
    /// <summary>
    /// ComImport makes the runtime treat this as an existing COM interface identified by its Guid.
    /// A managed sink that implements it receives calls through IDispatch::Invoke, with arguments
    /// converted from VARIANTs to the declared parameter types.
    /// </summary>
    [ComImport]
    [Guid("31801344-51A5-4CFB-B5B2-255341F1377E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IProducerCtrlEvents
    {
        [PreserveSig]
        [DispId(1)] void OnJobStarted();
        
        [PreserveSig]
        [DispId(2)] void OnJobDone();
        
        [PreserveSig]
        [DispId(3)] void OnEvent([In]eProducerCrtlEventType eEventType, [In]
            [MarshalAs(UnmanagedType.BStr)] string bstrEventXMLInfo, [In, MarshalAs(UnmanagedType.BStr)] string bstrMoreInfo);
        
        /// <summary>
        /// TimeStamp is a DateTime, which COM dispatch delivers as an OLE Automation date
        /// (VT_DATE).
        /// </summary>
        [PreserveSig]
        [DispId(4)] void OnLogMessage([In]int lMessageNumber, [In, MarshalAs(UnmanagedType.BStr)] string bstrMessageString, [In]DateTime TimeStamp, [In]eLogCategory eLogCategory);
        
        [PreserveSig]
        [DispId(5)] void OnProgress([In]eProducerCrtlEventType eEventType, [In]int lPercentProgress, [In]double lfTimeInSeconds, [In, MarshalAs(UnmanagedType.BStr)] string bstrProgressXMLInfo);
        
        /// <summary>
        /// bLastSample is a bool, which travels through dispatch as a VARIANT_BOOL.
        /// </summary>
        [DispId(6)] void OnInputSeek([In]ePreviewType eVideoType, [In]double previewTimeInSeconds, [In]bool bLastSample);

        [DispId(7)] void OnSizeScaleChanged([In]DisplayInfo DisplayInfo);

        [DispId(8)] void OnPrefilterVideoCropChanged([In]PrefilterVideoCropSettings cropSettings);

        [DispId(9)] void OnSourceChanged([In]HelixProducerSourceProperties sourceProperties);

        /// <summary>
        /// pStatistics is marshaled as a COM interface pointer. The PrefilterVideoCropSettings and
        /// ValidationReturn records at DispIds 8 and 11 are instead passed by value.
        /// </summary>
        [DispId(10)] void OnJobStatisticsUpdated([In, MarshalAs(UnmanagedType.Interface)] HelixProducerStats pStatistics);

        [DispId(11)] void OnSettingsAdvisorMessages([In]ValidationReturn @return);
    }

    /// <summary>
    /// The numeric values are set explicitly because they must equal the integers exchanged with
    /// the COM side. Renumbering any member changes what the other side receives.
    /// </summary>
    public enum eEnumerationType
    {
        hxAudiences = 0,
        hxServers = 1,
        hxAudioDevices = 2,
        hxVideoDevices = 3
    }

    public enum eLogCategory
    {
        hxLogCategoryErrors = 0,
        hxLogCategoryWarning = 1,
        hxLogCategoryInfo = 2,
        hxLogCategoryDiagnostic = 3
    }

    public enum ePreviewType
    {
        hxInputPreview = 0,
        hxPrefilteredPreview = 1,
        hxOutputPreview = 2
    }

    public enum eProducerCrtlEventType
    {
         /// <summary>
         /// Values fall in three bands with gaps: 2 to 7 for two-pass analysis, encoding and
         /// progress, 100 to 102 for input, and 120 to 127 for destinations. A new member must not
         /// reuse a number already in use.
         /// </summary>
         hxEventTwoPassAnalysisStarted = 2,
         hxEventTwoPassAnalysisFinished = 3,
         hxEventTwoPassEncodingUsingAnalysisStarted = 4,
         hxEventTwoPassEncodingUsingAnalysisFinished = 5,
         hxEventEncodeProgress = 6,
         hxEventAnalysisProgress = 7,
         hxEventInputStarted = 100,
         hxEventInputFinished = 101,
         hxEventInputError = 102,
         hxEventDestinationStarted = 120,
         hxEventDestinationMergeProgress = 121,
         hxEventDestinationFinished = 122,
         hxEventDestinationError = 123,
         hxEventDestinationCanceled = 124,
         hxEventDestinationBroadcasting = 125,
         hxEventDestinationReconnecting = 126,
         hxEventDestinationListening = 127
    }

    public enum eRMEventType
    {
        hxEventTypeURL = 0,
        hxEventTypeTitle = 1,
        hxEventTypeAuthor = 2,
        hxEventTypeCopyright = 3
    }

    public enum eVideoScaleMode
    {
        /// <summary>
        /// The first three values and the two preview scale modes share one numbering, so 3 and 4
        /// continue after 2 rather than restarting at 0.
        /// </summary>
        hxOverlayCroppedOnInput = 0,
        hxCroppedAndResizeOnly = 1,
        hxCroppedAndResizeOnlyAtInputScale = 2,
        // The preview scale modes lannera sets for the input and output previews.
        eScaleModeFixed = 3,
        eScaleModeStretch = 4
    }

    /// <summary>
    /// Each delegate repeats the parameter list and marshaling attributes of one interface method,
    /// one per DispId. ComVisible(false) keeps them out of what COM sees from this assembly.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IProducerCtrlEvents_OnJobDoneEventHandler();

    [ComVisible(false)]
    public delegate void _IProducerCtrlEvents_OnJobStartedEventHandler();

    [ComVisible(false)]
    public delegate void _IProducerCtrlEvents_OnEventEventHandler([In]eProducerCrtlEventType eEventType, [In, MarshalAs(UnmanagedType.BStr)] string bstrEventXMLInfo, [In, MarshalAs(UnmanagedType.BStr)] string bstrMoreInfo);

    [ComVisible(false)]
    public delegate void _IProducerCtrlEvents_OnInputSeekEventHandler([In]ePreviewType eVideoType, [In]double previewTimeInSeconds, [In]bool bLastSample);

    [ComVisible(false)]
    public delegate void _IProducerCtrlEvents_OnSizeScaleChangedEventHandler([In]DisplayInfo DisplayInfo);

    [ComVisible(false)]
    public delegate void _IProducerCtrlEvents_OnPrefilterVideoCropChangedEventHandler([In]PrefilterVideoCropSettings cropSettings);

    [ComVisible(false)]
    public delegate void _IProducerCtrlEvents_OnSourceChangedEventHandler([In]HelixProducerSourceProperties sourceProperties);

    [ComVisible(false)]
    public delegate void _IProducerCtrlEvents_OnProgressEventHandler([In]eProducerCrtlEventType eEventType, [In]int lPercentProgress, [In]double lfTimeInSeconds, [In, MarshalAs(UnmanagedType.BStr)] string bstrProgressXMLInfo);

    [ComVisible(false)]
    public delegate void _IProducerCtrlEvents_OnLogMessageEventHandler([In]int lMessageNumber, [In, MarshalAs(UnmanagedType.BStr)] string bstrMessageString, [In]DateTime TimeStamp, [In]eLogCategory eLogCategory);

    [ComVisible(false)]
    public delegate void _IProducerCtrlEvents_OnJobStatisticsUpdatedEventHandler([In, MarshalAs(UnmanagedType.Interface)] HelixProducerStats pStatistics);

    [ComVisible(false)]
    public delegate void _IProducerCtrlEvents_OnSettingsAdvisorMessagesEventHandler([In]ValidationReturn @return);
}
