/*
 * Sends a font file to the printer on currentPort, in two variants with the same shape. Each
 * variant counts the packets and reports the count, opens the port only if it was closed, then
 * sends a model-dependent start command and needs a two-byte "OK" reply within two tries. The file
 * then goes out in packets made of a 10-byte header, a data area of 1024, 2048 or 4096 bytes, and
 * a 2-byte checksum. Each packet must be answered by a 12-byte reply that repeats its first eight
 * bytes, and a packet is sent at most four times. Progress and results go out through
 * FireDownloadEvent, and the shared CancelCommunication flag is polled between steps.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using BRITETO.EntLib.Ports;
using BRITETO.ProvideBase;
using BRITETO.Printer.PrinterConfigure;

namespace BRITETO.Printer
{
    public partial class BasePrinter
    {
        #region DownFonts
        #region public bool DownloadFonts(string fileName)
        /// <summary>
        /// Returns true only when the handshake succeeded and every packet got a valid reply,
        /// because any packet left unacknowledged throws before the next one is sent. A missing
        /// file, an empty file, an early cancel return or an exception raised while not cancelled
        /// gives false. The port is closed afterwards only if this call opened it.
        /// </summary>
        public bool DownloadFonts(string fileName)
        {
            var t_ErrMessage = "";
            var t_StartDateTime = DateTime.Now;
            var t_EndDateTime = DateTime.Now;
            var t_SpanSeconds_1 = 0;
            var t_ReadTimeNum_ReadResponseInPacket = 0;

            // Pause in milliseconds before reading the reply to every packet after the first. It
            // stays 0 unless the matching UseId flag is set and the configured delay is positive.
            var t_Delay = 0;
            GlobalUtilityVar.WriteALineToLogFile(" ");
            GlobalUtilityVar.WriteALineToLogFile("DownloadFonts____x - begin");

            if (GlobalDalnerixVar.Temp__Curr_DownFileType_FontsLib_Type == GlobalConstVar.CV_DownFileType_FontsLib_WithHexStr_12_46)
            {
            }

            if (M_Temp__DownloadFonts_ReadResponseInPacket_Before_Delay_UseId && M_Temp__DownloadFonts_ReadResponseInPacket_Before_Delay > 0)
            {
                t_Delay = M_Temp__DownloadFonts_ReadResponseInPacket_Before_Delay;
            }

            // One event-args object is reused for every notice in this call, and its fields are
            // set step by step. A field set for an earlier event, such as the file name or the
            // package totals, stays set on later events unless it is overwritten.
            var t_Event = new DownloadNoticeEventArgs();

            // Ends the call before the port is touched. This return comes before the try block, so
            // the finally block does not run and CancelCommunication is not reset on this path.
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                t_Event.EventType = DownloadNoticeEventType.Error;
                t_Event.ErrorMessage = ResourceMine.NoSelectedFiles;
                t_Event.OccuredException = null;
                FireDownloadEvent(t_Event);

                return false;
            }


            //All File Count
            int t_FileCountAll = 0;
            //All File Size
            long t_FileSizeAll = 0;

            //One Packeg Data Size
            int t_OnePackSize = 0;

            // Data bytes per packet. The name is wrapped in commas so that, in a comma-separated
            // list, it matches only a whole entry and not a substring of a longer model name.
            if (GlobalConst.OnePackegIs1024.Contains("," + modelName + ","))
            {
                t_OnePackSize = 1024;
            }
            else
            {
                t_OnePackSize = 2048;
            }

            if (GlobalDalnerixVar.PortType == GlobalConstVar.PortTypeCOM)
            {
                if (GlobalConst.FTN_DownloadFonts_Comm_PM281_K.Contains("," + modelName + ","))
                {
                }

            }
            var t_TotalDownloadedSize = 0L;
            var t_IsTransEnd = false;
            // Records who owns the port. If it was already open, the caller owns it and the
            // finally block leaves it open; otherwise this call opens it and closes it again.
            var t_Port_IsOpen = currentPort.IsOpen;
            var t_IsWrite0Byte1024 = false;

            using (var t_FS = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                // The packet count is the ceiling of the size over the pack size. For example, a
                // 5000-byte file with 2048-byte packets gives ceil(2.44) = 3 packets. The file is
                // opened here only to read its length and is opened again for sending.
                t_FileCountAll += Convert.ToInt32(Math.Ceiling(Convert.ToDouble(t_FS.Length) / Convert.ToDouble(t_OnePackSize)));
                t_FileSizeAll += t_FS.Length;
            }

            t_Event.EventType = DownloadNoticeEventType.CountPackets;
            t_Event.FileCount = 1;
            t_Event.TotalFileSize = t_FileSizeAll;
            t_Event.TotalPackageCount = t_FileCountAll;
            FireDownloadEvent(t_Event);

            try
            {
                t_Event.EventType = DownloadNoticeEventType.OpenPort;
                FireDownloadEvent(t_Event);

                if (!t_Port_IsOpen)
                {
                    // The port is set up only when it was closed on entry, which matches the close
                    // condition in the finally block.
                    InitPortForDownloadFonts();
                }

                long t_CurrentDownloadSize = 0;
                byte[] t_Response = null;

                int t_TryCount = 0;

                t_Event.EventType = DownloadNoticeEventType.StartDownload;
                FireDownloadEvent(t_Event);


                // For listed models, up to 512 pending input bytes are read and thrown away first,
                // so stale data is not taken as the "OK" reply to the start command.
                if (GlobalConst.FTN_DownloadFonts_Before_ClearReadBuffer__01_IsY.Contains("," + modelName + ","))
                {

                    GlobalUtilityVar.WriteALineToLogFile("FTN_DownloadFonts_Before_ClearReadBuffer__01_IsY____x");
                    byte[] t_TempBuffer = new byte[512];
                    currentPort.ReadData(t_TempBuffer, 0, t_TempBuffer.Length);
                }

                // Handshake loop with at most two tries. tryCount is 1 after the first pass, so
                // the test tryCount < 2 allows exactly one retry.
                do
                {
                    t_TryCount++;
                    t_IsTransEnd = false;



                    byte[] t_StartBuffer = null;
                    // For AR5C a third byte is taken from FontType. byte.Parse throws on text that
                    // is not a number or on a value above 255, and that exception reaches the
                    // outer catch as an Error event.
                    if (ModelName == "AR5C")
                    {
                        t_StartBuffer = new byte[] { 0x12, 0x46, byte.Parse(FontType) };
                    }
                    else
                    {
                        t_StartBuffer = new byte[] { 0x12, 0x46 };
                    }
                    byte[] t_ResponseBuffer = new byte[2];

                    try
                    {
                        currentPort.WriteData(t_StartBuffer, 0, t_StartBuffer.Length);
                        // Gives the printer 100 ms to answer before the two-byte read.
                        Thread.Sleep(100);

                        int t_RetValRd = 0;
                        try
                        {
                            // A TimeoutException from this read is swallowed, so it only makes
                            // this try fail. Any other exception reaches the catch below and
                            // aborts the whole download.
                            t_RetValRd = this.ReadData(ref t_ResponseBuffer, 0, 2);
                        }
                        catch (TimeoutException ex)
                        {
                        }
                        if (t_RetValRd == 2 && t_ResponseBuffer[0] == 'O' && t_ResponseBuffer[1] == 'K')
                        {
                            t_IsTransEnd = true;
                        }
                    }
                    catch (Exception x_e)
                    {
                        t_IsTransEnd = false;
                        throw x_e;
                    }
                } while (!t_IsTransEnd && t_TryCount < 2 && !CancelCommunication);




                // Both tries failed, for example because of a timeout or a reply other than "OK".
                // Throwing sends control to the outer catch, which raises the Error event and
                // returns false.
                if (!t_IsTransEnd)
                {
                    throw new ExceptionData(ResourceMine.DownloadFontCodeError, ExceptionAction.All);
                }



                t_Event.EventType = DownloadNoticeEventType.Downloading;
                t_Event.TotalDownloadedSize = 0;
                t_Event.TotalDownloadedPackageCount = 0;

                byte t_HeaderLen = 10;
                byte t_HeaderTailLen = 2;

                // Packet layout: bytes 0-3 are a fixed marker, bytes 4-7 hold the packet index,
                // bytes 8-9 hold the data length, and bytes 10 onward hold the data area of
                // t_OnePackSize bytes. The last two bytes hold the checksum. The buffer is reused
                // for every packet.
                byte[] t_buffer = new byte[t_HeaderLen + t_OnePackSize + t_HeaderTailLen];
                t_buffer[0] = 0xDD;
                t_buffer[1] = 0xCC;
                t_buffer[2] = 0xBB;
                t_buffer[3] = 0xAA;

                // Bytes 4-9 start at zero. The index and length fields are written again for each
                // packet, so only the marker bytes keep their first values.
                for (int h = 4; h < t_HeaderLen; h++)
                {
                    t_buffer[h] = 0;
                }

                // A normal reply is 12 bytes long, and its layout is checked after each read
                // below.
                t_Response = new byte[12];

                if (CancelCommunication == true)
                {
                    return false;
                }

                // The flag from the handshake is cleared here. With an empty file there are zero
                // packets, so the loop never sets the flag and the call ends with a Fail event and
                // a return value of false.
                t_IsTransEnd = false;

                using (var t_FS = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    var t_NumPackets2 = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(t_FS.Length) / Convert.ToDouble(t_OnePackSize)));
                    t_Event.EventType = DownloadNoticeEventType.Downloading;

                    int t_RemainSize = (int)t_FS.Length;
                    t_CurrentDownloadSize = 0;

                    var t_fileName = fileName.LastIndexOf("\\");
                    // Only the part after the last backslash is reported. For example,
                    // "C:\fonts\a.bin" gives "a.bin". A path whose only backslash is at index 0 is
                    // reported whole, because the test is "> 0".
                    t_Event.CurrentFileName = t_fileName > 0 ? fileName.Substring(t_fileName + 1) : fileName;
                    t_Event.CurrentFileItemNo = 1;
                    t_Event.CurrentFileSize = t_FS.Length;
                    t_Event.CurrentFilePackageCount = t_NumPackets2;
                    t_Event.CurrentFilePackageNo = 0;
                    t_Event.CurrentDownloadSize = 0;
                    FireDownloadEvent(t_Event);

                    t_RemainSize = (int)t_FS.Length;

                    t_CurrentDownloadSize = 0;

                    // The file is read in order, one packet per pass. The stream position moves
                    // forward with each Read, so packet i carries bytes from i * packSize onward.
                    for (int i = 0; i < t_NumPackets2; i++)
                    {
                        t_ErrMessage = "noOfPackets____x:" + t_NumPackets2.ToString() + ",i____x:" + i.ToString();
                        GlobalUtilityVar.WriteALineToLogFile(t_ErrMessage);

                        if (CancelCommunication == true)
                        {
                            return false;
                        }

                        int t_CurrentPacketLength_2;
                        // For a 5000-byte file with 2048-byte packets, the remaining size goes
                        // from 5000 to 2952 to 904. The last packet therefore carries 904 bytes,
                        // and the remaining size is not reduced again because no packet follows.
                        if (t_RemainSize >= t_OnePackSize)
                        {
                            t_CurrentPacketLength_2 = t_OnePackSize;
                            t_RemainSize -= t_CurrentPacketLength_2;
                        }
                        else
                        {
                            t_CurrentPacketLength_2 = t_RemainSize;
                        }

                        t_ErrMessage = "currentPacketLength____x:" + t_CurrentPacketLength_2.ToString();
                        GlobalUtilityVar.WriteALineToLogFile(t_ErrMessage);

                        // Bytes from index 8 to the end are reset to 0xFF. The data read next
                        // overwrites only the first N bytes of the data area, so a short last
                        // packet is padded with 0xFF up to the full pack size.
                        for (int j = t_HeaderLen - 2; j < t_buffer.Length; j++)
                        {
                            t_buffer[j] = 0xff;
                        }

                        if (t_CurrentPacketLength_2 > 0)
                        {
                            t_FS.Read(t_buffer, t_HeaderLen, (int)t_CurrentPacketLength_2);
                        }


                        // The packet index and the real data length go into bytes 4-7 and 8-9. The
                        // byte order comes from ByteArrayUtility.
                        ByteArrayUtility.Int32ToByteArray(i, t_buffer, 4);
                        ByteArrayUtility.ShortToByteArray((short)(t_CurrentPacketLength_2), t_buffer, 8);

                        var t_Sum = 0;

                        // Models in PT561_Serial get fixed checksum bytes of 0xFF 0xFF. For all
                        // other models the checksum is a 16-bit running sum over the header and
                        // the whole data area, padding included, masked after each add. For
                        // example, a running total of 70000 becomes 70000 & 65535 = 4464.
                        if (GlobalConst.PT561_Serial.Contains("," + this.ModelName + ","))
                        {
                            t_Sum = 65535;
                        }
                        else
                        {
                            for (int j = 0; j < t_HeaderLen + t_OnePackSize; j++)
                            {
                                t_Sum = t_Sum + t_buffer[j];
                                t_Sum = t_Sum & 65535;
                            }
                        }

                        if (GlobalConst.PT561_Serial.Contains("," + this.ModelName + ","))
                        {
                            t_buffer[t_HeaderLen + t_OnePackSize] = 255;
                            t_buffer[t_HeaderLen + t_OnePackSize + 1] = 255;
                        }
                        else
                        {
                            ByteArrayUtility.ShortToByteArray((short)(t_Sum), t_buffer, t_HeaderLen + t_OnePackSize);
                        }
                        // t_TryCount is reused as the per-packet retry counter, so it restarts at
                        // zero for each packet.
                        t_TryCount = 0;

                        do
                        {
                            t_ErrMessage = "tryCount____x:" + t_TryCount.ToString();
                            GlobalUtilityVar.WriteALineToLogFile(t_ErrMessage);

                            try
                            {
                                // The reply buffer is cleared before each send, because the read
                                // loop below treats zero in bytes 10 and 11 as "no checksum
                                // received yet". Stale bytes from the previous reply would end the
                                // wait too early.
                                for (int j = 0; j < t_Response.Length; j++)
                                {
                                    t_Response[j] = 0;
                                }

                                t_IsWrite0Byte1024 = false;
                                // On a COM port backed by a SerialPortObject, models in the listed
                                // group are written with WriteDataWithSize. Every other case falls
                                // through to the plain WriteData below.
                                if (GlobalDalnerixVar.PortType == GlobalConstVar.PortTypeCOM)
                                {
                                    if (currentPort is SerialPortObject)
                                    {
                                        if (GlobalConst.FTN_DownloadFonts_Comm_PM281_K.Contains("," + modelName + ","))
                                        {
                                            t_IsWrite0Byte1024 = true;
                                            (currentPort as SerialPortObject).WriteDataWithSize(t_buffer, 0, t_HeaderLen + t_OnePackSize + 2, 1);

                                        }
                                    }


                                }

                                if (!t_IsWrite0Byte1024)
                                {
                                    currentPort.WriteData(t_buffer, 0, t_HeaderLen + t_OnePackSize + 2);
                                }
                                // This extra wait for the first packet sits inside the retry loop,
                                // so it repeats each time packet 0 is resent. PT561 models wait 3
                                // s. Listed PPTII models wait about 15 s and report the elapsed
                                // time once a second.
                                if (i == 0)
                                {
                                    if (GlobalConst.PT561_Serial.Contains("," + this.ModelName + ",") && i == 0)
                                    {
                                        Thread.Sleep(3000);
                                    }
                                    else if (GlobalConst.PPTII_ADownloadFontsDelay.Contains("," + modelName + ",") && i == 0)
                                    {
                                        t_StartDateTime = DateTime.Now;
                                        // Loops until more than 14 seconds have passed. Once a
                                        // second it fires an OtherInfo event with the elapsed
                                        // time, then clears the shared text so it does not linger.
                                        while (true)
                                        {
                                            try
                                            {
                                                t_Event.EventType = DownloadNoticeEventType.OtherInfo;
                                                t_EndDateTime = DateTime.Now;
                                                t_Event.SpanSeconds_1 = GlobalCmnVar.GetDateTimeSpanSeconds(t_StartDateTime, t_EndDateTime);
                                                t_ErrMessage = GlobalLangVar.SLang_All_00210082_51 + " (" + t_Event.SpanSeconds_1.ToString() + "s)";
                                                GlobalCmnDalnerixVar.M_DownThdEvent_OtherInfo_S1 = t_ErrMessage;
                                                t_Event.DownThdEvent_OtherInfo_S1 = t_ErrMessage;
                                                FireDownloadEvent(t_Event);
                                            }
                                            finally
                                            {
                                                t_Event.DownThdEvent_OtherInfo_S1 = "";
                                                GlobalCmnDalnerixVar.M_DownThdEvent_OtherInfo_S1 = "";
                                            }

                                            if (GlobalCmnVar.GetDateTimeSpanSeconds(t_StartDateTime, t_EndDateTime) > 14)
                                            {
                                                break;
                                            }
                                            Thread.Sleep(1000);
                                        }
                                    }

                                }
                                else
                                {
                                    // Packets after the first wait only if a positive configured
                                    // delay was picked up at the start of the call.
                                    if (t_Delay > 0)
                                    {
                                        Thread.Sleep(t_Delay);
                                    }
                                }

                                // On the last packet, models that are not listed read into a new
                                // 256-byte buffer. The read loop then stops as soon as bytes 10
                                // and 11 are not both zero, not when 256 bytes have arrived. The
                                // larger buffer stays in use for the retries of this packet.
                                if (i == t_NumPackets2 - 1)
                                {
                                    if (GlobalConst.FTN_DownloadFonts_LastPacket_ReadResponseInPacket_Len__01_Len012.Contains("," + modelName + ","))
                                    {
                                        GlobalUtilityVar.WriteALineToLogFile("FTN_DownloadFonts_LastPacket_ReadResponseInPacket_Len__01_Len012____x");
                                    }
                                    else
                                    {
                                        t_Response = new byte[256];
                                    }
                                }

                                // responseStart and remainCount let partial reads append, so a
                                // reply that arrives in pieces is assembled in place.
                                int readedCount = 0;
                                int responseStart = 0;
                                int remainCount = t_Response.Length;
                                int retryTimes = 0;

                                // Short settle time before the first read: 50 ms for models in the
                                // listed group, 20 ms for the rest.
                                System.Threading.Thread.Sleep(GlobalConst.IsbtnFontDownload_50ms_Delay.Contains("," + ModelName + ",") ? 50 : 20);
                                t_StartDateTime = DateTime.Now;
                                t_SpanSeconds_1 = 0;
                                t_ReadTimeNum_ReadResponseInPacket = 0;
                                // The loop ends when the buffer is full, when either checksum byte
                                // is nonzero, or when the call is cancelled. retryTimes++ < 30
                                // allows 31 read attempts, with a 100 ms sleep after each attempt
                                // that still finds nothing, so about 3 s of sleeping in total.
                                do
                                {
                                    try
                                    {

                                        // From the third read attempt on, each attempt fires a
                                        // ReadResponseInPacket event with the time since reading
                                        // began and the number of attempts so far. The count is
                                        // taken before this attempt's increment.
                                        if (t_ReadTimeNum_ReadResponseInPacket >= 2)
                                        {
                                            t_EndDateTime = DateTime.Now;
                                            t_SpanSeconds_1 = GlobalCmnVar.GetDateTimeSpanSeconds(t_StartDateTime, t_EndDateTime);

                                            t_Event.EventType = DownloadNoticeEventType.ReadResponseInPacket;
                                            t_Event.SpanSeconds_ReadResponseInPacket = t_SpanSeconds_1;
                                            t_Event.ReadTimeNum_ReadResponseInPacket = t_ReadTimeNum_ReadResponseInPacket;

                                            t_Event.CurrentFilePackageCount = t_NumPackets2;
                                            t_Event.CurrentFilePackageNo = i;
                                            FireDownloadEvent(t_Event);
                                        }

                                        readedCount = 0;

                                        // Each read appends at responseStart and asks for at most
                                        // the space left, so the buffer cannot overflow.
                                        readedCount += currentPort.ReadData(t_Response, responseStart, remainCount);

                                        if (readedCount > 0)
                                        {
                                            try
                                            {
                                                // Logs only the bytes that just arrived, as hex.
                                                t_ErrMessage = "responseStart____x:" + responseStart.ToString().PadLeft(4) + " ,readedCount____x:" + readedCount.ToString().PadLeft(4) + " ,remainCount____x:" + remainCount.ToString().PadLeft(4);
                                                t_ErrMessage = t_ErrMessage + " ,HexStr____x:" + GlobalCmnVar.Bytes2HexadecimalStrWithOffset(t_Response, responseStart, readedCount);
                                                GlobalUtilityVar.WriteALineToLogFile(t_ErrMessage);
                                            }
                                            catch (Exception x_e)
                                            {
                                                // If the log line cannot be built, the whole buffer
                                                // is logged instead, together with the exception
                                                // message.
                                                t_ErrMessage = "responseStart____x:" + responseStart.ToString().PadLeft(4) + " ,readedCount____x:" + readedCount.ToString().PadLeft(4) + " ,remainCount____x:" + remainCount.ToString().PadLeft(4);
                                                t_ErrMessage = t_ErrMessage + " ,HexStr____x:" + GlobalCmnVar.Bytes2HexadecimalStrWithOffset(t_Response, 0, t_Response.Length);
                                                t_ErrMessage = t_ErrMessage + " ,e_Message____x:" + x_e.Message;
                                                GlobalUtilityVar.WriteALineToLogFile(t_ErrMessage);
                                            }

                                        }

                                        t_ReadTimeNum_ReadResponseInPacket++;


                                        responseStart += readedCount;
                                        remainCount -= readedCount;
                                    }
                                    catch (TimeoutException ex)
                                    {
                                    }

                                    // Sleeps only while the reply is still short and has no
                                    // checksum, so a complete reply is checked at once.
                                    if (remainCount > 0 && t_Response[11] == 0 && t_Response[10] == 0)
                                    {
                                        Thread.Sleep(100);
                                    }

                                } while (remainCount > 0 && t_Response[11] == 0 && t_Response[10] == 0 && retryTimes++ < 30 && !CancelCommunication);

                                // This connection error is thrown only on the fourth send, when
                                // t_TryCount is 3. On earlier tries an empty reply falls through,
                                // fails the byte comparison and leads to a resend.
                                if (remainCount > 0 && t_TryCount == 3 && t_Response[11] == 0 && t_Response[10] == 0)
                                {
                                    throw new ExceptionData(ResourceMine.DownloadFontConnectError, ExceptionAction.All);
                                }

                                // A reply is valid when its first eight bytes match the packet's
                                // marker and index, bytes 8 and 9 are zero, and bytes 10-11 hold
                                // the 16-bit sum of reply bytes 0-9, low byte first. For PT561
                                // models only the eight-byte match is required.
                                t_IsTransEnd = true;

                                //Check Response
                                for (int j = 0; j < 8; j++)
                                {
                                    if (t_Response[j] != t_buffer[j])
                                    {
                                        t_IsTransEnd = false;

                                        break;
                                    }
                                }

                                if (!GlobalConst.PT561_Serial.Contains("," + this.ModelName + ","))
                                {
                                    if (t_IsTransEnd == true && t_Response[8] == 0 && t_Response[9] == 0)
                                    {
                                        t_Sum = 0;
                                        for (int s = 0; s < t_HeaderLen; s++)
                                        {
                                            t_Sum = t_Sum + t_Response[s];
                                            t_Sum = t_Sum & 65535;
                                        }
                                        // For example, if reply bytes 0-9 add up to 0x0123, byte
                                        // 10 must be 0x23 and byte 11 must be 0x01.
                                        t_IsTransEnd = (t_Response[10] == (t_Sum & 0xff)) && (t_Response[11] == ((t_Sum & 0xff00) >> 8));
                                    }
                                    else
                                    {
                                        t_IsTransEnd = false;
                                    }
                                }

                            }
                            catch (Exception ex)
                            {
                                t_IsTransEnd = false;
                                // Any exception during a send or read stops the retries for this
                                // packet. It reaches the outer catch, which ends the whole
                                // download.
                                throw ex;
                            }

                        } while (!t_IsTransEnd && t_TryCount++ < 3 && !CancelCommunication);

                        // Four sends without a valid reply end the download. A cancel also leaves
                        // the loop with the flag false, and this throw is then swallowed by the
                        // outer catch because CancelCommunication is set.
                        if (t_IsTransEnd == false)
                        {
                            throw new ExceptionData(ResourceMine.DownloadFontConnectError, ExceptionAction.All);
                        }

                        // Counters grow by the real data length, not by the padded size. For the
                        // 5000-byte example the totals go 2048, 4096, 5000.
                        t_CurrentDownloadSize += t_CurrentPacketLength_2;
                        t_TotalDownloadedSize += t_CurrentPacketLength_2;
                        t_Event.EventType = DownloadNoticeEventType.CompleteOnePacket;
                        t_Event.CurrentFilePackageNo = i;
                        t_Event.CurrentDownloadSize = t_CurrentDownloadSize;
                        t_Event.TotalDownloadedSize = t_TotalDownloadedSize;
                        t_Event.TotalDownloadedPackageCount += 1;
                        FireDownloadEvent(t_Event);
                    }
                }
            }
            catch (Exception ex)
            {
                // While cancelled, the exception is swallowed with no Error event. Control then
                // passes through the finally block and the result code below.
                if (!CancelCommunication)
                {
                    t_Event.EventType = DownloadNoticeEventType.Error;
                    t_Event.ErrorMessage = ex is ExceptionData ? ((ExceptionData)ex).Message : ex.Message;
                    t_Event.OccuredException = ex;

                    this.FireDownloadEvent(t_Event);

                    return false;
                }

            }
            finally
            {
                // The ClosePort event fires only when the last step succeeded. A failed run still
                // closes the port but says nothing about it.
                if (currentPort != null && !t_Port_IsOpen)
                {
                    currentPort.ClosePort();
                    if (t_IsTransEnd)
                    {
                        t_Event.EventType = DownloadNoticeEventType.ClosePort;
                        FireDownloadEvent(t_Event);
                    }
                }
                // The cancel flag is reset so that the next download starts clean. This runs on
                // every exit from the try block, including the early cancel returns.
                CancelCommunication = false;

            }

            // Because the finally block has just cleared CancelCommunication, this branch runs
            // after a normal finish and also after an exception raised while cancelled.
            // t_IsTransEnd then selects the Success or Fail event and the return value.
            if (!CancelCommunication)
            {
                t_Event.EventType = t_IsTransEnd ? DownloadNoticeEventType.Success : DownloadNoticeEventType.Fail;
                t_Event.TotalDownloadedSize = t_TotalDownloadedSize;
                this.FireDownloadEvent(t_Event);
                return t_IsTransEnd;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region public bool DownloadFontsTSPL(string fileName, string FileType)
        /// <summary>
        /// 下載字庫
        /// </summary>
        public bool DownloadFontsTSPL(string fileName, string FileType)
        {
            // Follows the same sequence as DownloadFonts, with these differences: its own port
            // setup and start commands, a 4096-byte packet option, a checksum for every model, an
            // extra packet when the size divides evenly, a shorter reply wait, and a drain of
            // stray input before each resend. The ClosePort event fires whenever this call closes
            // the port.
            var t_Event = new DownloadNoticeEventArgs();

            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                t_Event.EventType = DownloadNoticeEventType.Error;
                t_Event.ErrorMessage = ResourceMine.NoSelectedFiles;
                t_Event.OccuredException = null;
                FireDownloadEvent(t_Event);

                return false;
            }

            int FTPCount = 0;
            long FTPSize = 0;
            long ftpTotalDownloaded = 0;
            bool ftpIsTransEnd = false;
            bool isOpen = currentPort.IsOpen;
            int onePackSize = 0;
            // Pack size lookup: the 1024 list is checked first, then the 4096 list, and 2048 is
            // the fallback.
            if (GlobalConst.OnePackegIs1024.Contains("," + modelName + ","))
                onePackSize = 1024;
            else if (GlobalConst.OnePackegIs4096.Contains("," + modelName + ","))
                onePackSize = 4096;
            else
                onePackSize = 2048;

            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                FTPCount += Convert.ToInt32(Math.Ceiling(Convert.ToDouble(fs.Length) / Convert.ToDouble(onePackSize)));
                FTPSize += fs.Length;
            }
            t_Event.EventType = DownloadNoticeEventType.CountPackets;
            t_Event.FileCount = 1;
            t_Event.TotalFileSize = FTPSize;
            t_Event.TotalPackageCount = FTPCount;
            FireDownloadEvent(t_Event);

            try
            {

                t_Event.EventType = DownloadNoticeEventType.OpenPort;
                FireDownloadEvent(t_Event);

                if (!isOpen)
                {
                    // The port is set up only when it was closed on entry. The finally block
                    // closes it only in that same case.
                    InitPortForDownloadFontsTSPL();
                }
                byte[] command = null;
                long currentDownloadSize = 0;
                int tryCount = 0;
                t_Event.EventType = DownloadNoticeEventType.StartDownload;
                FireDownloadEvent(t_Event);

                // At most two tries, the same as DownloadFonts. TimeoutException is swallowed and
                // counts as a failed try; other exceptions abort the download.
                do
                {
                    tryCount++;
                    ftpIsTransEnd = false;

                    byte[] ftpResponse = new byte[2];


                    // The start command depends on FileType first and on the model only when
                    // FileType is not "TestPrintFile". GDS models send a quoted do-command string,
                    // and HTHD models within that group send its quick variant.
                    if (FileType == "TestPrintFile")
                    {
                        command = new byte[] { 0x5A, 0x5A, 0x5A, 0x55, 0x53, 0x45, 0x52, 0x44, 0x4C, 0x0D, 0x0A };// ZZZUSERDL\r\n
                    }
                    else if (GlobalConst.IsGDS.Contains("," + ModelName + ","))
                    {
                        if (GlobalConst.HTHD_Serial.Contains("," + ModelName + ","))
                            command = ASCIIEncoding.GetEncoding("ASCII").GetBytes("\x1B\x1C& V1 do \"font_download_quick\"\r\n");
                        else
                            command = ASCIIEncoding.GetEncoding("ASCII").GetBytes("\x1B\x1C& V1 do \"font_download\"\r\n");
                    }
                    else
                    {
                        command = new byte[] { 0x5A, 0x5A, 0x5A, 0x46, 0x4F, 0x4E, 0x54, 0x44, 0x4C, 0x20 };// ZZZFONTDL       
                    }
                    try
                    {
                        currentPort.WriteData(command, 0, command.Length);
                        // Waits 50 ms after the start command before reading the two-byte reply.
                        Thread.Sleep(50);

                        int retVal = 0;
                        try
                        {
                            retVal = this.ReadData(ref ftpResponse, 0, 2, 3);
                        }
                        catch (TimeoutException ex)
                        {
                        }

                        if (retVal == 2 && ftpResponse[0] == 'O' && ftpResponse[1] == 'K')
                        {
                            ftpIsTransEnd = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        ftpIsTransEnd = false;
                        throw ex;
                    }
                } while (!ftpIsTransEnd && tryCount < 2 && !CancelCommunication);
                // The handshake failed, so the download ends with an Error event and false.
                if (!ftpIsTransEnd)
                {
                    throw new ExceptionData(ResourceMine.DownloadFontCodeError, ExceptionAction.All);
                }

                t_Event.EventType = DownloadNoticeEventType.Downloading;
                t_Event.TotalDownloadedSize = 0;
                t_Event.TotalDownloadedPackageCount = 0;

                byte headerLen = 10;
                byte headerTailLen = 2;

                // The packet buffer uses the same layout as in DownloadFonts, and command is
                // reused to hold it.
                command = new byte[headerLen + onePackSize + headerTailLen];
                command[0] = 0xDD;
                command[1] = 0xCC;
                command[2] = 0xBB;
                command[3] = 0xAA;

                for (int h = 4; h < headerLen; h++) command[h] = 0;

                // Reply buffer for normal packets. It grows to 256 bytes on the last packet.
                byte[] receive = new byte[12];

                if (CancelCommunication == true)
                {
                    return false;
                }

                // Cleared so that the per-packet validation alone decides the outcome.
                ftpIsTransEnd = false;

                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {

                    int numPackets2 = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(fs.Length) / Convert.ToDouble(onePackSize)));
                    // When the file size is an exact multiple of the pack size, one more packet is
                    // added. For example, 4096 bytes at 2048 gives ceil(2) + 1 = 3 packets, the
                    // third with length 0 and an all-0xFF data area. An empty file gets one such
                    // packet. The earlier CountPackets event still reported FTPCount without this
                    // extra packet.
                    if (fs.Length % onePackSize == 0) numPackets2++;

                    t_Event.EventType = DownloadNoticeEventType.Downloading;

                    int remainSize = (int)fs.Length;
                    currentDownloadSize = 0;

                    var h_fileName = fileName.LastIndexOf("\\");
                    t_Event.CurrentFileName = h_fileName > 0 ? fileName.Substring(h_fileName + 1) : fileName;
                    t_Event.CurrentFileItemNo = 1;
                    t_Event.CurrentFileSize = fs.Length;
                    t_Event.CurrentFilePackageCount = numPackets2;
                    t_Event.CurrentFilePackageNo = 0;
                    t_Event.CurrentDownloadSize = 0;
                    FireDownloadEvent(t_Event);

                    remainSize = (int)fs.Length;

                    currentDownloadSize = 0;

                    for (int i = 0; i < numPackets2; i++)
                    {
                        if (CancelCommunication == true)
                        {
                            return false;
                        }
                        int currentPacketLength;
                        if (remainSize >= onePackSize)
                        {
                            currentPacketLength = onePackSize;
                            remainSize -= currentPacketLength;
                        }
                        else
                            currentPacketLength = remainSize;
                        // Bytes 8 to the end are preset to 0xFF, so a short or empty final packet
                        // is padded to full size.
                        for (int j = headerLen - 2; j < command.Length; j++)
                        {
                            command[j] = 0xff;
                        }

                        if (currentPacketLength > 0)
                            fs.Read(command, headerLen, (int)currentPacketLength);

                        ByteArrayUtility.Int32ToByteArray(i, command, 4);
                        ByteArrayUtility.ShortToByteArray((short)(currentPacketLength), command, 8);



                        // Every model gets the real 16-bit sum of the header and the full data
                        // area, masked after each add. The PT561 exception in DownloadFonts does
                        // not apply here.
                        int chkSum = 0;

                        for (int j = 0; j < headerLen + onePackSize; j++)
                        {
                            chkSum = chkSum + command[j];
                            chkSum = chkSum & 65535;
                        }

                        ByteArrayUtility.ShortToByteArray((short)(chkSum), command, headerLen + onePackSize);
                        tryCount = 0;
                        // The counter restarts per packet. tryCount++ < 3 allows four sends of a
                        // packet before the loop gives up.
                        do
                        {
                            try
                            {
                                for (int j = 0; j < receive.Length; j++)
                                {
                                    receive[j] = 0;
                                }
                                currentPort.WriteData(command, 0, headerLen + onePackSize + 2);

                                // For listed PPTII models the first packet is followed by a fixed
                                // wait: 1 s for a test print file, 14 s otherwise. The wait sits
                                // inside the retry loop, so it repeats on each resend of packet 0.
                                if (GlobalConst.PPTII_ADownloadFontsDelay.Contains("," + modelName + ",") && i == 0)
                                {
                                    if (FileType == "TestPrintFile")
                                        System.Threading.Thread.Sleep(1000);
                                    else
                                        System.Threading.Thread.Sleep(14000);
                                }

                                // Read buffer for the last packet. The loop ends once checksum
                                // bytes appear, so the whole 256 bytes are not needed.
                                if (i == numPackets2 - 1)
                                {
                                    receive = new byte[256];
                                }

                                int readedCount = 0;
                                int responseStart = 0;
                                int remainCount = receive.Length;
                                int retryTimes = 0;

                                // Fixed 50 ms pause before reading, for every model.
                                System.Threading.Thread.Sleep(50);
                                // The wait grows after each empty attempt: the sleeps are 20, 40,
                                // 60, 80 and 100 ms, which is 300 ms over at most five sleeps. The
                                // loop stops earlier when the buffer fills, when a checksum byte
                                // is nonzero, or when the call is cancelled.
                                do
                                {
                                    try
                                    {
                                        readedCount = 0;
                                        readedCount += currentPort.ReadData(receive, responseStart, remainCount);
                                        responseStart += readedCount;
                                        remainCount -= readedCount;
                                    }
                                    catch (TimeoutException ex)
                                    {
                                    }
                                    if (remainCount > 0 && receive[11] == 0 && receive[10] == 0)
                                        System.Threading.Thread.Sleep((++retryTimes) * 20);
                                } while (remainCount > 0 && receive[11] == 0 && receive[10] == 0 && retryTimes < 5 && !CancelCommunication);

                                // Unlike DownloadFonts, a reply that never arrives fails on the
                                // first try. The throw is caught just below and rethrown, so the
                                // packet is not resent and the whole download ends.
                                if (remainCount > 0 && receive[11] == 0 && receive[10] == 0)
                                {
                                    throw new ExceptionData(ResourceMine.DownloadFontConnectError, ExceptionAction.All);
                                }

                                // Same check as in DownloadFonts: the first eight bytes must echo
                                // the packet, bytes 8-9 must be zero, and bytes 10-11 must hold
                                // the low and high bytes of the sum of reply bytes 0-9.
                                ftpIsTransEnd = true;
                                for (int j = 0; j < 8; j++)
                                {
                                    if (receive[j] != command[j])
                                    {
                                        ftpIsTransEnd = false;
                                        break;
                                    }
                                }
                                if (ftpIsTransEnd && receive[8] == 0 && receive[9] == 0)
                                {

                                    chkSum = 0;
                                    for (int j = 0; j < 10; j++)
                                    {
                                        chkSum = chkSum + receive[j];
                                        chkSum = chkSum & 65535;
                                    }
                                    ftpIsTransEnd = (receive[10] == (chkSum & 0xff)) && (receive[11] == ((chkSum & 0xff00) >> 8));
                                }
                                else
                                {
                                    ftpIsTransEnd = false;
                                }

                            }
                            catch (Exception ex)
                            {
                                ftpIsTransEnd = false;
                                throw ex;

                            }

                            if (!ftpIsTransEnd)
                            {
                                // After a reply is rejected, up to 255 leftover bytes are read and
                                // dropped before the resend, so the remains of a bad reply do not
                                // mix into the next one.
                                byte[] temp_1 = new byte[255];
                                ReadDataS(ref temp_1, 0, temp_1.Length);
                            }

                        } while (!ftpIsTransEnd && tryCount++ < 3 && !CancelCommunication);

                        // A packet still rejected after 4 tries stops the whole download. No later
                        // packet is sent.
                        if (!ftpIsTransEnd && !CancelCommunication)
                        {
                            throw new ExceptionData(ResourceMine.DownloadFontConnectError, ExceptionAction.All);
                        }

                        // Progress counts real data bytes. A zero-length extra packet raises the
                        // package count but leaves the byte totals unchanged.
                        if (ftpIsTransEnd)
                        {
                            currentDownloadSize += currentPacketLength;
                            ftpTotalDownloaded += currentPacketLength;
                            t_Event.EventType = DownloadNoticeEventType.CompleteOnePacket;
                            t_Event.CurrentFilePackageNo = i;
                            t_Event.CurrentDownloadSize = currentDownloadSize;
                            t_Event.TotalDownloadedSize = ftpTotalDownloaded;
                            t_Event.TotalDownloadedPackageCount += 1;
                            FireDownloadEvent(t_Event);
                        }


                    }




                }

            }
            catch (Exception ex)
            {
                // While cancelled, the exception is swallowed with no Error event, and the result
                // below is used instead.
                if (CancelCommunication == false)
                {
                    t_Event.EventType = DownloadNoticeEventType.Error;
                    t_Event.ErrorMessage = ex is ExceptionData ? ((ExceptionData)ex).Message : ex.Message;
                    t_Event.OccuredException = ex;

                    this.FireDownloadEvent(t_Event);

                    return false;
                }


            }
            finally
            {

                // Closes the port only if this call opened it, and fires ClosePort whether the run
                // succeeded or not.
                if (currentPort != null && !isOpen)
                {
                    currentPort.ClosePort();
                    t_Event.EventType = DownloadNoticeEventType.ClosePort;
                    FireDownloadEvent(t_Event);
                }
                CancelCommunication = false;

            }
            // CancelCommunication was reset in the finally block, so this branch normally runs,
            // and the last packet's result selects the Success or Fail event and the return value.
            if (!CancelCommunication)
            {
                t_Event.EventType = (ftpIsTransEnd) ? DownloadNoticeEventType.Success : DownloadNoticeEventType.Fail;
                t_Event.TotalDownloadedSize = ftpTotalDownloaded;
                this.FireDownloadEvent(t_Event);
                return ftpIsTransEnd;
            }

            return false;
        }
        #endregion
        #endregion
    }
}
