namespace BRITETO.Printer
{
    /// <summary>
    /// The edition the program runs as; Standard.company picks the model catalogue by it.
    /// BRITETO, the default edition, is the first value.
    /// </summary>
    public enum OemCompany
    {
        BRITETO,
        ADLER, ADPOS, AG, AIBAO, AOKIA, Aisino, BAYAMAX, BEST,
        BRITETO_120_Company, BRITETO_G, BRITETO_HC, BRITETO_Label, BRITETO_TP805L,
        CAS, CB5V, CBX, CCL_Company, COASTLINE, CST, CST106, Clientron,
        DALNERIX, DALNERIXForPOS_Company, DALNERIXPrinter_Company, DALNERIX_FFSP, DALNERIX_ForPos,
        DALNERIX_LPQ, DALNERIX_Oem, DALNERIX_TP806BM, DALNERIX_TP80CL_1_Company,
        DASCOM, DEBUG, Datavan, Dealer, Deli, DeliOverseas_Company, DeliPOS, DuraPos,
        EC_T8080E_Company, ELGIN_106, Element, Elgin, Elitepos,
        FEC, FFKP6E01, FT800_Special_Company, Fiscat, Flash, Flytech, ForPos,
        GLB_Company, HKA, HS, HS_B, HYD_DZX__118, Hisense_Company,
        IT_Print_Company, IxriDex_AND_BRITETO_119, JANZ, Jensen,
        KM, KM_A, KM_COMER, Kores, Kpos, LANDI, LW, LWQR,
        MILTECH_Company, MIR, MITSU, MKT, MKT_A5, MKT_HLP, MPRINT, MerchantMate_Company,
        NPOS_Company, Neutral_OfPOSBANK_Company, ONIX, OXHOO,
        PANACHE, PAT, PICCO, POSLAB, POS_D, PPOS, PR7120, PRINTER, PRTPRT, Pakinda,
        Performax_Company, Protech, ProtocolTestingToolA_Company, QR, Quatronic_Company,
        RAISER, RCH, RETSOL, SAT, SERFORCE_Company, SF, SICAR, SM, SP, STAR, SUNSO, Syncrown,
        TP582S, TP80X_TOOL, TY, Tengen, Tysso, UNICOPOS_Company, UT, Unnion_T, UpDataSpeedTest_Company,
        VENUS, VL, Verifone, Vline80, WINTEC, WT567, Wintec, YUNSUN, YiBao, ZUMA,

        /// <summary>
        /// The main window's names for two editions that Standard names in full.
        /// </summary>
        PtcTstA = ProtocolTestingToolA_Company,
        Udst = UpDataSpeedTest_Company,
    }
}
