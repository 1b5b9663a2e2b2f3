/*
 * Drives RevMsgBox dialogs without a user. Before each Show call, OnOpen starts a UI timer that
 * waits for the RevMsgWindow to be shown and active. The timer then hands the window to the test
 * callback for inspection and clicks the button the callback names, which lets Show return. A
 * class fixture starts a window manager before any test runs.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PublicExpense.Tests
{
    /// <summary>
    /// ウィンドウマネージャ（openbox）：Activated イベントでのレイアウトに必要（既に動いていれば openbox はすぐ終了する）
    /// </summary>
    public class WindowManager : IDisposable
    {
        readonly Process wm = Process.Start(new ProcessStartInfo("openbox") { UseShellExecute = false });
        /// <summary>
        /// The pause gives the window manager time to start before a test opens a form.
        /// </summary>
        public WindowManager() { Thread.Sleep(1500); }
        public void Dispose() { if (!wm.HasExited) wm.Kill(); }
    }

    public class RevMsgBoxTests : IClassFixture<WindowManager>
    {
        static T Find<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true)[0];

        /// <summary>開いたRevMsgWindowが有効になったら act を実行し、クリックするボタン名を受け取る</summary>
        static void OnOpen(Func<Form, string> act)
        {
            // A Windows Forms timer ticks through the message loop that the open dialog runs, so
            // it can act before Show returns.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            int iTick = 0;
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<RevMsgWindow>().FirstOrDefault();
                // If the form never becomes active, the callback runs anyway after 60 ticks of 50
                // ms, about three seconds.
                if (f == null || !f.Visible || (Form.ActiveForm != f && ++iTick < 60)) return;
                timer.Stop();
                // Lets pending layout and paint messages run before the callback reads sizes.
                Application.DoEvents();
                Find<Button>(f, act(f)).PerformClick();
            };
            timer.Start();
        }

        /// <summary>他のウィンドウに切り替えてから f に戻す</summary>
        static void Reactivate(Form f)
        {
            using (var other = new Form())
            {
                other.Show();
                // Each loop tries up to 40 times, 50 ms apart, first to activate the other form
                // and then to bring f back.
                for (int i = 0; i < 40 && Form.ActiveForm != other; i++) { other.Activate(); Thread.Sleep(50); Application.DoEvents(); }
                for (int i = 0; i < 40 && Form.ActiveForm != f; i++) { f.Activate(); Thread.Sleep(50); Application.DoEvents(); }
            }
        }

        [Fact]
        public void Show_ReturnsPositionOfClickedButton()
        {
            string sActive = null, sTexts = null;
            bool bImage = false;
            OnOpen(f =>
            {
                sActive = f.ActiveControl?.Name;
                sTexts = string.Join(",", new[] { "bt3_1", "bt3_2", "bt3_3" }.Select(n => Find<Button>(f, n).Text));
                bImage = Find<PictureBox>(f, "pictureBox1").Image != null;
                return "bt3_3";
            });
            int iRtn = RevMsgBox.Show("保存しますか？", "確認", 11, RevMsgBoxButtons.YesNoCancel, RevMsgBoxIcon.Question, MessageBoxDefaultButton.Button2);

            Assert.Equal(3, iRtn);
            // Button2 as the default makes the middle button the focused control, and clicking the
            // third button returns 3, its 1-based position.
            Assert.Equal("bt3_2", sActive);
            Assert.Equal("はい,いいえ,キャンセル", sTexts);
            Assert.True(bImage);
        }

        [Fact]
        public void Show_CustomListAndEmptyList()
        {
            string sTexts = null;
            OnOpen(f =>
            {
                sTexts = string.Join(",", new[] { "bt4_1", "bt4_2", "bt4_3", "bt4_4" }.Select(n => Find<Button>(f, n).Text + Find<Button>(f, n).DialogResult));
                return "bt4_4";
            });
            // A pipe-separated list fills four buttons and drops the fifth entry. btNo becomes a
            // No button with the standard No caption, and the other captions keep DialogResult
            // None.
            Assert.Equal(4, RevMsgBox.Show("選択", "", 9, "登録|btNo|修正|削除|無視される"));
            Assert.Equal("登録None,いいえNo,修正None,削除None", sTexts);

            OnOpen(f => { sTexts = Find<Button>(f, "bt1_1").Text; return "bt1_1"; });
            // An empty list still gives one OK button.
            Assert.Equal(1, RevMsgBox.Show("完了", bt: ""));
            Assert.Equal("OK", sTexts);
        }

        [Fact]
        public void ShowWithCheck_ReturnsButtonAndCheck()
        {
            // The second element is 1 when the box was ticked and 0 otherwise.
            OnOpen(f => { Find<CheckBox>(f, "chkMes").Checked = true; return "bt2_1"; });
            Assert.Equal(new[] { 1, 1 }, RevMsgBox.ShowWithCheck("削除しますか？", "確認", 11, RevMsgBoxButtons.YesNo));

            OnOpen(f => "bt2_2");
            Assert.Equal(new[] { 2, 0 }, RevMsgBox.ShowWithCheck("削除しますか？", "確認", 11, RevMsgBoxButtons.YesNo));
        }

        [Fact]
        public void Activated_LaysOutMessageButtonsAndCheck()
        {
            string sMes = "長いメッセージの表示確認です。長いメッセージの表示確認です。\n二行目\n三行目";
            int[] iPlain = null, iCheck = null, iIcon = null, iShort = null;
            void Open(Action<int[]> set) => OnOpen(f =>
            {
                var lb = Find<Label>(f, "lbMes");
                var pnl = Find<Panel>(f, "pnlMessage");
                // Slot 0 is the form height and slot 1 the width left beside the button panel
                // after 40 pixels. Slots 2 and 3 are the message panel's spare width and height
                // beyond the label plus 20. Slot 4 is the label's left edge and slot 5 where a
                // centred label would start. Slot 6 later gets the height after switching away and
                // back.
                var iSize = new[] { f.Height, f.Width - Find<Control>(f, "pnlBt4").Width - 40, pnl.Width - lb.Width - 20, pnl.Height - lb.Height - 20, lb.Left, pnl.Width / 2 - lb.Width / 2, 0 };
                Reactivate(f);
                iSize[6] = f.Height;
                set(iSize);
                return "bt4_1";
            });
            Open(i => iPlain = i);
            RevMsgBox.Show(sMes, "", 11, "a|b|c|d");
            Open(i => iCheck = i);
            RevMsgBox.ShowWithCheck(sMes, "", 11, "a|b|c|d");
            Open(i => iIcon = i);
            RevMsgBox.Show("短い", "", 11, "a|b|c|d", RevMsgBoxIcon.Warning);
            Open(i => iShort = i);
            RevMsgBox.Show("短い", "", 11, "a|b|c|d");

            // ボタン行とメッセージが収まる
            Assert.All(new[] { iPlain, iCheck, iIcon }, i => Assert.True(i[1] >= 0 && i[2] >= 0 && i[3] >= 0));
            // チェック欄の高さはチェック表示時のみ残る
            Assert.True(iCheck[0] > iPlain[0]);
            // アイコンなしは中央寄せ、アイコンありは左端10
            Assert.Equal(iPlain[5], iPlain[4]);
            // With an icon, the message starts at x 10, to the left of where centring would put
            // it.
            Assert.Equal(10, iIcon[4]);
            Assert.True(iIcon[5] > 10);
            // 他のウィンドウから戻っても縮まない
            Assert.All(new[] { iPlain, iCheck, iIcon, iShort }, i => Assert.Equal(i[0], i[6]));
        }
    }
}
