/*
 * Constant option values for a custom message box: button sets as "|"-separated lists of button
 * identifiers, and icon names mapped onto standard Windows Forms icons.
 */
using System.Windows.Forms;

namespace PublicExpense
{
    public static class RevMsgBoxButtons
    {
        public const string OK = "btOK";
        public const string OKCancel = "btOK|btCancel";
        public const string AbortRetryIgnore = "btAbort|btRetry|btIgnore";
        public const string YesNoCancel = "btYes|btNo|btCancel";
        public const string YesNo = "btYes|btNo";
        public const string RetryCancel = "btRetry|btCancel";
    }
    public static class RevMsgBoxIcon
    {
        public const MessageBoxIcon None        = MessageBoxIcon.None;
        /// <summary>
        /// Hand, Exclamation and Asterisk share their values with MessageBoxIcon.Error, Warning and
        /// Information.
        /// </summary>
        public const MessageBoxIcon Error       = MessageBoxIcon.Hand;
        public const MessageBoxIcon Question    = MessageBoxIcon.Question;
        public const MessageBoxIcon Warning     = MessageBoxIcon.Exclamation;
        public const MessageBoxIcon Information = MessageBoxIcon.Asterisk;
    }
}
