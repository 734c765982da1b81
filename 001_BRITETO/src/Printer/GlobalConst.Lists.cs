/*
 * Holds the start-mode flags and the model lists that decide each dialog, button and per-model
 * step. GlobalCmnVar.ContainsBritetoName wraps the name in commas before it searches, so a "" list
 * or an empty name never matches. Most lists are constants. The button properties instead rebuild
 * one string from Standard.SupportPrinterList on every read, and the static readonly lists take
 * their names from GlobalPrintConst when the type is initialised. Many lists are aliases of
 * another list, so editing the source list changes all of its aliases too.
 */
namespace BRITETO.Printer
{
    /// <summary>
    /// Program-wide flags and the model lists. A list is one string of model names, each
    /// between commas (",TP80A,TP80B,"), tested with Contains(",name,"); an empty list is "".
    /// </summary>
    public partial class GlobalConst
    {
        #region 标志
        /// <summary>
        /// Set from the start mode (-Factory, -DQA); all start off.
        /// </summary>
        public static bool IsFactory = false;
        public static bool IsDQA = false;
        public static bool Isi9Cut = false;
        public static bool Idlft = false;
        /// <summary>
        /// The language chosen in the menu; "" until then, when the thread's culture is used.
        /// </summary>
        public static string CurCulture = "";
        #endregion

        #region GetGV
        /// <summary>
        /// The first constant holds its own name as its text. The second is an empty list, so it
        /// matches no model.
        /// </summary>
        public const string GV__FTN_Permission_Set_SetWhenGetIsFail_01_IsN = "GV__FTN_Permission_Set_SetWhenGetIsFail_01_IsN";
        public const string FTN_Permission_Set_SetWhenGetIsFail_01_IsN = "";
        #endregion

        #region 机型名
        /// <summary>
        /// These are bare model names, not comma-wrapped lists. Printer1400_ParameterSetting and
        /// TP808SetLanguage wrap the first two into lists at compile time.
        /// </summary>
        public const string Briteto_TP808 = "TP808";
        public const string Briteto_Printer1400 = "Printer1400";
        public const string Briteto_TP808__PR_7120 = "PR-7120";
        #endregion

        #region 本版本全部机型
        /// <summary>
        /// Every model of the current edition's printer list, read when asked so that it follows
        /// Standard.company. The lists below that enable or show a feature's control hold it.
        /// </summary>
        private static string PrtsOfEdition
        {
            get
            {
                // SupportPrinterList must not be null, because its Length is read with no check
                // first.
                string[] tmpvPrts = Standard.SupportPrinterList;
                // For example, {"TP80A","TP80B"} gives ",TP80A,TP80B,". An empty array gives ""
                // rather than ",,", so an empty edition matches nothing. A name that holds a comma
                // would split into two names.
                return tmpvPrts.Length == 0 ? "" : "," + string.Join(",", tmpvPrts) + ",";
            }
        }

        /// <summary>
        /// Every property from here to IsbtnSetLineDot returns the same edition string, so a model
        /// passes all of these tests or none of them. To make one control differ, its expression
        /// body must be replaced. Each read also builds a new string.
        /// </summary>
        public static string IsbtnParameterSetting => PrtsOfEdition;
        public static string FTN_MainFm__btnOfMainFm_PrintConfigInfo_Visible__01_IsY => PrtsOfEdition;
        public static string FTN_MainFm__btnOfMainFm_PrintText_Visible__01_IsY => PrtsOfEdition;
        public static string FTN_MainFm__btnOfMainFm_btnStartLearn_Visible__01_IsY => PrtsOfEdition;
        public static string FTN_MainFm__btnOfMainFm_btnFrontLearn_Visible__01_IsY => PrtsOfEdition;
        public static string FTN_MainFm__btnOfMainFm_btnFactorySetting_Visible__01_IsY => PrtsOfEdition;
        public static string FTN_MainFm__btnOfMainFm_btnHeadLength_Visible__01_IsY => PrtsOfEdition;
        public static string IsbtnFontDownloadWhenIsFactory => PrtsOfEdition;
        public static string IsbtnDownloadImageFModeWhenIsFactory => PrtsOfEdition;
        public static string YesAnySet_OfSwitchProgrammer => PrtsOfEdition;
        public static string FTN_CheckCnt => PrtsOfEdition;
        public static string FTN_CheckDevBritetoName => PrtsOfEdition;
        public static string FTN_Bt_BritetoCfgBt_GetAndSetStyle__01_RIsY_WIsY => PrtsOfEdition;
        public static string FTN_Wifi_BritetoCfgWifi_GetAndSetStyle__01_RIsY_WIsY => PrtsOfEdition;
        public static string FTN_WifiMac_GetAndSetStyle_01_RIsY_WIsY => PrtsOfEdition;
        public static string FTN_WifiMod_btnRemarkEnabled__01_IsY => PrtsOfEdition;
        public static string FTN_WifiSwitch_IKey_132__01_RIsY_WIsY => PrtsOfEdition;
        // The advanced settings dialog's buttons.
        public static string IsbtnSetingAD => PrtsOfEdition;
        public static string IsbtnRFID => PrtsOfEdition;
        public static string IsbtnSellPrint => PrtsOfEdition;
        public static string IsbtnLabelStyleSetting => PrtsOfEdition;
        public static string IsbtnDIPSetting => PrtsOfEdition;
        public static string IsbtnSetPaperWidth => PrtsOfEdition;
        public static string IsbtnEthernetSetting => PrtsOfEdition;
        public static string IsbtnStartLearn => PrtsOfEdition;
        public static string IsbtnCLSLearnFlag => PrtsOfEdition;
        public static string IsbtnMaintenanceCounter => PrtsOfEdition;
        public static string IsbtnDownloadWebPage => PrtsOfEdition;
        public static string IsbtnUSBSetting => PrtsOfEdition;
        public static string IsbtnTempletManage => PrtsOfEdition;
        public static string IsbtnFactorySetting_NoFact => PrtsOfEdition;
        public static string IsbtnFactorySetting => PrtsOfEdition;
        public static string IsbtnBlackMarkSetting => PrtsOfEdition;
        public static string IsbtnSetManufactureID => PrtsOfEdition;
        public static string IsbtnSetSecretKey => PrtsOfEdition;
        public static string IsbtnSetManufactureDate => PrtsOfEdition;
        public static string IsbtnU => PrtsOfEdition;
        public static string IsbtnStandby => PrtsOfEdition;
        public static string IsbtnPrintBTName => PrtsOfEdition;
        public static string IsbtnChangeTO => PrtsOfEdition;
        public static string IsbtnDLDefaultPrint => PrtsOfEdition;
        public static string IsbtnDLEV => PrtsOfEdition;
        // Also the firmware update's first variant list (FormGDL). It holds no model, so models
        // take their own variants and the rest the default (type 013).
        public const string IsbtnGeneralDL = "";
        /// <summary>
        /// From IsbtnSetTPBT on, the properties again return the edition list, unlike the empty
        /// constant IsbtnGeneralDL just above.
        /// </summary>
        public static string IsbtnSetTPBT => PrtsOfEdition;
        public static string IsbtnSetArabic => PrtsOfEdition;
        public static string IsbtnSetEthernetMAC => PrtsOfEdition;
        public static string IsbtnHeadLength => PrtsOfEdition;
        public static string IsbtnSetPrintDirection => PrtsOfEdition;
        public static string IsbtnDFUByBT => PrtsOfEdition;
        public static string IsbtnSetLineDot => PrtsOfEdition;
        public static string IsbtnSetBTFunction => PrtsOfEdition;
        #endregion

        #region 参数设置对话框
        public const string HT_ParameterSetting = ",HT100,HT130,HT300,HT300R,HT330,HT3000,";
        /// <summary>
        /// HD100 is also in HD_ParameterSetting and HTHD_Serial, so all three tests pass for that
        /// model.
        /// </summary>
        public const string HD100_ParameterSetting = ",HD100,";
        public const string HLP106B_ParameterSetting = ",HLP106B,";
        public const string ParameteSett_N31 = ",N31,";
        public const string ParameteSett_N31BT = ",N31BT,";
        /// <summary>
        /// This list holds the same single name as HLP106B_ParameterSetting. HLP106B is also in
        /// TSPL_PrinterList and HLP106_Serial, so that one model passes all four tests.
        /// </summary>
        public const string HLP106B_SF_ParameterSetting = ",HLP106B,";
        public const string EII_ParameterSetting = ",MPTEII,";
        public const string SM_L300_ParameterSetting = ",SM-L300,";
        public const string ParameterSettingTP80AB = ",TP80AB,";
        /// <summary>
        /// ",TP80A," is not a substring of ",TP80AB," because of the closing comma, so TP80A and
        /// TP80AB each match only their own list. Both names are also in TP80_ParameterSetting.
        /// </summary>
        public const string ParameterSettingTP80A = ",TP80A,";
        public const string MPT8_ParameterSetting = ",MPT8,";
        public const string MPT8C_ParameterSetting = ",MPT8C,";
        public const string E200_ParameterSetting = ",HM-E200,";
        public const string FTN_ParameterSettingT220C = ",HM-T220C,";
        /// <summary>
        /// Only whole names match. The name "HM-A300S" searches for ",HM-A300S,", which is not in
        /// ",HM-A300,", so that model matches DuteTrainA300S instead.
        /// </summary>
        public const string A300_ParameterSetting = ",HM-A300,";
        public const string BangDesi = ",bang-S1,";
        public const string DuteTrainA300S = ",HM-A300S,";
        public const string ParameterSetting_R300 = ",HM-R300,";
        public const string JamesB = ",HM-A400,";
        public const string M601_ParameterSetting = ",ELP-M601,";
        public const string T300_ParameterSetting = ",HM-T300,";
        public const string T300PRO_ParameterSetting = ",HM-T300PRO,";
        public const string LPG4_ParameterSetting = ",LPG4,";
        public const string KM108_ParameterSetting = ",KM-108,";
        public const string HC_L388_ParameterSetting = ",HC-L388,";
        public const string KM108_HasBT = ",KM-108BT,";
        /// <summary>
        /// This holds the same single name as LPG4_ParameterSetting, so LPG4 passes both tests.
        /// </summary>
        public const string LPG4_NoEthernet_ParameterSetting = ",LPG4,";
        public const string R42_ParameterSetting = ",R42,";
        public const string R42P_ParameterSetting = ",R42P,";
        public const string N41_ParameterSetting = ",N41,";
        public const string ParameteSett_Q21 = ",Q21,";
        public const string ParameteSett_EW300B = ",EW300B,";
        public const string D21_ParameterSetting = ",D21,";
        public const string D31SBuyCarden = ",D31S,";
        /// <summary>
        /// Either of the two names matches. "DL-886AW" searches for ",DL-886AW,", which this list
        /// lacks, so that model matches only DL886W_ParameterSetting.
        /// </summary>
        public const string DL886_ParameterSetting = ",DL-886A,DL-886B,";
        public const string DL886W_ParameterSetting = ",DL-886AW,DL-886BW,";
        public const string HD_ParameterSetting = ",HD58,HD80,HD100,HD300,HD2000,";
        public const string HLP106S_UE_ParameterSetting = ",HLP106S-UE,";
        // FormSetting_ShangMi, the SM edition's dialog.
        public const string SM_S = ",LTP04347,PT483CB1,";
        public const string DL_801_ParameterSetting = ",DL-801P,";
        public const string TP80BE_ParameterSetting = ",TP80BE,";
        public const string ParameterSetting_A5 = ",A5,";
        public const string TP585_ParameterSetting = ",TP585,";
        public const string TP582S_ParameterSetting = ",TP582S,";
        public const string FTN_ParameterSetting_PM382_K = ",PM382-K,";
        /// <summary>
        /// Names are compared exactly and case-sensitively. The space in "ELGIN i8" and the
        /// parentheses in the PPTII names must match the printer's name character for character.
        /// </summary>
        public const string FTN_ParameterSetting_ELGIN_i8 = ",ELGIN i8,";
        /// <summary>
        /// This is built at compile time from Briteto_Printer1400 as ",Printer1400,", so renaming
        /// the model there changes this list too.
        /// </summary>
        public const string Printer1400_ParameterSetting = "," + Briteto_Printer1400 + ",";
        public const string DL_581_ParameterSetting = ",DL-581P,DL-581PW,";
        public const string PAT_POS = ",PAT-120,";
        // FormSetting_VL, the VL edition's dialog.
        public const string AnQing = ",RIPACPRINT,";
        public const string Protech_ParameterSetting = ",PDAC-9100,";
        public const string DL_888CParameterSetting = ",DL-888C,";
        public const string PPTII_Serial = ",PPTII-A(ETH),PPTII-A(LPT),PPTII-A(COM),";
        public const string HD5880_ParameterSetting = ",HD5880,";
        /// <summary>
        /// Every TP80 name in the dialog lists above (TP80A, TP80AB, TP80BE) is also here, so such
        /// a model passes both its own list and this family list.
        /// </summary>
        public const string TP80_ParameterSetting = ",TP80A,TP80AB,TP80B,TP80BE,TP80BL,TP80C,TP80CL,";
        public const string SPL900_ParaSetting = ",SP-L900,";
        public const string OS486_ParameterSetting = ",OS486,";
        // The HS_B edition's models; PM381 and PM382-K have their own dialogs.
        public const string HS_B_ParameterSetting = ",PM251,PM271,PM281-K,";
        public const string HS_B_381_ParameterSetting = ",PM381,";
        public const string WT567_ParameterSetting = ",WT567,";
        public const string TP808i_ParameterSetting = ",TP808-i,";
        public const string PT566_ParameterSetting = ",PT566,";
        // No model of any list is named FJ.
        public const string FJ_ParameterSetting = "";
        public const string IsbtnMPT725ParaSet = ",MPT725,MPT725-V,";
        public const string KM218BT_ParameterSetting = ",KM-218BT,";
        /// <summary>
        /// These are static readonly because the name comes from a method call, which a const
        /// cannot hold, and they are read once at type initialisation. A returned name N gives
        /// ",N,". A null return gives ",,", which matches no non-empty name.
        /// </summary>
        public static readonly string FTN_ParameterSetting_L5 = "," + GlobalPrintConst.GetDef__CModelName_L5() + ",";
        public static readonly string FT800_ParameterSetting = "," + GlobalPrintConst.GetDef__CModelName_FT800() + ",";
        public const string ParameterSetting_T260 = ",HM-T260,";
        public const string ParameterSetting_X3 = ",X3,";
        #endregion

        #region 参数设置对话框内的项
        // Rows of Form1, shown for the TP80 family it serves.
        public const string TP80CC_ParameterSetting = TP80_ParameterSetting;
        /// <summary>
        /// These four and TP80CC_ParameterSetting are compile-time copies of TP80_ParameterSetting.
        /// A model added there reaches all of them, but another assembly that reads these constants
        /// sees the change only after it is rebuilt.
        /// </summary>
        public const string TP80TakePaperUseGDS = TP80_ParameterSetting;
        public const string FTN_SignalLightFlashingTime_0 = TP80_ParameterSetting;
        public const string FTN_FlashAfterCut_GetAndSetStyle__02_RIsN_WIsY = TP80_ParameterSetting;
        public const string FTN_FormSetting_UserParaBVisible__01_IsY = TP80_ParameterSetting;
        /// <summary>
        /// Only the exact name TP808 matches. "TP808-i" searches for ",TP808-i," and is not found
        /// here, though TP_Serial lists both names.
        /// </summary>
        public const string TP808SetLanguage = "," + Briteto_TP808 + ",";
        /// <summary>
        /// These four lists hold the single model DL-888TW.
        /// </summary>
        public const string FTN_ComBaudRate_ValueDoStyle__01_DL_888TW = ",DL-888TW,";
        public const string FTN_ComStopBit_ValueDoStyle__01_DL_888TW = ",DL-888TW,";
        public const string FTN_ComFlowControl_ValueDoStyle__01_DL_888TW = ",DL-888TW,";
        public const string FTN_Bt_BritetoCfgBt_TipA__01_DL_888TW = ",DL-888TW,";
        #endregion

        #region 机型系列与协议
        public const string HLP106_Serial = ",HLP106A,HLP106B,HLP106D,HLP106E,HLP106S,HLP106S-UE,HLP106S-PBU,";
        /// <summary>
        /// This holds exactly the six names of HT_ParameterSetting followed by the five of
        /// HD_ParameterSetting. It is written out rather than joined from them, so a change to
        /// either list must be repeated here.
        /// </summary>
        public const string HTHD_Serial = ",HT100,HT130,HT300,HT300R,HT330,HT3000,HD58,HD80,HD100,HD300,HD2000,";
        public const string PT561_Serial = ",PT561,PT562,PT566,PT567,";
        public const string TP_Serial = ",TP582,TP582G,TP583,TP585,TP585i,TP80A,TP80AB,TP80B,TP80BE,TP80BL,TP80C,TP80CL,TP801,TP805,TP805L,TP806,TP806BM,TP806L,TP808,TP808-H,TP808S,TP808-i,TP808-Si,TP809,";
        // The models the parameter dispatch opens under TSPL.
        public const string TSPL_PrinterList = ",HLP106B,LPG4,R42,N41,KM-108,KM-218BT,DL-888C,";
        // The STAR edition's models.
        public const string StarProtocol = ",SM-L200,SM-L204,SM-L300,SM-L304,";
        // The code falls back to the queried protocol for models not listed.
        public const string ESC_PrinterList = "";
        /// <summary>
        /// ZPL_PrinterList and the three lists after it are empty too, so no model is chosen
        /// through them.
        /// </summary>
        public const string ZPL_PrinterList = "";
        public const string IsGDS = "";
        public const string KeyCMD = "";
        public const string DeviceInfo_StringValue = "";
        #endregion

        #region 机型专用的步骤
        /// <summary>
        /// Only N31 has these three steps. "N31BT" searches for ",N31BT," and does not match
        /// ",N31,".
        /// </summary>
        public const string FrontLearn_N31 = ",N31,";
        public const string FTN_IsbtnStartLearn_N31 = ",N31,";
        public const string PrintSelf_N31 = ",N31,";
        public const string PrintSelf_T260 = ",HM-T260,";
        public const string SelfTest_T300PRO = ",HM-T300PRO,";
        /// <summary>
        /// Both alias PPTII_Serial, so they hold the three PPTII-A port variants.
        /// </summary>
        public const string RestoreFactory_PPTIIA = PPTII_Serial;
        public const string PPTII_ADownloadFontsDelay = PPTII_Serial;
        public const string FTN_DownloadFonts_Comm_PM281_K = ",PM281-K,";
        /// <summary>
        /// These three alias JamesB, so they hold only HM-A400.
        /// </summary>
        public const string IsbtnWriteMachineCode = JamesB;
        public const string FTN_BritetoMachineCode_ToDoGet__01_IsY = JamesB;
        public const string FTN_BritetoMachineCode_NotExiWhen__DoForAllSuccIsN_And_btnParameterSetting = JamesB;
        public const string DFU_R42P = ",R42P,";
        public const string DFU_HT100Mode = ",HT100,";
        /// <summary>
        /// This aliases IsbtnMPT725ParaSet, so it holds both MPT725 and MPT725-V.
        /// </summary>
        public const string DFU_MPT725 = IsbtnMPT725ParaSet;
        /// <summary>
        /// Static readonly initialisers run in textual order within this file. A static readonly
        /// alias must therefore stay below the field it copies, because if it were moved above, it
        /// would read null and match nothing.
        /// </summary>
        public static readonly string DFU_WifiEnterOta_FT800 = FT800_ParameterSetting;
        public static readonly string FTN_ReadCountMax_ForCurrentPacket1__02_FT800 = FT800_ParameterSetting;
        /// <summary>
        /// The models the main window names for the firmware that starts with "V1 do enter_ota"
        /// and takes its packet size from the printer.
        /// </summary>
        public static readonly string UpdateFirmwareBin = "," + GlobalPrintConst.GetDef__CModelName_1073() + ",TP585," + GlobalPrintConst.GetDef__CModelName_1062() + ",";
        /// <summary>
        /// UpdateFirmwareBin is ",A,TP585,B,", where A and B are the names returned by
        /// GetDef__CModelName_1073 and GetDef__CModelName_1062. Both aliases copy it and must stay
        /// below it for the same ordering reason.
        /// </summary>
        public static readonly string FTN_rtxt_Fw__01_Bin_WithDoEnterOtaInHead_WithDoOtaInPacket = UpdateFirmwareBin;
        public static readonly string FTN_Dfu_PacketSize_Type_02_Getval_PackLength = UpdateFirmwareBin;
        #endregion

        #region 无机型可据的变体
        // No model is named for these variants, so every model takes the code's default path.
        public const string UpdateFirmwareDfuBin = "";
        /// <summary>
        /// Each of these is "", which ContainsBritetoName rejects before it searches.
        /// </summary>
        public const string FTN_FirmwareUpdateType_001_WithDoOtaInPacket__01_COM = "";
        public const string DFU_Command = "";
        public const string DFU_Command_NoCall = "";
        public const string DFU_YModem = "";
        public const string DFU_YModemCOM = "";
        public const string DFU_YModemTCPIP = "";
        public const string DFU_YModemUSB = "";
        public const string YivDFUMox2 = "";
        public const string YivMox2 = "";
        public const string HaveFunSee = "";
        public const string FTN_Dfu_PacketSize_Type_01_2048 = "";
        public const string FTN_ReadCountMax_ForCurrentPacket1__03 = "";
        public const string FTN_ReadResponseFailMsg_ForCurrentPacket1__01 = "";
        public const string FTN_ReadResponseWaitPre1_ForLastPacket1__01 = "";
        public const string FTN_ReadResponseWaitPre2_ForLastPacket1__01 = "";
        public const string FTN_V1DoEnterOta_WaitTime_01 = "";
        public const string FTN_SetCurBritetoWhenPVDiff_IsY = "";
        /// <summary>
        /// Both packet-size lists are empty, so neither size is chosen by model name.
        /// </summary>
        public const string OnePackegIs1024 = "";
        public const string OnePackegIs4096 = "";
        public const string FTN_DownloadFonts_Before_ClearReadBuffer__01_IsY = "";
        public const string FTN_DownloadFonts_LastPacket_ReadResponseInPacket_Len__01_Len012 = "";
        public const string IsbtnFontDownload_50ms_Delay = "";
        public const string CheckProtocol = "";
        public const string ConnectTestCMD10_04 = "";
        public const string LPT_Read_Support_Series = "";
        public const string FTN_GetConnectTest_DoStyle__01_JustOpenPort = "";
        public const string FTN_GetConnectTest_ReceivedMinLen__01_LenIs0001 = "";
        public const string FTN_DOUnlockPara = "";
        public const string FTN_DevReadSetKeyRes = "";
        public const string FTN_DevReadDoActiveRes = "";
        public const string FTN_DevDOSaveParamZone = "";
        public const string IsbtnHeadLength_GDS = "";
        public const string IsbtnHeadLength_mm = "";
        public const string IsbtnHeadLength_mm2mIsY = "";
        public const string IsbtnHeadLength_DecimalNumberStype__01_Len02 = "";
        public const string IsbtnHeadLength_DecimalNumberStrStype__01_Len02 = "";
        public const string FTN_IsbtnStartLearn__Do_PaperLearn = "";
        public const string IsbtnStartLearn_1202 = "";
        public const string FTN_Factory_default_Type1 = "";
        public const string FTN_Factory_default_Type2 = "";
        public const string IsbtnFactorySetting_1265 = "";
        public const string FactoryRestart = "";
        public const string CBVVPrintBC = "";
        public const string FTN_MainForm_Size__02 = "";
        public const string FTN_MainForm_tabcMainStyle__02_UseIsY = "";
        public const string FTN_DoAfterInitPara_1__When_DoForAll = "";
        public const string FTN_PrintSpeed_ValueDoStyle__From0005To0012 = "";
        public const string FTN_ComBaudRate_ValueDoStyle__02 = "";
        public const string FTN_WifiApWifiAuth__ValueDoStyle__01 = "";
        public const string FTN_WifiApWifiIpAddr_ValueOrder__02_New = "";
        public const string FTN_WifiStaWifiDefGateway_ValueOrder__02_New = "";
        public const string FTN_WifiStaWifiIpAddr_ValueOrder__02_New = "";
        public const string FTN_WifiMod_Value__01_0Off_2STA_1AP = "";
        public const string FTN_WifiStaWifiIpAddr_Tip_01 = "";
        /// <summary>
        /// GetVal100ms and GetVal200ms name no model either.
        /// </summary>
        public const string GetVal100ms = "";
        public const string GetVal200ms = "";
        #endregion

        #region 排除
        /// <summary>
        /// Every list in this region is empty, so no model is matched by any of them.
        /// </summary>
        public const string NIsAutoReturnStatus = "";
        public const string NIsButtonIDSN = "";
        public const string NIsHaveConnectTestPrinterList = "";
        public const string NIsbtnCodePageSetting = "";
        public const string NIsbtnDFU = "";
        public const string NIsbtnDownloadImageFMode = "";
        public const string NIsbtnFontDownload = "";
        public const string NIsbtnHardwareInfo = "";
        public const string NIsbtnIDSN = "";
        public const string NIsbtnManageImage = "";
        public const string NoAnySet = "";
        public const string NoAnyTest = "";
        public const string NotUpdateByCom = "";
        public const string IsbtnFontDownload_COMNot = "";
        public const string COMDownloadFontOnly115200 = "";
        public const string TPSettingNoCrean = "";
        /// <summary>
        /// A model would be matched here only once its name is added between commas, for example
        /// ",TP585,".
        /// </summary>
        public const string RestoreFacNoMsg = "";
        public const string BoardDesi = "";
        public const string FTN_N_SelfTest_CodeStyle__02_Db = "";
        #endregion
    }
}
