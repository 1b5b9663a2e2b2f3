using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace PublicExpense
{
    /// <summary>
    /// プログラム共通設定（呼び出し側のプログラムが起動時に設定する）
    /// </summary>
    static class Program
    {
        /// <summary>
        /// プログラムフォルダ（history、log の親フォルダ）
        /// </summary>
        public static string sMyDir = Application.StartupPath;
        /// <summary>
        /// 一時フォルダ
        /// </summary>
        public static string TMP_DIR = Path.Combine(Path.GetTempPath(), "PublicExpense");
        /// <summary>
        /// 券面HTMLファイル
        /// </summary>
        public static string sKENMENHTMLFile = Path.Combine(TMP_DIR, "kenmen.html");
        /// <summary>
        /// PMH XMLファイル
        /// </summary>
        public static string sPMHXMLFile = Path.Combine(TMP_DIR, "pmh.xml");
        /// <summary>
        /// 公費種別コード→支援区分（P1、P2、P3）
        /// </summary>
        public static Dictionary<string, string> Subsidies = new Dictionary<string, string>();
        /// <summary>
        /// 公費種別コード→公費名称
        /// </summary>
        public static Dictionary<string, string> SubsidiesName = new Dictionary<string, string>();

        /// <summary>
        /// 一時フォルダ作成
        /// </summary>
        static Program()
        {
            Directory.CreateDirectory(TMP_DIR);
        }
    }
}
