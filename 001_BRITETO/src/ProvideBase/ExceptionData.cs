using System;
using System.Windows.Forms;

namespace BRITETO.ProvideBase
{
    /// <summary>
    /// How an exception is to be handled where it is caught.
    /// </summary>
    public enum ExceptionAction
    {
        All,
        Prompt,
        ThrowAndContinue
    }

    /// <summary>
    /// An exception whose Message is the text meant for the user.
    /// </summary>
    public class ExceptionData : Exception
    {
        private readonly ExceptionAction M_Action;

        public ExceptionData(string tmpfMessage, ExceptionAction tmpfAction)
            : base(tmpfMessage)
        {
            M_Action = tmpfAction;
        }
        public ExceptionData(Exception tmpfInner, string tmpfMessage, ExceptionAction tmpfAction)
            : base(tmpfMessage, tmpfInner)
        {
            M_Action = tmpfAction;
        }
    }

    public class ExceptionHandler
    {
        /// <summary>
        /// Shows the exception's message to the user, over tmpfOwner when it is a window.
        /// </summary>
        public void ProcessException(object tmpfOwner, Exception tmpfEx)
        {
            string tmpvMsg = "";
            bool tmpvIsException = false;
            GetProcessExceptionMsg(tmpfOwner, tmpfEx, ref tmpvMsg, ref tmpvIsException);
            MessageBox.Show(tmpfOwner as IWin32Window, tmpvMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// The text to show for an exception. tmpfIsException is set when there is no text to
        /// show (an exception without a message); the caller then keeps its own text.
        /// </summary>
        public void GetProcessExceptionMsg(object tmpfPara, Exception tmpfEx, ref string tmpfMsg, ref bool tmpfIsException)
        {
            tmpfMsg = tmpfEx == null ? "" : tmpfEx.Message;
            tmpfIsException = string.IsNullOrEmpty(tmpfMsg);
        }
    }
}
