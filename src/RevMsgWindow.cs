/*
 * A custom message box. The caller sets the text, title, font, optional checkbox, icon and
 * buttons, then shows the form. SetResult picks one of four prebuilt button rows and records how
 * many buttons are in use in btCount. SetDefButton and the first Activated handler both read that
 * count, so SetResult must run before them. The Activated handler then sizes the form around the
 * chosen row, the icon and the message. Every button click goes through SetReturn, which stores
 * the button's 1-based position and the checkbox state in public fields before closing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PublicExpense
{
    public partial class RevMsgWindow : Form
    {
        /// <summary>
        /// Padding added around the message label and the icon when the body is grown to fit them.
        /// </summary>
        private const int MARGIN_SIZE = 20;
        /// <summary>
        /// Extra width added beyond the visible button row so the row does not touch the window
        /// edges.
        /// </summary>
        private const int BUTTON_MARGIN_SIZE = 40;
        private bool bShowCheck = false;
        private bool bShowIcon = false;

        /// <summary>
        /// 1-based position of the clicked button within its row; stays 0 if the form closes
        /// without a button click, for example from the title bar.
        /// </summary>
        public int btRtn = 0;
        /// <summary>
        /// 1 if the checkbox was ticked when a button was clicked, otherwise 0.
        /// </summary>
        public int ckRtn = 0;
        /// <summary>
        /// Number of buttons in the visible row (1 to 4), set by SetResult and read by SetDefButton
        /// and the Activated sizing.
        /// </summary>
        private int btCount = 1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RevMsgWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームが初期化された
        /// </summary>
        private void RevMsgWindow_Activated(object sender, EventArgs e)
        {
            // 大きさは最初のアクティブ化でだけ決める（他のウィンドウから戻るたびに縮まないように）
            this.Activated -= RevMsgWindow_Activated;
            // The checkbox panel is docked at the bottom. When it is not used, the form shrinks by
            // its height (38) so the buttons end up at the bottom.
            if (!bShowCheck)
                this.Height = this.Height - pnlCheck.Height;
            // The form only grows, never shrinks. For example, with four buttons the width becomes
            // 385 + 40 = 425 whenever it is at most that.
            if ((btCount == 2) && (this.Width <= pnlBt2.Width + BUTTON_MARGIN_SIZE))
                this.Width = pnlBt2.Width + BUTTON_MARGIN_SIZE;
            if ((btCount == 3) && (this.Width <= pnlBt3.Width + BUTTON_MARGIN_SIZE))
                this.Width = pnlBt3.Width + BUTTON_MARGIN_SIZE;
            if ((btCount == 4) && (this.Width <= pnlBt4.Width + BUTTON_MARGIN_SIZE))
                this.Width = pnlBt4.Width + BUTTON_MARGIN_SIZE;

            // With the default sizes, an icon of 50 plus 20 is 70, which exceeds the body height
            // of 51, so the form grows by 19.
            if ((bShowIcon) && ((pictureBox1.Height + MARGIN_SIZE) > pnlBody.Height))
                this.Height = this.Height + pictureBox1.Height + MARGIN_SIZE - pnlBody.Height;
            // pnlMessage is docked Fill and is measured after the earlier resizes, so only the
            // shortfall is added. For example, a 200-wide label in a 122-wide panel adds 200 + 20
            // − 122 = 98.
            if ((lbMes.Width + MARGIN_SIZE) > pnlMessage.Width)
                this.Width = this.Width + lbMes.Width + MARGIN_SIZE - pnlMessage.Width;
            if ((lbMes.Height + MARGIN_SIZE) > pnlMessage.Height)
                this.Height = this.Height + lbMes.Height + MARGIN_SIZE - pnlMessage.Height;

            // Without an icon the label is centred both ways. With the designer sizes, Top = 51/2
            // − 15/2 = 25 − 7 = 18 (integer division).
            if (!bShowIcon)
            {
                lbMes.Top = pnlMessage.Height / 2 - lbMes.Height / 2;
                lbMes.Left = pnlMessage.Width / 2 - lbMes.Width / 2;
            }
            else
            {
                lbMes.Top = pnlMessage.Height / 2 - lbMes.Height / 2;
                // With an icon, the text stays centred vertically but sits at a fixed left offset
                // next to the icon.
                lbMes.Left = 10;
            }

            /* リサイズ
             * 通常チェックボタンが非表示
             * ボタンが2、3、4の場合で幅変更
             * アイコン、文字を表示する場合、大きさ変更
             */
        }

        /// <summary>
        /// メッセージ設定
        /// </summary>
        /// <param name="sMes">メッセージ文字列</param>
        public void SetMessage(string sMes)
        {
            // lbMes is AutoSize, so its size follows the text, and the Activated sizing relies on
            // that size.
            lbMes.Text = sMes;
        }

        /// <summary>
        /// ウィンドウタイトル設定
        /// </summary>
        /// <param name="sTitle">ウィンドウタイトル</param>
        public void SetTitle(string sTitle)
        {
            this.Text = sTitle;
        }

        /// <summary>
        /// フォントサイズ変更
        /// </summary>
        /// <param name="fSize">フォントサイズ(Pt)</param>
        public void SetFontSize(float fSize)
        {
            // Only the family is kept; style and unit fall back to the Font constructor defaults.
            // Child controls that inherit the form font resize with it, so call this before the
            // form is shown.
            this.Font = new Font(this.Font.FontFamily, fSize);
        }

        /// <summary>
        /// チェックボックス表示
        /// </summary>
        public void ShowCheck()
        {
            pnlCheck.Visible = true;
            // Also read during the first activation; setting it later no longer keeps the form
            // height.
            bShowCheck = true;
        }

        /// <summary>
        /// アイコン表示
        /// </summary>
        /// <param name="icon">
        /// Err         Hand Error Stop（赤い「×」）
        /// Info        アスタリスクまたは情報（青い「i」）
        /// Question    疑問符記号（青い「?」）
        /// Warning     エクスクラメーション ポイントまたは警告（多くの場合は黄色で「!」）
        /// None        記号が無い
        /// </param>
        public void SetImage(MessageBoxIcon icon)
        {
            pnlIcon.Visible = true;
            bShowIcon = true;
            // The previous image is disposed so repeated calls do not leave bitmaps undisposed.
            pictureBox1.Image?.Dispose();
            pictureBox1.Image = null;
            // The system icon is drawn scaled into a bitmap the size of the picture box (47×50).
            var rectangle = new Rectangle(0, 0, pictureBox1.Width, pictureBox1.Height);
            var bitmap = new Bitmap(rectangle.Width, rectangle.Height);
            var graphics = Graphics.FromImage(bitmap);
            graphics.InterpolationMode = InterpolationMode.High;    // 補間モードを高品質に設定

            // Enum aliases such as Hand, Stop, Asterisk and Exclamation share values with the
            // cases here. Any other value, including None, leaves a blank bitmap while the icon
            // panel stays visible.
            switch (icon)
            {
                case MessageBoxIcon.Information:
                    graphics.DrawIcon(SystemIcons.Information, rectangle);  // Informationアイコンを描画
                    break;
                case MessageBoxIcon.Error:
                    graphics.DrawIcon(SystemIcons.Error, rectangle);        // Errorアイコンを描画
                    break;
                case MessageBoxIcon.Warning:
                    graphics.DrawIcon(SystemIcons.Warning, rectangle);      // Warningアイコンを描画
                    break;
                case MessageBoxIcon.Question:
                    graphics.DrawIcon(SystemIcons.Question, rectangle);     // Questionアイコンを描画
                    break;
            }
            graphics.Dispose();

            pictureBox1.Image = bitmap;
        }

        /// <summary>
        /// ボタン作成
        /// </summary>
        /// <param name="sTxt">"|"で区切った文字列</param>
        public void SetResult(string sTxt)
        {
            // Handled before Split because splitting an empty string yields one empty element,
            // which would become a button with no text.
            if (sTxt == null || sTxt == "")
            {
                pnlBt1.Visible = true;
                SetButtonResult(bt1_1, "btOK");
                btCount = 1;
                return;
            }

            // Each token is a key that SetButtonResult knows or a literal caption. For example,
            // "btYes|btNo" gives the two-button row はい / いいえ.
            string[] st = sTxt.Split('|');
            int len = st.Length;
            switch (len)
            {
                case 0:
                    pnlBt1.Visible = true;
                    SetButtonResult(bt1_1, "btOK");
                    btCount = 1;
                    break;
                case 1:
                    pnlBt1.Visible = true;
                    SetButtonResult(bt1_1, st[0]);
                    btCount = 1;
                    break;
                case 2:
                    pnlBt2.Visible = true;
                    SetButtonResult(bt2_1, st[0]);
                    SetButtonResult(bt2_2, st[1]);
                    btCount = 2;
                    break;
                case 3:
                    pnlBt3.Visible = true;
                    SetButtonResult(bt3_1, st[0]);
                    SetButtonResult(bt3_2, st[1]);
                    SetButtonResult(bt3_3, st[2]);
                    btCount = 3;
                    break;
                default:
                    // Tokens after the fourth are ignored.
                    if (len >= 4)
                    {
                        pnlBt4.Visible = true;
                        SetButtonResult(bt4_1, st[0]);
                        SetButtonResult(bt4_2, st[1]);
                        SetButtonResult(bt4_3, st[2]);
                        SetButtonResult(bt4_4, st[3]);
                        btCount = 4;
                    }
                    break;
            }
        }

        /// <summary>
        /// ボタン設定
        /// </summary>
        /// <param name="bt">ボタンオブジェクト</param>
        /// <param name="st">ボタン設定文字列</param>
        private void SetButtonResult(Button bt, string st)
        {
            switch (st)
            {
                case "btOK":
                    bt.Text = "OK";
                    bt.DialogResult = DialogResult.OK;
                    break;
                case "btCancel":
                    bt.Text = "キャンセル";
                    bt.DialogResult = DialogResult.Cancel;
                    break;
                case "btYes":
                    bt.Text = "はい";
                    bt.DialogResult = DialogResult.Yes;
                    break;
                case "btNo":
                    bt.Text = "いいえ";
                    bt.DialogResult = DialogResult.No;
                    break;
                case "btAbort":
                    bt.Text = "中断";
                    bt.DialogResult = DialogResult.Abort;
                    break;
                case "btRetry":
                    bt.Text = "再試行";
                    bt.DialogResult = DialogResult.Retry;
                    break;
                case "btIgnore":
                    bt.Text = "無視";
                    bt.DialogResult = DialogResult.Ignore;
                    break;
                // An unknown key becomes the caption as is. DialogResult None leaves closing to
                // the Close call in SetReturn.
                default:
                    bt.Text = st;
                    bt.DialogResult = DialogResult.None;
                    break;
            }
        }

        /// <summary>
        /// デフォルトボタン設定
        /// </summary>
        /// <param name="def"></param>
        public void SetDefButton(MessageBoxDefaultButton def)
        {
            // Button1 and single-button rows select nothing here, so focus follows the normal tab
            // order.
            switch (btCount)
            {
                case 2:
                    if (def == MessageBoxDefaultButton.Button2) { bt2_2.Select(); }
                    break;
                case 3:
                    if (def == MessageBoxDefaultButton.Button2) { bt3_2.Select(); }
                    else if (def == MessageBoxDefaultButton.Button3) { bt3_3.Select(); }
                    break;
                case 4:
                    if (def == MessageBoxDefaultButton.Button2) { bt4_2.Select(); }
                    else if (def == MessageBoxDefaultButton.Button3) { bt4_3.Select(); }
                    break;
            }
        }

        /// <summary>
        /// クローズ
        /// </summary>
        /// <param name="iRtn">戻り値</param>
        private void SetReturn(int iRtn)
        {
            // Buttons that carry a DialogResult also set the form's DialogResult, so modal callers
            // can read either that or btRtn.
            btRtn = iRtn;
            ckRtn = (chkMes.Checked) ? 1 : 0;
            this.Close();
        }

        /// <summary>
        /// Each handler passes the button's position within its own row, so btRtn means the same
        /// thing whichever row is shown.
        /// </summary>
        private void bt1_1_Click(object sender, EventArgs e) { SetReturn(1); }

        private void bt2_1_Click(object sender, EventArgs e) { SetReturn(1); }
        private void bt2_2_Click(object sender, EventArgs e) { SetReturn(2); }

        private void bt3_1_Click(object sender, EventArgs e) { SetReturn(1); }
        private void bt3_2_Click(object sender, EventArgs e) { SetReturn(2); }
        private void bt3_3_Click(object sender, EventArgs e) { SetReturn(3); }

        private void bt4_1_Click(object sender, EventArgs e) { SetReturn(1); }
        private void bt4_2_Click(object sender, EventArgs e) { SetReturn(2); }
        private void bt4_3_Click(object sender, EventArgs e) { SetReturn(3); }
        private void bt4_4_Click(object sender, EventArgs e) { SetReturn(4); }
    }
}
