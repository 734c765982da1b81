namespace JalnoTra
{
    /// <summary>
    /// Function numbers (FTN) by model, and the name a list entry stands for.
    /// </summary>
    public static class GlobalDalnerixFuncFTN
    {
        /// <summary>
        /// No model of this edition carries a function number: the result is false with an empty
        /// value, and the callers' model lists decide.
        /// </summary>
        public static bool GetFTNIsByModelName(string tmpfModelName, int tmpfFTNNo, ref string tmpfFTNValue)
        {
            tmpfFTNValue = "";
            return false;
        }
        /// <summary>
        /// The printer list spells each model by the name the model lists use, so the name is
        /// returned as it is.
        /// </summary>
        public static string TransformBritetoName(string tmpfBritetoName, int tmpfTransType)
        {
            return tmpfBritetoName;
        }
    }
}
