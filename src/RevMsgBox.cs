/*
 * Static helpers that drive a custom modal dialog in the manner of MessageBox.Show. Each helper
 * creates the window, sets its font size, optional icon, title, button set, message and default
 * button, then shows it modally. It reads the results back before the using block disposes the
 * window. ShowWithCheck also displays a check box and returns its value alongside the button code.
 */
using System.Windows.Forms;

namespace PublicExpense
{
    public static class RevMsgBox
    {

        /// <summary>
        /// Returns the window's btRtn after the dialog closes; the bt string is passed unchanged to
        /// SetResult.
        /// </summary>
        public static int Show(string sText, string sTitle = "", float fSize = 11, string bt = "btOK", MessageBoxIcon icon = MessageBoxIcon.None, MessageBoxDefaultButton def = MessageBoxDefaultButton.Button1)
        {
            int iRtn = -1;
            using (var oMsgWin = new RevMsgWindow())
            {
                oMsgWin.SetFontSize(fSize);

                // SetImage is called only when a real icon is requested.
                if (icon != MessageBoxIcon.None)
                {
                    oMsgWin.SetImage(icon);
                }
                oMsgWin.SetTitle(sTitle);
                oMsgWin.SetResult(bt);
                oMsgWin.SetMessage(sText);
                oMsgWin.SetDefButton(def);
                oMsgWin.ShowDialog();
                // The value must be read inside the using block, before Dispose runs on the
                // window.
                iRtn = oMsgWin.btRtn;
            }
            return iRtn;
        }

        public static int[] ShowWithCheck(string sText, string sTitle = "", float fSize = 11, string bt = "btOK", MessageBoxIcon icon = MessageBoxIcon.None, MessageBoxDefaultButton def = MessageBoxDefaultButton.Button1)
        {
            // Index 0 receives the button code and index 1 the check box code, both overwritten
            // once ShowDialog returns.
            int[] iRtns = {-1, 0};
            using (var oMsgWin = new RevMsgWindow())
            {
                oMsgWin.SetFontSize(fSize);
                // This call, and the extra ckRtn read, are the only steps that differ from Show.
                oMsgWin.ShowCheck();
                if (icon != MessageBoxIcon.None)
                {
                    oMsgWin.SetImage(icon);
                }
                oMsgWin.SetTitle(sTitle);
                oMsgWin.SetResult(bt);
                oMsgWin.SetMessage(sText);
                oMsgWin.SetDefButton(def);
                oMsgWin.ShowDialog();
                iRtns[0] = oMsgWin.btRtn;
                iRtns[1] = oMsgWin.ckRtn;
            }
            return iRtns;
        }

    }
}
