/*
 * Shared numeric, string, character and color constants for the printer tool, grouped by region:
 * protocols, ports, parameter areas and keys, command numbers, downloads, main-window styles,
 * function types, permission results, Wi-Fi and option values. Everything is const except the four
 * colors, which are static readonly. The class has no state or methods, so callers compare their
 * own values against these, by number or by exact string. Many groups restart at 0 or 1, so a bare
 * number does not tell which group it came from. System.Drawing is imported only for Color and
 * SystemColors.
 */
using System.Drawing;

namespace BRITETO.Printer
{
    /// <summary>
    /// Shared constants. A number in a member's name is its value (ParaSetType_012 is 12,
    /// CV_WifiNameLen_031 is 31); members of one group that the code tells apart never share a
    /// value, and "00_Unknown" is 0, the value a field holds before anything sets it.
    /// </summary>
    public static class GlobalConstVar
    {
        #region 协议
        /// <summary>
        /// A second, shorter protocol numbering that agrees with the CV_Protocol group on ESC (0)
        /// and TSPL (1) but uses 2 for STAR, a number the CV_Protocol group leaves out.
        /// </summary>
        public const int ESC_PROTOCOL = 0;
        public const int TSPL_PROTOCOL = 1;
        public const int STAR_PROTOCOL = 2;

        /// <summary>
        /// Here 0 means ESC, so an int field left at its default of 0 reads as ESC rather than
        /// unknown; the unknown marker in this group is 99. The group skips 2.
        /// </summary>
        public const int CV_Protocol_00_Esc = 0;
        public const int CV_Protocol_01_Tspl = 1;
        public const int CV_Protocol_03_Cpcl = 3;
        public const int CV_Protocol_04_Zpl = 4;
        public const int CV_Protocol_05_Epl = 5;
        public const int CV_Protocol_99_Unknown = 99;
        public const int CV_ProtocolValueType_01 = 1;
        public const int CV_ProtocolValueType_02 = 2;

        /// <summary>
        /// The protocol names the printer answers to "getval ppl".
        /// </summary>
        public const string CProtocolStr_Esc = "ESC";
        /// <summary>
        /// Six names against five known CV_Protocol numbers: TSC and TSPL are separate strings, and
        /// with C# string == a reply of "TSC" does not equal "TSPL".
        /// </summary>
        public const string CProtocolStr_Tspl = "TSPL";
        public const string CProtocolStr_Tsc = "TSC";
        public const string CProtocolStr_Zpl = "ZPL";
        public const string CProtocolStr_Epl = "EPL";
        public const string CProtocolStr_Cpcl = "CPCL";
        #endregion

        #region 端口
        /// <summary>
        /// The same strings as the port objects' PortType.
        /// </summary>
        public const string PortTypeCOM = "COM";
        /// <summary>
        /// PortTypeB_ETH and PortType_WhenCmd_ETH are both "TCPIP", and PortType_WhenCmd_USB equals
        /// PortTypeUSB, so comparing by value cannot tell these pairs apart.
        /// </summary>
        public const string PortTypeUSB = "USB";
        public const string PortTypeB_ETH = "TCPIP";
        public const string PortType_WhenCmd_ETH = "TCPIP";
        public const string PortType_WhenCmd_USB = "USB";

        /// <summary>
        /// Open and close states use the same numbers (0, 1, 3) and neither group has a 2, so
        /// comparing an open state with a close constant compiles and matches by number alone.
        /// </summary>
        public const int CV_PortOpenState_00_Unknown = 0;
        public const int CV_PortOpenState_01_Succ = 1;
        public const int CV_PortOpenState_03_OriginalIsOk = 3;
        public const int CV_PortCloseState_00_Unknown = 0;
        public const int CV_PortCloseState_01_Succ = 1;
        public const int CV_PortCloseState_03_OriginalIsOk = 3;

        /// <summary>
        /// The second wait is twice the first (200 against 100); the unit is whatever the caller
        /// passes these to.
        /// </summary>
        public const int CWaitTimeBeforeRead01 = 100;
        public const int CWaitTimeBeforeRead02 = 200;
        #endregion

        #region 区域与参数键
        /// <summary>
        /// The factory area is 0, so an area field that nothing has set reads as the factory area.
        /// </summary>
        public const int Area_0_Factory = 0;
        public const int Area_1_Customer = 1;

        public const int CV_NumKey_Int08 = 8;
        public const int CV_NumKey_Int32 = 32;
        /// <summary>
        /// On .NET Core and later, Encoding.GetEncoding("gb2312") works only after a code pages
        /// encoding provider is registered; .NET Framework has it built in.
        /// </summary>
        public const string CV_Encoding_IKey = "gb2312";

        /// <summary>
        /// Failure is 0, so a result field left at its default reads as a failure; 2 is a third
        /// outcome apart from plain success.
        /// </summary>
        public const int CSKRState_Fail = 0;
        public const int CSKRState_Succ = 1;
        public const int CSKRState_NeedRestart = 2;

        /// <summary>
        /// This group starts at 1, so a default 0 matches none of the three tip types.
        /// </summary>
        public const int DevSetOkTipType_SuccNow = 1;
        public const int DevSetOkTipType_SuccWaitRestart = 2;
        public const int DevSetOkTipType_SuccNeedRestart = 3;
        #endregion

        #region 命令库编号
        /// <summary>
        /// In each of these, the name ends with its exact string value, so a search for the string
        /// finds the constant.
        /// </summary>
        public const string CV_CmdNo_CMD0303000004 = "CMD0303000004";
        public const string CV_CmdNo_CMD0304000004 = "CMD0304000004";
        public const string CV_CmdNo_CMD0305000004 = "CMD0305000004";
        public const string CV_CmdNo_CMD0142010006 = "CMD0142010006";
        public const string CV_CMD0142040006 = "CMD0142040006";
        public const string CV_CmdNo_CMD9999030101 = "CMD9999030101";
        /// <summary>
        /// The prefix of a command library result that carries a value.
        /// </summary>
        public const string CV_CmdCED_CmdRes = "CmdCED_CmdRes";

        /// <summary>
        /// These numbers are 1, 11 and 12; nothing in this group is 0.
        /// </summary>
        public const int CFTNNo_DFU_Type1_DfuFile = 1;
        public const int CFTNNo_IsbtnPrintConfigInfo_Type01 = 11;
        public const int CFTNNo_IsbtnPrintConfigInfo_Type02 = 12;
        #endregion

        #region 下载
        /// <summary>
        /// Each string is matched by content; with C# string == the match is exact and
        /// case-sensitive, so "dfu01" would not equal CV_DownFirmware_001_DFU01.
        /// </summary>
        public const string CV_DownFileType__01_YMode = "01_YMode";
        public const string CV_DownFileType_Dfu_WithDoOtaInPacket = "Dfu_WithDoOtaInPacket";
        public const string CV_DownFileType_Bin_WithDoEnterOtaInHead_WithDoOtaInPacket = "Bin_WithDoEnterOtaInHead_WithDoOtaInPacket";
        public const string CV_DownFileType_FontsLib_WithHexStr_12_46 = "FontsLib_WithHexStr_12_46";
        public const string CV_DownFirmware_001_DFU01 = "DFU01";
        public const string CV_DownFirmware_002_BIN01 = "BIN01";

        /// <summary>
        /// Types run from 0 to 13 without gaps, then jump to 101; 14 to 100 are unused, and 0 is
        /// also the default of an unset int.
        /// </summary>
        public const int FirmwareUpdateType_000 = 0;
        public const int FirmwareUpdateType_001 = 1;
        public const int FirmwareUpdateType_002 = 2;
        public const int FirmwareUpdateType_003 = 3;
        public const int FirmwareUpdateType_004 = 4;
        public const int FirmwareUpdateType_005 = 5;
        public const int FirmwareUpdateType_006 = 6;
        public const int FirmwareUpdateType_007 = 7;
        public const int FirmwareUpdateType_008 = 8;
        public const int FirmwareUpdateType_009 = 9;
        public const int FirmwareUpdateType_010 = 10;
        public const int FirmwareUpdateType_011 = 11;
        public const int FirmwareUpdateType_012 = 12;
        public const int FirmwareUpdateType_013 = 13;
        public const int FirmwareUpdateType_101 = 101;

        /// <summary>
        /// Types run from 0 to 5, then jump to 101 and 102.
        /// </summary>
        public const int FontDownloadType_000 = 0;
        public const int FontDownloadType_001 = 1;
        public const int FontDownloadType_002 = 2;
        public const int FontDownloadType_003 = 3;
        public const int FontDownloadType_004 = 4;
        public const int FontDownloadType_005 = 5;
        public const int FontDownloadType_101 = 101;
        public const int FontDownloadType_102 = 102;
        #endregion

        #region 主窗口
        /// <summary>
        /// These style and choice values reuse 1 and 2 across unrelated groups, so each must be
        /// compared only with the field it belongs to.
        /// </summary>
        public const int CV_BRITETOSupportPrinterList_Style__01_DalnerixFactory = 1;
        public const int CV_BRITETOSupportPrinterList_Style__02_DalnerixPosPrts = 2;
        public const int CV_MainFm_grpBtnRgts_SupportStyle__02_IsN = 2;
        public const int CV_MainFm_pnlMainB_SupportStyle__01_IsY = 1;
        public const int CV_MainFm_SetFormsize_WhenSelectpriner_SupportStyle__01_IsY = 1;
        public const int CV_SetFormsize__01_WH = 1;
        public const int CV_SetFormsize__02_CWH = 2;
        public const int CV_Version_State__01_OemCo = 1;
        public const int CV_ShowMsgContainsType_01_Briteto = 1;
        public const int CV_ShowMsgContainsType_02_OtherBriteto = 2;
        public const int CV_TransBritetoNType_001 = 1;
        /// <summary>
        /// A fixed height, not derived from the font or DPI.
        /// </summary>
        public const int C_Pagec_TabTitleHeight = 28;

        /// <summary>
        /// Color is a struct, which C# does not allow as const, hence static readonly; the two
        /// SystemColors entries take the current Windows system colors rather than fixed RGB
        /// values.
        /// </summary>
        public static readonly Color Color_SupportIsY = Color.Black;
        public static readonly Color Color_SupportIsN = Color.Gray;
        public static readonly Color Color_TxtEnabledIsY = SystemColors.Window;
        public static readonly Color Color_TxtEnabledIsN = SystemColors.Control;
        #endregion

        #region 功能类型
        /// <summary>
        /// Numbers 0 to 78 with no gaps; 77 carries an extra suffix in its name but is still just
        /// 77.
        /// </summary>
        public const int ParaSetType_000 = 0;
        public const int ParaSetType_001 = 1;
        public const int ParaSetType_002 = 2;
        public const int ParaSetType_003 = 3;
        public const int ParaSetType_004 = 4;
        public const int ParaSetType_005 = 5;
        public const int ParaSetType_006 = 6;
        public const int ParaSetType_007 = 7;
        public const int ParaSetType_008 = 8;
        public const int ParaSetType_009 = 9;
        public const int ParaSetType_010 = 10;
        public const int ParaSetType_011 = 11;
        public const int ParaSetType_012 = 12;
        public const int ParaSetType_013 = 13;
        public const int ParaSetType_014 = 14;
        public const int ParaSetType_015 = 15;
        public const int ParaSetType_016 = 16;
        public const int ParaSetType_017 = 17;
        public const int ParaSetType_018 = 18;
        public const int ParaSetType_019 = 19;
        public const int ParaSetType_020 = 20;
        public const int ParaSetType_021 = 21;
        public const int ParaSetType_022 = 22;
        public const int ParaSetType_023 = 23;
        public const int ParaSetType_024 = 24;
        public const int ParaSetType_025 = 25;
        public const int ParaSetType_026 = 26;
        public const int ParaSetType_027 = 27;
        public const int ParaSetType_028 = 28;
        public const int ParaSetType_029 = 29;
        public const int ParaSetType_030 = 30;
        public const int ParaSetType_031 = 31;
        public const int ParaSetType_032 = 32;
        public const int ParaSetType_033 = 33;
        public const int ParaSetType_034 = 34;
        public const int ParaSetType_035 = 35;
        public const int ParaSetType_036 = 36;
        public const int ParaSetType_037 = 37;
        public const int ParaSetType_038 = 38;
        public const int ParaSetType_039 = 39;
        public const int ParaSetType_040 = 40;
        public const int ParaSetType_041 = 41;
        public const int ParaSetType_042 = 42;
        public const int ParaSetType_043 = 43;
        public const int ParaSetType_044 = 44;
        public const int ParaSetType_045 = 45;
        public const int ParaSetType_046 = 46;
        public const int ParaSetType_047 = 47;
        public const int ParaSetType_048 = 48;
        public const int ParaSetType_049 = 49;
        public const int ParaSetType_050 = 50;
        public const int ParaSetType_051 = 51;
        public const int ParaSetType_052 = 52;
        public const int ParaSetType_053 = 53;
        public const int ParaSetType_054 = 54;
        public const int ParaSetType_055 = 55;
        public const int ParaSetType_056 = 56;
        public const int ParaSetType_057 = 57;
        public const int ParaSetType_058 = 58;
        public const int ParaSetType_059 = 59;
        public const int ParaSetType_060 = 60;
        public const int ParaSetType_061 = 61;
        public const int ParaSetType_062 = 62;
        public const int ParaSetType_063 = 63;
        public const int ParaSetType_064 = 64;
        public const int ParaSetType_065 = 65;
        public const int ParaSetType_066 = 66;
        public const int ParaSetType_067 = 67;
        public const int ParaSetType_068 = 68;
        public const int ParaSetType_069 = 69;
        public const int ParaSetType_070 = 70;
        public const int ParaSetType_071 = 71;
        public const int ParaSetType_072 = 72;
        public const int ParaSetType_073 = 73;
        public const int ParaSetType_074 = 74;
        public const int ParaSetType_075 = 75;
        public const int ParaSetType_076 = 76;
        public const int ParaSetType_077_T260 = 77;
        public const int ParaSetType_078 = 78;

        /// <summary>
        /// 002_StrKey and 005_StrKey share a suffix but are the different numbers 2 and 5.
        /// </summary>
        public const int ParaSetPrintPrinterNameType_000_Unknown = 0;
        public const int ParaSetPrintPrinterNameType_001_NumKey = 1;
        public const int ParaSetPrintPrinterNameType_002_StrKey = 2;
        public const int ParaSetPrintPrinterNameType_003_TsplZzz = 3;
        public const int ParaSetPrintPrinterNameType_004_CmdHlp = 4;
        public const int ParaSetPrintPrinterNameType_005_StrKey = 5;

        /// <summary>
        /// 0 is the unknown state; 1 to 5 follow without gaps.
        /// </summary>
        public const int LabelAutoLearn_000_Unknown = 0;
        public const int LabelAutoLearn_001 = 1;
        public const int LabelAutoLearn_002 = 2;
        public const int LabelAutoLearn_003 = 3;
        public const int LabelAutoLearn_004 = 4;
        public const int LabelAutoLearn_005 = 5;

        /// <summary>
        /// Numbers 0 to 18 with no gaps.
        /// </summary>
        public const int CV_PrintConfigInfoType_000 = 0;
        public const int CV_PrintConfigInfoType_001 = 1;
        public const int CV_PrintConfigInfoType_002 = 2;
        public const int CV_PrintConfigInfoType_003 = 3;
        public const int CV_PrintConfigInfoType_004 = 4;
        public const int CV_PrintConfigInfoType_005 = 5;
        public const int CV_PrintConfigInfoType_006 = 6;
        public const int CV_PrintConfigInfoType_007 = 7;
        public const int CV_PrintConfigInfoType_008 = 8;
        public const int CV_PrintConfigInfoType_009 = 9;
        public const int CV_PrintConfigInfoType_010 = 10;
        public const int CV_PrintConfigInfoType_011 = 11;
        public const int CV_PrintConfigInfoType_012 = 12;
        public const int CV_PrintConfigInfoType_013 = 13;
        public const int CV_PrintConfigInfoType_014 = 14;
        public const int CV_PrintConfigInfoType_015 = 15;
        public const int CV_PrintConfigInfoType_016 = 16;
        public const int CV_PrintConfigInfoType_017 = 17;
        public const int CV_PrintConfigInfoType_018 = 18;
        #endregion

        #region 权限
        /// <summary>
        /// Permission results repeat 1 in many groups, so a result is meaningful only against the
        /// constants of its own group.
        /// </summary>
        public const int CV_Permission_Set_All_GetAndSetType01_NumKey = 1;
        public const int CV_Permission_Set_All_GetAndSetType02_StrKey = 2;
        public const int CV_Permission_Set_ProtocolStateType_01_GetIsY = 1;
        public const int CV_Permission_Set_QueryProtocolType_02_ByQryFormDevIsY = 2;
        public const int CV_Permission_ShpPcdLang_02_SimpChin_Engl_TradChin = 2;
        public const int CV_Permission_WifiMac_GetAndSetStyle_01_RIsY_WIsY = 1;
        public const int CV_BtInfo_GetAndSet_AtParaForm_00_Unknown = 0;
        public const int CV_BlackLabelPhotoelectricPair_GetAndSet_01_IsY = 1;

        /// <summary>
        /// The same 4 appears at two places, each in its own group.
        /// </summary>
        public const int CV_PmsRes_0103130002__WifiStaWifiIpAddr_GetAndSetStyle__04_RIsN_WIsN_SupportIsN = 4;
        public const int CV_PmsRes_0103160002__WifiStaWifiAuth_GetAndSetStyle__01_RIsY_WIsY = 1;
        public const int CV_PmsRes_0103230002__WifiApWifiNeedPwd_GetAndSetStyle__00_Unknown = 0;
        public const int CV_PmsRes_0103230002__WifiApWifiNeedPwd_GetAndSetStyle__04_RIsN_WIsN_SupportIsN = 4;
        public const int CV_PmsRes_0103250002__WifiApWifiAuth_GetAndSetStyle__01_RIsY_WIsY = 1;
        public const int CV_PmsRes_0103310051__ResetWifi_ResetPrinter__01_IsY = 1;
        public const int CV_PmsRes_0128000050__ShutdownTime_ValueDoStyle__01_Other01 = 1;
        public const int CV_PmsRes_0135000001__ReleasePaper_SupportStyle__01_IsY = 1;
        public const int CV_PmsRes_0135000052__ReleasePaper_ValueMax__01_0255_IsY = 1;
        public const int CV_PmsRes_0140000001__MinStudyPaperLength_SupportStyle__01_IsY = 1;
        public const int CV_PmsRes_0142010002__CharacterFont_GetAndSetStyle__01_RIsY_WIsY = 1;
        public const int CV_PmsRes_0142010002__CharacterFont_GetAndSetStyle__02_RIsN_WIsY = 2;
        public const int CV_PmsRes_0142020002__Codepage_GetAndSetStyle__01_RIsY_WIsY = 1;
        public const int CV_PmsRes_9902010002__FormSetting_TabBVisible__01_IsY = 1;
        public const int CV_PmsRes_CutterDisOffset_GetAndSet_01_IsY = 1;
        public const int CV_PmsRes_FormSetting_TabFactoryVisible_01_IsY = 1;
        /// <summary>
        /// Types 1 and 3 are defined; 2 is not.
        /// </summary>
        public const int CV_PmsRes_PrintConfigInfo_Type_01_UTILITIES__R_SELFPRINT = 1;
        public const int CV_PmsRes_PrintConfigInfo_Type_03_1B1B00 = 3;
        #endregion

        #region Wifi
        /// <summary>
        /// Under the same prefix as the values 19, 26 and 31, this one is 1.
        /// </summary>
        public const int CV_WifiNameLen_01_SetIsY = 1;
        public const int CV_WifiNameLen_019 = 19;
        public const int CV_WifiNameLen_026 = 26;
        public const int CV_WifiNameLen_031 = 31;
        public const int CV_WifiShowStyle_02_ShowLastReadDataAll = 2;

        /// <summary>
        /// The hex digit keys: '0', '9', 'A' and 'F'.
        /// </summary>
        public const char CV_KeyChar_048_C0 = (char)48;
        /// <summary>
        /// These bound two ranges, 48 to 57 ('0' to '9') and 65 to 70 ('A' to 'F'); the lowercase
        /// 'a' to 'f' (97 to 102) fall outside both.
        /// </summary>
        public const char CV_KeyChar_057_C9 = (char)57;
        public const char CV_KeyChar_065_CA = (char)65;
        public const char CV_KeyChar_070_CF = (char)70;
        #endregion

        #region 取值
        public const string CV_Codepage_Title_VISCII = "VISCII";
        /// <summary>
        /// VISCII's place in the code page list of the parameter dialogs.
        /// </summary>
        public const int CV_Codepage_Value_VISCII = 45;

        /// <summary>
        /// States 1 to 6; 0 is not among them, so an unset field matches none.
        /// </summary>
        public const int CV_ExpressState_01_Dalnerix = 1;
        public const int CV_ExpressState_02_Kuaimai = 2;
        public const int CV_ExpressState_03_Old01 = 3;
        public const int CV_ExpressState_04 = 4;
        public const int CV_ExpressState_05 = 5;
        public const int CV_ExpressState_06_Old02 = 6;

        /// <summary>
        /// Courier codes in the order of the full list (the texts SLang_All_00210089_11 to _25).
        /// </summary>
        public const string CV_Express_Default = "0";
        /// <summary>
        /// The codes are strings, not ints: in ordinal string order "10" sorts before "2", so
        /// sorting these as text breaks the list order, and comparing them with an int needs a
        /// parse first.
        /// </summary>
        public const string CV_Express_ZhongTong = "1";
        public const string CV_Express_YuanTong = "2";
        public const string CV_Express_ShenTong = "3";
        public const string CV_Express_HuiTong = "4";
        public const string CV_Express_YunDa = "5";
        public const string CV_Express_QianNiu = "6";
        public const string CV_Express_KuaiDi100 = "7";
        public const string CV_Express_XiaoChengXu = "8";
        public const string CV_Express_TianTian = "9";
        public const string CV_Express_XF = "10";
        public const string CV_Express_YouZheng = "11";
        public const string CV_Express_KM = "12";
        public const string CV_Express_NYD = "13";
        public const string CV_Express_CaiNiaoGuoGuo = "14";

        /// <summary>
        /// Matched as text: with string ==, case and spacing must be exact.
        /// </summary>
        public const string CV_ManuId_Value_01_Dalnerix = "Dalnerix";
        public const string CV_ManuId_Value_02_Kuaimai = "Kuaimai";

        /// <summary>
        /// These option values are strings "0" to "2", so they compare as text, not as ints.
        /// </summary>
        public const string CV_Value_ShpPcdLang_SimpChinese = "0";
        public const string CV_Value_ShpPcdLang_English = "1";
        public const string CV_Value_ShpPcdLang_TradChinese = "2";
        #endregion
    }
}
