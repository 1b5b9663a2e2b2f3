/*
 * Shows the two RevMsgBox calls a calling program makes: a Yes/No/Cancel prompt with a check box,
 * which returns the pressed button's position and the check state, then an OK box that reports
 * that position.
 */
using System;
using System.Windows.Forms;
using PublicExpense;

namespace Example
{
    /// <summary>
    /// RevMsgBox の使用例（呼び出し側のプログラムと同じ呼び方）
    /// </summary>
    static class Example
    {
        [STAThread]
        static void Main()
        {
            int[] iRtns = RevMsgBox.ShowWithCheck("受付データを保存しますか？", "公費確認", 11, RevMsgBoxButtons.YesNoCancel, RevMsgBoxIcon.Question, MessageBoxDefaultButton.Button2);
            Console.WriteLine($"ShowWithCheck: button={iRtns[0]} check={iRtns[1]}");

            int iRtn = RevMsgBox.Show($"{iRtns[0]} 番目のボタンが押されました。", "結果", 11, RevMsgBoxButtons.OK, RevMsgBoxIcon.Information);
            Console.WriteLine($"Show: button={iRtn}");
        }
    }
}
