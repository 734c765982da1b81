/*
 * Two firmware download routines send a file to the printer over currentPort in chunks. Each chunk
 * goes out in a framed packet, and the next one is sent only after the printer's reply to the
 * current one has been read and checked. Both routines report every stage through
 * FireDownloadEvent using one reused DownloadNoticeEventArgs. Update_Bin first sends an
 * enter-update command, reopens the port, takes the chunk size from GetBodySize, and frames each
 * chunk with a 29-byte header carrying offset, length and checksum. Update_X1 uses fixed 1024-byte
 * chunks framed with start bytes, a sequence byte, a length, a CRC and an end byte, and checks an
 * 11-byte framed reply. A rejected reply resends the same packet; cancellation, exceptions or a
 * missing reply end the run, and a finally block closes the port and resets CancelCommunication.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;

using BRITETO;
using BRITETO.EntLib.Ports;
using BRITETO.ProvideBase;

namespace BRITETO.Printer
{
    public partial class BasePrinter
    {
        /********************************************************能支持直线打印机X1版本系列的*2**********************************/
        public bool Update_Bin(string fileName)
        {            
            // Update_Bin runs these stages in order: validate the file, probe the port, send the
            // enter_ota command, reopen the port, ask for the chunk size, count the packets, then
            // send each chunk and wait for its reply. It returns true only if the last chunk's
            // reply passed the check. An empty file gives zero packets, so Result stays false and
            // the run ends with an Error event.
            string yErrMsg = "";
            DateTime timeStart_WaitTime = System.DateTime.Now;
            DateTime timeEnd_WaitTime = System.DateTime.Now;

            int TimeSpanSeconds_WaitTime = 0;

            // WaitTime caps the number of backoff sleeps while waiting for a reply to a packet
            // that is not the last one. With 5, the sleeps are 30, 60, 90, 120 and 150 ms, 450 ms
            // in all. With 30, they sum to 30 × 465 = 13950 ms.
            int WaitTime = 5;
            int yReadTimeout = 0;
            int nCreateCrcFailTimeCount = 0;
            WaitTime = 5;
            // The model list is matched with commas on both sides of the name, so only a whole
            // entry in a comma-delimited string that also starts and ends with a comma will match.
            if (GlobalConst.FTN_ReadCountMax_ForCurrentPacket1__03.Contains("," + this.ModelName + ","))
            {
                WaitTime = 30;
            }
            // This one instance is mutated and passed to every event, so fields set for an earlier
            // event are still set when later events fire.
            DownloadNoticeEventArgs noticeArgument = new DownloadNoticeEventArgs();

            // A missing or empty path is reported before the port is touched, so no ClosePort
            // event follows this error.
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                noticeArgument.EventType = DownloadNoticeEventType.Error;
                noticeArgument.ErrorMessage = BRITETO.Printer.PrinterConfigure.ResourceMine.NoSelectedFiles;
                noticeArgument.OccuredException = null;
                FireDownloadEvent(noticeArgument);
                return false;
            }

            int NumberCount = 0;
            long TotalFileSize = 0;
            // This default is overwritten by GetBodySize further down, before any packet is
            // counted or sent.
            int BodySize = 1024;

            long CurrentDownloadSize = 0;
            long TotalDownloadedSize = 0;
            bool Result = false;
            bool portOpened = false;

            #region //计算下载文件的个数和大小,以便在界面上显示
            int yResult = 0;
            string yResTip = "";
            string yLogError = "";

            // If the port is closed, it is opened once and closed again as a probe. An exception
            // from the probe ends the update with an error that carries the port's result tip.
            if (!currentPort.IsOpen)
            {
                try
                {
                    currentPort.OpenThePort(false, ref yResult, ref yResTip, ref yLogError);
                }
                catch (System.Exception e1)
                {
                    yErrMsg = @"(ERRNO:20201223_154200)" + "Exception:Open Port Fail!" + ",ResTip:" + yResTip + ",Msg:" + e1.Message;
                    noticeArgument.EventType = DownloadNoticeEventType.Error;
                    noticeArgument.ErrorMessage = yErrMsg;
                    noticeArgument.OccuredException = null;
                    FireDownloadEvent(noticeArgument);
                    return false;
                }
                // The probe closes the port again, so the enter_ota command below goes through the
                // port as InitPortForDownloadFonts leaves it whenever the probe succeeded.
                if (currentPort.IsOpen) currentPort.ClosePort();
            }
            portOpened = currentPort.IsOpen;
            portOpened = currentPort.IsOpen;
            if (!portOpened)
            {
                this.InitPortForDownloadFonts();
            }

            byte[] enter_ota_byte;
            // The command begins with the same three bytes as the packet header built in the loop
            // below and ends with CR LF. After it is written, the port is closed and reopened in
            // one of the two branches below.
            enter_ota_byte = System.Text.Encoding.GetEncoding("ASCII").GetBytes("\x1b\x1c&" + " V1 do \"enter_ota\"\r\n");
            currentPort.WriteData(enter_ota_byte, 0, enter_ota_byte.Length);

            // For listed models, the M_SetCurBriteto1 delegate may return another printer. Only
            // when it reports 1 is that printer's port taken over, and every later write and read
            // uses that port.
            if (GlobalCmnVar.ContainsBritetoName(ModelName, GlobalConst.FTN_SetCurBritetoWhenPVDiff_IsY))
            {
                if (this.M_SetCurBriteto1 != null)
                {
                    int M_Result000 = 0;
                    BRITETO.Printer.BasePrinter M_Result001 = null;
                    this.M_SetCurBriteto1(ref M_Result000, ref M_Result001);
                    if (M_Result000 == 1)
                    {
                        this.currentPort = M_Result001.currentPort;
                    }
                }
            }
            int i = 0;
            // Listed models get a fixed ten-second wait followed by up to about twenty seconds of
            // reopen attempts. Other models go straight to up to ten reopen attempts one second
            // apart.
            if (GlobalConst.FTN_V1DoEnterOta_WaitTime_01.Contains("," + this.ModelName + ","))
            {
                timeStart_WaitTime = System.DateTime.Now;
                // Each of the ten one-second waits fires an OtherInfo event whose text carries the
                // seconds elapsed since the wait began.
                for (i = 0; i <= 9; i++)
                {
                    Thread.Sleep(1000);
                    try
                    {
                        noticeArgument.EventType = DownloadNoticeEventType.OtherInfo;
                        timeEnd_WaitTime = System.DateTime.Now;
                        noticeArgument.SpanSeconds_1 = GlobalCmnVar.GetDateTimeSpanSeconds(timeStart_WaitTime, timeEnd_WaitTime);
                        yErrMsg = GlobalLangVar.SLang_All_00210082_51 + @" (" + noticeArgument.SpanSeconds_1.ToString() + @"s)";
                        // The global message is set only for the length of the event call. The
                        // finally block clears it and the args field, even when a handler throws.
                        GlobalCmnDalnerixVar.M_DownThdEvent_OtherInfo_S1 = yErrMsg;
                        noticeArgument.DownThdEvent_OtherInfo_S1 = yErrMsg;
                        FireDownloadEvent(noticeArgument);
                    }
                    finally
                    {
                        noticeArgument.DownThdEvent_OtherInfo_S1 = "";
                        GlobalCmnDalnerixVar.M_DownThdEvent_OtherInfo_S1 = "";
                    }
                }

                timeStart_WaitTime = System.DateTime.Now;

                // Each pass reports progress, then closes and reopens the port. The first open
                // that does not throw ends the loop, and a failed open is ignored so the loop can
                // try again.
                while (true)
                {
                    try
                    {
                        noticeArgument.EventType = DownloadNoticeEventType.OtherInfo;

                        timeEnd_WaitTime = System.DateTime.Now;
                        noticeArgument.SpanSeconds_1 = GlobalCmnVar.GetDateTimeSpanSeconds(timeStart_WaitTime, timeEnd_WaitTime);
                        yErrMsg = GlobalLangVar.SLang_All_00210082_51 + @" (" + noticeArgument.SpanSeconds_1.ToString() + @"s)";
                        GlobalCmnDalnerixVar.M_DownThdEvent_OtherInfo_S1 = yErrMsg;
                        noticeArgument.DownThdEvent_OtherInfo_S1 = yErrMsg;
                        FireDownloadEvent(noticeArgument);
                    }
                    finally
                    {
                        noticeArgument.DownThdEvent_OtherInfo_S1 = "";
                        GlobalCmnDalnerixVar.M_DownThdEvent_OtherInfo_S1 = "";
                    }

                    try
                    {
                        if (this.currentPort.IsOpen) this.currentPort.ClosePort();
                        this.currentPort.OpenPort();
                        break;
                    }
                    catch
                    {
                    }
                    timeEnd_WaitTime = System.DateTime.Now;
                    TimeSpanSeconds_WaitTime = GlobalCmnVar.GetDateTimeSpanSeconds(timeStart_WaitTime, timeEnd_WaitTime);
                    // After more than 20 seconds without a successful open, the loop gives up. The
                    // final open check below then either opens the port or reports the error.
                    if (TimeSpanSeconds_WaitTime > 20)
                    {
                        break;
                    }
                    Thread.Sleep(1000);
                }

                timeEnd_WaitTime = System.DateTime.Now;
                TimeSpanSeconds_WaitTime = GlobalCmnVar.GetDateTimeSpanSeconds(timeStart_WaitTime, timeEnd_WaitTime);
                GlobalCmnVar.TempLog(TimeSpanSeconds_WaitTime.ToString());
            }
            else
            {
                // Without the long wait, the port is closed and up to ten opens are tried one
                // second apart. If all ten fail, the loop ends silently and the check below
                // handles it.
                this.currentPort.ClosePort();
                for (i = 0; i < 10; i++)
                {
                    Thread.Sleep(1000);
                    try
                    {
                        this.currentPort.OpenPort();
                        break;
                    }
                    catch
                    {
                    }
                }
            }

            // If the reopen loops never succeeded, this tries once more so the failure gets a
            // reportable error. On success the port stays open for the packet writes below.
            if (!currentPort.IsOpen)
            {
                yResult = 0;
                yResTip = "";
                yLogError = "";
                try
                {
                    currentPort.OpenThePort(false, ref yResult, ref yResTip, ref yLogError);
                }
                catch (System.Exception e1)
                {
                    yErrMsg = @"(ERRNO:20201223_163102)" + "Exception:Open Port Fail!" + ",ResTip:" + yResTip + ",Msg:" + e1.Message;
                    noticeArgument.EventType = DownloadNoticeEventType.Error;
                    noticeArgument.ErrorMessage = yErrMsg;
                    noticeArgument.OccuredException = null;
                    FireDownloadEvent(noticeArgument);
                    return false;
                }
            }

            //**************************************
            #region 关键是 设置此 for()方法中的值的处理，也可以直接 得到 this.currentPort 的值即可
            if(GlobalUtilityVar.GIsDebug)
            {
                // In debug runs only, the port swap is done again after the reopen, and the
                // swapped port is opened directly. Any failure here is ignored, so a port that did
                // not open only shows up at the first write.
                if (GlobalCmnVar.ContainsBritetoName(ModelName, GlobalConst.FTN_SetCurBritetoWhenPVDiff_IsY))
                {
                    if (this.M_SetCurBriteto1 != null)
                    {
                        int M_Result000 = 0;
                        BRITETO.Printer.BasePrinter M_Result001 = null;
                        this.M_SetCurBriteto1(ref M_Result000, ref M_Result001);
                        if (M_Result000 == 1)
                        {
                            this.currentPort = M_Result001.currentPort;
                            yResult = 0;
                            yResTip = "";
                            yLogError = "";
                            try
                            {
                                M_Result001.currentPort.OpenThePort(false, ref yResult, ref yResTip, ref yLogError);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            #endregion
            //**************************************


            this.ReadOldData();

            // The returned value becomes the chunk size used both for the packet count and for
            // slicing the file into packets.
            BodySize = GetBodySize(true);
            // A body size of 0 from the printer aborts the update, with the port closed as at
            // the other exits. Without this check the packet count below would divide by zero.
            if (BodySize == 0)
            {
                currentPort.ClosePort();
                noticeArgument.EventType = DownloadNoticeEventType.Error;
                noticeArgument.ErrorMessage = BRITETO.Printer.PrinterConfigure.ResourceMine.ReadDataNotSucess;
                noticeArgument.OccuredException = null;
                FireDownloadEvent(noticeArgument);
                return false;
            }
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                // The packet count is the file length divided by the chunk size, rounded up. For
                // example, 2500 bytes with a chunk size of 1024 gives Ceiling(2.44) = 3 packets.
                NumberCount = NumberCount + Convert.ToInt32(Math.Ceiling(Convert.ToDouble(fs.Length) / Convert.ToDouble(BodySize)));
                TotalFileSize = TotalFileSize + fs.Length;
            }

            // CountPackets reports the totals before the OpenPort, StartDownload and Downloading
            // events, so a progress display can be sized first.
            noticeArgument.EventType = DownloadNoticeEventType.CountPackets;
            noticeArgument.FileCount = 1;
            noticeArgument.TotalFileSize = TotalFileSize;
            noticeArgument.TotalPackageCount = NumberCount;
            FireDownloadEvent(noticeArgument);

            #endregion
            try
            {
                byte[] rtBuf2;
                int M_index;
                byte tsk_sMedPacketSize;

                noticeArgument.EventType = DownloadNoticeEventType.OpenPort;
                FireDownloadEvent(noticeArgument);

                byte[] yTxData = null;
                int nCallCount = 0;

                //**********************************************/
                noticeArgument.EventType = DownloadNoticeEventType.StartDownload;
                FireDownloadEvent(noticeArgument);

                //开始下载文件
                noticeArgument.EventType = DownloadNoticeEventType.Downloading;
                noticeArgument.TotalDownloadedSize = 0;
                noticeArgument.TotalDownloadedPackageCount = 0;

                // The header takes 29 bytes: 17 bytes of fixed command text, then a 4-byte offset,
                // a 4-byte length and a 4-byte checksum. The file data starts at byte 29.
                tsk_sMedPacketSize = 29;
                rtBuf2 = null;
                // Each reply is read into exactly 8 bytes. Fewer bytes after the wait counts as a
                // connection error.
                rtBuf2 = new Byte[8];

                // Returning here still runs the finally block, so the port is closed and ClosePort
                // is reported.
                if (CancelCommunication)
                    return false;

                Result = false;

                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    int maxI = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(fs.Length) / Convert.ToDouble(BodySize)));
                    noticeArgument.EventType = DownloadNoticeEventType.Downloading;

                    // Only a backslash is taken as a path separator. A name whose only backslash
                    // is at index 0 is shown in full.
                    int tmpPos = fileName.LastIndexOf("\\");
                    noticeArgument.CurrentFileName = tmpPos > 0 ? fileName.Substring(tmpPos + 1) : fileName;
                    noticeArgument.CurrentFileItemNo = 1;
                    noticeArgument.CurrentFileSize = fs.Length;
                    noticeArgument.CurrentFilePackageCount = maxI;
                    noticeArgument.CurrentFilePackageNo = 0;
                    noticeArgument.CurrentDownloadSize = 0;
                    FireDownloadEvent(noticeArgument);

                    // yX1 holds the bytes not yet sliced off, and yX2 is this packet's chunk
                    // length. For 2500 bytes and chunks of 1024, yX2 runs 1024, 1024, 452.
                    int yX1 = (int)(fs.Length);
                    CurrentDownloadSize = 0;
                    int yX2 = 0;
                    for (i = 0; i < maxI; i++)
                    {
                        if (CancelCommunication)
                        {
                            return false;
                        }

                        // A chunk is full while more than one chunk's worth remains. Otherwise the
                        // rest becomes the last chunk, and yX1 is no longer reduced because the
                        // loop ends after it.
                        if (yX1 > BodySize)
                        {
                            yX2 = BodySize;
                            yX1 -= yX2;
                        }
                        else
                        {
                            yX2 = yX1;
                        }
                        yTxData = null;
                        // The packet is header plus chunk. For a full 1024-byte chunk that is 29 +
                        // 1024 = 1053 bytes.
                        yTxData = new Byte[tsk_sMedPacketSize + yX2];

                        // Bytes 0 to 16 are a fixed command prefix ending in CR LF. It is
                        // identical in every packet, and only the fields from byte 17 on change.
                        yTxData[0] = 0x1b;
                        yTxData[1] = 0x1c;
                        yTxData[2] = (byte)(0x26);
                        yTxData[3] = (byte)(0x20);
                        yTxData[4] = (byte)('V');
                        yTxData[5] = (byte)('1');
                        yTxData[6] = (byte)(0x20);
                        yTxData[7] = (byte)('d');
                        yTxData[8] = (byte)('o');
                        yTxData[9] = (byte)(0x20);
                        yTxData[10] = (byte)('\"');
                        yTxData[11] = (byte)('o');
                        yTxData[12] = (byte)('t');
                        yTxData[13] = (byte)('a');
                        yTxData[14] = (byte)('\"');
                        yTxData[15] = (byte)(0x0d);
                        yTxData[16] = (byte)(0x0a);

                        if (yX2 > 0)
                        {
                            // The chunk is read straight from the file into the packet behind the
                            // header, so the stream position advances by one chunk each iteration.
                            fs.Read(yTxData, tsk_sMedPacketSize, yX2);
                        }

                        // The offset field holds the chunk's start position in the file: packet i
                        // starts at i × BodySize, so the third 1024-byte chunk starts at 2048.
                        BRITETO.ProvideBase.ByteArrayUtility.Int32ToByteArray(i * BodySize, yTxData, 17);
                        BRITETO.ProvideBase.ByteArrayUtility.Int32ToByteArray(yX2, yTxData, 21);

                        uint chksum;
                        // The checksum covers only the chunk bytes from offset 29, not the header,
                        // and it is written into the last header field after the offset and length
                        // are set.
                        chksum = CheckSum(yTxData, 29u, (uint)yX2);
                        BRITETO.ProvideBase.ByteArrayUtility.Int32ToByteArray((Int64)chksum, yTxData, 25);

                        // A packet whose reply fails the check is sent again. An exception is not
                        // retried; it goes straight to the outer catch.
                        nCallCount = 0;
                        do
                        {
                            try
                            {
                                // Clearing the reply buffer before each send keeps bytes from an
                                // earlier reply from passing the check for this one.
                                for (M_index = 0; M_index < rtBuf2.Length; M_index++)
                                {
                                    rtBuf2[M_index] = 0;
                                }

                                try
                                {
                                    GlobalUtilityVar.TempLog(this.currentPort.PortType);
                                    // USB and Ethernet ports are written through WriteTheData.
                                    // That call reports a result in yReadTimeout, which is added
                                    // to the error text if the write throws.
                                    if(this.currentPort.PortType== GlobalConstVar.PortType_WhenCmd_USB || this.currentPort.PortType == GlobalConstVar.PortType_WhenCmd_ETH)                                        
                                    {
                                        this.currentPort.WriteTheData(yTxData, 0, yTxData.Length, ref yReadTimeout);
                                    }
                                    else
                                    {
                                        this.currentPort.WriteData(yTxData, 0, yTxData.Length);
                                    }
                                }
                                catch (System.Exception e1)
                                {
                                    // A write failure is rethrown as a plain Exception whose
                                    // message holds the error id and the original message, and
                                    // this ends the whole download.
                                    yErrMsg = "ERRORID:20210419_141200";
                                    if (this.currentPort.PortType== GlobalConstVar.PortType_WhenCmd_USB || this.currentPort.PortType == GlobalConstVar.PortType_WhenCmd_ETH)                                        
                                    {
                                        yErrMsg = yErrMsg + @",LastResult:" + yReadTimeout.ToString() + @",Desc:" + GlobalLangVar.SLang_All_00210143_11;
                                    }
                                    yErrMsg = yErrMsg + ",Msg:" + e1.Message;
                                    throw (new Exception(yErrMsg));
                                }


                                int yMM00=0;
                                int yNowLen = 0;
                                // ySurLen counts reply bytes still missing, and yNowLen is where
                                // the next read writes into rtBuf2. Partial reads build up the
                                // reply until ySurLen reaches 0.
                                int ySurLen = rtBuf2.Length;
                                int nCallTime = 0;
                                timeStart_WaitTime = System.DateTime.Now;
                                TimeSpanSeconds_WaitTime = 0;

                                nCreateCrcFailTimeCount = 0;
                                // The last packet waits longer: 500 ms, then up to 30 reads each
                                // preceded by another 500 ms, so about 15.5 s plus the port's own
                                // read timeouts.
                                if (i == maxI - 1)
                                {
                                    PublicFunction.delay(500);
                                    for (int M_Index01 = 0; M_Index01 < 30; M_Index01++)
                                    {
                                        PublicFunction.delay(500);
                                        try
                                        {
                                            // From the third read that returned data onward, each
                                            // pass reports a ReadResponseInPacket event with the
                                            // elapsed seconds and the packet number. A timed-out
                                            // read does not raise nCallTime.
                                            if (nCallTime >= 2)
                                            {
                                                timeEnd_WaitTime = System.DateTime.Now;
                                                TimeSpanSeconds_WaitTime = GlobalCmnVar.GetDateTimeSpanSeconds(timeStart_WaitTime, timeEnd_WaitTime);
                                                noticeArgument.EventType = DownloadNoticeEventType.ReadResponseInPacket;
                                                noticeArgument.SpanSeconds_ReadResponseInPacket = TimeSpanSeconds_WaitTime;
                                                noticeArgument.ReadTimeNum_ReadResponseInPacket = nCallTime;
                                                noticeArgument.CurrentFilePackageCount = maxI;
                                                noticeArgument.CurrentFilePackageNo = i;
                                                FireDownloadEvent(noticeArgument);
                                            }

                                            yMM00 = 0;
                                            try
                                            {
                                                // A timeout from ReadData is swallowed and the loop
                                                // tries again. Any other read exception is wrapped
                                                // with an error id and ends the download.
                                                yMM00 = yMM00 + this.currentPort.ReadData(rtBuf2, yNowLen, ySurLen);
                                            }
                                            catch (System.Exception e1) when (!(e1 is System.TimeoutException))
                                            {
                                                yErrMsg = "ERRORID:20210419_141202" + ",Msg:" + e1.Message;
                                                throw (new Exception(yErrMsg));
                                            }
                                            yNowLen = yNowLen + yMM00;
                                            ySurLen = ySurLen - yMM00;
                                            nCallTime++;
                                            if (ySurLen == 0)
                                            {
                                                break;
                                            }
                                        }
                                        catch (System.TimeoutException)
                                        {
                                        }
                                    }
                                }
                                else
                                {
                                    // For packets other than the last, the loop reads until the
                                    // reply is complete, WaitTime backoff sleeps have passed, or
                                    // the run is cancelled.
                                    do
                                    {
                                        try
                                        {
                                            if (nCallTime >= 2)
                                            {
                                                timeEnd_WaitTime = System.DateTime.Now;
                                                TimeSpanSeconds_WaitTime = GlobalCmnVar.GetDateTimeSpanSeconds(timeStart_WaitTime, timeEnd_WaitTime);
                                                noticeArgument.EventType = DownloadNoticeEventType.ReadResponseInPacket;
                                                noticeArgument.SpanSeconds_ReadResponseInPacket = TimeSpanSeconds_WaitTime;
                                                noticeArgument.ReadTimeNum_ReadResponseInPacket = nCallTime;
                                                noticeArgument.CurrentFilePackageCount =maxI;
                                                noticeArgument.CurrentFilePackageNo = i;
                                                FireDownloadEvent(noticeArgument);
                                            }


                                            yMM00 = 0;
                                            try
                                            {
                                                yMM00 = yMM00 + this.currentPort.ReadData(rtBuf2, yNowLen, ySurLen);
                                            }
                                            catch (System.Exception e1) when (!(e1 is System.TimeoutException))
                                            {
                                                yErrMsg = "ERRORID:20210419_141203" + ",Msg:" + e1.Message;
                                                throw (new Exception(yErrMsg));
                                            }
                                            yNowLen = yNowLen + yMM00;
                                            ySurLen = ySurLen - yMM00;
                                            nCallTime++;
                                        }
                                        catch (System.TimeoutException)
                                        {
                                        }
                                        if (ySurLen > 0)
                                        {
                                            // The counter is raised before the sleep, so the waits
                                            // grow 30, 60, 90 ms and so on. The loop condition
                                            // then stops after the WaitTime-th sleep.
                                            Thread.Sleep((++nCreateCrcFailTimeCount) * 30);
                                        }
                                    } while ((ySurLen > 0) && (nCreateCrcFailTimeCount < WaitTime) && (!this.CancelCommunication));
                                }


                                // An incomplete reply is thrown as an ExceptionData connection
                                // error rather than retried, because the catch below rethrows it.
                                if (ySurLen > 0)
                                {
                                    throw new BRITETO.ProvideBase.ExceptionData(BRITETO.Printer.PrinterConfigure.ResourceMine.DownloadFontConnectError, BRITETO.ProvideBase.ExceptionAction.All);
                                }


                                // A reply is accepted when its first three bytes match the start
                                // of the packet header and byte 7 is zero. Bytes 3 to 6 are not
                                // checked.
                                Result = ((rtBuf2[0] == 0x1b) && (rtBuf2[1] == 0x1c)
                                        && ((byte)rtBuf2[2] == 0x26) && ((byte)rtBuf2[7] == 0x00));
                            }
                            catch (System.Exception ex)
                            {
                                Result = false;
                                throw ex;
                            }

                            // The post-increment allows three resends: nCallCount goes 0→1, 1→2
                            // and 2→3 on failures one to three, and the fourth failure sees 3 < 3
                            // as false. That is at most four sends per packet.
                            if ((!Result) && (nCallCount++ < 3) && (!this.CancelCommunication))
                            {
                            }
                            else
                            {
                                break;
                            }
                        }
                        while (true);

                        if (!Result)
                        {
                            // After the last attempt fails, a status byte of 3 at index 7 picks
                            // the FileErr message. Any other value gives the file-code error.
                            throw new BRITETO.ProvideBase.ExceptionData(((byte)rtBuf2[7] == 3) ? BRITETO.Printer.PrinterConfigure.ResourceMine.FileErr : BRITETO.Printer.PrinterConfigure.ResourceMine.DownloadFontAsFileCodeError, BRITETO.ProvideBase.ExceptionAction.All);
                        }

                        // The totals grow only after an accepted reply, so a packet that fails
                        // never counts toward the progress sizes.
                        CurrentDownloadSize = CurrentDownloadSize + yX2;
                        TotalDownloadedSize = TotalDownloadedSize + yX2;

                        noticeArgument.EventType = DownloadNoticeEventType.CompleteOnePacket;
                        noticeArgument.CurrentFilePackageNo = i;
                        noticeArgument.CurrentDownloadSize = CurrentDownloadSize;
                        noticeArgument.TotalDownloadedSize = TotalDownloadedSize;
                        // The package count is kept on the shared args object and raised once per
                        // accepted packet.
                        noticeArgument.TotalDownloadedPackageCount = noticeArgument.TotalDownloadedPackageCount + 1;
                        FireDownloadEvent(noticeArgument);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception during a cancelled run is not reported here. Execution falls
                // through to the finally block and then to the result report below, where Result
                // is false.
                if (!CancelCommunication)
                {
                    noticeArgument.EventType = DownloadNoticeEventType.Error;
                    noticeArgument.ErrorMessage = ex is ExceptionData ? ((ExceptionData)ex).Message : ex.Message;
                    noticeArgument.OccuredException = ex;
                    FireDownloadEvent(noticeArgument);
                    return false;
                }
            }
            finally
            {
                if (currentPort != null)
                {
                    // The finally block runs after the Error event on failure, so handlers see
                    // Error before ClosePort. Clearing CancelCommunication here leaves the next
                    // run uncancelled.
                    currentPort.ClosePort();
                    noticeArgument.EventType = DownloadNoticeEventType.ClosePort;
                    FireDownloadEvent(noticeArgument);
                }
                CancelCommunication = false;
            }

            // This is reached after a normal end of the loop or a swallowed exception. Complete is
            // reported only when the last reply passed the check.
            if (!CancelCommunication)
            {
                noticeArgument.EventType = Result ? DownloadNoticeEventType.Complete : DownloadNoticeEventType.Error;
                noticeArgument.TotalDownloadedSize = TotalDownloadedSize;
                FireDownloadEvent(noticeArgument);
                return Result;
            }
            else
            {
                return false;
            }
        }


        public bool Update_X1(string fileName)
        {
            // Update_X1 sends the file through the port as it is left by InitPortForDownloadFonts
            // or as already open. It sends no enter-update command, reopens nothing and does not
            // ask for a chunk size. As in Update_Bin, an empty file gives zero packets and ends
            // with an Error event.
            DownloadNoticeEventArgs noticeArgument = new DownloadNoticeEventArgs();

            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                noticeArgument.EventType = DownloadNoticeEventType.Error;
                noticeArgument.ErrorMessage = BRITETO.Printer.PrinterConfigure.ResourceMine.NoSelectedFiles;
                noticeArgument.OccuredException = null;
                FireDownloadEvent(noticeArgument);
                return false;
            }

            int NumberCount = 0;
            long TotalFileSize = 0;
            // The chunk size here stays at 1024 for the whole run, so a 2500-byte file gives 3
            // packets of 1024, 1024 and 452 bytes.
            int BodySize = 1024;

            long CurrentDownloadSize = 0;
            long TotalDownloadedSize = 0;
            bool Result = false;
            bool portOpened = false;

            portOpened = currentPort.IsOpen;
            if (!portOpened)
            {
                this.InitPortForDownloadFonts();
            }

            // ReadOldData is still called before counting, but unlike Update_Bin no GetBodySize
            // call follows it.
            this.ReadOldData();

            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                NumberCount = NumberCount + Convert.ToInt32(Math.Ceiling(Convert.ToDouble(fs.Length) / Convert.ToDouble(BodySize)));
                TotalFileSize = TotalFileSize + fs.Length;
            }

            noticeArgument.EventType = DownloadNoticeEventType.CountPackets;
            noticeArgument.FileCount = 1;
            noticeArgument.TotalFileSize = TotalFileSize;
            noticeArgument.TotalPackageCount = NumberCount;
            FireDownloadEvent(noticeArgument);

            try
            {
                noticeArgument.EventType = DownloadNoticeEventType.OpenPort;
                FireDownloadEvent(noticeArgument);


                byte[] yTxData = null;
                int nCallCount = 0;

                //**********************************************/
                noticeArgument.EventType = DownloadNoticeEventType.StartDownload;
                FireDownloadEvent(noticeArgument);

                //开始下载文件
                noticeArgument.EventType = DownloadNoticeEventType.Downloading;
                noticeArgument.TotalDownloadedSize = 0;
                noticeArgument.TotalDownloadedPackageCount = 0;

                // Frame overhead is 10 bytes: 2 start bytes, 1 sequence byte, a 2-byte length, a
                // 4-byte CRC and 1 end byte around the chunk.
                byte tsk_sMedPacketSize = 10;
                byte[] rtBuf2 = null;
                // The reply is an 11-byte frame with the same layout as the request and a 1-byte
                // body.
                rtBuf2 = new Byte[11];
                if (CancelCommunication) return false;

                Result = false;

                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    int i;
                    int maxI = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(fs.Length) / Convert.ToDouble(BodySize)));
                    noticeArgument.EventType = DownloadNoticeEventType.Downloading;

                    int tmpPos = fileName.LastIndexOf("\\");
                    noticeArgument.CurrentFileName = tmpPos > 0 ? fileName.Substring(tmpPos + 1) : fileName;
                    noticeArgument.CurrentFileItemNo = 1;
                    noticeArgument.CurrentFileSize = fs.Length;
                    noticeArgument.CurrentFilePackageCount = maxI;
                    noticeArgument.CurrentFilePackageNo = 0;
                    noticeArgument.CurrentDownloadSize = 0;
                    FireDownloadEvent(noticeArgument);

                    int yX1 = (int)fs.Length;
                    CurrentDownloadSize = 0;
                    int yX2 = 0;
                    for (i = 0; i < maxI; i++)
                    {
                        if (CancelCommunication) return false;

                        if (yX1 > BodySize)
                        {
                            yX2 = BodySize;
                            yX1 -= yX2;
                        }
                        else
                        {
                            yX2 = yX1;
                        }
                        yTxData = null;
                        yTxData = new Byte[tsk_sMedPacketSize + yX2];

                        // The frame opens with two 0x02 bytes and is closed further down by a 0x03
                        // byte after the CRC.
                        yTxData[0] = 0x02;
                        yTxData[1] = 0x02;
                        // The sequence byte is i + 1 cast to a byte, so packets are numbered from
                        // 1, and packet 256 carries 0.
                        yTxData[2] = (byte)(i + 1);
                        // The chunk length is written as two bytes at offsets 3 and 4, in the byte
                        // order BitConverter uses on the running machine.
                        UInt16 yTmp = (UInt16)yX2;
                        byte[] bytes = BitConverter.GetBytes(yTmp);
                        Array.Copy(bytes, 0, yTxData, 3, bytes.Length);
                        byte[] yByte1 = new byte[yX2];
                        if (yX2 > 0) fs.Read(yByte1, 0, yX2);
                        // The chunk goes to offset 5 (10 − 5), right after the length field. For a
                        // 1024-byte chunk it occupies offsets 5 to 1028.
                        Array.Copy(yByte1, 0, yTxData, tsk_sMedPacketSize - 5, yX2);
                        //计算crc
                        UInt32 crc;
                        // The CRC starts from this fixed value, and the same start value is used
                        // below to check the printer's reply.
                        crc = 0x35769521;
                        crc = crc32_GDL(crc, yByte1, (UInt32)(yByte1.Length));

                        byte[] bytes1 = BitConverter.GetBytes(crc);
                        // The CRC covers only the chunk bytes. It sits right after them: at offset
                        // 1029 for a 1024-byte chunk, so the end byte lands at 1033 in a 1034-byte
                        // frame.
                        Array.Copy(bytes1, 0, yTxData, tsk_sMedPacketSize - 5 + yX2, bytes1.Length);

                        yTxData[tsk_sMedPacketSize - 1 + yX2] = 0x03;

                        nCallCount = 0;
                        do
                        {
                            try
                            {
                                for (int M_index = 0; M_index < rtBuf2.Length; M_index++)
                                {
                                    rtBuf2[M_index] = 0;
                                }

                                // Every port type is written through WriteData here, with no
                                // separate USB or Ethernet path.
                                this.currentPort.WriteData(yTxData, 0, yTxData.Length);


                                int yMM00;
                                int yNowLen = 0;
                                int ySurLen = rtBuf2.Length;
                                int nCallTime = 0;
                                // As in Update_Bin, the last packet gets a 500 ms delay and up to
                                // 30 further reads 500 ms apart, while earlier packets use the
                                // short backoff.
                                if (i == maxI - 1)
                                {
                                    PublicFunction.delay(500);
                                    for (int M_Index01 = 0; M_Index01 < 30; M_Index01++)
                                    {
                                        PublicFunction.delay(500);
                                        try
                                        {
                                            yMM00 = 0;
                                            yMM00 = yMM00 + this.currentPort.ReadData(rtBuf2, yNowLen, ySurLen);
                                            yNowLen = yNowLen + yMM00;
                                            ySurLen = ySurLen - yMM00;
                                            if (ySurLen == 0) break;
                                        }
                                        catch (System.TimeoutException)
                                        {
                                        }
                                    }
                                }
                                else
                                {
                                    // Non-timeout read exceptions are not caught here, so they
                                    // leave through the catch below and end the download.
                                    do
                                    {
                                        try
                                        {
                                            yMM00 = 0;
                                            yMM00 = yMM00 + this.currentPort.ReadData(rtBuf2, yNowLen, ySurLen);
                                            yNowLen = yNowLen + yMM00;
                                            ySurLen = ySurLen - yMM00;
                                        }
                                        catch (System.TimeoutException)
                                        {
                                        }
                                        // The backoff is fixed at five rounds here: 30 + 60 + 90 +
                                        // 120 + 150 = 450 ms at most per packet.
                                        if (ySurLen > 0) Thread.Sleep((++nCallTime) * 30);
                                    } while ((ySurLen > 0) && (nCallTime < 5) && (!this.CancelCommunication));
                                }
                                // Each field check clears Result independently, so the reply must
                                // pass all of them, and the checks run before the completeness
                                // check below.
                                Result = true;
                                if (rtBuf2[0] != 2) Result = false;
                                if (rtBuf2[1] != 2) Result = false;
                                if (rtBuf2[2] != (byte)(i + 1)) Result = false;
                                if (rtBuf2[10] != 3) Result = false;
                                // The reply's length field at offsets 3 and 4 must say one data
                                // byte.
                                UInt16 yFrameDataLen = BitConverter.ToUInt16(rtBuf2, 3);
                                if (yFrameDataLen != 1) Result = false;
                                byte[] yChkData = new byte[1];
                                // The one data byte sits at offset 5. It is fed to the CRC and
                                // also has to be zero to pass the status check below.
                                yChkData[0] = rtBuf2[3 + 3 - 1];
                                //crc
                                crc = 0x35769521;
                                crc = crc32_GDL(crc, yChkData, (UInt32)(yChkData.Length));

                                // The reply's CRC at offsets 6 to 9 has to match the CRC of its
                                // data byte, computed with the same start value as for the
                                // request.
                                if (crc != BitConverter.ToUInt32(rtBuf2, 6)) Result = false;
                                if (rtBuf2[3 + 2] != 0) Result = false;
                                // A short reply is thrown as a connection error, which the catch
                                // rethrows, so it is not retried.
                                if (ySurLen > 0)
                                {
                                    throw new BRITETO.ProvideBase.ExceptionData(BRITETO.Printer.PrinterConfigure.ResourceMine.DownloadFontConnectError, BRITETO.ProvideBase.ExceptionAction.All);
                                }
                            }
                            catch (System.Exception ex)
                            {
                                Result = false;
                                throw ex;
                            }

                            // Same retry rule as Update_Bin: up to three resends of the unchanged
                            // frame, four sends in all, stopping early on cancellation.
                            if ((!Result) && (nCallCount++ < 3) && !CancelCommunication)
                            {
                            }
                            else
                            {
                                break;
                            }
                        }
                        while (true);

                        if (!Result)
                        {
                            // Every rejected reply gives the same connection error here, with no
                            // status byte used to pick the message.
                            throw new BRITETO.ProvideBase.ExceptionData(BRITETO.Printer.PrinterConfigure.ResourceMine.DownloadFontConnectError, BRITETO.ProvideBase.ExceptionAction.All);
                        }

                        CurrentDownloadSize = CurrentDownloadSize + yX2;
                        TotalDownloadedSize = TotalDownloadedSize + yX2;

                        noticeArgument.EventType = DownloadNoticeEventType.CompleteOnePacket;
                        noticeArgument.CurrentFilePackageNo = i;
                        noticeArgument.CurrentDownloadSize = CurrentDownloadSize;
                        noticeArgument.TotalDownloadedSize = TotalDownloadedSize;
                        noticeArgument.TotalDownloadedPackageCount = noticeArgument.TotalDownloadedPackageCount + 1;
                        FireDownloadEvent(noticeArgument);
                    }
                }
            }
            catch (Exception ex)
            {
                // As in Update_Bin, a cancelled run skips this Error report and falls through to
                // the result report after the finally block.
                if (!CancelCommunication)
                {
                    noticeArgument.EventType = DownloadNoticeEventType.Error;
                    noticeArgument.ErrorMessage = ex is ExceptionData ? ((ExceptionData)ex).Message : ex.Message;
                    noticeArgument.OccuredException = ex;
                    FireDownloadEvent(noticeArgument);
                    return false;
                }
            }
            finally
            {
                // The port is closed even when it was already open before the call, and ClosePort
                // is reported after any Error event.
                if (currentPort != null)
                {
                    currentPort.ClosePort();
                    noticeArgument.EventType = DownloadNoticeEventType.ClosePort;
                    FireDownloadEvent(noticeArgument);
                }
                CancelCommunication = false;
            }

            // CancelCommunication was cleared in the finally block, so the outcome depends on
            // Result: Complete only when the last frame's reply passed every check.
            if (!CancelCommunication)
            {
                noticeArgument.EventType = Result ? DownloadNoticeEventType.Complete : DownloadNoticeEventType.Error;
                noticeArgument.TotalDownloadedSize = TotalDownloadedSize;
                FireDownloadEvent(noticeArgument);
                return Result;
            }
            else
            {
                return false;
            }
        }
    }
}
