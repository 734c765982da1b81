/*
 * Passes every call unchanged to the static CmdsExports class of CmdsLib and adds no checks or
 * logic of its own. One method runs a device command chosen by a number string. Six methods
 * register I/O callbacks as raw IntPtr function pointers. Two hand printer names to the library,
 * one runs a setup step, and one opens a library window.
 */
using System;
using CmdsLib;

namespace BRITETO.Printer
{
    /// <summary>
    /// Entry points of the command library (stubs/CmdsLib). It does its I/O through the port
    /// callbacks that GlobalDevBriteto.DoRegIo registers.
    /// </summary>
    public static class GlobalCmdsVar
    {
        /// <summary>
        /// Up to five value/length pairs are passed along with tmpfParaNum. Every ref argument is
        /// passed through by reference, so whatever the library writes into the done flag, the
        /// error index, message and code, the device return value, length and message, the handle
        /// index and the result fields lands in the caller's variables. The bool result is returned
        /// as is.
        /// </summary>
        public static bool Cmds_BritetoExecuteCmdByNo(string tmpfCmdNo, bool tmpfToOpenPort, ref bool tmpfDoneIs
            , int tmpfParaNum, string tmpfVal1, int tmpfValLen1, string tmpfVal2, int tmpfValLen2, string tmpfVal3, int tmpfValLen3
            , string tmpfVal4, int tmpfValLen4, string tmpfVal5, int tmpfValLen5
            , ref int tmpfErrIdx, ref string tmpfErrMsg, ref int tmpfErrCode, ref string tmpfDevReturnValue, ref int tmpfDevReturnLen
            , ref string tmpfDevReturnMsg, ref int tmpfHandleIdx, ref string tmpfCmdResStr, ref int tmpfRetInt5, ref string tmpfRetStr5, ref int tmpfRetInt6)
        {
            return CmdsExports.Cmds_BritetoExecuteCmdByNo(tmpfCmdNo, tmpfToOpenPort, ref tmpfDoneIs
                , tmpfParaNum, tmpfVal1, tmpfValLen1, tmpfVal2, tmpfValLen2, tmpfVal3, tmpfValLen3, tmpfVal4, tmpfValLen4, tmpfVal5, tmpfValLen5
                , ref tmpfErrIdx, ref tmpfErrMsg, ref tmpfErrCode, ref tmpfDevReturnValue, ref tmpfDevReturnLen
                , ref tmpfDevReturnMsg, ref tmpfHandleIdx, ref tmpfCmdResStr, ref tmpfRetInt5, ref tmpfRetStr5, ref tmpfRetInt6);
        }

        #region ==驱动IO==
        public static void Cmds_RegIoWriteData(IntPtr tmpfFun) { CmdsExports.Cmds_RegIoWriteData(tmpfFun); }
        public static void Cmds_RegIoReadData(IntPtr tmpfFun) { CmdsExports.Cmds_RegIoReadData(tmpfFun); }
        public static void Cmds_RegIoReadBuf(IntPtr tmpfFun) { CmdsExports.Cmds_RegIoReadBuf(tmpfFun); }
        public static void Cmds_RegIoIsPortOpen(IntPtr tmpfFun) { CmdsExports.Cmds_RegIoIsPortOpen(tmpfFun); }
        public static void Cmds_RegIoOpenPort(IntPtr tmpfFun) { CmdsExports.Cmds_RegIoOpenPort(tmpfFun); }
        public static void Cmds_RegIoClosePort(IntPtr tmpfFun) { CmdsExports.Cmds_RegIoClosePort(tmpfFun); }
        #endregion

        /// <summary>
        /// Both names go to the library exactly as given, with no trimming here.
        /// </summary>
        public static void Cmds_SetPrinterDefName(string tmpfName) { CmdsExports.Cmds_SetPrinterDefName(tmpfName); }
        public static void Cmds_SetPrinterBasName(string tmpfName) { CmdsExports.Cmds_SetPrinterBasName(tmpfName); }
        public static void Cmds_DoAfterInitPara_SetPermission() { CmdsExports.Cmds_DoAfterInitPara_SetPermission(); }

        /// <summary>
        /// Debug only: shows the library's window of that name.
        /// </summary>
        public static void Cmds_ShowForm(string tmpfFormName) { CmdsExports.Cmds_ShowForm(tmpfFormName); }
    }
}
