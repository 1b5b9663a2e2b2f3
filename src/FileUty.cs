/*
 * Provides file helpers: saving an XDocument into a folder named by sUkeNo, pruning old files from
 * the history folders, renaming a file to a .chk extension, and reading text whose encoding must
 * be inferred. ReadFileString uses IsValidUtf8 and IsContinuationByte to choose between UTF-8 and
 * Shift_JIS, while DetectXmlEncoding looks only at the XML declaration. The saving, pruning and
 * renaming methods log failures through ErrorLog instead of throwing. File I/O errors in the
 * reading methods reach the caller.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace PublicExpense
{
    /// <summary>
    /// ファイル操作クラス
    /// </summary>
    static class FileUty
    {
        /// <summary>
        /// 受付に対しファイル保存
        /// </summary>
        public static void SaveResFile(string sSubFolder, string sUkeNo, string sFile, XDocument XDoc, Encoding enc, string sTraceLogMes)
        {
            try
            {
                //フォルダ作成
                string sFolder = Path.Combine(Application.StartupPath, sSubFolder, sUkeNo);
                if (!Directory.Exists(sFolder))
                {
                    Directory.CreateDirectory(sFolder);
                }

                //ファイル作成
                string sFilePath = Path.Combine(sFolder, sFile);

                using (XmlTextWriter tmpXmlText = new XmlTextWriter(sFilePath, enc))
                {
                    XDoc.Save(tmpXmlText);
                    TraceLog.Write($"{sTraceLogMes}[{sFilePath}]", null, "SaveResFile");
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Write("ファイル保存エラー", ex, "SaveResFile");
            }
        }

        /// <summary>
        /// 作成日時が指定日数より古い
        /// ファイル削除処理
        /// </summary>
        /// <param name="days"></param>
        public static void DelOldHistory(decimal days)
        {
            try
            {
                //フォルダ作成
                string folderPath = Path.Combine(Program.sMyDir, "history");
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }

                string faceFldPath = Path.Combine(folderPath, "face");
                if (!Directory.Exists(faceFldPath))
                {
                    Directory.CreateDirectory(faceFldPath);
                }
                string resFldPath = Path.Combine(folderPath, "res");
                if (!Directory.Exists(resFldPath))
                {
                    Directory.CreateDirectory(resFldPath);
                }

                // The cutoff is midnight of today minus days. With days = 7, a file created at or
                // before midnight seven days ago is deleted. With days = 0, everything created up
                // to today's midnight goes.
                double spanDays = Double.Parse(days.ToString()) * -1;
                DateTime dtDate = DateTime.Today.AddDays(spanDays);
                DirectoryInfo faceFld = new DirectoryInfo(faceFldPath);

                // The search of face is recursive, but only files are removed and emptied
                // subfolders stay. One failed delete ends the whole run, including the res pass,
                // and is logged below.
                foreach (FileInfo fileInfoObj in faceFld.GetFiles("*", SearchOption.AllDirectories))
                {
                    //作成日時
                    if (fileInfoObj.CreationTime <= dtDate)
                    {
                        fileInfoObj.Delete();
                    }
                }
                DirectoryInfo resFld = new DirectoryInfo(resFldPath);
                foreach (FileInfo fileInfoObj in resFld.GetFiles("*", SearchOption.AllDirectories))
                {
                    //作成日時
                    if (fileInfoObj.CreationTime <= dtDate)
                    {
                        fileInfoObj.Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Write("ファイル削除エラー", ex, "DelOldHistory");
            }
        }
        /// <summary>
        /// 受診者情報確認
        /// </summary>
        /// <param name="sFilePath"></param>
        /// <returns></returns>
        public static string Checked(string sFilePath)
        {
            string returnName = sFilePath;
            string newName ="";
            try
            {
                if (File.Exists(sFilePath))
                {
                    string extension = Path.GetExtension(sFilePath);
                    // A path that already ends in .chk leaves newName empty, so File.Exists("") is
                    // false and the original path is returned. The comparison is case-sensitive,
                    // so a .CHK file is still renamed.
                    if (extension != ".chk")
                    {
                        newName = Path.Combine(Path.GetDirectoryName(sFilePath), $"{Path.GetFileNameWithoutExtension(sFilePath)}.chk");
                        // If a .chk file with that name already exists, Move throws, the error is
                        // logged and the original path is returned.
                        File.Move(sFilePath, newName);
                    }
                }
                if (File.Exists(newName))
                {
                    returnName = newName;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Write("確認済み処理エラー", ex, "Checked");
            }
            return returnName;
        }

        /// <summary>
        /// ファイル文字列読み込み
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string ReadFileString(string path)
        {
            byte[] bytes = File.ReadAllBytes(path);

            // UTF-8 確認（BOMあり or 文法チェック）
            if (IsValidUtf8(bytes))
            {
                return Encoding.UTF8.GetString(bytes);
            }
            else
            {
                return Encoding.GetEncoding("shift_jis").GetString(bytes);
            }
        }

        /// <summary>
        /// UTF-8の文法チェック（簡易版）
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        private static bool IsValidUtf8(byte[] bytes)
        {
            // Walks lead bytes and skips as many continuation bytes as each lead announces. It
            // checks only lead ranges, continuation ranges and truncation, so a lead at the end
            // without room for its continuation bytes fails. The Shift_JIS bytes 0x82 0xA0 fail at
            // once because 0x82 is no valid lead, while 0xE3 0x81 0x82 passes as one three-byte
            // sequence.
            int i = 0;
            while (i < bytes.Length)
            {
                byte b = bytes[i];
                if (b <= 0x7F)
                {
                    i++;
                }
                else if (b >= 0xC2 && b <= 0xDF)
                {
                    if (i + 1 >= bytes.Length || !IsContinuationByte(bytes[i + 1]))
                        return false;
                    i += 2;
                }
                else if (b >= 0xE0 && b <= 0xEF)
                {
                    if (i + 2 >= bytes.Length || !IsContinuationByte(bytes[i + 1]) || !IsContinuationByte(bytes[i + 2]))
                        return false;
                    i += 3;
                }
                else if (b >= 0xF0 && b <= 0xF4)
                {
                    if (i + 3 >= bytes.Length || !IsContinuationByte(bytes[i + 1]) || !IsContinuationByte(bytes[i + 2]) || !IsContinuationByte(bytes[i + 3]))
                        return false;
                    i += 4;
                }
                else
                {
                    return false; // 不正なバイト
                }
            }
            return true;
        }

        /// <summary>
        /// 2バイト目以降の範囲チェック
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        private static bool IsContinuationByte(byte b)
        {
            return b >= 0x80 && b <= 0xBF;
        }

        /// <summary>
        /// ファイルエンコーディング取得
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static Encoding DetectXmlEncoding(string path)
        {
            // 最初の行を読む（<?xml version="1.0" encoding="xxx"?>）
            using (var sr = new StreamReader(path, Encoding.Default, true))
            {
                // The reader detects and consumes a BOM, so StartsWith sees the declaration.
                // Without a BOM the line is read with the system default encoding, which is enough
                // for the ASCII declaration text.
                string firstLine = sr.ReadLine();
                if (firstLine != null && firstLine.StartsWith("<?xml"))
                {
                    // Captures the name between quotes, so encoding="Shift_JIS" gives Shift_JIS. A
                    // name that GetEncoding rejects falls back to UTF-8.
                    var match = Regex.Match(firstLine, @"encoding=[""'](.+?)[""']");
                    if (match.Success)
                    {
                        string encName = match.Groups[1].Value;
                        try
                        {
                            return Encoding.GetEncoding(encName);
                        }
                        catch
                        {
                            return Encoding.UTF8; // fallback
                        }
                    }
                }
            }
            // Also reached for an empty file, a first line that does not start with <?xml, or a
            // declaration with no encoding.
            return Encoding.UTF8; // 指定がない場合のデフォルト
        }
    }
}
