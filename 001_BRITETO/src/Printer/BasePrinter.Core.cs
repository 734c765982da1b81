using System;
using System.Text;
using System.Threading;
using BRITETO.EntLib.Ports;

namespace BRITETO.Printer
{
    /// <summary>
    /// The printer object: its port, reads and writes, the protocol and information queries, and
    /// the plumbing the download methods in the other parts use.
    /// </summary>
    public partial class BasePrinter
    {
        #region 协议
        public const int ESC_PROTOCOL = 0;
        public const int TSPL_PROTOCOL = 1;
        public const int STAR_PROTOCOL = 2;
        public const int CPCL_PROTOCOL = 3;

        // ESC ESC BS, the connect-test command of the CheckProtocol models: one byte, the protocol code.
        private static readonly byte[] CmdCheckProtocol = new byte[] { 0x1B, 0x1B, 0x08 };
        // ESC/POS GS I 65: "_" + firmware version + NUL.
        private static readonly byte[] CmdFirmwareVersion_ESC = new byte[] { 0x1D, 0x49, 0x41 };
        #endregion

        #region Fields
        protected string modelName = "";
        public IPort currentPort;
        public int iWhichProtocol = ESC_PROTOCOL;
        private bool isFactory1 = false;
        private bool initFlag = false;

        private volatile bool cancelCommunication = false;
        /// <summary>
        /// Set from another thread to stop a running download; the download clears it when it ends.
        /// </summary>
        public bool CancelCommunication { get { return cancelCommunication; } set { cancelCommunication = value; } }
        /// <summary>
        /// The font type byte (decimal text) that AR5C takes after 12 46.
        /// </summary>
        public string FontType = "0";
        public bool IsWifiFwUpdate = false;
        public int M_Temp__DownloadFonts_ReadResponseInPacket_Before_Delay = 0;
        public bool M_Temp__DownloadFonts_ReadResponseInPacket_Before_Delay_UseId = false;

        private int m_ReadCountMax_ForCurrentPacket1 = 5;
        public int M_ReadCountMax_ForCurrentPacket1 { get { return m_ReadCountMax_ForCurrentPacket1; } }

        /// <summary>
        /// Update_Bin asks it for another printer whose port replaces currentPort (result 1).
        /// </summary>
        public delegate void TFunSetCurBriteto1(ref int tmpfResult, ref BasePrinter tmpfBritetoObj);
        public TFunSetCurBriteto1 M_SetCurBriteto1 = null;

        public event EventHandler<DownloadNoticeEventArgs> DownloadNotice;
        #endregion

        public BasePrinter(string modelName)
        {
            this.modelName = modelName;
        }

        public string ModelName { get { return modelName; } }
        public int TSPL_Protocol { get { return TSPL_PROTOCOL; } }

        public int Get_iWhichProtocol_01_Temp() { return iWhichProtocol; }
        public void Set_iWhichProtocol_01_PrinterTest_PrintText(int tmpfValue) { iWhichProtocol = tmpfValue; }
        public void Set_iWhichProtocol_02_ParameterSetting(int tmpfValue) { iWhichProtocol = tmpfValue; }
        public void SetIsFactory1(bool tmpfValue) { isFactory1 = tmpfValue; }
        public void SetInitFlag(bool tmpfValue) { initFlag = tmpfValue; }
        public void Set_ReadCountMax_ForCurrentPacket1(int tmpfValue) { m_ReadCountMax_ForCurrentPacket1 = tmpfValue; }

        #region 端口
        /// <summary>
        /// Replaces the port with a new, closed one made from the settings.
        /// </summary>
        public void SetPortsettings(IPortSettings tmpfSettings)
        {
            if (currentPort != null && currentPort.IsOpen) currentPort.ClosePort();
            currentPort = PortUtility.CreatePortObjectFromPortSettins(tmpfSettings);
        }

        public bool currentPort_IsNull() { return currentPort == null; }
        public bool currentPort_IsOpen() { return currentPort != null && currentPort.IsOpen; }

        public bool IsPortOpen { get { return currentPort != null && currentPort.IsOpen; } }
        public bool SupportBidi { get { return currentPort != null && currentPort.SupportBidi; } }
        public string PortType { get { return currentPort == null ? "" : currentPort.PortType; } }
        public int ReadTimeout { get { return currentPort == null ? 0 : currentPort.ReadTimeout; } set { if (currentPort != null) currentPort.ReadTimeout = value; } }

        /// <summary>
        /// True when the port is open or can be opened now (a trial open that is closed again).
        /// </summary>
        public bool CanClaimPort
        {
            get
            {
                if (currentPort == null) return false;
                if (currentPort.IsOpen) return true;
                try
                {
                    currentPort.OpenPort();
                    currentPort.ClosePort();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Opens a closed port; throws when it cannot be opened.
        /// </summary>
        public void OpenPort()
        {
            if (!currentPort.IsOpen) currentPort.OpenPort();
        }

        /// <summary>
        /// With tmpfNoThrow a failure leaves the port closed instead of throwing; check IsPortOpen.
        /// </summary>
        public void OpenPort(bool tmpfNoThrow)
        {
            try
            {
                OpenPort();
            }
            catch
            {
                if (!tmpfNoThrow) throw;
            }
        }

        public void ClosePort()
        {
            if (currentPort != null) currentPort.ClosePort();
        }

        public void InitPortForDownloadFonts()
        {
            OpenPort();
        }

        public void InitPortForDownloadFontsTSPL()
        {
            InitPortForDownloadFonts();
        }
        #endregion

        #region 写
        public bool WriteData(byte[] buf, int count)
        {
            return WriteData(buf, 0, count);
        }

        /// <summary>
        /// False when the write fails (port closed or link lost).
        /// </summary>
        public bool WriteData(byte[] buf, int offset, int count)
        {
            try
            {
                currentPort.WriteData(buf, offset, count);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends raw bytes as they are; a failure throws.
        /// </summary>
        public void DirectIO(byte[] buf, int offset, int count)
        {
            currentPort.WriteData(buf, offset, count);
        }
        #endregion

        #region 读
        /// <summary>
        /// Up to tmpfReadTimes port reads appended at offset until count bytes are in; with
        /// tmpfStopWhenEmpty the first read that brings nothing ends it. A read timeout counts as
        /// a read that brought nothing. Returns the bytes read.
        /// </summary>
        private int ReadCore(byte[] buf, int offset, int count, int tmpfReadTimes, bool tmpfStopWhenEmpty)
        {
            int total = 0;
            for (int i = 0; i < tmpfReadTimes && total < count; i++)
            {
                int n = 0;
                try
                {
                    n = currentPort.ReadData(buf, offset + total, count - total);
                }
                catch (TimeoutException)
                {
                }
                total += n;
                if (n == 0 && tmpfStopWhenEmpty) break;
            }
            return total;
        }

        public int ReadData(ref byte[] buf)
        {
            return ReadData(ref buf, 0, buf.Length);
        }

        /// <summary>
        /// One read: what arrives within ReadTimeout, up to count bytes; 0 when nothing came.
        /// </summary>
        public int ReadData(ref byte[] buf, int offset, int count)
        {
            return ReadCore(buf, offset, count, 1, true);
        }

        /// <summary>
        /// Reads up to tmpfReadTimes times until count bytes have arrived.
        /// </summary>
        public int ReadData(ref byte[] buf, int offset, int count, int tmpfReadTimes)
        {
            return ReadCore(buf, offset, count, tmpfReadTimes, false);
        }

        /// <summary>
        /// With tmpfWaitAll it goes on reading until count bytes are in or nothing more comes;
        /// otherwise it is one read followed by up to tmpfRetryTimes reads while nothing came.
        /// </summary>
        public int ReadData(ref byte[] buf, int offset, int count, int tmpfRetryTimes, bool tmpfWaitAll)
        {
            if (tmpfWaitAll) return ReadCore(buf, offset, count, count, true);
            int n = 0;
            for (int i = 0; i <= tmpfRetryTimes && n == 0; i++) n = ReadCore(buf, offset, count, 1, true);
            return n;
        }

        public int ReadData(byte[] buf, int offset, int count, bool tmpfWaitAll)
        {
            return ReadCore(buf, offset, count, tmpfWaitAll ? count : 1, true);
        }

        /// <summary>
        /// Reads until the eof byte has arrived (it is counted), max bytes are in, or a read
        /// brings nothing.
        /// </summary>
        public int ReadDataUtilEOF(byte[] buf, int offset, byte eof, int max)
        {
            return ReadDataUtilEOF(buf, offset, eof, max, 0, 0);
        }

        /// <summary>
        /// As above, but a read that brings nothing is retried up to tmpfRetryTimes times after
        /// tmpfSleepMs each; while retrying, a read waits at most tmpfSleepMs, so the whole wait
        /// is about tmpfRetryTimes * 2 * tmpfSleepMs.
        /// </summary>
        public int ReadDataUtilEOF(byte[] buf, int offset, byte eof, int max, int tmpfSleepMs, int tmpfRetryTimes)
        {
            int total = 0;
            int empty = 0;
            int oldTimeout = currentPort.ReadTimeout;
            try
            {
                while (total < max)
                {
                    int n = ReadCore(buf, offset + total, max - total, 1, true);
                    for (int i = 0; i < n; i++)
                    {
                        if (buf[offset + total + i] == eof) return total + i + 1;
                    }
                    total += n;
                    if (n == 0)
                    {
                        if (empty++ >= tmpfRetryTimes) break;
                        currentPort.ReadTimeout = Math.Max(tmpfSleepMs, 1);
                        Thread.Sleep(tmpfSleepMs);
                    }
                }
            }
            finally
            {
                currentPort.ReadTimeout = oldTimeout;
            }
            return total;
        }

        /// <summary>
        /// Takes what is already waiting (up to count bytes) so a stale reply is not read later.
        /// </summary>
        public void ReadDataS(ref byte[] buf, int offset, int count)
        {
            Drain(buf, offset, count, false);
        }

        /// <summary>
        /// Throws away everything already waiting on the port.
        /// </summary>
        public void ReadOldData()
        {
            Drain(new byte[512], 0, 512, true);
        }

        private void Drain(byte[] buf, int offset, int count, bool tmpfAll)
        {
            if (!IsPortOpen) return;
            int oldTimeout = currentPort.ReadTimeout;
            try
            {
                currentPort.ReadTimeout = 50;
                while (ReadCore(buf, offset, count, 1, true) > 0 && tmpfAll) { }
            }
            finally
            {
                currentPort.ReadTimeout = oldTimeout;
            }
        }
        #endregion

        #region 查询
        /// <summary>
        /// Sends a query and reads its text reply up to the terminator, opening the port for the
        /// exchange when it is closed. A leading "_" (ESC/POS reply header) is dropped. Returns ""
        /// when nothing comes back.
        /// </summary>
        private string QueryText(byte[] tmpfCmd, byte tmpfEof)
        {
            bool opened = false;
            try
            {
                if (!IsPortOpen)
                {
                    OpenPort();
                    opened = true;
                }
                ReadOldData();
                if (!WriteData(tmpfCmd, tmpfCmd.Length)) return "";
                byte[] buf = new byte[256];
                int n = ReadDataUtilEOF(buf, 0, tmpfEof, buf.Length);
                string s = Encoding.Default.GetString(buf, 0, n).TrimEnd((char)tmpfEof);
                return s.StartsWith("_") ? s.Substring(1) : s;
            }
            finally
            {
                if (opened) ClosePort();
            }
        }

        /// <summary>
        /// The printer's reply to one of the Command queries: the model name, or the head
        /// running length (a count of 0.125 mm dot lines) as decimal text.
        /// </summary>
        public string GetPrinterAnyInfo(byte[] tmpfCommand)
        {
            return QueryText(tmpfCommand, tmpfCommand == Command.GET_PRINTER_NAME_TSPL ? (byte)0x0D : (byte)0);
        }

        /// <summary>
        /// The two DIP-switch bytes, or null when the printer does not send them.
        /// </summary>
        public byte[] GetDIP(byte[] tmpfCommand)
        {
            ReadOldData();
            if (!WriteData(tmpfCommand, tmpfCommand.Length)) return null;
            byte[] buf = new byte[2];
            return ReadData(ref buf, 0, 2, 3) == 2 ? buf : null;
        }

        /// <summary>
        /// The command language the printer runs (0 ESC, 1 TSPL, 2 STAR, 3 CPCL, 4 ZPL) as it
        /// reports it; without a valid answer (or a link) the current iWhichProtocol is returned.
        /// A closed port is opened and left open for the command that follows (the main window's
        /// front learn writes on it); the caller closes it.
        /// </summary>
        public int QueryProtocol()
        {
            int result = iWhichProtocol;
            try
            {
                OpenPort();
                byte[] buf = new byte[1];
                ReadOldData();
                if (WriteData(CmdCheckProtocol, CmdCheckProtocol.Length) && ReadData(ref buf, 0, 1) == 1 && buf[0] <= 4)
                {
                    result = buf[0];
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Compares the firmware version (GS I 65) with a dotted version number by number, so
        /// "2.00.00" and "2.0.0" are equal. Returns -2 when the version cannot be read.
        /// </summary>
        private int CompareVersionESC(string tmpfVersion)
        {
            string[] have;
            try
            {
                have = QueryText(CmdFirmwareVersion_ESC, 0).Trim().Split('.');
            }
            catch (Exception)
            {
                return -2;
            }
            string[] want = tmpfVersion.Split('.');
            for (int i = 0; i < Math.Max(have.Length, want.Length); i++)
            {
                int h = 0, w = 0;
                if (i < have.Length && !int.TryParse(have[i], out h)) return -2;
                if (i < want.Length) w = int.Parse(want[i]);
                if (h != w) return h > w ? 1 : -1;
            }
            return 0;
        }

        /// <summary>
        /// True when the printer runs exactly this firmware version.
        /// </summary>
        public bool CheckVersionESC(string tmpfVersion)
        {
            return CompareVersionESC(tmpfVersion) == 0;
        }

        /// <summary>
        /// True when the printer's firmware is this version or later.
        /// </summary>
        public bool MoreVersionESC(string tmpfVersion)
        {
            return CompareVersionESC(tmpfVersion) >= 0;
        }

        /// <summary>
        /// The firmware packet body size: asked of the printer (string key pack_length) when
        /// tmpfAskPrinter, else 1024. 0 when the printer gives no number.
        /// </summary>
        public int GetBodySize(bool tmpfAskPrinter)
        {
            if (!tmpfAskPrinter) return 1024;
            int size = 0;
            byte[] cmd = Encoding.GetEncoding("ASCII").GetBytes("\x1b\x1c& V1 getval \"pack_length\"\r\n");
            int.TryParse(QueryText(cmd, 0).Trim(), out size);
            return size;
        }

        /// <summary>
        /// The code table index as the settings list shows it: the index read from the printer.
        /// </summary>
        public string GetCodeTableIndex(string tmpfCodeTableName, string tmpfIndex)
        {
            return tmpfIndex.Trim();
        }
        #endregion

        #region 下载
        public void FireDownloadEvent(DownloadNoticeEventArgs e)
        {
            EventHandler<DownloadNoticeEventArgs> handler = DownloadNotice;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// The firmware packet checksum: the 32-bit sum of the len payload bytes from start.
        /// </summary>
        public UInt32 CheckSum(byte[] buf, UInt32 start, UInt32 len)
        {
            UInt32 sum = 0;
            for (UInt32 i = start; i < start + len; i++) sum += buf[i];
            return sum;
        }

        public UInt32 CalcPacketChecksum(byte[] buf, UInt32 start, UInt32 len)
        {
            return CheckSum(buf, start, len);
        }

        /// <summary>
        /// CRC-32 (polynomial 0xEDB88320, reflected) continued from crc, as zlib's crc32(crc,
        /// buf, len): crc32_GDL(0, data) is the plain CRC-32 of data.
        /// </summary>
        public UInt32 crc32_GDL(UInt32 crc, byte[] buf, UInt32 len)
        {
            crc = ~crc;
            for (UInt32 i = 0; i < len; i++)
            {
                crc ^= buf[i];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }
        #endregion
    }
}
