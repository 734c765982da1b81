/*
 * Gives each download stage or outcome an int from 0 (OpenPort) to 17 (Error) in declaration
 * order, so inserting or reordering a member renumbers every member after it and changes any
 * stored value.
 */
namespace BRITETO.Printer
{
    /// <summary>
    /// The stage or result a DownloadNoticeEventArgs reports.
    /// </summary>
    public enum DownloadNoticeEventType
    {
        OpenPort,
        CountPackets,
        StartDownload,
        Downloading,
        CompleteOnePacket,
        ReadResponseInPacket,
        ResponseDataNotOkInPacket,
        OtherInfo,
        ClosePort,
        Complete,
        CompleteDownload,
        DownloadCompleteSuccessful,
        DownloadCompleteSuccessfulAndRestart,
        DownloadCompleteFailed,
        DownloadFail,
        Success,
        Fail,
        Error
    }
}
