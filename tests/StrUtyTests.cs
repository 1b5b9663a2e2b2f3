/*
 * Pins StrUty behaviour by example: conversion between Western and era date forms, code and label
 * tables, reading XML values, width and kana conversion, colours, fonts, name masking, copying
 * consent flags and deleting temporary files. Some tests replace the static Program dictionaries
 * or write files at Program paths, so the class joins the non-parallel Program collection.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace PublicExpense.Tests
{
    [Collection("Program")]
    public class StrUtyTests
    {
        [Fact]
        public void Wareki_ConvertsBothWays()
        {
            // Slashes with space padding, hyphens or no separators are all accepted, and year,
            // month and day come out padded to two digits; the alphabetic form pads with spaces
            // instead.
            Assert.Equal("令和08年01月27日", StrUty.GetWareki("2026/ 1/27"));
            Assert.Equal("平成31年04月30日", StrUty.GetWareki("2019-04-30"));
            Assert.Equal("令和01年05月01日", StrUty.GetWareki("20190501"));
            Assert.Equal("R 8. 1.27", StrUty.GetWarekiAlpha("20260127"));
            Assert.Equal("S64. 1. 7", StrUty.GetWarekiAlpha("1989.01.07"));
            Assert.Equal("H10.12.10", StrUty.GetWarekiAlpha("19981210"));
            // Era input may give the era as a letter, as a leading digit or in kanji form; the
            // second argument sets the output format, which otherwise defaults to yyyy-MM-dd.
            Assert.Equal("2026-01-27", StrUty.GetSeireki("R080127"));
            Assert.Equal("2019-04-30", StrUty.GetSeireki("4310430"));
            Assert.Equal("20260127", StrUty.GetSeireki("令和08年01月27日", "yyyyMMdd"));
            Assert.Equal("2026-01-27", StrUty.GetSeireki("2026/01/27"));
            Assert.True(StrUty.IsDate("R080127"));
            Assert.False(StrUty.IsDate("R081327"));
        }

        [Fact]
        public void Wareki_SentinelsAndInvalid()
        {
            // All-nines and all-zero values act as sentinels. Nines come back as eight digits.
            // Zeros give empty from GetWareki, stay zeros from GetWarekiAlpha and pass IsDate.
            Assert.Equal("99991231", StrUty.GetWareki("9999/12/31"));
            Assert.Equal("", StrUty.GetWareki("00000000"));
            Assert.Equal("", StrUty.GetWareki(null));
            Assert.Equal("00000000", StrUty.GetWarekiAlpha("00000000"));
            Assert.Equal("", StrUty.GetWarekiAlpha(null));
            // An impossible month or an unknown era letter gives empty rather than throwing.
            Assert.Equal("", StrUty.GetWarekiAlpha("20261301"));
            Assert.Equal("99999999", StrUty.GetSeireki("99999999"));
            Assert.Equal("", StrUty.GetSeireki("X080127"));
            Assert.True(StrUty.IsDate("00000000"));
            Assert.False(StrUty.IsDate(null));
        }

        [Fact]
        public void ReqDateAndDateValue()
        {
            // A 14-digit timestamp gains slashes and colons; a bad month or a 13-digit input gives
            // empty.
            Assert.Equal("2026/01/27 02:58:10", StrUty.GetReqDate("20260127025810"));
            Assert.Equal("", StrUty.GetReqDate("20261327025810"));
            Assert.Equal("", StrUty.GetReqDate("2026012702581"));
            // Separators, inner spaces and a trailing time part are ignored, and a null element
            // gives the supplied default.
            Assert.Equal("2026/01/27", StrUty.GetDateValue("2026-01-27T10"));
            Assert.Equal("2026/01/27", StrUty.GetDateValue(new XElement("D", " 2026 01 27 ")));
            Assert.Equal("-", StrUty.GetDateValue((XElement)null, "-"));
        }

        [Fact]
        public void CodesAndLabels()
        {
            // Unknown codes give an empty label, while a null sex label maps to code 3, the same
            // as the unset label.
            Assert.Equal(new[] { "男", "女", "未設定", "" }, new[] { "1", "2", "3", "9" }.Select(StrUty.GetSex));
            Assert.Equal(new[] { "1", "2", "3", "3" }, new[] { "男", "女", "未設定", null }.Select(StrUty.GetSexCode));
            Assert.Equal(new[] { "本人", "家族", "" }, new[] { "1", "2", "3" }.Select(StrUty.GetHonKzk));
            Assert.Equal(new[] { "1", "2", "" }, new[] { "本人", "家族", "他" }.Select(StrUty.GetHonKzkCode));
            Assert.Equal(new[] { "子育て支援", "ひとり親支援", "心身障害者支援", "" }, new[] { "P1", "P2", "P3", "P4" }.Select(StrUty.GetKouhi));
            Assert.Equal(new[] { "P1", "P2", "P3", "" }, new[] { "子育て支援", "ひとり親支援", "心身障害者支援", "" }.Select(StrUty.GetKouhiCode));
        }

        [Fact]
        public void XmlAndTextValues()
        {
            var doc = XElement.Parse("<r><V> a </V><V>b</V><B> 1 </B><T>true</T><Id>X_Y_123 </Id><Id2>ABC</Id2><F>req_01_req_.xml</F></r>");
            Assert.Equal("a", StrUty.GetValue(doc.Element("V")));
            Assert.Equal("", StrUty.GetValue((XElement)null));
            Assert.Equal("def", StrUty.GetValue(doc.Element("None"), "def"));
            Assert.Equal("a", StrUty.GetValue(doc.Elements("V")));
            Assert.Equal("", StrUty.GetValue(doc.Elements("None")));
            // The trimmed text 1 is true; the text true and null are false.
            Assert.True(StrUty.GetBool(doc.Element("B")));
            Assert.False(StrUty.GetBool(doc.Element("T")));
            Assert.False(StrUty.GetBool((XElement)null));
            Assert.True(StrUty.GetBool(" 1"));
            Assert.False(StrUty.GetBool((string)null));
            Assert.True(StrUty.isFind(doc.Elements("V")));
            Assert.False(StrUty.isFind(doc.Elements("None")));
            Assert.False(StrUty.isFind(null));
            // The trailing segment after the underscores is kept and trimmed, and a value without
            // underscores gives empty.
            Assert.Equal("123", StrUty.GetPTID(doc.Elements("Id")));
            Assert.Equal("", StrUty.GetPTID(doc.Elements("Id2")));
            Assert.Equal("res_01_res_.xml", StrUty.GetRenkeiFile(doc.Element("F")));
            // The index is zero-based and empty fields are kept, so a,,b splits into a, empty, b
            // and index 2 is b. Commas, spaces and pipes separate fields but hyphens do not, so
            // a-b has no index 2.
            Assert.Equal("b", StrUty.GetSplit("a,,b", 2));
            Assert.Equal("c", StrUty.GetSplit("a b|c", 2));
            Assert.Equal("", StrUty.GetSplit("a-b", 2));
            Assert.True(StrUty.IsEmpty(null));
            Assert.True(StrUty.IsEmpty(" \t"));
            Assert.True(StrUty.NotEmpty("a"));
        }

        const string sLimit = "<LAC><LimitApplicationCertificateClassification>01</LimitApplicationCertificateClassification>"
            + "<LimitApplicationCertificateClassificationFlag>A03</LimitApplicationCertificateClassificationFlag>"
            + "<LimitApplicationCertificateValidStartDate>20260101</LimitApplicationCertificateValidStartDate>"
            + "<LimitApplicationCertificateLongTermDate>20260301</LimitApplicationCertificateLongTermDate></LAC>";

        [Fact]
        public void GetLimit_TextLine()
        {
            // The line holds the classification code and label, the flag and label, start to end
            // in the alphabetic era form and the long-term date, each part followed by a space; an
            // all-nines end date is shown as is.
            Assert.Equal("01:限度額適用区分認定証 A03:ウ R 8. 1. 1～99999999 長期入院該当年月日:R 8. 3. 1 ", StrUty.GetLimit(XElement.Parse(sLimit)));
            // An unknown classification leaves its label blank, a missing start shows seven zeros,
            // and a hyphenated end date is accepted.
            Assert.Equal("09: B04:一般 0000000～R 9. 3.31 ", StrUty.GetLimit(XElement.Parse(
                "<LAC><LimitApplicationCertificateClassification>09</LimitApplicationCertificateClassification><LimitApplicationCertificateClassificationFlag>B04</LimitApplicationCertificateClassificationFlag>"
                + "<LimitApplicationCertificateValidEndDate>2027-03-31</LimitApplicationCertificateValidEndDate></LAC>")));
            Assert.Equal("", StrUty.GetLimit(null));
        }

        [Fact]
        public void GetLimitKouhi_Record()
        {
            // The flag picks the class code and name, and its label fills JyukyushaNo. Real start
            // and end dates get slashes, while the all-nines end date and the long-term date stay
            // raw. The memo is the GetLimit line without its trailing space.
            Kouhi k = StrUty.GetLimitKouhi(XElement.Parse(sLimit));
            Assert.Equal(new[] { "967", "高額ウエオ", "ウ", "2026/01/01", "99999999", "20260301" }, new[] { k.Class, k.Name, k.JyukyushaNo, k.StartDate, k.EndDate, k.ChoukiDate });
            Assert.Equal("01:限度額適用区分認定証 A03:ウ R 8. 1. 1～99999999 長期入院該当年月日:R 8. 3. 1", k.Limit_Memo);

            k = StrUty.GetLimitKouhi(XElement.Parse("<LAC><LimitApplicationCertificateClassificationFlag>B02</LimitApplicationCertificateClassificationFlag><LimitApplicationCertificateValidEndDate>20270331</LimitApplicationCertificateValidEndDate></LAC>"));
            // Without a classification or a start date, the memo begins with the flag and the
            // start date becomes seven zeros.
            Assert.Equal(new[] { "946", "高齢者現役", "", "0000000", "2027/03/31" }, new[] { k.Class, k.Name, k.JyukyushaNo, k.StartDate, k.EndDate });
            Assert.Equal("B02: 0000000～R 9. 3.31", k.Limit_Memo);

            Assert.Equal("", StrUty.GetLimitKouhi(new XElement("LAC")).Limit_Memo);
        }

        [Fact]
        public void GetDataTable_AllOrOneClass()
        {
            Program.Subsidies = new System.Collections.Generic.Dictionary<string, string> { { "51", "P1" }, { "52", "P2" }, { "53", "P1" } };
            Program.SubsidiesName = new System.Collections.Generic.Dictionary<string, string> { { "51", "子ども" }, { "52", "ひとり親" }, { "53", "乳幼児" } };

            var all = StrUty.GetDataTable();
            // The unfiltered table starts with a blank row valued -1, then has one row per code,
            // whose text is the code and name and whose value is the code as an integer.
            Assert.Equal(new object[] { "", -1, "51 子ども", 51, "52 ひとり親", 52, "53 乳幼児", 53 }, all.Rows.Cast<System.Data.DataRow>().SelectMany(r => r.ItemArray));
            var p1 = StrUty.GetDataTable("P1");
            // A class filter drops the blank row and keeps only the codes mapped to that class.
            Assert.Equal(new object[] { "51 子ども", 51, "53 乳幼児", 53 }, p1.Rows.Cast<System.Data.DataRow>().SelectMany(r => r.ItemArray));

            Program.Subsidies["X1"] = "P3";
            // When the only P3 code is X1, which has no name and is not numeric, the test expects
            // a table with no columns rather than an exception.
            Assert.Empty(StrUty.GetDataTable("P3").Columns);
        }

        [Fact]
        public void SetCodesToLabels()
        {
            XDocument Doc(string s) => XDocument.Parse("<r>" + s + "</r>");
            string Values(XDocument d, string sTag) => string.Join("|", d.Descendants(sTag).Select(x => x.Value));

            // The insurer number changes which table is used, so the same segment codes get
            // different labels. Unknown codes get the no-match label, and some labels end with a
            // zero-width space.
            var d1 = StrUty.SetIncomeSegment(Doc("<MedicalSubsidyInsurerNumber>54123456</MedicalSubsidyInsurerNumber><IncomeSegment>1</IncomeSegment><IncomeSegment>5</IncomeSegment><IncomeSegment>Z</IncomeSegment>"));
            Assert.Equal("生活保護|一般所得2（市町村民税7.1万以上25.1万未満）\u200B|該当なし", Values(d1, "IncomeSegment"));
            var d2 = StrUty.SetIncomeSegment(Doc("<MedicalSubsidyInsurerNumber>27123456</MedicalSubsidyInsurerNumber><IncomeSegment>1</IncomeSegment><IncomeSegment>5</IncomeSegment><IncomeSegment>D</IncomeSegment>"));
            Assert.Equal("該当なし|生活保護\u200B|市町村民税所得割非課税世帯", Values(d2, "IncomeSegment"));

            Assert.Equal("不明|該当|非該当|9", Values(StrUty.SetDesignated(Doc("<DesignatedMedicalInstitution>0</DesignatedMedicalInstitution><DesignatedMedicalInstitution>1</DesignatedMedicalInstitution><DesignatedMedicalInstitution>2</DesignatedMedicalInstitution><DesignatedMedicalInstitution>9</DesignatedMedicalInstitution>")), "DesignatedMedicalInstitution"));
            Assert.Equal("別途判断が必要|常に償還払い", Values(StrUty.SetReimbursement(Doc("<IsAlwaysReimbursement>0</IsAlwaysReimbursement><IsAlwaysReimbursement>1</IsAlwaysReimbursement>")), "IsAlwaysReimbursement"));

            // Unknown type codes and an empty dietary cost element become an ideographic space,
            // and the other flags are replaced by their sentence labels.
            var d3 = StrUty.SetMaxCopayment(Doc("<Type>04</Type><Type>23</Type><Type>99</Type><BurdenDefinition>2</BurdenDefinition><IsForFirstVisitOnly>1</IsForFirstVisitOnly><DietaryTherapyCostBurden>3</DietaryTherapyCostBurden><DietaryTherapyCostBurden></DietaryTherapyCostBurden>"));
            Assert.Equal("薬局|あはき|\u3000", Values(d3, "Type"));
            Assert.Equal("医療保険の一部負担金に対する自己負担上限", Values(d3, "BurdenDefinition"));
            Assert.Equal("初診時における一部負担金のみ対象とする", Values(d3, "IsForFirstVisitOnly"));
            Assert.Equal("患者負担あり（全額）|\u3000", Values(d3, "DietaryTherapyCostBurden"));
        }

        [Fact]
        public void WidthAndKana()
        {
            Assert.Equal("ABCﾃｽﾄ", StrUty.GetHankaku("ＡＢＣテスト"));
            // The extra arguments read as a length and a zero-based start: length 2 from index 1
            // gives BC, and start -1 gives the first two characters.
            Assert.Equal("BC", StrUty.GetHankaku("ＡＢＣテスト", 2, 1));
            Assert.Equal("ＡＢＣテスト", StrUty.GetZenkaku("ABCﾃｽﾄ"));
            Assert.Equal("ＡＢ", StrUty.GetZenkaku("ABCﾃｽﾄ", 2, -1));
            Assert.Equal("テスト", StrUty.GetKatakana("てすと"));
            Assert.Equal("てすと", StrUty.GetHiragana("ﾃｽﾄ"));
            Assert.Equal("すと", StrUty.GetHiragana("ﾃｽﾄ", 2, 1));
        }

        [Fact]
        public void ColorsAndFonts()
        {
            Assert.Equal("#FF8000", StrUty.ConvHexColor(Color.FromArgb(255, 128, 0)));
            Color c = StrUty.ConvRgbColor("#0A80ff");
            Assert.Equal(new[] { 10, 128, 255 }, new int[] { c.R, c.G, c.B });
            using (Font f = StrUty.GetFont("Noto Sans CJK JP", 12, true))
            {
                Assert.True(f.Bold);
                Assert.Equal(12, f.Size);
            }
            using (Font f = StrUty.GetFont("Noto Sans CJK JP", 9, false))
            {
                Assert.False(f.Bold);
            }
        }

        [Fact]
        public void NameMask_FirstAndLast()
        {
            // The first and last characters become full-width asterisks, so a two-character name
            // is fully masked, as is a single character.
            Assert.Equal(new[] { "＊田太＊", "＊＊", "＊", "" }, new[] { "山田太郎", "山田", "山", "" }.Select(StrUty.NameMask));
        }

        [Fact]
        public void DouiCopy_CopiesFourFlags()
        {
            var moto = new Shikaku { YakujoDoui = true, SyujutuDoui = false, SinryoDoui = true, KensinDoui = true };
            var saki = new Shikaku { SyujutuDoui = true };
            // All four flags are overwritten, so a true target flag can become false, while a null
            // source leaves the target unchanged.
            StrUty.DouiCopy(moto, saki);
            Assert.Equal(new[] { true, false, true, true }, new[] { saki.YakujoDoui, saki.SyujutuDoui, saki.SinryoDoui, saki.KensinDoui });
            StrUty.DouiCopy(null, saki);
            Assert.True(saki.YakujoDoui);
        }

        [Fact]
        public void DeletePMHXML_DeletesBothFiles()
        {
            File.WriteAllText(Program.sKENMENHTMLFile, "<html/>");
            File.WriteAllText(Program.sPMHXMLFile, "<r/>");
            StrUty.DeletePMHXML();
            Assert.False(File.Exists(Program.sKENMENHTMLFile));
            Assert.False(File.Exists(Program.sPMHXMLFile));
            // A second call with both files gone must not throw.
            StrUty.DeletePMHXML();
        }
    }
}
