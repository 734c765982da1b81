/*
 * Returns fixed model-name strings and machine codes, and checks a code read from the printer
 * against them. Most entries are getter methods returning string literals; three are const fields.
 * Every getter returns the same literal on each call and has no shared state. One check method
 * compares a machine code with two getters' values. A getter whose identifier carries a number
 * returns "CModelName_" followed by that number.
 */
namespace BRITETO.Printer
{
    /// <summary>
    /// Model names. A getter whose name spells the name returns it ("X__Y" is model X sold as Y,
    /// and returns Y; "_" stands for "-"). A getter that hides the name behind a number returns
    /// its own identifier as a placeholder.
    /// </summary>
    public static class GlobalPrintConst
    {
        #region 机型名
        /// <summary>
        /// Const values are copied into the code that uses them at compile time. If a value
        /// changes, every referencing assembly has to be rebuilt to see the new text.
        /// </summary>
        public const string PMN_HM_A300Z = "HM-A300Z";
        public const string PMN_HM_T230 = "HM-T230";
        public const string PMN_HM_T360 = "HM-T360";

        /// <summary>
        /// The value is the part of the name after "GetDef__CModelName_", with each remaining "_"
        /// turned into "-". For example, the FC24F_LCD getter returns "FC24F-LCD".
        /// </summary>
        public static string GetDef__CModelName_FT800() { return "FT800"; }
        public static string GetDef__CModelName_L5() { return "L5"; }
        public static string GetDef__CModelName_TP585L() { return "TP585L"; }
        public static string GetDef__CModelName_FC24F_LCD() { return "FC24F-LCD"; }
        public static string GetDef__CModelName_HM_A400() { return "HM-A400"; }
        /// <summary>
        /// When the identifier contains a second "__", only the part after it becomes the value,
        /// again with "_" turned into "-".
        /// </summary>
        public static string GetDef__CModelName_HM_A300S__BMA3S() { return "BMA3S"; }
        /// <summary>
        /// The trailing "__01" in the identifier does not appear in the value. The returned text is
        /// only the part between the two double underscores.
        /// </summary>
        public static string GetDef__CModelName_HM_A300S__HM_A300Q__01() { return "HM-A300Q"; }
        public static string GetDef__CModelName_HT100__XTX101() { return "XTX101"; }
        public static string GetDef__CModelName_HT100__XTX301() { return "XTX301"; }
        public static string GetDef__CModelName_KP806PLUS__Forky88() { return "Forky88"; }
        public static string GetDef__CModelName_N31BT__D35BT() { return "D35BT"; }
        public static string GetDef__CModelName_N31__D35() { return "D35"; }
        public static string GetDef__CModelName_N31__DL_730CII() { return "DL-730CII"; }
        public static string GetDef__CModelName_N31__X7() { return "X7"; }
        public static string GetDef__CModelName_PPTII_A_COM__TP57() { return "TP57"; }
        public static string GetDef__CModelName_TP582S__TP201C() { return "TP201C"; }
        public static string GetDef__CModelName_TP806__RW973_MKII() { return "RW973-MKII"; }
        public static string GetDef__CModelName_TP808S__HI_TP808_BT() { return "HI-TP808-BT"; }
        public static string GetDef__CModelName_TP808S__HI_TP808_ESU() { return "HI-TP808-ESU"; }
        public static string GetDef__CModelName_TP808__CCL_TC861() { return "CCL-TC861"; }
        public static string GetDef__CModelName_TP808__CCL_TC862() { return "CCL-TC862"; }
        public static string GetDef__CModelName_TP808__MM8080() { return "MM8080"; }
        public static string GetDef__CModelName_TP808__RW60() { return "RW60"; }
        public static string GetDef__CModelName_TP808__RW60_BT() { return "RW60-BT"; }
        public static string GetDef__CModelName_TP808__T800N() { return "T800N"; }
        public static string GetDef__CModelName_TP808__TP808_CJ() { return "TP808-CJ"; }
        public static string GetDef__CModelName_TP809__EC_T8080E() { return "EC-T8080E"; }
        public static string GetDef__CModelName_TP80BE__F80() { return "F80"; }
        public static string GetDef__CModelName_TP80BE__TP85E() { return "TP85E"; }
        public static string GetDef__CModelName_TP80BL__F80U() { return "F80U"; }
        public static string GetDef__CModelName_TP80BL__TP85U() { return "TP85U"; }
        public static string GetDef__CModelName_TP80C__F91() { return "F91"; }
        #endregion

        #region 以编号表示的机型名
        /// <summary>
        /// Each of these returns the identifier with the "GetDef__" prefix removed, so a returned
        /// value compares equal only to that same text.
        /// </summary>
        public static string GetDef__CModelName_1049() { return "CModelName_1049"; }
        public static string GetDef__CModelName_1051() { return "CModelName_1051"; }
        public static string GetDef__CModelName_1057() { return "CModelName_1057"; }
        public static string GetDef__CModelName_1061() { return "CModelName_1061"; }
        public static string GetDef__CModelName_1062() { return "CModelName_1062"; }
        public static string GetDef__CModelName_1064() { return "CModelName_1064"; }
        public static string GetDef__CModelName_1069() { return "CModelName_1069"; }
        public static string GetDef__CModelName_1073() { return "CModelName_1073"; }
        public static string GetDef__CModelName_1074() { return "CModelName_1074"; }
        public static string GetDef__CModelName_1075() { return "CModelName_1075"; }
        public static string GetDef__CModelName_1078() { return "CModelName_1078"; }
        public static string GetDef__CModelName_1079() { return "CModelName_1079"; }
        public static string GetDef__CModelName_2051() { return "CModelName_2051"; }
        public static string GetDef__CModelName_2052() { return "CModelName_2052"; }
        public static string GetDef__CModelName_2053() { return "CModelName_2053"; }
        public static string GetDef__CModelName_2054() { return "CModelName_2054"; }
        public static string GetDef__CModelName_2056() { return "CModelName_2056"; }
        public static string GetDef__CModelName_2058() { return "CModelName_2058"; }
        public static string GetDef__CModelName_2062() { return "CModelName_2062"; }
        public static string GetDef__CModelName_2063() { return "CModelName_2063"; }
        public static string GetDef__CModelName_2064() { return "CModelName_2064"; }
        public static string GetDef__CModelName_2070() { return "CModelName_2070"; }
        public static string GetDef__CModelName_2071() { return "CModelName_2071"; }
        public static string GetDef__CModelName_2073() { return "CModelName_2073"; }
        public static string GetDef__CModelName_2075() { return "CModelName_2075"; }
        public static string GetDef__CModelName_2077() { return "CModelName_2077"; }
        public static string GetDef__CModelName_2078() { return "CModelName_2078"; }
        public static string GetDef__CModelName_2085() { return "CModelName_2085"; }
        public static string GetDef__CModelName_2089() { return "CModelName_2089"; }
        public static string GetDef__CModelName_2094() { return "CModelName_2094"; }
        public static string GetDef__CModelName_2096() { return "CModelName_2096"; }
        public static string GetDef__CModelName_2099() { return "CModelName_2099"; }
        /// <summary>
        /// Same value pattern with a different prefix. The GetMNDef_ and GetMNBas_ prefixes are
        /// dropped from the returned text in the same way.
        /// </summary>
        public static string GetMNDef_CModelName_1080() { return "CModelName_1080"; }
        public static string GetMNDef_CModelName_1090() { return "CModelName_1090"; }
        public static string GetMNBas_CModelName_1088() { return "CModelName_1088"; }
        #endregion

        #region HM-A400 机型码
        /// <summary>
        /// Returns the same text as GetDef__CModelName_HM_A400, so comparing the two names gives
        /// true.
        /// </summary>
        public static string GetBas__CModelName_HM_A400() { return "HM-A400"; }
        /// <summary>
        /// Returns its own identifier without the "GetBas__" prefix, not a model name in hyphenated
        /// form.
        /// </summary>
        public static string GetBas__CModelName_HM_A400__MachineCode2() { return "CModelName_HM_A400__MachineCode2"; }
        public static string GetMachineCode1_CModelName_HM_A400() { return "A400MC_1"; }
        public static string GetMachineCode2_CModelName_HM_A400() { return "A400MC_2"; }
        /// <summary>
        /// True when the code read from the printer is one of the two HM-A400 machine codes.
        /// </summary>
        public static bool CheckMachineCodeSameIsY_CModelName_HM_A400(string tmpfMachineCode)
        {
            // Uses ordinal, case-sensitive string equality against the two codes above. Null, ""
            // or "a400mc_1" give false, while "A400MC_2" gives true.
            return tmpfMachineCode == GetMachineCode1_CModelName_HM_A400() || tmpfMachineCode == GetMachineCode2_CModelName_HM_A400();
        }
        #endregion
    }
}
