/*
 * Static helpers that turn raw values, mostly text read from XML elements, into display strings or
 * codes, and back. They cover Gregorian and Japanese-era date conversion, two-way code and label
 * lookups, XML readers that fall back to empty or a default, in-place relabelling of coded XML
 * values, width and kana conversion, colour and font helpers, and a name mask. The pieces are
 * layered. GetLimit and GetLimitKouhi read child elements through GetValue and GetDateValue and
 * print ranges with GetWarekiAlpha, and IsDate delegates to GetSeireki. The date converters and
 * the GetValue-based readers catch every exception and fall back to an empty string, false or a
 * default, whereas GetDateValue(string), GetSplit, NameMask and the width and kana helpers let
 * exceptions through. The Set* methods mutate the XDocument they are given and return that same
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace PublicExpense
{
    /// <summary>
    /// Has no fields of its own; each helper works only on its arguments and, for a few, on the
    /// Program members it reads, so calls need no particular order.
    /// </summary>
    internal static class StrUty
    {
        /// <summary>
        /// 西暦を和暦に変換する
        /// </summary>
        /// <param name="sDate"></param>
        /// <returns>20260127の場合：令和08年01月27日</returns>
        public static string GetWareki(string sDate)
        {
            // Returns the era form for eight Gregorian digits, e.g. 19881231 → 昭和63年12月31日; any
            // input that does not become exactly eight digits forming a real date yields an empty
            // string.
            string rtn = "";
            try
            {
                // IsEmpty also treats null as empty, so null and whitespace-only input become an
                // empty string here and fall through to a failed parse, instead of throwing in the
                // Replace chain below.
                if (IsEmpty(sDate))
                {
                    sDate = "";
                }
                // Separators are dropped and spaces become zeros, so space-padded input
                // normalises: 2026/ 1/27 → 2026 127 → 20260127.
                sDate = sDate.Replace("-", "").Replace(".", "").Replace("/", "").Replace(" ", "0");
                // Both nine-filled forms are returned as they are rather than converted; unlike
                // GetWarekiAlpha and GetSeireki, 00000000 is not special here, fails the parse and
                // returns empty.
                if (sDate == "99999999" || sDate == "99991231")
                {
                    rtn = sDate;
                }
                else
                {
                    // Era names come only from a ja-JP culture whose calendar is swapped for
                    // JapaneseCalendar; with it the gg and yy specifiers print the era name and
                    // the year within that era.
                    System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("ja-JP", true);
                    culture.DateTimeFormat.Calendar = new System.Globalization.JapaneseCalendar();
                    DateTime date;
                    // Parsing is strict: exactly eight digits in year-month-day order, so 20261301
                    // or 2026127 fail and leave rtn empty.
                    if (DateTime.TryParseExact(sDate, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out date))
                    {
                        rtn = date.ToString("ggyy年MM月dd日", culture);
                    }
                }
            }
            catch
            {
                rtn = "";
            }
            return rtn;
        }
        /// <summary>
        /// 西暦を頭文字のABCのみの和暦に変換する
        /// </summary>
        /// <param name="sDate"></param>
        /// <returns>20260127の場合：R 8. 1.27</returns>
        public static string GetWarekiAlpha(string sDate)
        {
            // Produces the compact era form with a one-letter era initial and space-padded fields;
            // a null argument throws in the Replace chain and is caught, giving an empty string.
            string rtn = "";
            try
            {
                sDate = sDate.Replace("-", "").Replace(".", "").Replace("/", "").Replace(" ", "0");
                // Zero-filled and nine-filled markers are returned unchanged instead of being
                // converted.
                if (sDate == "00000000" || sDate == "99999999" || sDate == "99991231")
                {
                    rtn = sDate;
                }
                else
                {
                    System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("ja-JP", true);
                    culture.DateTimeFormat.Calendar = new System.Globalization.JapaneseCalendar();
                    DateTime date;
                    if (DateTime.TryParseExact(sDate, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out date))
                    {
                        // Formatting first gives e.g. 令和08.01.05, and the era name is swapped for
                        // its initial, giving R08.01.05; the fixed positions tested below assume
                        // this one-letter, two-digit-field layout.
                        rtn = date.ToString("ggyy.MM.dd", culture)
                            .Replace("明治", "M")
                            .Replace("大正", "T")
                            .Replace("昭和", "S")
                            .Replace("平成", "H")
                            .Replace("令和", "R");
                        // Index 1 is the tens digit of the era year: R08.01.05 becomes R 8.01.05.
                        if (rtn.Substring(1, 1) == "0")
                        {
                            rtn = rtn.Substring(0, 1) + " " + rtn.Substring(2);
                        }
                        // Index 4 is now the tens digit of the month: R 8.01.05 becomes R 8. 1.05.
                        if (rtn.Substring(4, 1) == "0")
                        {
                            rtn = rtn.Substring(0, 4) + " " + rtn.Substring(5);
                        }
                        // Index 7 is the tens digit of the day: R 8. 1.05 becomes R 8. 1. 5.
                        // Because GetSeireki turns spaces back into zeros, this output
                        // round-trips: R 8. 1.27 → R080127 → 令和08年01月27日 → 2026-01-27.
                        if (rtn.Substring(7, 1) == "0")
                        {
                            rtn = rtn.Substring(0, 7) + " " + rtn.Substring(8);
                        }
                    }
                }
            }
            catch
            {
                rtn = "";
            }
            return rtn;
        }
        /// <summary>
        /// 和暦を西暦に変換する
        /// </summary>
        /// <param name="sDate"></param>
        /// <returns>令和08年01月27日の場合：2026-01-27</returns>
        public static string GetSeireki(string sDate, string sFormat = "yyyy-MM-dd")
        {
            // Tries several shapes in order: a seven-character era code, full era text, eight
            // Gregorian digits, then anything DateTime.TryParse accepts. The first that parses is
            // written with sFormat; if none parses, the result is empty.
            string rtn = "";
            try
            {
                sDate = sDate.Replace("-", "").Replace(".", "").Replace("/", "").Replace(" ", "0");
                // Zero-filled and nine-filled markers skip conversion and come back unchanged, not
                // in sFormat; IsDate relies on seeing them verbatim.
                if (sDate == "00000000" || sDate == "99999999")
                {
                    rtn = sDate;
                }
                else
                {
                    // A seven-character value is read as one era character followed by two-digit
                    // year, month and day, e.g. 5080127 or R080127 → 令和08年01月27日. A leading
                    // character outside the listed digits and initials leaves the value unchanged
                    // for the later attempts.
                    if (sDate.Length == 7)
                    {
                        switch (sDate[0])
                        {
                            case '1':
                            case 'M':
                                sDate = "明治" + sDate.Substring(1, 2) + "年" + sDate.Substring(3, 2) + "月" + sDate.Substring(5, 2) + "日";
                                break;
                            case '2':
                            case 'T':
                                sDate = "大正" + sDate.Substring(1, 2) + "年" + sDate.Substring(3, 2) + "月" + sDate.Substring(5, 2) + "日";
                                break;
                            case '3':
                            case 'S':
                                sDate = "昭和" + sDate.Substring(1, 2) + "年" + sDate.Substring(3, 2) + "月" + sDate.Substring(5, 2) + "日";
                                break;
                            case '4':
                            case 'H':
                                sDate = "平成" + sDate.Substring(1, 2) + "年" + sDate.Substring(3, 2) + "月" + sDate.Substring(5, 2) + "日";
                                break;
                            case '5':
                            case 'R':
                                sDate = "令和" + sDate.Substring(1, 2) + "年" + sDate.Substring(3, 2) + "月" + sDate.Substring(5, 2) + "日";
                                break;
                        }
                    }
                    // Era text can only be parsed with a culture whose calendar is
                    // JapaneseCalendar, so the first attempt passes this culture explicitly.
                    System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("ja-JP", true);
                    culture.DateTimeFormat.Calendar = new System.Globalization.JapaneseCalendar();
                    DateTime date;
                    if (DateTime.TryParseExact(sDate, "ggyy年MM月dd日", culture, System.Globalization.DateTimeStyles.None, out date))
                    {
                        // The result is formatted with the thread's current culture, not the
                        // Japanese-calendar culture, so the printed year is Gregorian as long as
                        // the current culture uses the Gregorian calendar.
                        rtn = date.ToString(sFormat);
                    }
                    else if (DateTime.TryParseExact(sDate, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out date))
                    {
                        // Reached by eight-digit Gregorian input such as 20260127, which fails the
                        // era pattern above.
                        rtn = date.ToString(sFormat);
                    }
                    else if (DateTime.TryParse(sDate, out date))
                    {
                        // Last attempt, for other forms the current culture recognises; it sees
                        // the value after separators were stripped and spaces turned into zeros,
                        // not the original text.
                        rtn = date.ToString(sFormat);
                    }
                }
            }
            catch
            {
                rtn = "";
            }
            return rtn;
        }
        /// <summary>
        /// 日時の文字を、西暦/和暦に変換する
        /// </summary>
        /// <param name="sDate"></param>
        /// <returns>20260127025810の場合：2026/01/27 02:58:10</returns>
        public static string GetReqDate(string sDate)
        {
            // Converts a 14-digit timestamp to yyyy/MM/dd HH:mm:ss; any other length after
            // normalising returns empty, including input that still contains colons.
            string rtn = "";
            try
            {
                // Spaces turn into zeros rather than being removed, so 20260127 025810 becomes 15
                // characters and is rejected; only the bare 14-digit form is converted.
                sDate = sDate.Replace("-", "").Replace(".", "").Replace("/", "").Replace(" ", "0");
                if (sDate.Length == 14)
                {
                    int y = int.Parse(sDate.Substring(0, 4));
                    int m = int.Parse(sDate.Substring(4, 2));
                    int d = int.Parse(sDate.Substring(6, 2));
                    int h = int.Parse(sDate.Substring(8, 2));
                    int mi = int.Parse(sDate.Substring(10, 2));
                    int s = int.Parse(sDate.Substring(12, 2));
                    // Out-of-range parts such as month 13 or hour 24 make the constructor throw,
                    // and a non-digit makes int.Parse throw; both are caught and give an empty
                    // string.
                    DateTime date = new DateTime(y, m, d, h, mi, s);
                    // In a custom format, / is the current culture's date separator and : its time
                    // separator, so the separators printed follow that culture.
                    rtn = date.ToString("yyyy/MM/dd HH:mm:ss");
                }
            }
            catch
            {
                rtn = "";
            }
            return rtn;
        }
        /// <summary>
        /// 性別を変換する
        /// </summary>
        /// <param name="sStr"></param>
        /// <returns></returns>
        public static string GetSex(string sStr)
        {
            // Codes other than 1, 2 and 3, including null, map to an empty string.
            string rtn = "";
            switch (sStr)
            {
                case "1":
                    rtn = "男";
                    break;
                case "2":
                    rtn = "女";
                    break;
                case "3":
                    rtn = "未設定";
                    break;
            }
            return rtn;
        }
        /// <summary>
        /// 性別を変換する（連携情報SEX→連携情報SEX_CODE）
        /// </summary>
        /// <param name="sStr"></param>
        /// <returns></returns>
        public static string GetSexCode(string sStr)
        {
            // Inverse of GetSex for the two labelled values. Every other input becomes code 3,
            // including the 未設定 label, null and empty, so GetSexCode(GetSex(x)) turns an unknown x
            // into 3.
            string rtn = "";
            switch (sStr)
            {
                case "男":
                    rtn = "1";
                    break;
                case "女":
                    rtn = "2";
                    break;
                default:
                    rtn = "3";
                    break;
            }
            return rtn;
        }
        /// <summary>
        /// 本人家族を変換する
        /// </summary>
        /// <param name="sStr"></param>
        /// <returns></returns>
        public static string GetHonKzk(string sStr)
        {
            // Only 1 and 2 are mapped; anything else gives an empty string.
            string rtn = "";
            switch (sStr)
            {
                case "1":
                    rtn = "本人";
                    break;
                case "2":
                    rtn = "家族";
                    break;
            }
            return rtn;
        }
        /// <summary>
        /// 本人家族を変換する（連携情報HON_KZK→連携情報HON_KZK_CODE）
        /// </summary>
        /// <param name="sStr"></param>
        /// <returns></returns>
        public static string GetHonKzkCode(string sStr)
        {
            // Inverse of GetHonKzk; unlike GetSexCode there is no fallback code, so an unknown
            // label returns empty.
            string rtn = "";
            switch (sStr)
            {
                case "本人":
                    rtn = "1";
                    break;
                case "家族":
                    rtn = "2";
                    break;
            }
            return rtn;
        }
        /// <summary>
        /// 公費の支援区分を変換する
        /// </summary>
        /// <param name="sStr"></param>
        /// <returns></returns>
        public static string GetKouhi(string sStr)
        {
            // Only the three codes P1 to P3 have labels; other codes, including null, give an
            // empty string.
            string rtn = "";
            switch (sStr)
            {
                case "P1":
                    rtn = "子育て支援";
                    break;
                case "P2":
                    rtn = "ひとり親支援";
                    break;
                case "P3":
                    rtn = "心身障害者支援";
                    break;
            }
            return rtn;
        }
        /// <summary>
        /// 公費の支援区分を変換する（連携情報KOUHI_TYPE_CD→KOUHI_C）
        /// </summary>
        /// <param name="sStr"></param>
        /// <returns></returns>
        public static string GetKouhiCode(string sStr)
        {
            // Exact inverse of GetKouhi over its three labels; a label with extra spaces or a
            // different character width does not match and returns empty.
            string rtn = "";
            switch (sStr)
            {
                case "子育て支援":
                    rtn = "P1";
                    break;
                case "ひとり親支援":
                    rtn = "P2";
                    break;
                case "心身障害者支援":
                    rtn = "P3";
                    break;
            }
            return rtn;
        }
        /// <summary>
        /// 指定した区切り記号で分割して値を返す
        /// </summary>
        /// <param name="sStr"></param>
        /// <param name="iIndex"></param>
        /// <returns></returns>
        public static string GetSplit(string sStr, int iIndex)
        {
            // Splits on any of seven delimiters and returns the piece at iIndex, or empty if there
            // are too few pieces.
            string rtn = "";
            char[] delimiter = { ' ', ',', '.', ':', '/', '-', '|' };
            // Empty pieces are kept, so adjacent delimiters shift later indexes: 2026/01/27 with
            // index 1 gives 01, but 2026//01 gives empty at index 1 and 01 at index 2.
            string[] spl = sStr.Split(delimiter);
            if (spl.Length > iIndex)
            {
                rtn = spl[iIndex];
            }
            return rtn;
        }
        /// <summary>
        /// 空白 / NULL チェック
        /// true→空白 / NULL、false→NOT空白 / NOT NULL
        /// </summary>
        /// <param name="sValue"></param>
        /// <returns></returns>
        public static bool IsEmpty(string sValue)
        {
            // Whitespace-only strings count as empty because the value is trimmed before the
            // check.
            bool rtn = false;
            try
            {
                // For null, Trim throws a NullReferenceException; the catch turns that into true,
                // which is how null is reported as empty.
                rtn = string.IsNullOrEmpty(sValue.Trim());
            }
            catch
            {
                rtn = true;
            }
            return rtn;
        }
        /// <summary>
        /// 空白 / NULL チェック
        /// true→NOT空白 / NOT NULL、false→空白 / NULL
        /// </summary>
        /// <param name="sValue"></param>
        /// <returns></returns>
        public static bool NotEmpty(string sValue)
        {
            // Same null and whitespace rules as IsEmpty, inverted.
            return !IsEmpty(sValue);
        }
        /// <summary>
        /// 要素の取得可否
        /// </summary>
        /// <param name="elem"></param>
        /// <returns></returns>
        public static bool isFind(IEnumerable<XElement> elem)
        {
            // True only for a non-null sequence with at least one element; an exception while
            // enumerating is reported as false.
            bool rtn = false;
            try
            {
                // Count() walks the whole sequence, so a lazily built XML query is evaluated in
                // full here, and again by any later call on the same sequence.
                if (elem != null && elem.Count() > 0)
                {
                    rtn = true;
                }
            }
            catch
            {
                rtn = false;
            }
            return rtn;
        }
        /// <summary>
        /// XMLのノードの値を取得する
        /// （取得出来ない場合は空白を戻す）
        /// </summary>
        /// <param name="elem"></param>
        /// <returns></returns>
        public static string GetValue(XElement elem)
        {
            // A missing element and an element holding only whitespace both come back as empty.
            // The text returned is the element's concatenated descendant text, trimmed.
            string rtn = string.Empty;
            try
            {
                if (elem != null)
                {
                    rtn = elem.Value.Trim();
                }
            }
            catch
            {
                rtn = string.Empty;
            }
            return rtn;
        }
        /// <summary>
        /// XMLのノードの値を取得する
        /// （取得出来ない場合は指定デフォルトを戻す）
        /// </summary>
        /// <param name="elem"></param>
        /// <param name="sDefault"></param>
        /// <returns></returns>
        public static string GetValue(XElement elem, string sDefault)
        {
            // The default is returned only when elem is null, and on that path it is not trimmed.
            // An element that exists but is empty yields an empty string, not sDefault.
            string rtn = sDefault;
            try
            {
                if (elem != null)
                {
                    rtn = elem.Value.Trim();
                }
            }
            catch
            {
                rtn = sDefault.Trim();
            }
            return rtn;
        }
        /// <summary>
        /// XMLのノードの値を取得する
        /// （取得出来ない場合は空白を戻す）
        /// </summary>
        /// <param name="elem"></param>
        /// <returns></returns>
        public static string GetValue(IEnumerable<XElement> elem)
        {
            // Reads only the first element of the sequence and ignores later matches; a null or
            // empty sequence gives empty.
            string rtn = string.Empty;
            try
            {
                if (elem != null && elem.Count() > 0)
                {
                    rtn = elem.First().Value.Trim();
                }
            }
            catch
            {
                rtn = string.Empty;
            }
            return rtn;
        }
        /// <summary>
        /// ReferenceIDの「_」の後を受給者番号にする
        /// </summary>
        /// <param name="elem"></param>
        /// <returns></returns>
        public static string GetPTID(IEnumerable<XElement> elem)
        {
            // Returns the trimmed text after the last underscore in the first element's value; a
            // value with no underscore gives empty.
            string rtn = string.Empty;
            try
            {
                if (elem != null && elem.Count() > 0)
                {
                    string sTemp = elem.First().Value;
                    // LastIndexOf keeps only the final segment: AB_CD_123 gives 123.
                    int start = sTemp.LastIndexOf("_");
                    // An underscore in the last position makes Substring start at the length,
                    // which returns an empty string.
                    if (start >= 0 && start < sTemp.Length)
                    {
                        rtn = sTemp.Substring(start + 1).Trim();
                    }
                }
            }
            catch
            {
                rtn = string.Empty;
            }
            return rtn;
        }
        /// <summary>
        /// XMLのノードの値を取得する（boolean型）
        /// （取得出来ない場合はFalseを戻す）
        /// </summary>
        /// <param name="elem"></param>
        /// <returns></returns>
        public static bool GetBool(XElement elem)
        {
            // Only the exact text 1 after trimming counts as true; values such as true, yes or 01
            // give false.
            bool rtn = false;
            try
            {
                if (elem != null)
                {
                    rtn = elem.Value.Trim() == "1";
                }
            }
            catch
            {
                rtn = false;
            }
            return rtn;
        }
        /// <summary>
        /// 値を取得する（boolean型）
        /// （取得出来ない場合はFalseを戻す）
        /// </summary>
        /// <param name="sValue"></param>
        /// <returns></returns>
        public static bool GetBool(string sValue)
        {
            // Same rule as the XElement overload: only 1 after trimming is true, and null or blank
            // input is false.
            bool rtn = false;
            try
            {
                if (NotEmpty(sValue))
                {
                    rtn = sValue.Trim() == "1";
                }
            }
            catch
            {
                rtn = false;
            }
            return rtn;
        }
        /// <summary>
        /// XMLのノードの値を取得する（YYYY/MM/DD型）
        /// </summary>
        /// <param name="elem"></param>
        /// <param name="sDefault"></param>
        /// <returns></returns>
        public static string GetDateValue(XElement elem, string sDefault = "")
        {
            // A missing element becomes an empty string through GetValue, so this overload never
            // hands null to the string overload and gets sDefault back instead.
            return GetDateValue(GetValue(elem), sDefault);
        }
        /// <summary>
        /// 値を取得する（YYYY/MM/DD型）
        /// </summary>
        /// <param name="sDate"></param>
        /// <param name="sDefault"></param>
        /// <returns></returns>
        public static string GetDateValue(string sDate, string sDefault = "")
        {
            // Builds yyyy/MM/dd from the first eight characters left after removing separators and
            // spaces. No digit or range check is made, so 2026-13-45 gives 2026/13/45.
            string rtn = "";
            // Unlike the date converters above, spaces are removed here rather than turned into
            // zeros, and there is no catch, so sDate must not be null.
            string sDateTemp = sDate.Replace("/", "").Replace("-", "").Replace(".", "").Replace(" ", "");
            // Characters past the eighth are dropped, so 20260127120000 gives 2026/01/27; anything
            // shorter than eight returns sDefault unchanged.
            if (sDateTemp.Length >= 8)
            {
                rtn = sDateTemp.Substring(0, 4) + "/" + sDateTemp.Substring(4, 2) + "/" + sDateTemp.Substring(6, 2);
            }
            else
            {
                rtn = sDefault;
            }
            return rtn;
        }
        /// <summary>
        /// XMLのノードの値を取得する（連携ファイル名）
        /// </summary>
        /// <param name="elem"></param>
        /// <returns></returns>
        public static string GetRenkeiFile(XElement elem)
        {
            // Replaces every req_ in the trimmed text with res_, e.g. req_0001.xml → res_0001.xml;
            // a missing element gives empty.
            string rtn = string.Empty;
            try
            {
                if (elem != null)
                {
                    rtn = elem.Value.Trim().Replace("req_", "res_");
                }
            }
            catch
            {
                rtn = string.Empty;
            }
            return rtn;
        }
        /// <summary>
        /// PMH XML 削除
        /// </summary>
        public static void DeletePMHXML()
        {
            // Deletes the two files whose paths Program holds, checking existence first so that a
            // missing file is not an error.
            try
            {
                // Both deletes share one try, so if the first throws, the second file stays in
                // place; the failure is passed to ErrorLog.Write and not rethrown.
                if (File.Exists(Program.sKENMENHTMLFile))
                {
                    File.Delete(Program.sKENMENHTMLFile);
                }
                if (File.Exists(Program.sPMHXMLFile))
                {
                    File.Delete(Program.sPMHXMLFile);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Write("券面XMLファイルの削除に失敗しました", ex, "DeletePMHXML");
            }
        }
        /// <summary>
        /// 日付チェック
        /// </summary>
        /// <param name="sValue"></param>
        /// <returns></returns>
        public static bool IsDate(string sValue)
        {
            // Validity is judged on GetSeireki's output, so any form GetSeireki accepts counts as
            // a date: era code, era text, eight digits, or text the culture parses.
            bool rtn = false;
            try
            {
                string sSeireki = GetSeireki(sValue, "yyyy-MM-dd");
                // GetSeireki returns these markers verbatim and they would not parse, so they are
                // accepted explicitly. 99991231 needs no special case because it converts to
                // 9999-12-31.
                if (sSeireki == "00000000" || sSeireki == "99999999")
                {
                    return true;
                }
                DateTime dt;
                // A failed conversion leaves GetSeireki's result empty, which TryParse rejects, so
                // unparseable input returns false.
                rtn = DateTime.TryParse(sSeireki, out dt);
            }
            catch
            {
                rtn = false;
            }
            return rtn;
        }
        /// <summary>
        /// 限度額情報文字列を取得する
        /// </summary>
        /// <param name="lac"></param>
        /// <returns></returns>
        public static string GetLimit(XElement lac)
        {
            // Builds one summary string from the limit child elements of lac: certificate type,
            // class, validity range and long-term date. Each part is appended only when present
            // and is followed by a space, so the result keeps a trailing space.
            string rtn = "";
            string sTemp = "";
            string sValue = "";
            try
            {
                // 限度額認定証の種類
                sTemp = "";
                sValue = GetValue(lac.Element("LimitApplicationCertificateClassification"));
                switch (sValue)
                {
                    case "01":
                        sTemp = "限度額適用区分認定証";
                        break;
                    case "02":
                        sTemp = "限度額適用・標準負担額減額認定証";
                        break;
                    case "03":
                        sTemp = "標準負担額減額認定証";
                        break;
                }
                // The code is kept in front of its label, and an unknown non-empty code is still
                // written with nothing after the colon, e.g. 04: .
                if (sValue != "")
                {
                    rtn += sValue + ":" + sTemp + " ";
                }
                // 限度額認定証の区分
                sTemp = "";
                // Maps the class code to a short label; codes outside A01 to A06 and B01 to B08
                // are written with an empty label, as above.
                sValue = GetValue(lac.Element("LimitApplicationCertificateClassificationFlag"));
                switch (sValue)
                {
                    case "A01":
                        sTemp = "ア";
                        break;
                    case "A02":
                        sTemp = "イ";
                        break;
                    case "A03":
                        sTemp = "ウ";
                        break;
                    case "A04":
                        sTemp = "エ";
                        break;
                    case "A05":
                        sTemp = "オ";
                        break;
                    case "A06":
                        sTemp = "オ（境）";
                        break;
                    case "B01":
                        sTemp = "現役並みⅢ";
                        break;
                    case "B02":
                        sTemp = "現役並みⅡ";
                        break;
                    case "B03":
                        sTemp = "現役並みⅠ";
                        break;
                    case "B04":
                        sTemp = "一般";
                        break;
                    case "B05":
                        sTemp = "低所得Ⅱ";
                        break;
                    case "B06":
                        sTemp = "低所得Ⅰ";
                        break;
                    case "B07":
                        sTemp = "低所得Ⅰ（老福）";
                        break;
                    case "B08":
                        sTemp = "低所得Ⅰ（境）";
                        break;
                }
                if (sValue != "")
                {
                    rtn += sValue + ":" + sTemp + " ";
                }
                // 有効開始年月日
                string sStart = GetDateValue(lac.Element("LimitApplicationCertificateValidStartDate"), "");
                // 有効終了年月日
                string sEnd = GetDateValue(lac.Element("LimitApplicationCertificateValidEndDate"), "");
                // The range is written only if at least one end is present; a missing start shows
                // as 0000000 and a missing end as 99999999. Example: start 2026-01-01 with no end
                // gives R 8. 1. 1～99999999.
                sTemp = "";
                if (sStart != "" || sEnd != "")
                {
                    if (sStart != "")
                    {
                        sTemp += GetWarekiAlpha(sStart);
                    }
                    else
                    {
                        sStart = "0000000";
                        sTemp += "0000000";
                    }
                    sTemp += "～";
                    if (sEnd != "")
                    {
                        sTemp += GetWarekiAlpha(sEnd);
                    }
                    else
                    {
                        sEnd = "99999999";
                        sTemp += "99999999";
                    }
                }
                if (sTemp != "")
                {
                    rtn += sTemp + " ";
                }
                // 長期入院該当年月日
                string sChouki = GetValue(lac.Element("LimitApplicationCertificateLongTermDate"));
                sTemp = "";
                // The long-term date is read raw and left to GetWarekiAlpha to normalise; if it
                // does not convert, the label is still written with nothing after the colon.
                if (sChouki != "")
                {
                    sTemp = "長期入院該当年月日:" + GetWarekiAlpha(sChouki);
                }
                if (sTemp != "")
                {
                    rtn += sTemp + " ";
                }
            }
            catch
            {
            }
            // An exception, for example from a null lac, is swallowed, and whatever was built so
            // far is returned, which may be empty or partial.
            return rtn;
        }
        /// <summary>
        /// 公費マスタ用限度額情報文字列を取得する
        /// </summary>
        /// <param name="lac"></param>
        /// <returns></returns>
        public static Kouhi GetLimitKouhi(XElement lac)
        {
            // Reads the same elements as GetLimit but fills a Kouhi. The class code chooses Class,
            // Name and JyukyushaNo, the dates are stored as members, and Limit_Memo collects the
            // summary text, trimmed at the end.
            Kouhi rtn = new Kouhi();
            string sTemp = "";
            string sValue = "";
            try
            {
                // 限度額認定証の種類
                sTemp = "";
                sValue = GetValue(lac.Element("LimitApplicationCertificateClassification"));
                switch (sValue)
                {
                    case "01":
                        sTemp = "限度額適用区分認定証";
                        break;
                    case "02":
                        sTemp = "限度額適用・標準負担額減額認定証";
                        break;
                    case "03":
                        sTemp = "標準負担額減額認定証";
                        break;
                }
                if (sValue != "")
                {
                    rtn.Limit_Memo += sValue + ":" + sTemp + " ";
                }
                // 限度額認定証の区分
                sTemp = "";
                sValue = GetValue(lac.Element("LimitApplicationCertificateClassificationFlag"));
                switch (sValue)
                {
                    // A01 and A02 share Class 966, A03 to A06 share 967, and the letter label goes
                    // into JyukyushaNo; e.g. A04 → 967, 高額ウエオ, エ.
                    case "A01":
                        rtn.Class = "966";
                        rtn.Name = "高額アイ";
                        rtn.JyukyushaNo = "ア";
                        break;
                    case "A02":
                        rtn.Class = "966";
                        rtn.Name = "高額アイ";
                        rtn.JyukyushaNo = "イ";
                        break;
                    case "A03":
                        rtn.Class = "967";
                        rtn.Name = "高額ウエオ";
                        rtn.JyukyushaNo = "ウ";
                        break;
                    case "A04":
                        rtn.Class = "967";
                        rtn.Name = "高額ウエオ";
                        rtn.JyukyushaNo = "エ";
                        break;
                    case "A05":
                        rtn.Class = "967";
                        rtn.Name = "高額ウエオ";
                        rtn.JyukyushaNo = "オ";
                        break;
                    case "A06":
                        rtn.Class = "967";
                        rtn.Name = "高額ウエオ";
                        rtn.JyukyushaNo = "オ（境）";
                        break;
                    // B02 and B03 set Class and Name but not JyukyushaNo. Every other code,
                    // including B01 and B04 to B08, sets none of the three, so those members keep
                    // the values the Kouhi instance already had.
                    case "B02":
                    case "B03":
                        rtn.Class = "946";
                        rtn.Name = "高齢者現役";
                        break;
                }
                if (sValue != "")
                {
                    // The memo pairs the code with JyukyushaNo rather than with a label, so for
                    // codes that do not set it, the text after the colon is whatever JyukyushaNo
                    // already held.
                    rtn.Limit_Memo += sValue + ":" + rtn.JyukyushaNo + " ";
                }
                // 有効開始年月日
                rtn.StartDate = GetDateValue(lac.Element("LimitApplicationCertificateValidStartDate"), "");
                // 有効終了年月日
                rtn.EndDate = GetDateValue(lac.Element("LimitApplicationCertificateValidEndDate"), "");
                sTemp = "";
                // Unlike GetLimit, the placeholders are also stored. With only a start date,
                // EndDate becomes 99999999; with only an end date, StartDate becomes 0000000; with
                // neither, both stay empty.
                if (rtn.StartDate != "" || rtn.EndDate != "")
                {
                    if (rtn.StartDate != "")
                    {
                        sTemp += GetWarekiAlpha(rtn.StartDate);
                    }
                    else
                    {
                        rtn.StartDate = "0000000";
                        sTemp += "0000000";
                    }
                    sTemp += "～";
                    if (rtn.EndDate != "")
                    {
                        sTemp += GetWarekiAlpha(rtn.EndDate);
                    }
                    else
                    {
                        rtn.EndDate = "99999999";
                        sTemp += "99999999";
                    }
                }
                if (sTemp != "")
                {
                    rtn.Limit_Memo += sTemp + " ";
                }
                // 長期入院該当年月日
                rtn.ChoukiDate = GetValue(lac.Element("LimitApplicationCertificateLongTermDate"));
                sTemp = "";
                if (rtn.ChoukiDate != "")
                {
                    sTemp = "長期入院該当年月日:" + GetWarekiAlpha(rtn.ChoukiDate);
                }
                if (sTemp != "")
                {
                    rtn.Limit_Memo += sTemp + " ";
                }
                // Trimming removes the trailing space the appends leave; if an exception skips
                // this line, the partly built object is returned untrimmed.
                rtn.Limit_Memo = rtn.Limit_Memo.Trim();

            }
            catch
            {
            }
            return rtn;
        }
        /// <summary>
        /// 公費の支援区分リストからデータテーブルを作成する
        /// </summary>
        /// <returns></returns>
        public static DataTable GetDataTable(string value = "")
        {
            // Builds a two-column list source: Display holds the code and its name separated by a
            // space, and Value holds the code as an int.
            DataTable dt = new DataTable();
            try
            {
                // スキーマ定義
                dt.Columns.Add("Display", typeof(string));
                dt.Columns.Add("Value", typeof(int));
                // Program.Subsidies is filtered to the keys whose entry equals value; the display
                // name for each key comes from Program.SubsidiesName.
                List<string> lstKouhiTypeCD = Program.Subsidies.Where(kvp => kvp.Value == value).Select(kvp => kvp.Key).ToList();
                // With the default empty value, every key is listed and a blank first row with
                // Value -1 is added. With a non-empty value, only matching keys are listed and
                // there is no blank row.
                if (value == "")
                {
                    lstKouhiTypeCD = Program.Subsidies.Select(kvp => kvp.Key).ToList();
                    dt.Rows.Add("", -1);
                }
                foreach (string cKouhiTypeCD in lstKouhiTypeCD)
                {
                    // The key string goes into the int column, so it must convert to an integer.
                    // If it doesn't, or if a key is missing from SubsidiesName, the call throws
                    // and the catch returns a new table with no columns at all.
                    dt.Rows.Add(string.Format("{0} {1}", cKouhiTypeCD, Program.SubsidiesName[cKouhiTypeCD]), cKouhiTypeCD);
                }
            }
            catch
            {
                dt = new DataTable();
            }
            return dt;
        }
        /// <summary>
        /// 2024.09.07（令和6後期改正対応）
        /// IncomeSegmentのvalueを書き換える
        ///   MedicalSubsidyInsurerNumber →「52」または「54」の場合を除き、同じタグ名の「1」は「該当なし」
        /// </summary>
        /// <param name="xdoc"></param>
        public static XDocument SetIncomeSegment(XDocument xdoc)
        {
            // Rewrites each IncomeSegment code in place as a label. Which table applies depends on
            // the first two characters of the first MedicalSubsidyInsurerNumber in the whole
            // document, not on anything near the element being rewritten.
            foreach (XElement x in xdoc.Descendants("IncomeSegment"))
            {
                // This is re-read for each IncomeSegment but always from the same first match, so
                // every segment in one document uses the same table. A value shorter than two
                // characters is compared whole and so takes the second table.
                string s1 = GetValue(xdoc.Descendants("MedicalSubsidyInsurerNumber"));
                if (s1.Length >= 2)
                {
                    s1 = s1.Substring(0, 2);
                }
                string s2 = GetValue(x);

                // Example: with a number beginning 54, code 3 gives 低所得2（市町村民税非課税）; the same code
                // with any other number gives 低所得Ⅰ.
                if (s1 == "52" || s1 == "54")
                {
                    switch (s2)
                    {
                        case "1":
                            x.Value = "生活保護";
                            break;
                        case "2":
                            x.Value = "低所得1（市町村民税非課税）";
                            break;
                        case "3":
                            x.Value = "低所得2（市町村民税非課税）";
                            break;
                        case "4":
                            x.Value = "一般所得1（市町村民税課税以上7.1万未満）";
                            break;
                        case "5":
                            // Some labels end in an invisible U+200B zero-width space. It is
                            // stored in the element, and trimming does not remove it, so any
                            // comparison against these labels must include it.
                            x.Value = "一般所得2（市町村民税7.1万以上25.1万未満）\u200B";
                            break;
                        case "6":
                            x.Value = "上位所得（市町村民税25.1万以上）";
                            break;
                        default:
                            // Any code outside the table becomes 該当なし, including an empty value or
                            // a label written by an earlier call, so running this twice on one
                            // document replaces every label with 該当なし.
                            x.Value = "該当なし";
                            break;
                    }
                }
                else
                {
                    switch (s2)
                    {
                        case "1":
                            x.Value = "該当なし";
                            break;
                        case "2":
                            x.Value = "低所得";
                            break;
                        case "3":
                            x.Value = "低所得Ⅰ";
                            break;
                        case "4":
                            x.Value = "低所得Ⅱ";
                            break;
                        case "5":
                            x.Value = "生活保護\u200B";
                            break;
                        case "6":
                            x.Value = "一般";
                            break;
                        case "7":
                            x.Value = "現役並み";
                            break;
                        case "8":
                            x.Value = "現役並みⅠ";
                            break;
                        case "9":
                            x.Value = "現役並みⅡ";
                            break;
                        case "A":
                            x.Value = "現役並みⅢ\u200B";
                            break;
                        case "B":
                            x.Value = "市町村民税所得割世帯合計額が235,000円未満\u200B";
                            break;
                        case "C":
                            x.Value = "市町村民税所得割世帯合計額が235,000円以上\u200B";
                            break;
                        case "D":
                            x.Value = "市町村民税所得割非課税世帯";
                            break;
                        default:
                            x.Value = "該当なし";
                            break;
                    }
                }

            }
            // The same XDocument is modified and returned, so the caller's document already holds
            // the labels whether or not the return value is used.
            return xdoc;
        }
        public static XDocument SetDesignated(XDocument xdoc)
        {
            // Element names given as plain strings carry no namespace, so only
            // DesignatedMedicalInstitution elements without a namespace match. Codes other than 0,
            // 1 and 2 are left as they are, so a second call changes nothing.
            foreach (XElement x in xdoc.Descendants("DesignatedMedicalInstitution"))
            {
                switch (GetValue(x))
                {
                    case "0":
                        x.Value = "不明";
                        break;
                    case "1":
                        x.Value = "該当";
                        break;
                    case "2":
                        x.Value = "非該当";
                        break;
                }
            }
            return xdoc;
        }
        public static XDocument SetReimbursement(XDocument xdoc)
        {
            // Only 0 and 1 are rewritten; any other value is kept, including a label from an
            // earlier call.
            foreach (XElement x in xdoc.Descendants("IsAlwaysReimbursement"))
            {
                switch (GetValue(x))
                {
                    case "0":
                        x.Value = "別途判断が必要";
                        break;
                    case "1":
                        x.Value = "常に償還払い";
                        break;
                }
            }
            return xdoc;
        }
        public static XDocument SetMaxCopayment(XDocument xdoc)
        {
            // Every element named Type anywhere in the document is matched, whatever its parent,
            // so any Type element is relabelled or blanked.
            foreach (XElement x in xdoc.Descendants("Type"))
            {
                string s = GetValue(x);
                //01　医科・歯科（入）（外）合算
                //02　医科・歯科（入）
                //03　医科・歯科（外）
                //04　薬局
                //05　医科（入）（外）合算
                //06　医科（入）
                //07　医科（外）
                //08　歯科（入）（外）合算 
                //09　歯科（入）
                //10　歯科（外）
                //21　訪問看護
                //22　柔整
                //23　あんま・マッサージ・針灸
                switch (s)
                {
                    case "01":
                        x.Value = "医科歯科入外合算";
                        break;
                    case "02":
                        x.Value = "医科歯科入院";
                        break;
                    case "03":
                        x.Value = "医科歯科外来";
                        break;
                    case "04":
                        x.Value = "薬局";
                        break;
                    case "05":
                        x.Value = "医科入外合算";
                        break;
                    case "06":
                        x.Value = "医科入院";
                        break;
                    case "07":
                        x.Value = "医科外来";
                        break;
                    case "08":
                        x.Value = "歯科入外合算";
                        break;
                    case "09":
                        x.Value = "歯科入院";
                        break;
                    case "10":
                        x.Value = "歯科外来";
                        break;
                    case "21":
                        x.Value = "訪問看護";
                        break;
                    case "22":
                        x.Value = "柔整";
                        break;
                    case "23":
                        x.Value = "あはき";
                        break;
                    default:
                        // Unknown or empty codes become a single full-width space (U+3000) rather
                        // than being left alone, so the element is never empty afterwards. As in
                        // SetIncomeSegment, a second call blanks the labels written by the first.
                        x.Value = "\u3000";
                        break;
                }
            }
            // The three loops below follow the same pattern: known codes become labels, and any
            // other value becomes a full-width space.
            foreach (XElement x in xdoc.Descendants("BurdenDefinition"))
            {
                string s = GetValue(x);
                switch (s)
                {
                    case "1":
                        x.Value = "総医療費に対する自己負担上限";
                        break;
                    case "2":
                        x.Value = "医療保険の一部負担金に対する自己負担上限";
                        break;
                    default:
                        x.Value = "\u3000";
                        break;
                }
            }
            foreach (XElement x in xdoc.Descendants("IsForFirstVisitOnly"))
            {
                string s = GetValue(x);
                switch (s)
                {
                    case "0":
                        x.Value = "考慮しない\u200B";
                        break;
                    case "1":
                        x.Value = "初診時における一部負担金のみ対象とする";
                        break;
                    default:
                        x.Value = "\u3000";
                        break;
                }
            }
            foreach (XElement x in xdoc.Descendants("DietaryTherapyCostBurden"))
            {
                string s = GetValue(x);
                switch (s)
                {
                    case "1":
                        x.Value = "患者負担なし\u200B";
                        break;
                    case "2":
                        x.Value = "患者負担あり（半額）";
                        break;
                    case "3":
                        x.Value = "患者負担あり（全額）";
                        break;
                    default:
                        x.Value = "\u3000";
                        break;
                }
            }
            return xdoc;
        }
        /// <summary>
        /// 文字列を半角に変換
        /// </summary>
        /// <param name="sStr"></param>
        /// <param name="iLength"></param>
        /// <param name="iStart"></param>
        /// <returns></returns>
        public static string GetHankaku(string sStr, int iLength = 0, int iStart = 0)
        {
            // StrConv with Narrow converts full-width characters to their half-width forms; the
            // result is then optionally cut to iLength characters starting at iStart.
            string rtn = Microsoft.VisualBasic.Strings.StrConv(sStr, Microsoft.VisualBasic.VbStrConv.Narrow);
            // A negative start is clamped to 0, but there is no upper check and no catch, so
            // iStart + iLength must not exceed the converted length or Substring throws.
            if (iStart < 0)
            {
                iStart = 0;
            }
            // Cutting happens only when iLength is non-zero and the text is longer; otherwise
            // iStart is ignored. Example: ＡＢＣＤＥ with iLength 3 and iStart 1 → ABCDE → BCD, while
            // with iLength 5 it is returned whole.
            if (iLength != 0 && rtn.Length > iLength)
            {
                rtn = rtn.Substring(iStart, iLength);
            }
            return rtn;

        }
        /// <summary>
        /// 文字列を全角に変換
        /// </summary>
        /// <param name="sStr"></param>
        /// <param name="iLength"></param>
        /// <param name="iStart"></param>
        /// <returns></returns>
        public static string GetZenkaku(string sStr, int iLength = 0, int iStart = 0)
        {
            // Same length and start rules as GetHankaku, applied after StrConv widens half-width
            // characters.
            string rtn = Microsoft.VisualBasic.Strings.StrConv(sStr, Microsoft.VisualBasic.VbStrConv.Wide);
            if (iStart < 0)
            {
                iStart = 0;
            }
            if (iLength != 0 && rtn.Length > iLength)
            {
                rtn = rtn.Substring(iStart, iLength);
            }
            return rtn;
        }
        /// <summary>
        /// 文字列をカタカナに変換
        /// </summary>
        /// <param name="sStr"></param>
        /// <param name="iLength"></param>
        /// <param name="iStart"></param>
        /// <returns></returns>
        public static string GetKatakana(string sStr, int iLength = 0, int iStart = 0)
        {
            // Same length and start rules as GetHankaku, applied after StrConv converts to
            // katakana.
            string rtn = Microsoft.VisualBasic.Strings.StrConv(sStr, Microsoft.VisualBasic.VbStrConv.Katakana);
            if (iStart < 0)
            {
                iStart = 0;
            }
            if (iLength != 0 && rtn.Length > iLength)
            {
                rtn = rtn.Substring(iStart, iLength);
            }
            return rtn;
        }
        /// <summary>
        /// 文字列をひらがなに変換
        /// </summary>
        /// <param name="sStr"></param>
        /// <param name="iLength"></param>
        /// <param name="iStart"></param>
        /// <returns></returns>
        public static string GetHiragana(string sStr, int iLength = 0, int iStart = 0)
        {
            // The input is widened with GetZenkaku first, so half-width characters reach the
            // hiragana conversion in full-width form; the truncation rules match GetHankaku and
            // apply to the final text.
            string rtn = Microsoft.VisualBasic.Strings.StrConv(GetZenkaku(sStr), Microsoft.VisualBasic.VbStrConv.Hiragana);
            if (iStart < 0)
            {
                iStart = 0;
            }
            if (iLength != 0 && rtn.Length > iLength)
            {
                rtn = rtn.Substring(iStart, iLength);
            }
            return rtn;
        }
        /// <summary>
        /// Color→#FFFFFFのカラーコードに変換
        /// </summary>
        /// <param name="crColor"></param>
        /// <returns></returns>
        public static string ConvHexColor(Color crColor)
        {
            // Alpha is dropped, and each channel becomes two upper-case hex digits, e.g. R 10, G
            // 200, B 255 → #0AC8FF.
            string strHexColor = string.Format("#{0:X2}{1:X2}{2:X2}", crColor.R, crColor.G, crColor.B);
            return strHexColor;
        }
        /// <summary>
        /// #FFFFFFのカラーコードをColorに変換
        /// </summary>
        /// <param name="sHexColor"></param>
        /// <returns></returns>
        public static Color ConvRgbColor(string sHexColor)
        {
            // Inverse of ConvHexColor through ColorTranslator.FromHtml; a six-digit code comes
            // back fully opaque, so a round trip loses any alpha.
            return ColorTranslator.FromHtml(sHexColor);
        }
        /// <summary>
        /// フォントの取得
        /// </summary>
        /// <param name="sFontName"></param>
        /// <param name="fFontSize"></param>
        /// <param name="bFontBold"></param>
        /// <returns></returns>
        public static Font GetFont(string sFontName, float fFontSize, bool bFontBold)
        {
            // A new Font is created on each call; Font is IDisposable, so the caller owns the
            // returned object and should dispose it.
            if (bFontBold)
            {
                return new Font(sFontName, fFontSize, FontStyle.Bold);
            }
            else
            {
                return new Font(sFontName, fFontSize, FontStyle.Regular);
            }
        }
        /// <summary>
        /// 苗字の先頭と末尾を「＊」に変換する（姓名表示用）
        /// 名前の先頭と末尾を「＊」に変換する（姓名非表示用）
        /// </summary>
        /// <param name="sName"></param>
        /// <returns></returns>
        public static string NameMask(string sName)
        {
            // Replaces the first and last characters with a full-width asterisk and keeps the
            // middle: ABCD → ＊BC＊, AB → ＊＊ (a zero-length middle), A → ＊, empty → empty.
            string rtn = "";
            // There is no null check, so sName must not be null.
            if (sName.Length >= 2)
            {
                rtn = "＊" + sName.Substring(1, sName.Length - 2) + "＊";
            }
            else if (sName.Length == 1)
            {
                rtn = "＊";
            }
            return rtn;
        }
        /// <summary>
        /// 同意フラグのコピー
        /// </summary>
        /// <param name="motoSK"></param>
        /// <param name="sakiSK"></param>
        public static void DouiCopy(Shikaku motoSK, Shikaku sakiSK)
        {
            // Copies only the four consent flags from motoSK to sakiSK and leaves the other
            // members of sakiSK untouched; if either argument is null, nothing is copied.
            if (motoSK != null && sakiSK != null)
            {
                sakiSK.YakujoDoui = motoSK.YakujoDoui;
                sakiSK.SyujutuDoui = motoSK.SyujutuDoui;
                sakiSK.SinryoDoui = motoSK.SinryoDoui;
                sakiSK.KensinDoui = motoSK.KensinDoui;
            }
        }
    }
}
