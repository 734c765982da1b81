/*
 * Carries one download progress notice: totals for the whole job, the current file and packet,
 * counters for waiting on printer responses, a restart flag, an event type and error details.
 * Apart from ErrorMessage, every property is a plain read/write wrapper over a private field that
 * starts at zero, false, "" or null, except EventType, which starts at Downloading. The sender
 * sets only what the chosen EventType needs before raising the event. StringHelper turns that
 * state into one display line, picking a template from PrinterConfigure.ResourceMine or
 * GlobalLangVar by EventType and showing byte sizes as kilobytes rounded up.
 */
using System;
using System.Windows.Forms;

namespace BRITETO.Printer
{
    /// <summary>
    /// 下载相关参数的类
    /// </summary>
    public class DownloadNoticeEventArgs : EventArgs
    {
        #region 需下载数据包/文件总数目/总大小参数
        /// <summary>
        /// 合计下载的数量
        /// </summary>
        private int fileCount = 0;
        public int FileCount { get { return fileCount; } set { fileCount = value; } }
        /// <summary>
        /// 合计需要下载的数据包数目
        /// </summary>
        private int totalPackageCount = 0;
        public int TotalPackageCount { get { return totalPackageCount; } set { totalPackageCount = value; } }
        /// <summary>
        /// 总下载量
        /// </summary>
        private long totalDownloadedSize = 0;
        public long TotalDownloadedSize { get { return totalDownloadedSize; } set { totalDownloadedSize = value; } }
        /// <summary>
        /// 总已下载数据包数量
        /// </summary>
        private int totalDownloadedPackageCount = 0;
        public int TotalDownloadedPackageCount { get { return totalDownloadedPackageCount; } set { totalDownloadedPackageCount = value; } }
        /// <summary>
        /// 合计需要下载的文件总大小
        /// </summary>
        private long totalFileSize = 0;
        public long TotalFileSize { get { return totalFileSize; } set { totalFileSize = value; } }
        #endregion

        #region 当前下载文件参数
        /// <summary>
        /// 当前文件名称
        /// </summary>
        private string currentFileName = "";
        public string CurrentFileName { get { return currentFileName; } set { currentFileName = value; } }
        /// <summary>
        /// 当前文件序号。(ItemNo, 从0开始)
        /// </summary>
        private int currentFileItemNo = 0;
        public int CurrentFileItemNo { get { return currentFileItemNo; } set { currentFileItemNo = value; } }
        /// <summary>
        /// 当前文件大小
        /// </summary>
        private long currentFileSize = 0;
        public long CurrentFileSize { get { return currentFileSize; } set { currentFileSize = value; } }
        /// <summary>
        /// 当前文件数据包序号。(Number, 从0开始)
        /// </summary>
        private int currentFilePackageNo = 0;
        public int CurrentFilePackageNo { get { return currentFilePackageNo; } set { currentFilePackageNo = value; } }
        /// <summary>
        /// 当前文件数据包已下载数量
        /// </summary>
        private long currentDownloadSize = 0;
        public long CurrentDownloadSize { get { return currentDownloadSize; } set { currentDownloadSize = value; } }
        /// <summary>
        /// 当前文件包数量
        /// </summary>
        private int currentFilePackageCount = 0;
        public int CurrentFilePackageCount { get { return currentFilePackageCount; } set { currentFilePackageCount = value; } }
        #endregion

        #region 等待打印机响应事件参数
        /// <summary>
        /// 等待打印机响应("_ReadResponseInPacket" type)秒数计数值
        /// </summary>
        private int spanSeconds_ReadResponseInPacket = 0;
        public int SpanSeconds_ReadResponseInPacket { get { return spanSeconds_ReadResponseInPacket; } set { spanSeconds_ReadResponseInPacket = value; } }
        /// <summary>
        /// 等待打印机响应("_ReadResponseInPacket" type)读响应报文的次数
        /// </summary>
        private int readTimeNum_ReadResponseInPacket = 0;
        public int ReadTimeNum_ReadResponseInPacket { get { return readTimeNum_ReadResponseInPacket; } set { readTimeNum_ReadResponseInPacket = value; } }
        #endregion

        #region 提示重启打印机参数
        /// <summary>
        /// 是否需要重启打印机
        /// </summary>
        private bool promptRestartPrinter = false;
        public bool PromptRestartPrinter { get { return promptRestartPrinter; } set { promptRestartPrinter = value; } }
        #endregion

        #region 其他附加事件类型、参数
        /// <summary>
        /// Defaults to Downloading, so an instance whose type is never set formats through the
        /// progress branch of StringHelper.
        /// </summary>
        private DownloadNoticeEventType eventType = DownloadNoticeEventType.Downloading;
        public DownloadNoticeEventType EventType { get { return eventType; } set { eventType = value; } }

        private string errorMessage = "";
        /// <summary>
        /// The getter picks in order: the stored text if non-empty, else the message of
        /// OccuredException if one is set, else ResourceMine.UnknowError. Setting it to "" or null
        /// brings the fallback back; with no text and an exception whose message is "Timeout", it
        /// returns "Timeout".
        /// </summary>
        public string ErrorMessage { get { return !string.IsNullOrEmpty(errorMessage) ? errorMessage : (this.occuredException == null ? BRITETO.Printer.PrinterConfigure.ResourceMine.UnknowError : this.occuredException.Message); } set { errorMessage = value; } }
        private string _DownThdEvent_OtherInfo_S1 = "";
        public string DownThdEvent_OtherInfo_S1 { get { return _DownThdEvent_OtherInfo_S1; } set { _DownThdEvent_OtherInfo_S1 = value; } }
        private int spanSeconds_1 = 0;
        public int SpanSeconds_1 { get { return spanSeconds_1; } set { spanSeconds_1 = value; } }
        private Exception occuredException = null;
        public Exception OccuredException { get { return occuredException; } set { occuredException = value; } }
        #endregion

        /// <summary>
        /// Leaves every field at its declared default; the sender fills the properties after
        /// construction.
        /// </summary>
        public DownloadNoticeEventArgs()
        {

        }

        /// <summary>
        /// 事件类型转化为字符串
        /// </summary>
        /// <returns></returns>
        public string StringHelper()
        {
            // Each case returns directly; result is only scratch space for the branches that build
            // their text in two steps.
            string result = "";
            switch (eventType)
            {
                case DownloadNoticeEventType.OpenPort:
                    return BRITETO.Printer.PrinterConfigure.ResourceMine.OpenPort;
                case DownloadNoticeEventType.CountPackets:
                case DownloadNoticeEventType.StartDownload:
                    // CountPackets and StartDownload share this branch: with fileCount 0 only the
                    // total size in KB is shown, otherwise the file count as well.
                    if (fileCount == 0)
                    {
                        // Dividing by 1024.0 keeps the quotient fractional so Math.Ceiling rounds
                        // any partial kilobyte up: 1500 bytes gives 1.46 and shows 2, 1024 shows
                        // 1, 0 shows 0.
                        return string.Format(BRITETO.Printer.PrinterConfigure.ResourceMine.TotalSize, Math.Ceiling(totalFileSize / 1024.0).ToString().Trim());
                    }
                    else
                    {
                        return string.Format(BRITETO.Printer.PrinterConfigure.ResourceMine.TotalFileCount, fileCount.ToString().Trim(), Math.Ceiling(totalFileSize / 1024.0).ToString().Trim());
                    }
                case DownloadNoticeEventType.Downloading:
                case DownloadNoticeEventType.CompleteOnePacket:
                    // FileCount 0 or 1 gives the single-file line with a packet counter; 2 or more
                    // switches to the multi-file template, which has none.
                    if (fileCount < 2)
                    {
                        // Arguments are file name, file size in KB and downloaded KB; the trailing
                        // Trim applies to the whole formatted text, and the downloaded value goes
                        // in as the double from Math.Ceiling.
                        result = string.Format(BRITETO.Printer.PrinterConfigure.ResourceMine.DownloadFile, currentFileName, Math.Ceiling(currentFileSize / 1024.0).ToString().Trim(), Math.Ceiling(currentDownloadSize / 1024.0)).ToString().Trim();
                        // CurrentFilePackageNo is zero-based, so one is added: packet index 2 of 5
                        // appears as " (3/5)".
                        return result + " (" + (CurrentFilePackageNo + 1) + "/" + CurrentFilePackageCount + ")";
                    }
                    else
                    {
                        // Template arguments in order: current file name, its size KB, its
                        // downloaded KB, file count, total size KB, total downloaded KB, and
                        // CurrentFileItemNo as stored, which its field describes as counting from
                        // 0.
                        return string.Format(BRITETO.Printer.PrinterConfigure.ResourceMine.TotalFileCount1, currentFileName, Math.Ceiling(currentFileSize / 1024.0).ToString().Trim(), Math.Ceiling(currentDownloadSize / 1024.0).ToString().Trim(), fileCount.ToString().Trim(), Math.Ceiling(totalFileSize / 1024.0).ToString().Trim(), Math.Ceiling(totalDownloadedSize / 1024.0).ToString().Trim(),
                        currentFileItemNo.ToString().Trim());
                    }
                case DownloadNoticeEventType.DownloadCompleteSuccessful:
                    return BRITETO.Printer.PrinterConfigure.ResourceMine.Success;
                case DownloadNoticeEventType.DownloadCompleteSuccessfulAndRestart:
                    return BRITETO.Printer.PrinterConfigure.ResourceMine.FontDownloadSuccess;
                case DownloadNoticeEventType.DownloadCompleteFailed:
                    return BRITETO.Printer.PrinterConfigure.ResourceMine.Failed;
                case DownloadNoticeEventType.ClosePort:
                    return BRITETO.Printer.PrinterConfigure.ResourceMine.ClosePort;
                case DownloadNoticeEventType.ReadResponseInPacket:
                    // Passes the template, the marker "{0}" and the read count to
                    // GlobalCmnVar.StringFullReplace, then appends the waited seconds; with 5
                    // seconds the text ends in " (5)".
                    result = GlobalCmnVar.StringFullReplace(GlobalLangVar.SLang_All_00210082_23, "{0}", readTimeNum_ReadResponseInPacket.ToString()) + " (" + spanSeconds_ReadResponseInPacket + ")";
                    return result;
                case DownloadNoticeEventType.ResponseDataNotOkInPacket:
                    result = GlobalLangVar.SLang_All_00210082_22;
                    return result;
                // Returns the caller-supplied text unchanged, so this type can carry any message.
                case DownloadNoticeEventType.OtherInfo:
                    return DownThdEvent_OtherInfo_S1;
                // Any EventType not listed above yields an empty string rather than an error.
                default:
                    return "";
            }
        }
    }
}
