namespace BRITETO.Printer
{
    /// <summary>
    /// Values read from or written to a printer, and the byte offsets of the fields in the
    /// 256-byte "12 62" parameter block (byte 0 is the 0x78 mark, bytes 254/255 the checksum).
    /// </summary>
    public class DevData
    {
        #region 12 62 参数块的位置
        public readonly int M_Pos_BtName = 1;            // 16 bytes
        public readonly int M_Pos_BtPwd = 17;            // 4 bytes, then 2 unused
        public readonly int M_Pos_BtSimplePairing = 23;
        public readonly int M_Pos_Codepage = 24;
        public readonly int M_Pos_InternatCharSet = 25;
        public readonly int M_Pos_StandBy = 26;
        public readonly int M_Pos_ShutdownTime = 27;     // 2 bytes, low byte first
        public readonly int M_Pos_PrintDensity = 29;
        public readonly int M_Pos_ProgramType = 30;
        public readonly int M_Pos_FeedPaperAfterLid = 31;
        public readonly int M_Pos_FeedAfterLocation = 32; // 2 bytes, low byte first
        public readonly int M_Pos_FirstPageFeed = 34;    // 2 bytes, low byte first
        public readonly int M_Pos_PaperType = 36;
        public readonly int M_Pos_Photoelectric = 37;
        #endregion

        #region 值
        public string BtName = "";
        public string BtPwd = "";
        public bool BtSimplePairing = false;
        public string Codepage = "";
        public string InternatCharSet = "";
        public string StandBy = "";
        public string ShutdownTime = "";
        public string PrintDensity = "";
        public string ProgramType = "";
        public string FeedPaperAfterLid = "";
        public string FeedAfterLocation = "";
        public string FirstPageFeed = "";
        public string PaperType = "";
        public string Photoelectric = "";

        public string WifiProgramVer = "";
        public string WifiMode = "";
        public string WifiStaWifiName = "";
        public string WifiStaWifiPwd = "";
        public string WifiStaWifiAuth = "";
        public string WifiStaWifiDhcp = "";
        public string WifiStaWifiIpAddr = "";
        public string WifiStaWifiDefGateway = "";
        public string WifiApWifiName = "";
        public string WifiApWifiPwd = "";
        public string WifiApWifiAuth = "";
        public string WifiApWifiNeedPwd = "";
        public string WifiApWifiIpAddr = "";
        #endregion

        #region 临时
        public byte[] Temp_AryByteOne01 = new byte[1];
        public int Temp_ReadReturnByteNum = 0;
        #endregion

        /// <summary>
        /// Clears every value before a new read, so a value that fails to read stays empty.
        /// </summary>
        public void InitTempData()
        {
            BtName = ""; BtPwd = ""; BtSimplePairing = false; Codepage = ""; InternatCharSet = "";
            StandBy = ""; ShutdownTime = ""; PrintDensity = ""; ProgramType = ""; FeedPaperAfterLid = "";
            FeedAfterLocation = ""; FirstPageFeed = ""; PaperType = ""; Photoelectric = "";
            WifiProgramVer = ""; WifiMode = ""; WifiStaWifiName = ""; WifiStaWifiPwd = ""; WifiStaWifiAuth = "";
            WifiStaWifiDhcp = ""; WifiStaWifiIpAddr = ""; WifiStaWifiDefGateway = ""; WifiApWifiName = "";
            WifiApWifiPwd = ""; WifiApWifiAuth = ""; WifiApWifiNeedPwd = ""; WifiApWifiIpAddr = "";
            Temp_AryByteOne01 = new byte[1];
            Temp_ReadReturnByteNum = 0;
        }
    }
}
