/*
 * Appends one timestamped line per call to a file in the log folder under Program.sMyDir: Write
 * uses trace.log and ErrorLog uses error.log. The folder is created on every call, and any failure
 * is swallowed, so logging never throws to the caller.
 */
using System;
using System.IO;

namespace PublicExpense
{
    /// <summary>
    /// トレースログ（sMyDir\log\trace.log）
    /// </summary>
    static class TraceLog
    {
        /// <summary>
        /// トレースログ出力
        /// </summary>
        public static void Write(string sMes, Exception ex, string sMethod)
        {
            WriteFile("trace.log", sMes, ex, sMethod);
        }

        /// <summary>
        /// ログファイルに1行追記（失敗は無視する）
        /// </summary>
        internal static void WriteFile(string sFileName, string sMes, Exception ex, string sMethod)
        {
            try
            {
                string sFolder = Path.Combine(Program.sMyDir, "log");
                Directory.CreateDirectory(sFolder);
                string sLine = $"{DateTime.Now:yyyy/MM/dd HH:mm:ss} [{sMethod}] {sMes}";
                // The exception's type name and message are added only when one is passed.
                if (ex != null)
                {
                    sLine += $" {ex.GetType().Name}: {ex.Message}";
                }
                File.AppendAllText(Path.Combine(sFolder, sFileName), sLine + Environment.NewLine);
            }
            catch
            { }
        }
    }
}
