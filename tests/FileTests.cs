/*
 * Exercises FileUty, TempFile and ZipExtract in a fresh temporary folder per test instance. The
 * constructor creates the folder and points the static Program.sMyDir at it, so log and history
 * paths resolve inside it, and Dispose deletes it. Log reads trace.log or error.log from that
 * folder and gives empty when nothing was written. Because the tests share a static field, the
 * class joins the non-parallel Program collection.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace PublicExpense.Tests
{
    /// <summary>
    /// Program の共有フィールドを設定するテストは並列に実行しない
    /// </summary>
    [CollectionDefinition("Program", DisableParallelization = true)]
    public class ProgramCollection { }

    [Collection("Program")]
    public class FileTests : IDisposable
    {
        readonly string sDir = Path.Combine(Path.GetTempPath(), "pe-test-" + Guid.NewGuid().ToString("N"));

        public FileTests()
        {
            Directory.CreateDirectory(sDir);
            Program.sMyDir = sDir;
        }

        public void Dispose() { Directory.Delete(sDir, true); }

        string Log(string sName)
        {
            string sPath = Path.Combine(sDir, "log", sName);
            return File.Exists(sPath) ? File.ReadAllText(sPath) : "";
        }

        /// <summary>
        /// Writes a file, creating parent folders first, and backdates its last write time by
        /// iDaysOld days so age-based deletion can be tested.
        /// </summary>
        string Touch(string sRel, string sText = "x", int iDaysOld = 0)
        {
            string sPath = Path.Combine(sDir, sRel);
            Directory.CreateDirectory(Path.GetDirectoryName(sPath));
            File.WriteAllText(sPath, sText);
            File.SetLastWriteTime(sPath, DateTime.Now.AddDays(-iDaysOld));
            return sPath;
        }

        [Fact]
        public void SaveResFile_WritesEncodingAndTraceLog_ErrorLogged()
        {
            string sSub = "pe-test-" + Guid.NewGuid().ToString("N");
            // The response file goes under Application.StartupPath, not sMyDir, so the test uses a
            // unique subfolder there and removes it in finally.
            string sFolder = Path.Combine(Application.StartupPath, sSub, "U001");
            try
            {
                var enc = Encoding.GetEncoding("shift_jis");
                FileUty.SaveResFile(sSub, "U001", "res.xml", new XDocument(new XElement("Name", "山田")), enc, "応答保存");

                string sPath = Path.Combine(sFolder, "res.xml");
                string sText = enc.GetString(File.ReadAllBytes(sPath));
                // The XML declaration must name the encoding passed in, and the trace line carries
                // the method name, the caller's message and the full path.
                Assert.Contains("encoding=\"shift_jis\"", sText);
                Assert.Contains("<Name>山田</Name>", sText);
                Assert.Contains($"[SaveResFile] 応答保存[{sPath}]", Log("trace.log"));

                // A directory that already holds the target name makes the save fail, and the
                // failure must reach error.log rather than throw.
                Directory.CreateDirectory(Path.Combine(sFolder, "dir.xml"));
                FileUty.SaveResFile(sSub, "U001", "dir.xml", new XDocument(new XElement("A")), enc, "");
                Assert.Contains("[SaveResFile] ファイル保存エラー", Log("error.log"));
            }
            finally
            {
                Directory.Delete(Path.Combine(Application.StartupPath, sSub), true);
            }
        }

        [Fact]
        public void DelOldHistory_DeletesOldFilesInFaceAndRes()
        {
            // With a 30-day limit, old files are removed from history/face and from subfolders of
            // history/res. A 20-day-old file stays, and so does an old file directly under
            // history.
            string sOldFace = Touch(@"history/face/old.html", iDaysOld: 40);
            string sOldRes = Touch(@"history/res/U001/old.xml", iDaysOld: 40);
            string sNew = Touch(@"history/face/new.html", iDaysOld: 20);
            string sOther = Touch(@"history/other.txt", iDaysOld: 40);

            FileUty.DelOldHistory(30);

            Assert.False(File.Exists(sOldFace));
            Assert.False(File.Exists(sOldRes));
            Assert.True(File.Exists(sNew));
            Assert.True(File.Exists(sOther));
            Assert.Equal("", Log("error.log"));
        }

        [Fact]
        public void DelOldHistory_ErrorLogged()
        {
            // A plain file named history, where a folder is expected, makes deletion fail, and the
            // failure is logged.
            Touch("history");
            FileUty.DelOldHistory(30);
            Assert.Contains("[DelOldHistory] ファイル削除エラー", Log("error.log"));
        }

        [Fact]
        public void Checked_RenamesToChk()
        {
            string sPath = Touch("req_001.xml");
            string sChk = Path.Combine(sDir, "req_001.chk");
            Assert.Equal(sChk, FileUty.Checked(sPath));
            Assert.True(File.Exists(sChk));
            Assert.False(File.Exists(sPath));

            // 既に.chk、存在しないファイルはそのまま
            Assert.Equal(sChk, FileUty.Checked(sChk));
            Assert.Equal(sPath, FileUty.Checked(sPath));
            Assert.Equal("", Log("error.log"));

            // 名前の衝突は元のパスを返しエラーログ
            Touch("req_001.xml");
            // Both names now exist, so the rename is expected to fail: the original path comes
            // back and the file stays.
            Assert.Equal(sPath, FileUty.Checked(sPath));
            Assert.True(File.Exists(sPath));
            Assert.Contains("[Checked] 確認済み処理エラー", Log("error.log"));
        }

        [Fact]
        public void ReadFileString_Utf8OrShiftJis()
        {
            // Half-width kana and a circled digit are encoded differently in UTF-8 and Shift_JIS,
            // so reading both files checks that the encoding is detected rather than fixed.
            string sText = "公費ｶﾅ①";
            string sUtf8 = Path.Combine(sDir, "u.txt"), sSjis = Path.Combine(sDir, "s.txt");
            File.WriteAllBytes(sUtf8, Encoding.UTF8.GetBytes(sText));
            File.WriteAllBytes(sSjis, Encoding.GetEncoding("shift_jis").GetBytes(sText));
            Assert.Equal(sText, FileUty.ReadFileString(sUtf8));
            Assert.Equal(sText, FileUty.ReadFileString(sSjis));
        }

        [Fact]
        public void DetectXmlEncoding_DeclaredElseUtf8()
        {
            // The declaration match ignores case. No declaration, an unknown encoding name, or an
            // encoding attribute outside a declaration all fall back to UTF-8.
            Assert.Equal("shift_jis", FileUty.DetectXmlEncoding(Touch("a.xml", "<?xml version='1.0' encoding='Shift_JIS'?>\n<a/>")).WebName);
            Assert.Equal(Encoding.UTF8, FileUty.DetectXmlEncoding(Touch("b.xml", "<?xml version=\"1.0\"?>\n<a/>")));
            Assert.Equal(Encoding.UTF8, FileUty.DetectXmlEncoding(Touch("c.xml", "<?xml version=\"1.0\" encoding=\"x-unknown\"?>")));
            Assert.Equal(Encoding.UTF8, FileUty.DetectXmlEncoding(Touch("d.xml", "<a encoding=\"shift_jis\"/>")));
        }

        [Fact]
        public void TempFile_CopiesAndDeletesOnDispose()
        {
            string sSrc = Touch("face.xml", "内容");
            string sCopy;
            // The copy lands in Program.TMP_DIR under the same file name and is deleted on
            // dispose, while the source stays.
            using (var tmp = new TempFile(sSrc))
            {
                sCopy = tmp.path;
                Assert.Equal("face.xml", Path.GetFileName(sCopy));
                Assert.StartsWith(Program.TMP_DIR, sCopy);
                Assert.Equal("内容", File.ReadAllText(sCopy));
            }
            Assert.False(File.Exists(sCopy));
            Assert.True(File.Exists(sSrc));
            // A missing source gives an empty path instead of an exception.
            Assert.Equal("", new TempFile(Path.Combine(sDir, "none.xml")).path);
        }

        [Fact]
        public void ZipExtract_ExtractsAndDeletesOnDispose()
        {
            Touch(@"zipsrc/券面/a.xml", "A");
            string sZip = Path.Combine(sDir, "a.zip");
            // The archive stores a non-ASCII folder name encoded as UTF-8, and extraction must
            // keep that name.
            ZipFile.CreateFromDirectory(Path.Combine(sDir, "zipsrc"), sZip, CompressionLevel.Fastest, false, Encoding.UTF8);
            string sSub = "pe-test-" + Guid.NewGuid().ToString("N");

            string sFolder;
            using (var zip = new ZipExtract(sZip, sSub))
            {
                sFolder = zip.FolderPath;
                // Extraction goes to a Program.TMP_DIR subfolder named by the second argument,
                // which is removed on dispose; a missing archive gives an empty FolderPath.
                Assert.Equal(Path.Combine(Program.TMP_DIR, sSub), sFolder);
                Assert.Equal("A", File.ReadAllText(Path.Combine(sFolder, "券面", "a.xml")));
                // 残った展開先への再展開は失敗する
                Assert.ThrowsAny<Exception>(() => new ZipExtract(sZip, sSub));
            }
            Assert.False(Directory.Exists(sFolder));
            Assert.Equal("", new ZipExtract(Path.Combine(sDir, "none.zip"), sSub).FolderPath);
        }
    }
}
