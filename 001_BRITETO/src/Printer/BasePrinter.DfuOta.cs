/*
 * Sends a firmware file to the printer over currentPort in numbered packets and waits for an
 * 8-byte acknowledgement after each one. The method first picks the read-retry limit and the
 * packet body size from comma-delimited model lists in GlobalConst. It then prepares the device in
 * one of three ways, depending on model: a Wi-Fi OTA command, unlock bytes with a reconnect, or
 * draining stale input. After that it streams the file, wrapping each body in a 29-byte header.
 * One DownloadNoticeEventArgs object is reused and passed to FireDownloadEvent at every stage, so
 * fields set by earlier events stay set in later ones. CancelCommunication is polled between
 * stages and is cleared once the port has been closed.
 */
using System;
using System.Text;
using BRITETO.EntLib.Ports;
using BRITETO.EntLib.Fonts;
using System.Threading;
using System.IO;
using BRITETO.EntLib.Writers;
using BRITETO.LogFile;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing.Imaging;

using BRITETO.EntLib.Previewers;
using BRITETO.ProvideBase;
using BRITETO.CmnLib;
using System.Drawing.Drawing2D;
using BRITETO.Printer.PrinterConfigure;
using Microsoft.VisualBasic;

namespace BRITETO.Printer
{
    public partial class BasePrinter
    {
        /// <summary>
        /// Returns false for a missing file, for a packet-size query that fails or reports 0, for
        /// cancellation, or for a packet that fails; otherwise it returns the verdict of the last
        /// response check. Every path that reaches the sending stage closes the port in the outer
        /// finally block, but the three earlier returns leave the port as it was.
        /// </summary>
        public bool BritetoDown_Dfu_WithDoOtaInPacket(string fileName)
        {
            string strTempr = "";
            //2017/05/16
            int tmpv_ReadCountMax_ForCurrentPacket1 = 5;
            // Counts reads of the current packet's response. From the second read on, each read
            // also fires a ReadResponseInPacket progress event.
            int tmpv_ReadTimeNum_ReadResponseInPacket = 0;//////gettime之后,读取response的次数
            int tmpv_SpanSeconds_ReadResponseInPacket = 0;//////从开始读取response,到现在所经过的秒数

            // beginReadTime is reset each time a packet is written, so the reported span covers
            // only the wait for that packet's acknowledgement.
            DateTime beginReadTime = DateTime.Now;
            DateTime endReadTime = DateTime.Now;
            // Cleared in the finally block when the transfer neither succeeded nor was cancelled,
            // which suppresses the ClosePort event for a plain failure.
            bool isLeave = true;

            GlobalUtilityVar.WriteALineToLogFile("ID:20210129_160301-00-...BritetoDown_Dfu_WithDoOtaInPacket____x-begin");
            // The default is 5 read tries for non-last packets. Lists are matched against
            // ",name,", so a model only hits an exact comma-delimited entry and not a substring of
            // a longer name.
            Set_ReadCountMax_ForCurrentPacket1(5);

            //2018082631668
            if (IsWifiFwUpdate)
            {
                if (GlobalConst.FTN_ReadCountMax_ForCurrentPacket1__02_FT800.Contains("," + ModelName + ","))
                {
                    Set_ReadCountMax_ForCurrentPacket1(30);
                }
            }
            //2017051031081
            if (GlobalConst.FTN_ReadCountMax_ForCurrentPacket1__03.Contains("," + ModelName + ","))//////此model用50ms一个包太快了,在读取下载成功的response时,可能会没有读到==>错误的认为没有成功(2016/12/05)
            {
                Set_ReadCountMax_ForCurrentPacket1(30);
            }
            // The read loop uses this local value. With 5 tries the growing sleeps total
            // 30+60+90+120+150 = 450 ms before giving up; with 30 tries they total 30×(1+…+30) =
            // 13,950 ms.
            tmpv_ReadCountMax_ForCurrentPacket1 = M_ReadCountMax_ForCurrentPacket1;
            //\2017051031081
            //\2018082631668


            DownloadNoticeEventArgs eventArg = new DownloadNoticeEventArgs();
            // A null, empty or missing path is rejected before the port is touched. The Error
            // event then carries NoSelectedFiles and no exception.
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                eventArg.EventType = DownloadNoticeEventType.Error;
                eventArg.ErrorMessage = ResourceMine.NoSelectedFiles;
                eventArg.OccuredException = null;
                FireDownloadEvent(eventArg);
                GlobalUtilityVar.WriteALineToLogFile("ID:20210129_160301-04-...BritetoDown_Dfu_WithDoOtaInPacket____x-end..");
                return false;
            }

            // Bytes acknowledged across the whole call. It is reported in each CompleteOnePacket
            // event and in the final event.
            long downloaded = 0;
            // Starts false, so if no packet is ever checked (an empty file gives zero packets) the
            // call ends with DownloadFail.
            bool isWifiRespSuccess = false;

            if (!currentPort.IsOpen)
            {
                // The port is opened here if needed, so the preparation writes below have a live
                // port.
                InitPortForDownloadFonts();
            }

            ////2018082824009
            if (IsWifiFwUpdate)
            {
                if (GlobalConst.DFU_WifiEnterOta_FT800.Contains("," + ModelName + ","))
                {
                    byte[] GTXData = null;
                    // For listed models during a Wi-Fi update, the command string is sent as ASCII
                    // bytes, followed by a 100 ms pause before the next step.
                    strTempr = GlobalCommands.GetCommandStr_DoActive(PrinterGDS.DO_wifi_enter_ota);
                    GTXData = Encoding.GetEncoding("ASCII").GetBytes(strTempr);
                    currentPort.WriteData(GTXData, 0, GTXData.Length);
                    System.Threading.Thread.Sleep(100);
                }
            }

            byte[] bytesDFUUnlock;

            //2017051024000
            if (GlobalConst.DFU_R42P.Contains("," + ModelName + ","))//////只有此model在DFU前需要1D 75 55 AA命令解锁
            {
                bytesDFUUnlock = new byte[4] { 0x1d, 0x75, 0x55, 0xaa };
                WriteData(bytesDFUUnlock, bytesDFUUnlock.Length);
                // The 4000 ms wait comes after the unlock bytes and before OpenPort is called
                // again; no packet is sent until both are done.
                Thread.Sleep(4000);

                ////////断开连接,重新连接
                currentPort.OpenPort();
            }
            else
            {
                //2017102339129
                byte[] tmpvReadBytes = new byte[512];
                // Reading up to 512 bytes here keeps leftover input from being taken as part of
                // the first packet's 8-byte response.
                ReadDataS(ref tmpvReadBytes, 0, tmpvReadBytes.Length);//收取buffer中残留的废数据
            }
            //\2017051024000

            //2015011961598:决定下载大小
            int packetBodySize = 1024;//下载的包大小

            try
            {
                //2016063047371,2017051031081,2017102339129
                if (GlobalConst.HaveFunSee.Contains("," + ModelName + ",") || GlobalConst.FTN_Dfu_PacketSize_Type_02_Getval_PackLength.Contains("," + ModelName + ","))
                {
                    packetBodySize = GetBodySize(true);

                    // A reported size of 0 ends the call with false. No Error event is fired and
                    // the port is not closed.
                    if (packetBodySize == 0)
                    {
                        GlobalUtilityVar.WriteALineToLogFile("ID:20210129_160301-05-...BritetoDown_Dfu_WithDoOtaInPacket____x-end..");
                        return false;
                    }
                }
                else if (GlobalConst.FTN_Dfu_PacketSize_Type_01_2048.Contains("," + ModelName + ","))
                {
                    packetBodySize = 2048;
                }
            }
            catch (Exception eo)
            {
                // Any exception from the size query is shown in a message box and ends the method
                // with false.
                MessageBox.Show(eo.Message);

                GlobalUtilityVar.WriteALineToLogFile("ID:20210129_160301-06-...BritetoDown_Dfu_WithDoOtaInPacket____x-end..");
                return false;
            }

            // This first stream only measures the file for the CountPackets event; the file is
            // opened again for sending.
            FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            long totalFileSize = 0;

            int count = 0;
            try
            {
                // The packet count rounds up: a 2500-byte file with 1024-byte bodies gives
                // ceil(2.44) = 3 packets.
                count += Convert.ToInt32(Math.Ceiling(Convert.ToDouble(stream.Length) / Convert.ToDouble(packetBodySize)));
                totalFileSize += stream.Length;
            }
            finally
            {
                stream.Close();
            }

            //发送下载信息，这个比较重要以便外界可以输出相应信息
            eventArg.EventType = DownloadNoticeEventType.CountPackets;
            // Only one file is sent per call, so FileCount is 1 and the total size is this file's
            // length.
            eventArg.FileCount = 1;
            eventArg.TotalFileSize = totalFileSize;
            eventArg.TotalPackageCount = count;
            FireDownloadEvent(eventArg);

            try
            {
                long total = 0;

                byte[] response = null;

                try
                {
                    //发送下载第一步信息
                    eventArg.EventType = DownloadNoticeEventType.OpenPort;
                    FireDownloadEvent(eventArg);

                    total = 0;
                    response = null;

                    //发送下载信息
                    eventArg.EventType = DownloadNoticeEventType.StartDownload;
                    FireDownloadEvent(eventArg);


                    //下载数据
                    eventArg.EventType = DownloadNoticeEventType.Downloading;

                    eventArg.TotalDownloadedSize = 0;
                    eventArg.TotalDownloadedPackageCount = 0;

                    //发送下载数据
                    byte dataTagSize = 29;
                    byte[] dataTag = null;
                    // Each response is read as exactly 8 bytes. Bytes 0–2 and byte 7 are checked
                    // once the read completes.
                    response = new byte[8];

                    /////
                    if (CancelCommunication)
                    {
                        // This return is inside the outer try, so the finally block still closes
                        // the port and clears the cancel flag.
                        GlobalUtilityVar.WriteALineToLogFile("ID:20210129_160301-07-...BritetoDown_Dfu_WithDoOtaInPacket____x-end..");
                        return false;
                    }

                    isWifiRespSuccess = false;


                    // Reopened for sending. The inner finally closes it whether the loop finishes,
                    // returns or throws.
                    stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                    try
                    {
                        int noOfPackets = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(stream.Length) / Convert.ToDouble(packetBodySize)));
                        //发送下载包的信息
                        eventArg.EventType = DownloadNoticeEventType.Downloading;
                        int BeginPosOfLastSlash = fileName.LastIndexOf("\\");
                        // Only the part after the last backslash is reported. A path with no
                        // backslash, or with one only at index 0, is reported whole.
                        eventArg.CurrentFileName = BeginPosOfLastSlash > 0 ? fileName.Substring(BeginPosOfLastSlash + 1) : fileName;
                        eventArg.CurrentFileItemNo = 1;
                        eventArg.CurrentFileSize = stream.Length;
                        eventArg.CurrentFilePackageCount = noOfPackets;
                        eventArg.CurrentFilePackageNo = 0;
                        eventArg.CurrentDownloadSize = 0;
                        FireDownloadEvent(eventArg);
                        // Convert.ToInt32 throws OverflowException for a file longer than
                        // Int32.MaxValue bytes. The catch below reports that as an Error event.
                        int lenOfRemainedBytesInCurrentFile = Convert.ToInt32(stream.Length);
                        total = 0;

                        for (int i = 0; i < noOfPackets; i++)
                        {
                            GlobalUtilityVar.WriteALineToLogFile("ID:20210129_160301-00-...,i+1=" + (i + 1).ToString() + ",noOfPackets:" + noOfPackets.ToString());

                            /////
                            if (CancelCommunication)
                            {
                                // Cancellation is checked once per packet, before the packet is
                                // built.
                                GlobalUtilityVar.WriteALineToLogFile("ID:20210129_160301-08-...BritetoDown_Dfu_WithDoOtaInPacket____x-end..");
                                return false;
                            }

                            //bodySize兼容处理
                            int bodyValidSize = 0;//
                            // Worked case for 2500 bytes with 1024-byte bodies: packets 0 and 1
                            // take 1024 bytes each (leaving 1476, then 452), and packet 2 takes
                            // the last 452. The remainder is decreased only while it exceeds a
                            // full body.
                            if (lenOfRemainedBytesInCurrentFile > packetBodySize)
                            {
                                bodyValidSize = packetBodySize;
                                lenOfRemainedBytesInCurrentFile -= bodyValidSize;
                            }
                            else
                            {
                                bodyValidSize = lenOfRemainedBytesInCurrentFile;
                            }

                            // A fresh array is built for each packet, sized as header plus this
                            // packet's body, so the last packet can be shorter than the rest.
                            dataTag = new byte[dataTagSize + bodyValidSize];
                            // Bytes 0–16 are the same for every packet. The first three (27, 28,
                            // 38) are also what an accepted response must start with.
                            dataTag[0] = 27;
                            dataTag[1] = 28;
                            dataTag[2] = 38;
                            dataTag[3] = 32;
                            dataTag[4] = 0x56;
                            dataTag[5] = 0x31;
                            dataTag[6] = 0x20;
                            dataTag[7] = 0x64;
                            dataTag[8] = 0x6f;
                            dataTag[9] = 0x20;
                            dataTag[10] = 0x22;
                            dataTag[11] = 0x6f;
                            dataTag[12] = 0x74;
                            dataTag[13] = 0x61;
                            dataTag[14] = 0x22;
                            dataTag[15] = 0x0d;
                            dataTag[16] = 0x0a;
                            if (bodyValidSize>0) //为0时表示文件已下载完成
                            {
                                // Reads the body directly into the array, just after the 29-byte
                                // header.
                                stream.Read(dataTag, dataTagSize, bodyValidSize);
                            }
                            ////add dataload offset
                            BRITETO.ProvideBase.ByteArrayUtility.Int32ToByteArray(i * packetBodySize, dataTag, 17);
                            ////add dataload size
                            BRITETO.ProvideBase.ByteArrayUtility.Int32ToByteArray(bodyValidSize, dataTag, 21);
                            //add dataload checksum
                            //2020121718021
                            UInt32 checkSum = CalcPacketChecksum(dataTag, (UInt32)dataTagSize, (UInt32)bodyValidSize);
                            // The checksum comes from CalcPacketChecksum, given the array, the
                            // header length and the body length. It is stored in the last 4 header
                            // bytes, after the offset (packet index × body size, e.g. 2048 for
                            // packet 2 at 1024 bytes) and the size are already filled in.
                            BRITETO.ProvideBase.ByteArrayUtility.Int32ToByteArray((long)checkSum, dataTag, 25);

                            // The condition tryCount++ < 3 allows up to 4 sends of the same packet
                            // when a full response arrives but fails the check. Cancellation stops
                            // these resends.
                            int tryCount = 0;
                            do
                            {
                                try//////2017051706589
                                {
                                    #region 读取响应
                                    // Zeroing the buffer before every send means bytes left over
                                    // from an earlier attempt cannot pass the check if this read
                                    // comes back short.
                                    for (int z = 0; z < response.Length; z++)
                                    {
                                        response[z] = 0;
                                    }
                                    currentPort.WriteData(dataTag, 0, dataTag.Length);

                                    //判断是否成功
                                    int availableNum = 0, totalNum = 0, needNum = response.Length;
                                    int tryReadCount2 = 0;////未找到正确头部标记
                                    // Timing and read counts restart for each send, so progress
                                    // events describe only the current attempt.
                                    beginReadTime = DateTime.Now;////2016111043745:第一次开始读取
                                    tmpv_SpanSeconds_ReadResponseInPacket = 0;
                                    tmpv_ReadTimeNum_ReadResponseInPacket = 0;////gettime之后,读取response的次数

                                    // The last packet uses a slower read path: a model-dependent
                                    // initial delay, then up to 30 reads, each preceded by another
                                    // delay.
                                    if (i == noOfPackets - 1)
                                    {
                                        //2985modified start
                                        if (GlobalConst.FTN_ReadResponseWaitPre1_ForLastPacket1__01.Contains("," + ModelName + ","))
                                        {
                                            // Listed models wait 5 ms per delay instead of 500 ms.
                                            // With 500 ms delays, the last packet can wait 0.5 s +
                                            // 30 × 0.5 s = 15.5 s, plus read time, before failing.
                                            PublicFunction.delay(5);
                                            GlobalUtilityVar.WriteALineToLogFile("ID:20210129_160301-00-...LastPckIsY,delay_5____x");
                                        }
                                        else
                                        {
                                            PublicFunction.delay(500);//（对于最后一个数据包，分析完数据后马上要做其它工作会影响反馈结果），延时
                                            GlobalUtilityVar.WriteALineToLogFile("ID:20210129_160301-00-...LastPckIsY,delay_500____x");
                                        }
                                        //\2985

                                        for (int z1 = 0; z1 < 30; z1++)//////循环读取
                                        {
                                            GlobalUtilityVar.WriteALineToLogFile("ID:20210129_160301-00-...LastPckIsY,tmpvReadTimeNum_ReadResponseInPacket____x:" + tmpv_ReadTimeNum_ReadResponseInPacket.ToString() + ",tmpv_ReadCountMax_ForCurrentPacket1____x:" + tmpv_ReadCountMax_ForCurrentPacket1.ToString());

                                            //2985modified start
                                            if (GlobalConst.FTN_ReadResponseWaitPre2_ForLastPacket1__01.Contains("," + ModelName + ","))
                                            {
                                                PublicFunction.delay(5);
                                                GlobalUtilityVar.WriteALineToLogFile("ID:20210129_160301-00-...delay_5____x");
                                            }
                                            else
                                            {
                                                PublicFunction.delay(500);//（对于最后一个数据包，分析完数据后马上要做其它工作会影响反馈结果），延时
                                                GlobalUtilityVar.WriteALineToLogFile("ID:20210129_160301-00-...delay_500____x");
                                            }
                                            //\2985

                                            try
                                            {
                                                // From the second read on, each attempt fires
                                                // ReadResponseInPacket. The event carries the
                                                // seconds elapsed since the packet was written and
                                                // the number of reads so far.
                                                if (tmpv_ReadTimeNum_ReadResponseInPacket >= 2)
                                                {
                                                    endReadTime = DateTime.Now;////2016111043745:读取次数自增1后
                                                    tmpv_SpanSeconds_ReadResponseInPacket = GlobalCmnVar.GetDateTimeSpanSeconds(beginReadTime, endReadTime);//////从开始读取response,到现在所经过的秒数
                                                    eventArg.EventType = DownloadNoticeEventType.ReadResponseInPacket;
                                                    eventArg.SpanSeconds_ReadResponseInPacket = tmpv_SpanSeconds_ReadResponseInPacket;
                                                    eventArg.ReadTimeNum_ReadResponseInPacket = tmpv_ReadTimeNum_ReadResponseInPacket;
                                                    eventArg.CurrentFilePackageCount = noOfPackets;
                                                    eventArg.CurrentFilePackageNo = i;
                                                    FireDownloadEvent(eventArg);
                                                }
                                                availableNum = 0;//////准备读取前置空,当前已经读取数
                                                // ReadData fills response from index totalNum
                                                // onward, so partial reads accumulate. needNum
                                                // reaching 0 means all 8 bytes have arrived.
                                                availableNum += currentPort.ReadData(response, totalNum, needNum);
                                                totalNum += availableNum;
                                                needNum -= availableNum;
                                                tmpv_ReadTimeNum_ReadResponseInPacket++;
                                                if (needNum == 0)
                                                {
                                                    break;
                                                }
                                            }
                                            catch (TimeoutException)
                                            {
                                                ////需要试着多读取几次
                                            }
                                        }
                                        GlobalUtilityVar.WriteALineToLogFile("ID:20210129_160301-00-...LastPckIsY -end..");
                                    }
                                    else
                                    {
                                        // Reads for every packet except the last are retried until
                                        // 8 bytes arrive, the try limit is reached, or the
                                        // transfer is cancelled.
                                        do
                                        {
                                            GlobalUtilityVar.WriteALineToLogFile("ID:20210129_160301-00-20210201_104001-...LastPckIsN,tmpvReadTimeNum_ReadResponseInPacket____x:" + tmpv_ReadTimeNum_ReadResponseInPacket.ToString() + ",tmpv_ReadCountMax_ForCurrentPacket1____x:" + tmpv_ReadCountMax_ForCurrentPacket1.ToString() + ",tryReadCount____x:" + tryReadCount2.ToString());

                                            try
                                            {
                                                if (tmpv_ReadTimeNum_ReadResponseInPacket >= 2)
                                                {
                                                    endReadTime = DateTime.Now;////2016111043745:读取次数自增1后
                                                    tmpv_SpanSeconds_ReadResponseInPacket = GlobalCmnVar.GetDateTimeSpanSeconds(beginReadTime, endReadTime);//////从开始读取response,到现在所经过的秒数
                                                    eventArg.EventType = DownloadNoticeEventType.ReadResponseInPacket;
                                                    eventArg.SpanSeconds_ReadResponseInPacket = tmpv_SpanSeconds_ReadResponseInPacket;
                                                    eventArg.ReadTimeNum_ReadResponseInPacket = tmpv_ReadTimeNum_ReadResponseInPacket;
                                                    eventArg.CurrentFilePackageCount = noOfPackets;
                                                    eventArg.CurrentFilePackageNo = i;
                                                    FireDownloadEvent(eventArg);
                                                }
                                                availableNum = 0;//////准备读取前置空,当前已经读取数
                                                availableNum += currentPort.ReadData(response, totalNum, needNum);
                                                totalNum += availableNum;
                                                needNum -= availableNum;
                                                tmpv_ReadTimeNum_ReadResponseInPacket++;
                                            }
                                            catch (TimeoutException)
                                            {
                                                ////需要试着多读取几次
                                            }
                                            if (needNum > 0)//////如果未读完,需要停下来等待,否则容易发生未读完 导致的10秒
                                            {
                                                // tryReadCount2 counts only misses, so a complete
                                                // response on the first read skips sleeping
                                                // entirely.
                                                System.Threading.Thread.Sleep((++tryReadCount2) * 30);//这里sleep 30*tryReadCount
                                            }
                                        } while (needNum > 0 && tryReadCount2 < tmpv_ReadCountMax_ForCurrentPacket1 && !CancelCommunication);
                                        if (needNum > 0)//////未读尽
                                        {
                                            // A short response here is only logged; the check
                                            // after both read paths turns it into an error.
                                            GlobalUtilityVar.WriteALineToLogFile("ID:20210129_160301-00-...LastPckIsN____x,remainCount____x:" + needNum.ToString());
                                        }
                                        strTempr = "ID:20210129_160301-00-...LastPckIsN -end..";
                                        strTempr += ",remainCount____x:" + needNum.ToString();
                                        strTempr += ",tryReadCount____x:" + tryReadCount2.ToString();
                                        strTempr += ",tmpv_ReadCountMax_ForCurrentPacket1____x:" + tmpv_ReadCountMax_ForCurrentPacket1.ToString();
                                        strTempr += ",CancelCommunication____x:" + CancelCommunication.ToString();
                                        GlobalUtilityVar.WriteALineToLogFile(strTempr);

                                    }
                                    ////2976modified
                                    if (needNum > 0)
                                    {
                                        // A response still short after all reads becomes an
                                        // ExceptionData. The model list picks the wording, and the
                                        // packet number is 1-based, e.g. " (PKG:3/3)" for the last
                                        // of three.
                                        if (GlobalConst.FTN_ReadResponseFailMsg_ForCurrentPacket1__01.Contains("," + ModelName + ","))
                                        {
                                            strTempr = ResourceMine.DownloadFontAsFileConnectError;//"与打印机死机连接失败。必须重新启动打印机电源"
                                        }
                                        else
                                        {
                                            strTempr=ResourceMine.DownloadFontConnectError;//打印机连接失败,请检查接口线
                                        }
                                        strTempr += " (PKG:" + (i + 1).ToString() + "/" + noOfPackets.ToString() + ")";
                                        if (GlobalUtilityVar.GIsDebug)
                                        {
                                            // Debug builds of the message also carry the count of
                                            // bytes still missing.
                                            strTempr += "(,remainCount:" + needNum.ToString() + ",PkgIdx(i+1)/noOfPackets:" + (i + 1).ToString() + "/" + noOfPackets.ToString() + ")";
                                        }
                                        // This throw leaves the resend loop at once, so a missing
                                        // response is not resent the way a rejected one is.
                                        throw new ExceptionData(strTempr, ExceptionAction.All);
                                    }
                                    //2905
                                    isWifiRespSuccess = (response[0] == 27 && response[1] == 28 && response[2] == 38 && response[7] == 0);
                                    // A response is accepted only when it starts with 27, 28, 38
                                    // and its byte 7 is 0. Otherwise ResponseDataNotOkInPacket
                                    // fires and the loop sends the same packet again.
                                    if (!isWifiRespSuccess)
                                    {
                                        eventArg.EventType = DownloadNoticeEventType.ResponseDataNotOkInPacket;
                                        FireDownloadEvent(eventArg);
                                    }
                                    #endregion
                                }
                                catch (Exception eB)
                                {
                                    // Any exception during an attempt clears the verdict and is
                                    // rethrown. This ends both the resends for this packet and the
                                    // whole transfer.
                                    isWifiRespSuccess = false;
                                    throw eB;
                                }
                            } while (!isWifiRespSuccess && tryCount++ < 3 && (!CancelCommunication));///
                            if (!isWifiRespSuccess)
                            {
                                // Once the resends run out, a byte 7 value of 3 selects the
                                // FileErr message; any other value gives the code-error message.
                                throw new ExceptionData(response[7] == 3 ? ResourceMine.FileErr :
                                    ResourceMine.DownloadFontAsFileCodeError, ExceptionAction.All);
                            }

                            // Totals advance only after acknowledgement. total counts bytes of
                            // this file and downloaded counts bytes across the call; the two are
                            // equal because one file is sent.
                            total += bodyValidSize;
                            downloaded += bodyValidSize;

                            eventArg.EventType = DownloadNoticeEventType.CompleteOnePacket;
                            eventArg.CurrentFilePackageNo = i;
                            eventArg.CurrentFilePackageCount = noOfPackets;
                            eventArg.CurrentDownloadSize = total;
                            eventArg.TotalDownloadedSize = downloaded;
                            // Increments the running package count that was zeroed before the
                            // loop. It is carried in the shared event object, so it accumulates
                            // across packets.
                            eventArg.TotalDownloadedPackageCount += 1;
                            FireDownloadEvent(eventArg);

                        }//for
                    }
                    finally
                    {
                        // Releases the file whether the loop completes, returns on cancel, or
                        // throws.
                        stream.Close();
                    }
                }
                catch (Exception ex)
                {
                    // When cancelled, the exception is not reported, and execution continues into
                    // the finally block and the final result.
                    if (!CancelCommunication)
                    {
                        eventArg.EventType = DownloadNoticeEventType.Error;
                        // The Error event carries the exception's message together with the
                        // exception object itself.
                        eventArg.ErrorMessage = ex is ExceptionData ? ((ExceptionData)ex).Message : ex.Message;
                        eventArg.OccuredException = ex;
                        FireDownloadEvent(eventArg);
                        GlobalUtilityVar.WriteALineToLogFile("ID:20210129_160301-03-...BritetoDown_Dfu_WithDoOtaInPacket____x-end..");
                        return false;
                    }
                }
            }
            finally
            {
                //关闭数据通道
                if (currentPort != null)
                {
                    // The port is closed after every transfer attempt that reached this stage,
                    // including the cancel and error paths.
                    currentPort.ClosePort();
                    // ClosePort is reported only for a successful or cancelled transfer; a failure
                    // that was not cancelled skips it.
                    if (!CancelCommunication && !isWifiRespSuccess)
                    {
                        isLeave = false;
                    }
                    if (isLeave)
                    {
                        eventArg.EventType = DownloadNoticeEventType.ClosePort;//关闭端口
                        FireDownloadEvent(eventArg);
                    }
                }
                // Clearing the cancel flag here lets the next call start uncancelled.
                CancelCommunication = false;
            }//try-catch-finally
            if (!CancelCommunication)
            {
                // When the loop runs to its end, every packet has passed the check, because a
                // packet that fails its resends throws. For an empty file no packet is sent and
                // the result is DownloadFail.
                eventArg.EventType = isWifiRespSuccess ? DownloadNoticeEventType.CompleteDownload : DownloadNoticeEventType.DownloadFail;//外部会使用此信息提示成功或失败
                eventArg.TotalDownloadedSize = downloaded;
                FireDownloadEvent(eventArg);
                GlobalUtilityVar.WriteALineToLogFile("ID:20210129_160301-02-...BritetoDown_Dfu_WithDoOtaInPacket____x-end..");
                return isWifiRespSuccess;
            }
            else
            {
                // This exit and every other exit log a distinct ID suffix, so the log shows which
                // path ended the call.
                GlobalUtilityVar.WriteALineToLogFile("ID:20210129_160301-01-...BritetoDown_Dfu_WithDoOtaInPacket____x-end..");
                return false;
            }
        }
    }
}
