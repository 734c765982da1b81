/*
 * Picks the list of printer model names that the current OEM edition offers and returns it as a
 * string array. The static company field drives a switch in the SupportPrinterList getter. Most
 * editions map straight to one fixed array, some to a small array built on first use and kept in a
 * static field, and a few to arrays merged fresh from several lists.
 * BRITETOSupportPrinterList_Style_Type chooses between the long factory Briteto list and the
 * shorter standard one, and every Briteto-based result reads it at the moment of the call. When
 * GlobalUtilityVar.GIsDebug is set, test names and a combined all-vendor list are added.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace BRITETO.Printer
{
    /// <summary>
    /// Derives from BasePrinter and adds the static model lists plus two constructors at the end.
    /// Every list member here is static, so every instance shares the same company value, style
    /// value and cached arrays.
    /// </summary>
    public class Standard : BasePrinter
    {
        #region Privates_Fields

        /// <summary>
        /// Edition key that the SupportPrinterList getter reads on every access. It starts at
        /// OemCompany.BRITETO, which has no case of its own in that switch, so by default the
        /// getter returns GetPrts_BRITETO_SupportPrinterList(): the style-selected Briteto list,
        /// plus 24 test names in debug. Assigning another value changes what the next read returns.
        /// Arrays already handed out stay as they were.
        /// </summary>
        public static OemCompany company = OemCompany.BRITETO;
        /// <summary>
        /// This field selects which Briteto list GetPrts_BRITETOSupportPrinterList returns. It
        /// starts at the factory style. Because it is public and mutable, it must be set before the
        /// printer list is read for the change to take effect.
        /// </summary>
        public static int BRITETOSupportPrinterList_Style_Type = GlobalConstVar.CV_BRITETOSupportPrinterList_Style__01_DalnerixFactory;

        /// <summary>
        /// Factory-style Briteto list, returned while the style field holds
        /// CV_BRITETOSupportPrinterList_Style__01_DalnerixFactory. Some entries are joined
        /// literals, so "TP80C" + "L" stores "TP80CL". Others come from GlobalPrintConst and
        /// GlobalConst calls that run once, in the static initializer. The array is handed out by
        /// reference, so readonly guards only the field and not its elements.
        /// </summary>
        internal static readonly string[] BRITETOSupportPrinterList_DalnerixFactory = new string[] {
            "TP582", "TP582G", "TP583", "TP80A", "TP80AB", "TP80B", "TP80BE", GlobalPrintConst.GetDef__CModelName_1062(), "TP80C", "TP80C" + "L"
            ,
                 "TP585", GlobalPrintConst.GetDef__CModelName_TP585L(), GlobalPrintConst.GetMNBas_CModelName_1088()
            , "TP801"
              , "TP805", "TP805L"
                , "TP806", "TP806BM", "TP806L"
                , GlobalConst.Briteto_TP808, "TP808-H", "TP808S", "TP808-i", "TP808-Si"
            , "TP585i"
             , "TP809"
          , "TS-300M"
          , "TS-300"
         , "KP806"
         , "KP806PLUS"
         , "SP-L900"
         , "PPD3"
            , "PPTII-A(ETH)"
            , "PPTII-A(LPT)"
            , "PPTII-A(COM)"
            , "D21", "D31", "D31S", "D31L", "D31X", "D45", "D45BT"
            , "HD58", "HD80", "LPQ58", "HY58", "Q21", "Q21BT", "LPQ80", "HY80", "Q31", "Q31BT", "EW300B"
            , "LPQ118", "HY118", "Q41", "YT102", "LPG4"
            , "HD100", "HD300", "HT100", "HT130", "HT300", "HT300R", "HT330"
            , "HY880", "JT888", "MLP2", "MPD2", "MPT-II", "MPT-III", "MPS3", "MPT-II" + "(BT4.0)", "MPTEII", "MPTII-LV"
            , "HT3000", "HY980", "HLP106A", "HLP106B", "HLP106D", "HLP106E", "HLP106S", "HLP106S-UE", "HLP106S-PBU", "AR5C"
            , "MPT8"
            , "MT800"
            , GlobalPrintConst.GetDef__CModelName_FT800()
            , "M81"
            , "PT561"
            , "PT562"
            , "PT566"
            , "PT567"
            , "PT72A"
            , "PT723C", "MPT58-LV"
            , "N31", "N41", "N41BT", "N42S", "N51"
            , "R42", "R42D", "R42P", GlobalPrintConst.GetDef__CModelName_2075()
            , "HD2000"
            , "HY3000"
            , "HM-C400"
            , "HM-Z3"
            , "HM-A300"
            , "HM-A300S", GlobalPrintConst.GetDef__CModelName_HM_A300S__HM_A300Q__01(), "HM-A300C"
            , GlobalPrintConst.GetDef__CModelName_HM_A400()
            , "HM-R300"
            , "bang-S1"
            , "HM-T300"
            , "HM-T300PRO"
            , "HM-E200"
            , "HM-E300"
            , "HM-T220"
            , "HM-T260"
            , "HM-T320"
            , "P35"
            , "E210_C"
            , "WT567"
            , "OS486"
            , "MPT725"
            , "R9"
            , "HM-C120(M11)"
            , GlobalConst.Briteto_Printer1400
            , "PM281-" + "K", "PM382-" + "K"
            , "N31BT"
            , "N31R"
            , "A3"
            , "TP80BL"
                , "HM-T220C"
                , GlobalPrintConst.GetDef__CModelName_TP809__EC_T8080E()
                , GlobalPrintConst.GetDef__CModelName_N31__D35()
                , GlobalPrintConst.GetDef__CModelName_N31BT__D35BT()
                , GlobalPrintConst.PMN_HM_A300Z
                , GlobalPrintConst.PMN_HM_T230
                , GlobalPrintConst.PMN_HM_T360
                , GlobalPrintConst.GetDef__CModelName_L5()
                , GlobalPrintConst.GetDef__CModelName_1049()
                , GlobalPrintConst.GetDef__CModelName_1051()
                , GlobalPrintConst.GetDef__CModelName_1057()
                , GlobalPrintConst.GetDef__CModelName_2078()
                , GlobalPrintConst.GetDef__CModelName_HT100__XTX101()
                , GlobalPrintConst.GetDef__CModelName_HT100__XTX301()
                , GlobalPrintConst.GetDef__CModelName_PPTII_A_COM__TP57()
                , GlobalPrintConst.GetDef__CModelName_TP80BL__TP85U()
                , GlobalPrintConst.GetDef__CModelName_TP80BE__TP85E()
                , GlobalPrintConst.GetDef__CModelName_N31__X7()
                , GlobalPrintConst.GetDef__CModelName_2051()
                , GlobalPrintConst.GetDef__CModelName_N31__DL_730CII()
                , GlobalPrintConst.GetDef__CModelName_TP808__TP808_CJ()
                , GlobalPrintConst.GetDef__CModelName_FC24F_LCD()
                , GlobalPrintConst.GetDef__CModelName_1078()
                , GlobalPrintConst.GetDef__CModelName_1079()
                , GlobalPrintConst.GetDef__CModelName_1073()
        };

        /// <summary>
        /// The standard, shorter Briteto list, used when the style is not the factory style. It
        /// has 33 entries, which the worked counts in the merge methods depend on.
        /// </summary>
        internal static readonly string[] BRITETOSupportPrinterList = new string[] {
            "TP582"
            , "TP582G"
            , "TP583"
            , "TP585", GlobalPrintConst.GetDef__CModelName_TP585L(), "TP585" + "i"
            , "TP80A"
            , "TP80AB"
            , "TP80B"
            , "TP80BE"
            , "TP80C"
            , "TP801"
            , "TP805", "TP805L"
            , "TP806", "TP806BM", "TP806L"
            , GlobalConst.Briteto_TP808, "TP808S", "TP808-i", "TP808-Si"
            , "TP809"
          , "KP806"
         , "KP806PLUS"
         , "PPD3"
            , "PPTII-A(ETH)"
            , "PPTII-A(LPT)"
            , "PPTII-A(COM)"
            , GlobalPrintConst.GetDef__CModelName_HT100__XTX101()
            , GlobalPrintConst.GetDef__CModelName_HM_A300S__BMA3S()
            , GlobalPrintConst.GetDef__CModelName_2070()
            , GlobalPrintConst.GetDef__CModelName_1062()
              , GlobalPrintConst.GetDef__CModelName_2099()
        };

        /// <summary>
        /// Stays null until GetPrts_DALNERIXForPOS_SupportPrinterList first runs, which stores an
        /// empty array here. That method therefore never returns null.
        /// </summary>
        internal static string[] DALNERIXForPOS_SupportPrinterList = null;
        /// <summary>
        /// Stays null until GetPrts_DALNERIXPrinter_SupportPrinterList first runs. That call stores
        /// a one-name array from GetDef__CModelName_2070, the same value the standard Briteto list
        /// holds.
        /// </summary>
        internal static string[] DALNERIXPrinter_SupportPrinterList = null;

        /// <summary>
        /// Returned unchanged for OemCompany.MKT. The trailing comma after the last call is legal
        /// in a C# array initializer and adds no element, so the list holds 4 POS58 names, 14 POS80
        /// names and 1 GlobalPrintConst name, 19 in all.
        /// </summary>
        internal static readonly string[] MKTSupportPrinterList = new string[] {
            "POS58A(ETH)", "POS58A(LPT)", "POS58A(COM)", "POS58C"
            , "POS80A", "POS80AB", "POS80B", "POS80BL", "POS80C", "POS80CL", "POS80D", "POS80E", "POS80F", "POS80FE", "POS80G", "POS80H", "POS80GL", "POS80FL"
            , GlobalPrintConst.GetDef__CModelName_2085(), };

        /// <summary>
        /// Served for OemCompany.DALNERIX_LPQ. "LPQ58" also sits in JANZSupportPrinterList and in
        /// the factory Briteto list, and each list keeps its own entry.
        /// </summary>
        internal static readonly string[] DALNERIX_LPQSupportPrinterList = new string[] {
            "LPQ80"
            , "LPQ58"
            , "LPQ118"
        };

        /// <summary>
        /// Fourteen names for OemCompany.DALNERIX_FFSP. The joined literal becomes "FFSP8U01+BM" at
        /// initialization. "FFKP6E01+" is also the only entry of FFKP6E01SupportPrinterList, which
        /// a different switch case returns.
        /// </summary>
        internal static readonly string[] DALNERIX_FFSPSupportPrinterList = new string[] {
            "FFSPB000"
            , "FFSP1000+"
                , "FFSP1U01+"
                , "FFSP1U02+"
                , "FFSP5000+"
                , "FFSP5U01+"
                , "FFSP6U01+"
                , "FFSP6U02+"
                , "FFSP6X03+"
                , "FFKP6E01+"
                , "FFSP8U01+"
                , "FFSP8U01+" + "BM"
                , "FFSP9U01+"
                , "FFSP5000L+"
        };

        /// <summary>
        /// One-name list for OemCompany.DALNERIX_TP806BM. The same name appears in both Briteto
        /// lists.
        /// </summary>
        internal static readonly string[] DALNERIX_TP806BMSupportPrinterList = new string[] {
            "TP806BM"
        };

        internal static readonly string[] PRINTERSupportPrinterList = new string[] {
            "TP801"
        };

        /// <summary>
        /// One-name list for OemCompany.PR7120, holding the value of
        /// GlobalConst.Briteto_TP808__PR_7120.
        /// </summary>
        internal static readonly string[] PR7120SupportPrinterList = new string[] {
            GlobalConst.Briteto_TP808__PR_7120
        };

        /// <summary>
        /// Returned for OemCompany.BRITETO_G and copied into the DEBUG merge. "PT723C" also appears
        /// in the factory Briteto list, and "KT312" also appears in PRTPRTSupportPrinterList.
        /// </summary>
        internal static readonly string[] BRITETO_GSupportPrinterList = new string[] {
            "MPT725"
            , "MPT725" + "-V", "PT723C", "KT312"
        };

        internal static readonly string[] BRITETO_TP805LSupportPrinterList = new string[] {
            "TP805L"
        };

        internal static readonly string[] BRITETO_HCSupportPrinterList = new string[] {
            "HC-L388"
        };

        #region DT ADLERSupportPrinterList

        /// <summary>
        /// Five names for OemCompany.ADLER. This list is also one of the 29 arrays that the DEBUG
        /// case both sums and copies.
        /// </summary>
        internal static readonly string[] ADLERSupportPrinterList = new string[] {
            "TP-100"
                , "TP-400"
                , "TP700"
                , "TP-800"
                , "TP-900"
        };

        #endregion DT ADLERSupportPrinterList

        #region DT ADPOSSupportPrinterList

        internal static readonly string[] ADPOSSupportPrinterList = new string[] {
            "TM-58L"
            , "SPRINT"
        };

        #endregion DT ADPOSSupportPrinterList

        #region AG AGSupportPrinterList

        internal static readonly string[] AGSupportPrinterList = new string[] {
            "AG85L"
        };

        #endregion AG AGSupportPrinterList

        #region AIBAO AIBAOSupportPrinterList

        internal static readonly string[] AIBAOSupportPrinterList = new string[] {
             "12080"
            , "12086"
        };

        #endregion AIBAO AIBAOSupportPrinterList

        #region Aisino AisinoSupportPrinterList

        internal static readonly string[] AisinoSupportPrinterList = new string[] {
            "WT-810"
            , "WT-820"
        };

        #endregion Aisino AisinoSupportPrinterList

        #region AOKIA AOKIASupportPrinterList

        internal static readonly string[] AOKIASupportPrinterList = new string[] {
            "AK760"
        };

        #endregion AOKIA AOKIASupportPrinterList

        #region BAYAMAX BAYAMAXSupportPrinterList

        internal static readonly string[] BAYAMAXSupportPrinterList = new string[] {
             "BP-250"
            , "BP-206"
            , "BP-260"
            , GlobalPrintConst.GetDef__CModelName_2054()
        };

        #endregion BAYAMAX BAYAMAXSupportPrinterList

        #region BEST BESTSupportPrinterList

        internal static readonly string[] BESTSupportPrinterList = new string[] {
            "BEST G42D"
        };

        #endregion BEST BESTSupportPrinterList

        #region CAS CASSupportPrinterList

        internal static readonly string[] CASSupportPrinterList = new string[] {
            "BTP-300"
            , "BTP-301"
        };

        #endregion CAS CASSupportPrinterList

        #region CASIO CB5VSupportPrinterList

        /// <summary>
        /// One-name list served for OemCompany.CB5V only. It is not part of the DEBUG merge.
        /// </summary>
        internal static readonly string[] CB5VSupportPrinterList = new string[] {
            "CB5V"
        };

        #endregion CASIO CB5VSupportPrinterList

        #region CBX CBXSupportPrinterList

        /// <summary>
        /// Source for GetPrts_CBX_SupportPrinterList, which copies these two names into a new array
        /// on every call. The same two GlobalPrintConst calls reappear among the Briteto debug test
        /// names.
        /// </summary>
        internal static readonly string[] CBXSupportPrinterList = new string[] {
            GlobalPrintConst.GetDef__CModelName_2063()
            , GlobalPrintConst.GetDef__CModelName_2062()
        };

        #endregion CBX CBXSupportPrinterList

        #region Clientron ClientronSupportPrinterList

        /// <summary>
        /// Returned for OemCompany.Clientron. "BRITETO650" is also a debug test name in both merge
        /// methods. "Printer1400" is a plain literal here, while the factory Briteto list takes
        /// GlobalConst.Briteto_Printer1400.
        /// </summary>
        internal static readonly string[] ClientronSupportPrinterList = new string[] {
             "BRITETO650"
            , "Printer1400"
        };

        #endregion Clientron ClientronSupportPrinterList

        #region COASTLINE COASTLINESupportPrinterList

        internal static readonly string[] COASTLINESupportPrinterList = new string[] {
             "HTP-108K"
        };

        #endregion COASTLINE COASTLINESupportPrinterList

        #region CST CST106SupportPrinterList

        /// <summary>
        /// CST106SupportPrinterList and CSTSupportPrinterList share "TP-44". The CST106 edition
        /// sees only that name, and the CST edition sees all three.
        /// </summary>
        internal static readonly string[] CST106SupportPrinterList = new string[] {
             "TP-44"
        };

        #endregion CST CST106SupportPrinterList

        #region CST CSTSupportPrinterList

        internal static readonly string[] CSTSupportPrinterList = new string[] {
             "DP-24"
            ,"DP-34"
            , "TP-44"
        };

        #endregion CST CSTSupportPrinterList

        #region Datavan DatavanSupportPrinterList

        /// <summary>
        /// DatavanSupportPrinterList and POSLABSupportPrinterList both hold only "TP805". They stay
        /// separate arrays, chosen by separate switch cases.
        /// </summary>
        internal static readonly string[] DatavanSupportPrinterList = new string[] {
             "TP805"
        };

        #endregion Datavan DatavanSupportPrinterList

        #region Deli DeliSupportPrinterList

        /// <summary>
        /// Twenty-eight names: 22 literals, then six GlobalPrintConst values. The Deli case returns
        /// this array directly in release builds. GetPrts_Deli_SupportPrinterList copies it first
        /// in debug, and the DEBUG case sums and copies it fourteenth.
        /// </summary>
        internal static readonly string[] DeliSupportPrinterList = new string[] {
                "DL-730C"
                , "DL-740C"
                , "DL-886A"
                , "DL-886AW"
                , "DL-886B"
                , "DL-886BW"
                , "DL-820T"
                , "DL-888B"
                , "DL-888C"
                , "DL-888D"
                , "DL-888E"
                , "DL-888F"
                , "DL-888T"
                , "DL-825T"
                , "DL-920T"
                , "DL-925T"
                , "DL-999D"
                , "DL-999T"
                , "DL-X1"
                , "DL-X2"
                , "DL-X3"
                , "DL-X4"
                , GlobalPrintConst.GetDef__CModelName_1061()
                , GlobalPrintConst.GetDef__CModelName_1057()
                , GlobalPrintConst.GetDef__CModelName_2051()
                , GlobalPrintConst.GetDef__CModelName_N31__DL_730CII()
                , GlobalPrintConst.GetDef__CModelName_2052()
                , GlobalPrintConst.GetDef__CModelName_2053()
        };

        #endregion Deli DeliSupportPrinterList

        #region DeliPOS DeliPOSSupportPrinterList

        /// <summary>
        /// Three names for OemCompany.DeliPOS. The list is copied right after
        /// DeliSupportPrinterList in the DEBUG merge.
        /// </summary>
        internal static readonly string[] DeliPOSSupportPrinterList = new string[] {
                "DL-581P"
                , "DL-581PW"
                , "DL-801P"
        };

        #endregion DeliPOS DeliPOSSupportPrinterList

        #region DT DTSupportPrinterList

        /// <summary>
        /// Two names served for OemCompany.DASCOM, whose case name differs from this field's name.
        /// In the DEBUG merge it is copied second, right after the Briteto names.
        /// </summary>
        internal static readonly string[] DTSupportPrinterList = new string[] {
            "DT-230"
            , "DT-210"
        };

        #endregion DT DTSupportPrinterList

        #region DuraPos DuraPosSupportPrinterList

        internal static readonly string[] DuraPosSupportPrinterList = new string[] {
            "DPT200-URE-BK"
        };

        #endregion DuraPos DuraPosSupportPrinterList

        #region ELEMENT ElementSupportPrinterList

        /// <summary>
        /// Six names for OemCompany.Element. The last three come from GlobalPrintConst and are
        /// fixed at static initialization.
        /// </summary>
        internal static readonly string[] ElementSupportPrinterList = new string[] {
            "RW873"
            , "RW973"
            , "RW80L"
                , GlobalPrintConst.GetDef__CModelName_TP808__RW60()
                , GlobalPrintConst.GetDef__CModelName_TP808__RW60_BT()
                , GlobalPrintConst.GetDef__CModelName_TP806__RW973_MKII()
        };

        #endregion ELEMENT ElementSupportPrinterList

        #region Elgin ElginSupportPrinterList

        /// <summary>
        /// Served for OemCompany.Elgin and copied into the DEBUG merge. Both names also appear
        /// among the debug test names of GetPrts_Deli_SupportPrinterList and
        /// GetPrts_BRITETO_SupportPrinterList.
        /// </summary>
        internal static readonly string[] ElginSupportPrinterList = new string[] {
            "ELGIN i9"
            , "ELGIN i7"
        };

        #endregion Elgin ElginSupportPrinterList

        #region ELGIN_106 ELGIN_106SupportPrinterList

        internal static readonly string[] ELGIN_106SupportPrinterList = new string[] {
                 "ELGIN L42 PRO"
        };

        #endregion ELGIN_106 ELGIN_106SupportPrinterList

        #region Elitepos EliteposSupportPrinterList

        internal static readonly string[] EliteposSupportPrinterList = new string[] {
            "TP30C"
        };

        #endregion Elitepos EliteposSupportPrinterList

        #region FEC FECSupportPrinterList

        internal static readonly string[] FECSupportPrinterList = new string[] {
            "TP-6030"
        };

        #endregion FEC FECSupportPrinterList

        #region FFKP6E01 FFKP6E01SupportPrinterList

        internal static readonly string[] FFKP6E01SupportPrinterList = new string[] {
            "FFKP6E01+"
        };

        #endregion FFKP6E01 FFKP6E01SupportPrinterList

        #region Fiscat FiscatSupportPrinterList

        /// <summary>
        /// Two names for OemCompany.Fiscat. In the DEBUG merge they are copied fifth, before the
        /// ZUMA name.
        /// </summary>
        internal static readonly string[] FiscatSupportPrinterList = new string[] {
            "MAX 58"
            , "MAX80X"
        };

        #endregion Fiscat FiscatSupportPrinterList

        #region Flash FlashSupportPrinterList

        internal static readonly string[] FlashSupportPrinterList = new string[] {
            "OS486"
        };

        #endregion Flash FlashSupportPrinterList

        #region Flytech FlytechSupportPrinterList

        internal static readonly string[] FlytechSupportPrinterList = new string[] {
            "K144HS0"
        };

        #endregion Flytech FlytechSupportPrinterList

        #region HKA HKASupportPrinterList

        internal static readonly string[] HKASupportPrinterList = new string[] {
             "HKA57"
            , "HKA80"
        };

        #endregion HKA HKASupportPrinterList

        #region HS HSSupportPrinterList

        /// <summary>
        /// HSSupportPrinterList repeats "TP806", the GlobalConst.Briteto_TP808 value and "TP808-H",
        /// all of which are also in the factory Briteto list.
        /// </summary>
        internal static readonly string[] HSSupportPrinterList = new string[] {
            "TP806"
            , GlobalConst.Briteto_TP808
            , "TP808-H"
        };

        #endregion HS HSSupportPrinterList

        #region HS HS_BSupportPrinterList

        /// <summary>
        /// The comma after the last element adds nothing, so HS_B holds five names. The two "-K"
        /// names are built by joining literals.
        /// </summary>
        internal static readonly string[] HS_BSupportPrinterList = new string[] {
            "PM251"
            , "PM271"
            , "PM381"
            , "PM281-" + "K", "PM382-" + "K",
        };

        #endregion HS HS_BSupportPrinterList

        #region JANZ JANZSupportPrinterList

        internal static readonly string[] JANZSupportPrinterList = new string[] {
            "JZ-PT250"
            , "JZ-PT350"
            ,"LPQ58"
        };

        #endregion JANZ JANZSupportPrinterList

        #region Jensen JensenSupportPrinterList

        internal static readonly string[] JensenSupportPrinterList = new string[] {
            "JPOS873"
        };

        #endregion Jensen JensenSupportPrinterList

        #region KM KMSupportPrinterList

        /// <summary>
        /// Eighteen names for OemCompany.KM. In the DEBUG merge only DeliSupportPrinterList and the
        /// Briteto list are larger.
        /// </summary>
        internal static readonly string[] KMSupportPrinterList = new string[] {
            "KM-100"
            , "KM-1100"
            , "KM-100S"
            , "KM-100HD"
            , "KM-108"
            , "KM-108BT"
            , "KM-118"
            , "KM-118BT"
            , "KM-118C"
            , "KM-118HD"
            , "KM-200"
            , "KM-200SP"
            , "KM-218"
            , "KM-218M"
            , "KM-218BT"
            , "KM-218PRE"
            , "KM-300BU"
            , "KM-300S"
        };

        #endregion KM KMSupportPrinterList

        #region KM_A KM_ASupportPrinterList

        internal static readonly string[] KM_ASupportPrinterList = new string[] {
            "KM-118Q"
            , "KM-118A"
            , "KM-118Z"
            , "KM-118N"
            , "KM-118K"
        };

        #endregion KM_A KM_ASupportPrinterList

        #region KM_COMER_ KM_COMER__SupportPrinterList

        internal static readonly string[] KM_COMER__SupportPrinterList = new string[] {
             GlobalPrintConst.GetDef__CModelName_1069()
            , GlobalPrintConst.GetDef__CModelName_2071()
            , GlobalPrintConst.GetDef__CModelName_1074()
        };

        #endregion KM_COMER_ KM_COMER__SupportPrinterList

        #region Kores KoresSupportPrinterList

        internal static readonly string[] KoresSupportPrinterList = new string[] {
            "Endura RP32USE"
        };

        #endregion Kores KoresSupportPrinterList

        #region Kpos KposSupportPrinterList

        internal static readonly string[] KposSupportPrinterList = new string[] {
             "KPOS HY80"
        };

        #endregion Kpos KposSupportPrinterList

        #region DALNERIX_TP80CL_1 DALNERIX_TP80CL_1_SupportPrinterList

        internal static readonly string[] DALNERIX_TP80CL_1_SupportPrinterList = new string[] {
             "TP80CL"
        };

        #endregion DALNERIX_TP80CL_1 DALNERIX_TP80CL_1_SupportPrinterList

        #region LANDI LANDISupportPrinterList

        internal static readonly string[] LANDISupportPrinterList = new string[] {
             "KP806"
        };

        #endregion LANDI LANDISupportPrinterList

        #region LW LWSupportPrinterList

        /// <summary>
        /// LWSupportPrinterList offers only "LW-888". LWQRSupportPrinterList pairs that name with
        /// QRSupportPrinterList's "QR-580". The three editions get three separate arrays.
        /// </summary>
        internal static readonly string[] LWSupportPrinterList = new string[] {
            "LW-888"
        };

        #endregion LW LWSupportPrinterList

        #region LWQR LWQRSupportPrinterList

        internal static readonly string[] LWQRSupportPrinterList = new string[] {
            "LW-888"
            , "QR-580"
        };

        #endregion LWQR LWQRSupportPrinterList

        #region MPRINT MPRINTSupportPrinterList

        /// <summary>
        /// Seven names for OemCompany.MPRINT. The last three come from GlobalPrintConst calls that
        /// share base model names with Briteto entries.
        /// </summary>
        internal static readonly string[] MPRINTSupportPrinterList = new string[] {
            "G58"
            , "G80"
            , "G80i"
            , "G91"
            , GlobalPrintConst.GetDef__CModelName_TP80BE__F80()
            , GlobalPrintConst.GetDef__CModelName_TP80BL__F80U()
            , GlobalPrintConst.GetDef__CModelName_TP80C__F91()
        };

        #endregion MPRINT MPRINTSupportPrinterList

        #region MIR MIRSupportPrinterList

        internal static readonly string[] MIRSupportPrinterList = new string[] {
            "RPMB"
        };

        #endregion MIR MIRSupportPrinterList

        #region MITSU MITSUSupportPrinterList

        internal static readonly string[] MITSUSupportPrinterList = new string[] {
            "RP-809"
        };

        #endregion MITSU MITSUSupportPrinterList

        #region MKT_HLP MKTHLPSupportPrinterList

        /// <summary>
        /// Eleven names for OemCompany.MKT_HLP. The DEBUG case adds this list in the middle of its
        /// sum but copies it last.
        /// </summary>
        internal static readonly string[] MKTHLPSupportPrinterList = new string[] {
            "HLP106A"
            , "HLP106B"
            , "HLP106D"
            , "HLP106E"
            , "HLP106S"
            , "LPG4"
            , "YT102"
            , "JT888"
            , "G42"
            , "G42S"
            , "G42D"
        };

        #endregion MKT_HLP MKTHLPSupportPrinterList

        #region TY MultipurposeSupportPrinterList

        /// <summary>
        /// Served for OemCompany.TY. The switch maps that edition to this array even though the
        /// field name differs.
        /// </summary>
        internal static readonly string[] MultipurposeSupportPrinterList = new string[] {
            "Multipurpose Printer"
        };

        #endregion TY MultipurposeSupportPrinterList

        #region ONIX ONIXSupportPrinterList

        internal static readonly string[] ONIXSupportPrinterList = new string[] {
            GlobalPrintConst.GetDef__CModelName_2094()
            , GlobalPrintConst.GetDef__CModelName_2096()
        };

        #endregion ONIX ONIXSupportPrinterList

        #region OXHOO OXHOOSupportPrinterList

        internal static readonly string[] OXHOOSupportPrinterList = new string[] {
             "TP85"
            , "TP90"
        };

        #endregion OXHOO OXHOOSupportPrinterList

        #region Pakinda PakindaSupportPrinterList

        internal static readonly string[] PakindaSupportPrinterList = new string[] {
            "KD-100"
            ,"HLP106E"
        };

        #endregion Pakinda PakindaSupportPrinterList

        #region PANACHE PANACHESupportPrinterList

        internal static readonly string[] PANACHESupportPrinterList = new string[] {
            "VT400"
        };

        #endregion PANACHE PANACHESupportPrinterList

        #region PAT PATSupportPrinterList

        internal static readonly string[] PATSupportPrinterList = new string[] {
            "PAT-120"
        };

        #endregion PAT PATSupportPrinterList

        #region PICCO PICCOSupportPrinterList

        internal static readonly string[] PICCOSupportPrinterList = new string[] {
            "PICCO"
        };

        #endregion PICCO PICCOSupportPrinterList

        #region PPOS PPOSSupportPrinterList

        internal static readonly string[] PPOSSupportPrinterList = new string[] {
            "STEP-5"
            , "STEP-5e"
        };

        #endregion PPOS PPOSSupportPrinterList

        #region POS_D POS_DSupportPrinterList

        internal static readonly string[] POS_DSupportPrinterList = new string[] {
           "BASIC 230"
           , "PRO 260 STYLE"
           , "TP300 PRO"
        };

        #endregion POS_D POS_DSupportPrinterList

        #region POSLAB POSLABSupportPrinterList

        internal static readonly string[] POSLABSupportPrinterList = new string[] {
            "TP805"
        };

        #endregion POSLAB POSLABSupportPrinterList

        #region Protech ProtechSupportPrinterList

        internal static readonly string[] ProtechSupportPrinterList = new string[] {
            "PDAC-9100"
        };

        #endregion Protech ProtechSupportPrinterList

        #region PRTPRT PRTPRTSupportPrinterList

        internal static readonly string[] PRTPRTSupportPrinterList = new string[] {
            "KT312"
        };

        #endregion PRTPRT PRTPRTSupportPrinterList

        #region QR QRSupportPrinterList

        internal static readonly string[] QRSupportPrinterList = new string[] {
            "QR-580"
        };

        #endregion QR QRSupportPrinterList

        #region RAISER RAISERSupportPrinterList

        internal static readonly string[] RAISERSupportPrinterList = new string[] {
            "TP 3260"
            , GlobalPrintConst.GetDef__CModelName_2073()
        };

        #endregion RAISER RAISERSupportPrinterList

        #region RCH RCHSupportPrinterList

        internal static readonly string[] RCHSupportPrinterList = new string[] {
            "PRP 100"
        };

        #endregion RCH RCHSupportPrinterList

        #region ReferencePrinterList

        /// <summary>
        /// No single edition is served this list. Only the DEBUG case uses it: it is the first term
        /// of the sum but the seventh list copied.
        /// </summary>
        internal static readonly string[] ReferencePrinterList = new string[] {
            "TM-T88IV"
            , "TM-T88V"
            , "EasyCoder PX4i"
        };

        #endregion ReferencePrinterList

        #region RETSOL RETSOLSupportPrinterList

        /// <summary>
        /// Three names for OemCompany.RETSOL. Two of them are also in both Briteto lists.
        /// </summary>
        internal static readonly string[] RETSOLSupportPrinterList = new string[] {
            "RTP-80"
            , "TP806"
            , "TP806L"
        };

        #endregion RETSOL RETSOLSupportPrinterList

        #region SAT SATSupportPrinterList

        /// <summary>
        /// Six names served whole for OemCompany.SAT. It is not part of the DEBUG merge.
        /// </summary>
        internal static readonly string[] SATSupportPrinterList = new string[] {
            "SAT15TUS"
            , "SAT23TUS"
            , "SAT23TUSE"
            , "SAT38TUSE"
            , "SATQ10BT"
            , "SATQ10USE"
        };

        #endregion SAT SATSupportPrinterList

        #region SF SFSupportPrinterList

        internal static readonly string[] SFSupportPrinterList = new string[] {
            "HM-R300"
        };

        #endregion SF SFSupportPrinterList

        #region SICAR SICARSupportPrinterList

        /// <summary>
        /// One literal plus a GlobalPrintConst name. That name also appears in both debug test
        /// lists, so it can show up in those results as well.
        /// </summary>
        internal static readonly string[] SICARSupportPrinterList = new string[] {
            "WL88S"
            ,GlobalPrintConst.GetDef__CModelName_KP806PLUS__Forky88()
        };

        #endregion SICAR SICARSupportPrinterList

        #region SM SMSupportPrinterList

        internal static readonly string[] SMSupportPrinterList = new string[] {
             "LTP04347"
            , "PT483CB1"
        };

        #endregion SM SMSupportPrinterList

        #region SP SPSupportPrinterList

        internal static readonly string[] SPSupportPrinterList = new string[] {
             "SP2430"
        };

        #endregion SP SPSupportPrinterList

        #region STAR StarSupportPrinterList

        /// <summary>
        /// Four names for OemCompany.STAR. In the DEBUG merge they are copied just before the
        /// MKTHLP names.
        /// </summary>
        internal static readonly string[] StarSupportPrinterList = new string[] {
             "SM-L200"
            , "SM-L204"
            , "SM-L300"
            , "SM-L304"
        };

        #endregion STAR StarSupportPrinterList

        #region SUNSO SUNSOSupportPrinterList

        internal static readonly string[] SUNSOSupportPrinterList = new string[] {
            "WTP-800"
            , GlobalPrintConst.GetDef__CModelName_2089()
        };

        #endregion SUNSO SUNSOSupportPrinterList

        #region Syncrown SyncrownSupportPrinterList

        internal static readonly string[] SyncrownSupportPrinterList = new string[] {
            "SMP-R381"
            , "SMP-R385"
            , "SMP-R386"
            , "SMP-M240"
            , "SMP-M240L"
            , "SMP-M250"
            , "SMP-L258"
            , "SMP-L380"
        };

        #endregion Syncrown SyncrownSupportPrinterList

        #region TENGEN TengenSupportPrinterList

        internal static readonly string[] TengenSupportPrinterList = new string[] {
            "ELP-168ES"
            , "ELP-108ES"
            , "ELP-188SS"
            , "ELP-M601"
        };

        #endregion TENGEN TengenSupportPrinterList

        #region TP582S TP582SSupportPrinterList

        /// <summary>
        /// Its one GlobalPrintConst value also appears in both debug test lists, next to the
        /// literal "TP582S".
        /// </summary>
        internal static readonly string[] TP582SSupportPrinterList = new string[] {
            GlobalPrintConst.GetDef__CModelName_TP582S__TP201C()
        };

        #endregion TP582S TP582SSupportPrinterList

        #region TP80X_TOOL TP80X_TOOLSupportPrinterList

        /// <summary>
        /// Twenty-nine names served whole for OemCompany.TP80X_TOOL. Several repeat names found in
        /// vendor lists, such as "DT-210", "WT-810" and "HKA80", but this list is not part of the
        /// DEBUG merge.
        /// </summary>
        internal static readonly string[] TP80X_TOOLSupportPrinterList = new string[] {
            "TP801"
            , "TP805"
            , "TP806"
            , "HTP80A"
            , "HTP80B"
            , "POS80A"
            , "POS80B"
            , "POS80C"
            , "POS58A"
            , "DT-210"
            , "DT-230"
            , "WT-810"
            , "WT-820"
            , "SMP-R381"
            , "SMP-R385"
            , "SMP-R386"
            , "MAX80I"
            , "MAX80II"
            , "MAX80III"
            , "TM-80"
            , "TM-90"
            , "POS-801"
            , "POS-805"
            , "SGPR-300"
            , "PR-7100"
            , "PR-7110"
            , "P80-A"
            , "MPRINT G80"
            , "HKA80"
        };

        #endregion TP80X_TOOL TP80X_TOOLSupportPrinterList

        #region TYSSO TyssoSupportPrinterList

        internal static readonly string[] TyssoSupportPrinterList = new string[] {
        "MP-3310"
        };

        #endregion TYSSO TyssoSupportPrinterList

        #region Unnion_T Unnion_TSupportPrinterList

        internal static readonly string[] Unnion_TSupportPrinterList = new string[] {
            "UNTP18"
        };

        #endregion Unnion_T Unnion_TSupportPrinterList

        #region UtmostTest UtmostTestSupportPrinterList

        /// <summary>
        /// Three Briteto model names served for OemCompany.UT, a case name that differs from this
        /// field's name.
        /// </summary>
        internal static readonly string[] UtmostTestSupportPrinterList = new string[] {
              "TP801"
            , "TP805"
            , "TP806"
        };

        #endregion UtmostTest UtmostTestSupportPrinterList

        #region VENUS VENUSSupportPrinterList

        internal static readonly string[] VENUSSupportPrinterList = new string[] {
            "XPRT-085H"
            , "XPRT-085HF"
        };

        #endregion VENUS VENUSSupportPrinterList

        #region VerifoneSupportPrinterList

        internal static readonly string[] VerifoneSupportPrinterList = new string[] {
            "POS80D"
        };

        #endregion VerifoneSupportPrinterList

        #region VL VLSupportPrinterList

        /// <summary>
        /// One name for OemCompany.VL. In the DEBUG merge it is copied third, after the DT names.
        /// </summary>
        internal static readonly string[] VLSupportPrinterList = new string[] {
            "RIPACPRINT"
        };

        #endregion VL VLSupportPrinterList

        #region Vline80 Vline80SupportPrinterList

        internal static readonly string[] Vline80SupportPrinterList = new string[] {
            "Vline80"
            , "Vline80L"
        };

        #endregion Vline80 Vline80SupportPrinterList

        #region WINTEC WINTECSupportPrinterList

        /// <summary>
        /// WINTEC and Wintec are distinct OemCompany values with distinct cases. "WIN92PT" and
        /// "PP-82" are therefore never returned together.
        /// </summary>
        internal static readonly string[] WINTECSupportPrinterList = new string[] {
             "WIN92PT"
        };

        #endregion WINTEC WINTECSupportPrinterList

        #region Wintec WintecSupportPrinterList

        internal static readonly string[] WintecSupportPrinterList = new string[] {
            "PP-82"
        };

        #endregion Wintec WintecSupportPrinterList

        #region WT567 WT567SupportPrinterList

        internal static readonly string[] WT567SupportPrinterList = new string[] {
            "WT567"
        };

        #endregion WT567 WT567SupportPrinterList

        #region YUNSUN YUNSUNSupportPrinterList

        internal static readonly string[] YUNSUNSupportPrinterList = new string[] {
            "Q56C"
        };

        #endregion YUNSUN YUNSUNSupportPrinterList

        #region YiBao YiBaoSupportPrinterList

        /// <summary>
        /// Nine names for OemCompany.YiBao. The last one holds non-ASCII characters, so code that
        /// shows or compares these names must handle Unicode text.
        /// </summary>
        internal static readonly string[] YiBaoSupportPrinterList = new string[] {
            "DK888"
            , "DK888Pro"
            , "DK800"
            , "DK800Pro"
            , "SK888"
            , "SK888Plus"
            , "SK800"
            , "S2"
            , "京麦S2"
        };

        #endregion YiBao YiBaoSupportPrinterList

        #region ZUMA ZUMASupportPrinterList

        internal static readonly string[] ZUMASupportPrinterList = new string[] {
             "ZUMA 310D"
        };

        #endregion ZUMA ZUMASupportPrinterList

        #region UNICOPOS UNICOPOS_Printers

        /// <summary>
        /// One name for OemCompany.UNICOPOS_Company. The text in parentheses is part of the stored
        /// string.
        /// </summary>
        internal static readonly string[] UNICOPOS_Printers = new string[] {
            "TP80BE(UNICOPOS)"
        };

        #endregion UNICOPOS UNICOPOS_Printers

        #region BRITETO_Label BRITETOLabelSupportPrinterList

        /// <summary>
        /// An empty array, not null, so OemCompany.BRITETO_Label gets a list with Length 0 and no
        /// check for null is needed.
        /// </summary>
        internal static readonly string[] BRITETOLabelSupportPrinterList = new string[] {
        };

        #endregion BRITETO_Label BRITETOLabelSupportPrinterList

        #region MKT_A5 MKT_A5_SupportPrinterList

        /// <summary>
        /// MKT_A5_SupportPrinterList and Neutral_OfPOSBANK_SupportPrinterList both hold
        /// GetDef__CModelName_2077. The Briteto debug test names hold that value twice more.
        /// </summary>
        internal static readonly string[] MKT_A5_SupportPrinterList = new string[] {
            "A5",GlobalPrintConst.GetDef__CModelName_2077()
        };

        #endregion MKT_A5 MKT_A5_SupportPrinterList

        #region Neutral_OfPOSBANK Neutral_OfPOSBANK_SupportPrinterList

        internal static readonly string[] Neutral_OfPOSBANK_SupportPrinterList = new string[] {
            GlobalPrintConst.GetMNDef_CModelName_1080()
            ,GlobalPrintConst.GetDef__CModelName_2077()
        };

        #endregion Neutral_OfPOSBANK Neutral_OfPOSBANK_SupportPrinterList

        #region IT_Print IT_Print_SupportPrinterList

        internal static readonly string[] IT_Print_SupportPrinterList = new string[] {
            "IT-102"
        };

        #endregion IT_Print IT_Print_SupportPrinterList

        #region BRITETO_120 BRITETO_120_SupportPrinterList

        internal static readonly string[] BRITETO_120_SupportPrinterList = new string[] {
            "BRITETO 120"
        };

        #endregion BRITETO_120 BRITETO_120_SupportPrinterList

        #endregion Privates_Fields

        #region custom code

        /// <summary>
        /// Filled on first read by the Performax_Company and Quatronic_Company cases of the getter,
        /// each with a one-name array, and reused on later reads.
        /// </summary>
        internal static string[] Performax_Printers = null;
        internal static string[] Quatronic_Printers = null;

        /// <summary>
        /// Scratch array written by the getter. In debug it is replaced on every read before the
        /// switch, and the DEBUG case replaces it again and returns it. A result already handed out
        /// is not changed when a later read assigns a new array to the field.
        /// </summary>
        private static string[] DemoSupportPrinterList = null;
        private static string[] TempSupportPrinterList = null;

        /// <summary>
        /// Each of these starts null and is filled by its own GetPrts_ method on the first call,
        /// with names from GlobalPrintConst. Later calls return that same stored instance.
        /// </summary>
        internal static string[] EC_T8080E_SupportPrinterList = null;
        internal static string[] SERFORCE_SupportPrinterList = null;
        internal static string[] NPOS_SupportPrinterList = null;
        internal static string[] CCL_SupportPrinterList = null;
        internal static string[] MerchantMate_SupportPrinterList = null;
        internal static string[] Hisense_SupportPrinterList = null;
        internal static string[] MILTECH_SupportPrinterList = null;
        internal static string[] GLB_SupportPrinterList = null;
        internal static string[] DeliOverseas_SupportPrinterList = null;
        internal static string[] ProtocolTestingToolA_SupportPrinterList = null;
        internal static string[] UpDataSpeedTest_SupportPrinterList = null;

        /// <summary>
        /// Returns one of the two Briteto arrays itself, not a copy, chosen by the style field at
        /// each call. Any value other than the factory constant selects the standard 33-entry list,
        /// including values that no constant names.
        /// </summary>
        internal static string[] GetPrts_BRITETOSupportPrinterList()
        {
            if(Standard.BRITETOSupportPrinterList_Style_Type== GlobalConstVar.CV_BRITETOSupportPrinterList_Style__01_DalnerixFactory)
            {
                return Standard.BRITETOSupportPrinterList_DalnerixFactory;
            }
            else
            {
                return Standard.BRITETOSupportPrinterList;
            }
        }

        /// <summary>
        /// Gives the DALNERIXForPOS edition a non-null list with no names. The first call allocates
        /// the array and stores it.
        /// </summary>
        internal static string[] GetPrts_DALNERIXForPOS_SupportPrinterList()
        {
            if (DALNERIXForPOS_SupportPrinterList == null)
            {
                // new string[0] keeps the result distinct from null, so callers can read Length
                // without a null check. Later calls skip this branch.
                DALNERIXForPOS_SupportPrinterList = new string[0];
            }
            return DALNERIXForPOS_SupportPrinterList;
        }

        /// <summary>
        /// Follows the same lazy pattern as the DALNERIXForPOS method, but stores one name.
        /// </summary>
        internal static string[] GetPrts_DALNERIXPrinter_SupportPrinterList()
        {
            if (DALNERIXPrinter_SupportPrinterList == null)
            {
                DALNERIXPrinter_SupportPrinterList = new string[]
                {
                    GlobalPrintConst.GetDef__CModelName_2070()
                };
            }
            return DALNERIXPrinter_SupportPrinterList;
        }

        /// <summary>
        /// Builds a new array on each call: the two CBXSupportPrinterList names, then, in debug, a
        /// separator string and "TP808". A release build gives 2 entries and a debug build gives 2
        /// + 2 = 4.
        /// </summary>
        internal static string[] GetPrts_CBX_SupportPrinterList()
        {
            string[] tempSupportPrinterList = null;
            string[] tempDemoSupportPrinterList = null;

            // The demo array exists only in debug. Outside debug it stays null, and the null
            // checks below skip it.
            if (GlobalUtilityVar.GIsDebug)
            {
                tempDemoSupportPrinterList = new string[]
                    {
                        "----test(from code____x)----"
                        ,"TP808"
                    };
            }

            // The total is computed before copying so the array is exactly full. Any list added to
            // the copy below must also be added here, or the writes run past the end.
            int tmpAllCount = 0;

            if (CBXSupportPrinterList != null)
            {
                tmpAllCount += CBXSupportPrinterList.Length;
            }

            if (tempDemoSupportPrinterList != null)
            {
                tmpAllCount += tempDemoSupportPrinterList.Length;
            }

            // A new array on every call, so callers can change it without touching
            // CBXSupportPrinterList.
            tempSupportPrinterList = new string[tmpAllCount];

            {
                // tmpIndex runs on across both loops, so the demo names land right after the last
                // CBX name, at indexes 2 and 3 in debug.
                int tmpIndex = 0;

                if (CBXSupportPrinterList != null)
                {
                    for (int i = 0; i < CBXSupportPrinterList.Length; i++)
                    {
                        tempSupportPrinterList[tmpIndex++] = CBXSupportPrinterList[i];
                    }
                }

                if (tempDemoSupportPrinterList != null)
                {
                    for (int i = 0; i < tempDemoSupportPrinterList.Length; i++)
                    {
                        tempSupportPrinterList[tmpIndex++] = tempDemoSupportPrinterList[i];
                    }
                }
            }

            return tempSupportPrinterList;
        }

        /// <summary>
        /// This builds a fresh array on every call; nothing is cached. The order is Deli models
        /// first, then, in debug only, the separator and the Briteto list, and last the test
        /// names. Outside debug the result equals DeliSupportPrinterList copied.
        /// </summary>
        internal static string[] GetPrts_Deli_SupportPrinterList()
        {
            string[] tempSupportPrinterList = null;
            string[] tempDemoSupportPrinterList = null;

            if (GlobalUtilityVar.GIsDebug)
            {
                // These test names are appended only in debug builds. Some repeat real Deli or
                // Briteto entries, and the duplicates are shown as-is.
                tempDemoSupportPrinterList = new string[]
                {
                    "----test(from code____x)----"
                    ,"HM-C120(M11) TestBriteto01"
                    ,"testprt01"
                    ,"testprt02"
                    ,"testprt03"
                    ,"BRITETO650"
                    ,"ELGIN i9"
                    ,"ELGIN i7"
                    ,"ELGIN i8"
                    ,"TP582S"
                    ,GlobalPrintConst.GetDef__CModelName_TP582S__TP201C()
                    ,GlobalPrintConst.GetDef__CModelName_KP806PLUS__Forky88()
                    ,"N31"
                    ,"HM-A300S"
                    ,GlobalPrintConst.GetDef__CModelName_1051()
                };
            }

            int tmpAllCount = 0;

            if (DeliSupportPrinterList != null)
            {
                tmpAllCount += DeliSupportPrinterList.Length;
            }

            // This adds one slot for the separator string written before the Briteto entries,
            // plus the length of that list. Example: with the 33-entry standard list in debug, the
            // total is 28 + 1 + 33 + 15 = 77.
            if (GlobalUtilityVar.GIsDebug)
            {
                // GetPrts_BRITETOSupportPrinterList is called afresh here and again in the copy
                // loop. The count and the copy agree only while the style field keeps one value
                // between these calls.
                if (GetPrts_BRITETOSupportPrinterList() != null)
                {
                    tmpAllCount += 1;
                    tmpAllCount += GetPrts_BRITETOSupportPrinterList().Length;
                }
            }

            if (tempDemoSupportPrinterList != null)
            {
                tmpAllCount += tempDemoSupportPrinterList.Length;
            }

            // Release trace: only the 28 DeliSupportPrinterList names are counted, so the array
            // has 28 slots and the loop below fills all of them.
            tempSupportPrinterList = new string[tmpAllCount];
            {
                int tmpIndex = 0;

                if (DeliSupportPrinterList != null)
                {
                    for (int i = 0; i < DeliSupportPrinterList.Length; i++)
                    {
                        tempSupportPrinterList[tmpIndex++] = DeliSupportPrinterList[i];
                    }
                }

                // This debug test mirrors the one in the count. Changing one side without the
                // other leaves the slot total and the writes out of step.
                if (GlobalUtilityVar.GIsDebug)
                {
                    if (GetPrts_BRITETOSupportPrinterList() != null)
                    {
                        // The separator fills the extra slot counted above. With the standard
                        // style it lands at index 28, right after the last Deli name.
                        tempSupportPrinterList[tmpIndex++] = "----test(from BRITETOSupportPrinterList____x)----";

                        for (int i = 0; i < GetPrts_BRITETOSupportPrinterList().Length; i++)
                        {
                            tempSupportPrinterList[tmpIndex++] = GetPrts_BRITETOSupportPrinterList()[i];
                        }
                    }
                }

                // Test names go last. In the 77-entry debug example they fill indexes 62 to 76.
                if (tempDemoSupportPrinterList != null)
                {
                    for (int i = 0; i < tempDemoSupportPrinterList.Length; i++)
                    {
                        tempSupportPrinterList[tmpIndex++] = tempDemoSupportPrinterList[i];
                    }
                }
            }

            return tempSupportPrinterList;
        }

        /// <summary>
        /// Builds a one-name array on the first call and returns that same array later. The name is
        /// also in the factory Briteto list.
        /// </summary>
        internal static string[] GetPrts_EC_T8080E_SupportPrinterList()
        {
            if (EC_T8080E_SupportPrinterList == null)
            {
                EC_T8080E_SupportPrinterList = new string[]
                {
                    GlobalPrintConst.GetDef__CModelName_TP809__EC_T8080E()
                };
            }
            return EC_T8080E_SupportPrinterList;
        }

        /// <summary>
        /// Three names, all also present in the factory Briteto list. They are built on the first
        /// call and reused afterwards.
        /// </summary>
        internal static string[] GetPrts_SERFORCE_SupportPrinterList()
        {
            if (SERFORCE_SupportPrinterList == null)
            {
                SERFORCE_SupportPrinterList = new string[]
                {
                    GlobalPrintConst.GetDef__CModelName_PPTII_A_COM__TP57()
                    ,GlobalPrintConst.GetDef__CModelName_TP80BL__TP85U()
                    ,GlobalPrintConst.GetDef__CModelName_TP80BE__TP85E()
                };
            }
            return SERFORCE_SupportPrinterList;
        }
        /// <summary>
        /// One GlobalPrintConst name, built on the first call and kept in NPOS_SupportPrinterList.
        /// </summary>
        internal static string[] GetPrts_NPOS_SupportPrinterList()
        {
            if (NPOS_SupportPrinterList == null)
            {
                NPOS_SupportPrinterList = new string[]
                {
                    GlobalPrintConst.GetDef__CModelName_TP808__T800N()
                };
            }
            return NPOS_SupportPrinterList;
        }

        /// <summary>
        /// Two CCL_ names, created once. The field keeps them for later calls.
        /// </summary>
        internal static string[] GetPrts_CCL_SupportPrinterList()
        {
            if (CCL_SupportPrinterList == null)
            {
                CCL_SupportPrinterList = new string[]
                {
                    GlobalPrintConst.GetDef__CModelName_TP808__CCL_TC861()
                    ,GlobalPrintConst.GetDef__CModelName_TP808__CCL_TC862()
                };
            }
            return CCL_SupportPrinterList;
        }

        /// <summary>
        /// The single name cached here is also among the Briteto debug test names.
        /// </summary>
        internal static string[] GetPrts_MerchantMate_SupportPrinterList()
        {
            if (MerchantMate_SupportPrinterList == null)
            {
                MerchantMate_SupportPrinterList = new string[]
                {
                    GlobalPrintConst.GetDef__CModelName_TP808__MM8080()
                };
            }
            return MerchantMate_SupportPrinterList;
        }

        /// <summary>
        /// Two GlobalPrintConst names cached after the first call. Both derive from the TP808S
        /// entry of the Briteto lists.
        /// </summary>
        internal static string[] GetPrts_Hisense_SupportPrinterList()
        {
            if (Hisense_SupportPrinterList == null)
            {
                Hisense_SupportPrinterList = new string[]
                {
                    GlobalPrintConst.GetDef__CModelName_TP808S__HI_TP808_BT()
                    ,GlobalPrintConst.GetDef__CModelName_TP808S__HI_TP808_ESU()
                };
            }
            return Hisense_SupportPrinterList;
        }

        /// <summary>
        /// One GlobalPrintConst name, built on the first call and then reused from
        /// MILTECH_SupportPrinterList.
        /// </summary>
        internal static string[] GetPrts_MILTECH_SupportPrinterList()
        {
            if (MILTECH_SupportPrinterList == null)
            {
                MILTECH_SupportPrinterList = new string[]
                {
                    GlobalPrintConst.GetDef__CModelName_2056()
                };
            }
            return MILTECH_SupportPrinterList;
        }
        
        /// <summary>
        /// Two GlobalPrintConst names cached after the first call in GLB_SupportPrinterList.
        /// </summary>
        internal static string[] GetPrts_GLB_SupportPrinterList()
        {
            if (GLB_SupportPrinterList == null)
            {
                GLB_SupportPrinterList = new string[]
                {
                    GlobalPrintConst.GetDef__CModelName_2058()
                    ,GlobalPrintConst.GetDef__CModelName_2064()
                };
            }
            return GLB_SupportPrinterList;
        }
        
        /// <summary>
        /// The single name cached here is also the last Briteto debug test name.
        /// </summary>
        internal static string[] GetPrts_DeliOverseas_SupportPrinterList()
        {
            if (DeliOverseas_SupportPrinterList == null)
            {
                DeliOverseas_SupportPrinterList = new string[]
                {
                    GlobalPrintConst.GetMNDef_CModelName_1090()
                };
            }
            return DeliOverseas_SupportPrinterList;
        }
        
        /// <summary>
        /// Uses the same cached one-name pattern, with GetDef__CModelName_1064.
        /// </summary>
        internal static string[] GetPrts_ProtocolTestingToolA_SupportPrinterList()
        {
            if (ProtocolTestingToolA_SupportPrinterList == null)
            {
                ProtocolTestingToolA_SupportPrinterList = new string[]
                {
                    GlobalPrintConst.GetDef__CModelName_1064()
                };
            }
            return ProtocolTestingToolA_SupportPrinterList;
        }

        /// <summary>
        /// Uses the same cached one-name pattern, with GetDef__CModelName_1075.
        /// </summary>
        internal static string[] GetPrts_UpDataSpeedTest_SupportPrinterList()
        {
            if (UpDataSpeedTest_SupportPrinterList == null)
            {
                UpDataSpeedTest_SupportPrinterList = new string[]
                {
                    GlobalPrintConst.GetDef__CModelName_1075()
                };
            }
            return UpDataSpeedTest_SupportPrinterList;
        }

        /// <summary>
        /// This is the list for editions with no case of their own. It holds the style-selected
        /// Briteto list plus, in debug builds, 24 test names. Example: the standard style in debug
        /// gives 33 + 24 = 57 entries. Duplicates are kept; GetDef__CModelName_2077 appears twice
        /// in the test names.
        /// </summary>
        internal static string[] GetPrts_BRITETO_SupportPrinterList()
        {
            string[] tempSupportPrinterList = null;
            string[] tempDemoSupportPrinterList = null;

            // Test names are built only in debug. Outside debug the result is a copy of the
            // Briteto entries alone, for example 33 names with the standard style.
            if (GlobalUtilityVar.GIsDebug)
            {
                tempDemoSupportPrinterList = new string[]
                {
                    "----test----"
                    ,"HM-C120(M11) TestBriteto01"
                    ,"testprt01"
                    ,"testprt02"
                    ,"testprt03"
                    ,"BRITETO650"
                    ,"ELGIN i9"
                    ,"ELGIN i7"
                    ,"TP582S"
                    ,"DL-X1"
                    ,"DL-X2"
                    ,"DL-X3"
                    ,"DL-X4"
                    ,GlobalPrintConst.GetDef__CModelName_TP582S__TP201C()
                    ,GlobalPrintConst.GetDef__CModelName_KP806PLUS__Forky88()
                    ,GlobalPrintConst.GetDef__CModelName_TP808__MM8080()
                    ,GlobalPrintConst.GetDef__CModelName_2063()
                    ,GlobalPrintConst.GetDef__CModelName_2062()
                    ,"A5"
                    ,GlobalPrintConst.GetDef__CModelName_2077()
                    ,GlobalPrintConst.GetDef__CModelName_1074()
                    ,GlobalPrintConst.GetMNDef_CModelName_1080()
                    ,GlobalPrintConst.GetDef__CModelName_2077()
                   ,GlobalPrintConst.GetMNDef_CModelName_1090()
                };
            }

            // Each GetPrts_BRITETOSupportPrinterList call here and below reads the style field
            // again. The count and the copy must see the same style, or the array size and the
            // writes disagree.
            int tmpAllCount = 0;

            if (GetPrts_BRITETOSupportPrinterList() != null)
            {
                tmpAllCount += GetPrts_BRITETOSupportPrinterList().Length;
            }

            if (tempDemoSupportPrinterList != null)
            {
                tmpAllCount += tempDemoSupportPrinterList.Length;
            }

            // Allocated at the exact total. Even with the factory style outside debug, the result
            // is a new array as long as the factory list, never the factory array itself.
            tempSupportPrinterList = new string[tmpAllCount];

            {
                int tmpIndex = 0;

                if (GetPrts_BRITETOSupportPrinterList() != null)
                {
                    for (int i = 0; i < GetPrts_BRITETOSupportPrinterList().Length; i++)
                    {
                        tempSupportPrinterList[tmpIndex++] = GetPrts_BRITETOSupportPrinterList()[i];
                    }
                }

                // Test names follow the Briteto entries. With the standard style they take indexes
                // 33 to 56.
                if (tempDemoSupportPrinterList != null)
                {
                    for (int i = 0; i < tempDemoSupportPrinterList.Length; i++)
                    {
                        tempSupportPrinterList[tmpIndex++] = tempDemoSupportPrinterList[i];
                    }
                }
            }

            return tempSupportPrinterList;
        }

        /// <summary>
        /// Read-only static property. Each get runs the debug setup and the switch again, so its
        /// answer follows the current company and style values.
        /// </summary>
        internal static string[] SupportPrinterList
        {

            #region change get

            get
            {
                #region debug

                #region debug__addPrts,code____x_XXX

                // In debug, every read first replaces DemoSupportPrinterList with a four-slot
                // array of nulls. A matching file below, or the DEBUG case, replaces it again.
                if (GlobalUtilityVar.GIsDebug)
                {
                    DemoSupportPrinterList = new string[4];
                }
                #endregion debug__addPrts,code____x_XXX

                #region debug__addPrts,from c__drive__file

                // Debug only: if a fixed local text file exists, its kept lines replace the
                // four-slot array in DemoSupportPrinterList.
                if (GlobalUtilityVar.GIsDebug)
                {
                    if (System.IO.File.Exists("C:\\xx20190807083000\\briteto20190807083000_txt"))
                    {
                        // The using block closes the reader even if reading throws.
                        using (System.IO.StreamReader streamReader = new System.IO.StreamReader(@"C:\xx20190807083000\briteto20190807083000_txt"))
                        {
                            string line = null;
                            List<string> fileLines = new List<string>();

                            // ReadLine returns null at end of file, which ends the loop. Empty
                            // lines are kept as empty strings, since IndexOf returns -1 for them.
                            while ((line = streamReader.ReadLine()) != null)
                            {
                                // A line is skipped only when ';' is its first character. A line
                                // such as " ;x", where IndexOf returns 1, is kept.
                                if (line.IndexOf(";") == 0)
                                {
                                }
                                else
                                {
                                    fileLines.Add(line);
                                }
                            }

                            // Copies the kept lines into an exact-size array. A file holding only
                            // ';' lines gives a zero-length array.
                            DemoSupportPrinterList = new string[fileLines.Count];

                            for (int i = 0; i < fileLines.Count; i++)
                            {
                                DemoSupportPrinterList[i] = fileLines[i];
                            }
                        }
                    }
                }
                #endregion debug__addPrts,from c__drive__file
                #endregion debug

                #region switch(company)
                // Chooses the result from the current company value. A case returns either a fixed
                // array by reference, a lazily cached array, or a freshly built one; CBX, Deli in
                // debug, FT800_Special, DEBUG and default build fresh.
                switch (company)
                {
                    // Dealer gets the bare style-selected Briteto array, with no test names even
                    // in debug, unlike the default case.
                    case OemCompany.Dealer: return GetPrts_BRITETOSupportPrinterList();
                    case OemCompany.DASCOM: return DTSupportPrinterList;
                    case OemCompany.Aisino: return AisinoSupportPrinterList;
                    case OemCompany.AG: return AGSupportPrinterList;
                    case OemCompany.ZUMA: return ZUMASupportPrinterList;
                    // The braces only add a block scope. The case still returns
                    // MKTSupportPrinterList directly.
                    case OemCompany.MKT:
                        {
                            return MKTSupportPrinterList;
                        }
                    case OemCompany.Elgin: return ElginSupportPrinterList;
                    case OemCompany.Syncrown: return SyncrownSupportPrinterList;
                    case OemCompany.Clientron: return ClientronSupportPrinterList;
                    case OemCompany.STAR: return StarSupportPrinterList;
                    case OemCompany.MPRINT: return MPRINTSupportPrinterList;
                    case OemCompany.PANACHE: return PANACHESupportPrinterList;
                    case OemCompany.Fiscat: return FiscatSupportPrinterList;
                    case OemCompany.KM: return KMSupportPrinterList;
                    case OemCompany.KM_A: return KM_ASupportPrinterList;
                    case OemCompany.KM_COMER: return KM_COMER__SupportPrinterList;
                    case OemCompany.LW: return LWSupportPrinterList;
                    case OemCompany.SF: return SFSupportPrinterList;
                    case OemCompany.QR: return QRSupportPrinterList;
                    case OemCompany.RCH: return RCHSupportPrinterList;
                    case OemCompany.LWQR: return LWQRSupportPrinterList;
                    case OemCompany.CAS: return CASSupportPrinterList;
                    case OemCompany.CST: return CSTSupportPrinterList;
                    case OemCompany.Jensen: return JensenSupportPrinterList;
                    case OemCompany.CST106: return CST106SupportPrinterList;
                    case OemCompany.DALNERIX_LPQ: return DALNERIX_LPQSupportPrinterList;
                    case OemCompany.DALNERIX_FFSP: return DALNERIX_FFSPSupportPrinterList;
                    case OemCompany.MKT_HLP: return MKTHLPSupportPrinterList;
                    case OemCompany.SP: return SPSupportPrinterList;
                    case OemCompany.Kores: return KoresSupportPrinterList;
                    case OemCompany.Kpos: return KposSupportPrinterList;
                    case OemCompany.DALNERIX_TP80CL_1_Company: return DALNERIX_TP80CL_1_SupportPrinterList;
                    case OemCompany.CB5V: return CB5VSupportPrinterList;
                    case OemCompany.VL: return VLSupportPrinterList;
                    case OemCompany.POS_D: return POS_DSupportPrinterList;
                    case OemCompany.Flash: return FlashSupportPrinterList;
                    case OemCompany.PAT: return PATSupportPrinterList;
                    case OemCompany.SM: return SMSupportPrinterList;
                    case OemCompany.HKA: return HKASupportPrinterList;
                    case OemCompany.PPOS: return PPOSSupportPrinterList;
                    case OemCompany.Datavan: return DatavanSupportPrinterList;
                    case OemCompany.HS: return HSSupportPrinterList;
                    case OemCompany.HS_B: return HS_BSupportPrinterList;
                    case OemCompany.DALNERIX_TP806BM: return DALNERIX_TP806BMSupportPrinterList;
                    case OemCompany.TY: return MultipurposeSupportPrinterList;
                    // Unlike the other fixed lists, CBX goes through a method that builds a new
                    // array on each read.
                    case OemCompany.CBX: return GetPrts_CBX_SupportPrinterList();
                    case OemCompany.POSLAB: return POSLABSupportPrinterList;
                    case OemCompany.Protech: return ProtechSupportPrinterList;
                    case OemCompany.TP80X_TOOL: return TP80X_TOOLSupportPrinterList;
                    case OemCompany.UT: return UtmostTestSupportPrinterList;
                    case OemCompany.Tengen: return TengenSupportPrinterList;
                    case OemCompany.LANDI: return LANDISupportPrinterList;
                    case OemCompany.COASTLINE: return COASTLINESupportPrinterList;
                    case OemCompany.PICCO: return PICCOSupportPrinterList;
                    case OemCompany.AOKIA: return AOKIASupportPrinterList;
                    case OemCompany.ADLER: return ADLERSupportPrinterList;
                    case OemCompany.ADPOS: return ADPOSSupportPrinterList;
                    case OemCompany.ONIX: return ONIXSupportPrinterList;
                    case OemCompany.OXHOO: return OXHOOSupportPrinterList;
                    case OemCompany.JANZ: return JANZSupportPrinterList;
                    case OemCompany.YUNSUN: return YUNSUNSupportPrinterList;
                    // Only debug builds take the merged list. It holds Deli models, then a
                    // separator line and the Briteto list, then test names. Release builds return
                    // the 28 Deli entries unchanged.
                    case OemCompany.Deli: return GlobalUtilityVar.GIsDebug ? GetPrts_Deli_SupportPrinterList() : DeliSupportPrinterList;
                    case OemCompany.DeliPOS: return DeliPOSSupportPrinterList;
                    case OemCompany.DuraPos: return DuraPosSupportPrinterList;
                    case OemCompany.YiBao: return YiBaoSupportPrinterList;
                    case OemCompany.AIBAO: return AIBAOSupportPrinterList;
                    case OemCompany.Flytech: return FlytechSupportPrinterList;
                    case OemCompany.PRTPRT: return PRTPRTSupportPrinterList;
                    case OemCompany.Pakinda: return PakindaSupportPrinterList;
                    case OemCompany.BEST: return BESTSupportPrinterList;
                    case OemCompany.ELGIN_106: return ELGIN_106SupportPrinterList;
                    case OemCompany.Elitepos: return EliteposSupportPrinterList;
                    case OemCompany.Unnion_T: return Unnion_TSupportPrinterList;
                    case OemCompany.RAISER: return RAISERSupportPrinterList;
                    case OemCompany.RETSOL: return RETSOLSupportPrinterList;
                    case OemCompany.Element: return ElementSupportPrinterList;
                    case OemCompany.BRITETO_G: return BRITETO_GSupportPrinterList;
                    case OemCompany.BRITETO_HC: return BRITETO_HCSupportPrinterList;
                    case OemCompany.BRITETO_TP805L: return BRITETO_TP805LSupportPrinterList;
                    case OemCompany.FEC: return FECSupportPrinterList;
                    case OemCompany.SAT: return SATSupportPrinterList;
                    case OemCompany.MIR: return MIRSupportPrinterList;
                    case OemCompany.MITSU: return MITSUSupportPrinterList;
                    case OemCompany.SICAR: return SICARSupportPrinterList;
                    case OemCompany.SUNSO: return SUNSOSupportPrinterList;
                    case OemCompany.BAYAMAX: return BAYAMAXSupportPrinterList;
                    case OemCompany.Tysso: return TyssoSupportPrinterList;
                    case OemCompany.VENUS: return VENUSSupportPrinterList;
                    case OemCompany.Verifone: return VerifoneSupportPrinterList;
                    case OemCompany.Vline80: return Vline80SupportPrinterList;
                    case OemCompany.PR7120: return PR7120SupportPrinterList;
                    case OemCompany.FFKP6E01: return FFKP6E01SupportPrinterList;
                    case OemCompany.WINTEC: return WINTECSupportPrinterList;
                    case OemCompany.Wintec: return WintecSupportPrinterList;
                    case OemCompany.WT567: return WT567SupportPrinterList;
                    case OemCompany.TP582S: return TP582SSupportPrinterList;
                    case OemCompany.PRINTER: return PRINTERSupportPrinterList;
                    case OemCompany.UNICOPOS_Company: return UNICOPOS_Printers;
                    // Performax and Quatronic fill their fields inside the getter on the first
                    // read. Later reads return the cached arrays.
                    case OemCompany.Performax_Company:
                        {
                            if (Performax_Printers == null)
                            {
                                Performax_Printers = new string[]
                                {
                                     "RP1000"
                                };
                            }
                            return Performax_Printers;
                        }
                    case OemCompany.Quatronic_Company:
                        {
                            if (Quatronic_Printers == null)
                            {
                                Quatronic_Printers = new string[]
                                {
                                     "RP950"
                                };
                            }
                            return Quatronic_Printers;
                        }
                    case OemCompany.BRITETO_Label: return BRITETOLabelSupportPrinterList;
                    case OemCompany.MKT_A5: return MKT_A5_SupportPrinterList;
                    case OemCompany.Neutral_OfPOSBANK_Company: return Neutral_OfPOSBANK_SupportPrinterList;
                    case OemCompany.IT_Print_Company: return IT_Print_SupportPrinterList;
                    case OemCompany.BRITETO_120_Company: return BRITETO_120_SupportPrinterList;
                    case OemCompany.EC_T8080E_Company: return GetPrts_EC_T8080E_SupportPrinterList();
                    case OemCompany.SERFORCE_Company: return GetPrts_SERFORCE_SupportPrinterList();
                    case OemCompany.NPOS_Company: return GetPrts_NPOS_SupportPrinterList();
                    case OemCompany.CCL_Company: return GetPrts_CCL_SupportPrinterList();
                    case OemCompany.MerchantMate_Company: return GetPrts_MerchantMate_SupportPrinterList();
                    case OemCompany.Hisense_Company: return GetPrts_Hisense_SupportPrinterList();
                    case OemCompany.MILTECH_Company: return GetPrts_MILTECH_SupportPrinterList();
                    case OemCompany.GLB_Company: return GetPrts_GLB_SupportPrinterList();
                    case OemCompany.DeliOverseas_Company: return GetPrts_DeliOverseas_SupportPrinterList();
                    case OemCompany.DALNERIXForPOS_Company: return GetPrts_DALNERIXForPOS_SupportPrinterList();
                    case OemCompany.DALNERIXPrinter_Company: return GetPrts_DALNERIXPrinter_SupportPrinterList();
                    case OemCompany.ProtocolTestingToolA_Company: return GetPrts_ProtocolTestingToolA_SupportPrinterList();
                    case OemCompany.UpDataSpeedTest_Company: return GetPrts_UpDataSpeedTest_SupportPrinterList();
                    // Returns a new one-name array on every read. Nothing is cached for this
                    // edition.
                    case OemCompany.FT800_Special_Company:
                        {
                            return new string[]{
                                GlobalPrintConst.GetDef__CModelName_FT800()
                            };
                        }
                    case OemCompany.DEBUG:
                        {
                            // The total counts the factory-or-standard list picked by
                            // BRITETOSupportPrinterList_Style_Type. The DEBUG result therefore
                            // changes length when that style value changes. Duplicates across
                            // lists are kept, not merged. "TP806", for instance, appears in the
                            // Briteto list and again in RETSOLSupportPrinterList, so it shows
                            // twice.
                            int tmpTotolCount = ReferencePrinterList.Length
                                + GetPrts_BRITETOSupportPrinterList().Length
                                + DTSupportPrinterList.Length
                                + VLSupportPrinterList.Length
                                + SMSupportPrinterList.Length
                                + ZUMASupportPrinterList.Length
                                + FiscatSupportPrinterList.Length
                                + ElginSupportPrinterList.Length
                                + HKASupportPrinterList.Length
                                + KMSupportPrinterList.Length
                                + KM_ASupportPrinterList.Length
                                + SyncrownSupportPrinterList.Length
                                + PPOSSupportPrinterList.Length
                                + DeliSupportPrinterList.Length
                                + DeliPOSSupportPrinterList.Length
                                + ELGIN_106SupportPrinterList.Length
                                + YUNSUNSupportPrinterList.Length
                                + YiBaoSupportPrinterList.Length
                                + AIBAOSupportPrinterList.Length
                                + FlytechSupportPrinterList.Length
                                + TengenSupportPrinterList.Length
                                + AOKIASupportPrinterList.Length
                                + ADLERSupportPrinterList.Length
                                + PakindaSupportPrinterList.Length
                                + Unnion_TSupportPrinterList.Length
                                + RETSOLSupportPrinterList.Length
                                + MKTHLPSupportPrinterList.Length
                                + BRITETO_GSupportPrinterList.Length
                                + StarSupportPrinterList.Length;
                            // Worked total with the standard style: the 28 vendor lists add to
                            // 128, and the 33 Briteto names bring it to 161. With the factory
                            // style the total is 128 plus the factory list's length.
                            int printerIndex = 0;
                            DemoSupportPrinterList = new string[tmpTotolCount];
                            {
                                // The copy order differs from the order of the sum: Briteto names
                                // come first, and ReferencePrinterList, summed first, is copied
                                // seventh. Every list in the sum needs a loop here and every loop
                                // needs a term in the sum, or the array ends with null slots or
                                // overflows.
                                for (int i = 0; i < GetPrts_BRITETOSupportPrinterList().Length; i++) DemoSupportPrinterList[printerIndex++] = GetPrts_BRITETOSupportPrinterList()[i];
                                for (int i = 0; i < DTSupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = DTSupportPrinterList[i];
                                for (int i = 0; i < VLSupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = VLSupportPrinterList[i];
                                for (int i = 0; i < SMSupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = SMSupportPrinterList[i];
                                for (int i = 0; i < FiscatSupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = FiscatSupportPrinterList[i];
                                for (int i = 0; i < ZUMASupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = ZUMASupportPrinterList[i];
                                for (int i = 0; i < ReferencePrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = ReferencePrinterList[i];
                                for (int i = 0; i < ElginSupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = ElginSupportPrinterList[i];
                                for (int i = 0; i < HKASupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = HKASupportPrinterList[i];
                                for (int i = 0; i < KMSupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = KMSupportPrinterList[i];
                                for (int i = 0; i < KM_ASupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = KM_ASupportPrinterList[i];
                                for (int i = 0; i < SyncrownSupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = SyncrownSupportPrinterList[i];
                                for (int i = 0; i < PPOSSupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = PPOSSupportPrinterList[i];
                                for (int i = 0; i < DeliSupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = DeliSupportPrinterList[i];
                                for (int i = 0; i < DeliPOSSupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = DeliPOSSupportPrinterList[i];
                                for (int i = 0; i < ELGIN_106SupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = ELGIN_106SupportPrinterList[i];
                                for (int i = 0; i < YUNSUNSupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = YUNSUNSupportPrinterList[i];
                                for (int i = 0; i < YiBaoSupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = YiBaoSupportPrinterList[i];
                                for (int i = 0; i < AIBAOSupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = AIBAOSupportPrinterList[i];
                                for (int i = 0; i < FlytechSupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = FlytechSupportPrinterList[i];
                                for (int i = 0; i < TengenSupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = TengenSupportPrinterList[i];
                                for (int i = 0; i < AOKIASupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = AOKIASupportPrinterList[i];
                                for (int i = 0; i < ADLERSupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = ADLERSupportPrinterList[i];
                                for (int i = 0; i < PakindaSupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = PakindaSupportPrinterList[i];
                                for (int i = 0; i < Unnion_TSupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = Unnion_TSupportPrinterList[i];
                                for (int i = 0; i < RETSOLSupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = RETSOLSupportPrinterList[i];
                                for (int i = 0; i < BRITETO_GSupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = BRITETO_GSupportPrinterList[i];
                                for (int i = 0; i < StarSupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = StarSupportPrinterList[i];
                                // MKTHLP names come last and fill the final 11 slots, indexes 150
                                // to 160 with the standard style.
                                for (int i = 0; i < MKTHLPSupportPrinterList.Length; i++) DemoSupportPrinterList[printerIndex++] = MKTHLPSupportPrinterList[i];
                            }

                            // Returns the field's current array. Later debug reads assign a new
                            // array to the field rather than writing into this one.
                            return DemoSupportPrinterList;
                        }
                    // Any edition without its own case falls through to the Briteto list. In
                    // debug builds the test entries are appended to it. An edition added to
                    // OemCompany without a case here therefore offers that list rather than
                    // failing.
                    default: return GetPrts_BRITETO_SupportPrinterList();
                }
                #endregion
            }
            #endregion change get
        }
        #endregion custom code

        /// <summary>
        /// The parameterless form hands BasePrinter an empty model name. What BasePrinter does with
        /// it is decided there.
        /// </summary>
        public Standard() : base("") { }
        /// <summary>
        /// Passes the caller's model name to BasePrinter unchanged. None of the static list members
        /// here read it.
        /// </summary>
        public Standard(string strModelName) : base(strModelName) { }
    }
}
