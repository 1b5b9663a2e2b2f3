/*
 * Sends error messages through TraceLog.WriteFile into error.log, so they get the same line format
 * as trace.log.
 */
using System;

namespace PublicExpense
{
    /// <summary>
    /// エラーログ（sMyDir\log\error.log）
    /// </summary>
    static class ErrorLog
    {
        /// <summary>
        /// エラーログ出力
        /// </summary>
        public static void Write(string sMes, Exception ex, string sMethod)
        {
            TraceLog.WriteFile("error.log", sMes, ex, sMethod);
        }
    }
}
