namespace BRITETO.Printer
{
    /// <summary>
    /// Numeric parameter keys (the "IK" getval command), the same numbers as Command_Key's.
    /// </summary>
    public static class GlobalConstKeyIVar
    {
        public const short CV_IK_PARA_protocol = Command_Key.PARA_protocol;
    }
}
