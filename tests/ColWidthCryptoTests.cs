/*
 * Checks that ColWidth saves and restores the column widths of ListView and DataGridView, and that
 * CryptoHelper decrypts raw AES. The Encrypt helper builds Base64 ciphertext without padding, so
 * the decrypted bytes can be compared directly with the plaintext.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace PublicExpense.Tests
{
    public class ColWidthCryptoTests
    {
        [Fact]
        public void ColWidth_ListViewSaveAndRestore()
        {
            using (var lv = new ListView())
            {
                lv.Columns.Add("氏名", 120);
                lv.Columns.Add("", 50);
                lv.Columns.Add("番号", 80);
                // A column with an empty header reads back as 0 rather than its real width.
                Assert.Equal(new[] { 120, 0, 80 }, ColWidth.GetWidth(lv));

                ColWidth.SetWidth(lv, new[] { 60, 70, 90, 100 });
                Assert.Equal(new[] { 60, 70, 90 }, lv.Columns.Cast<ColumnHeader>().Select(c => c.Width));
            }
        }

        [Fact]
        public void ColWidth_DataGridViewWithCheckColumn()
        {
            using (var dgv = new DataGridView())
            {
                dgv.Columns.Add("chk", "選択");
                dgv.Columns.Add("a", "A");
                dgv.Columns.Add("b", "B");
                // The third argument applies to the first, check column: it takes that width and
                // loses its header text, and the listed widths shift one column right, so 130 is
                // dropped.
                ColWidth.SetWidth(dgv, new[] { 110, 120, 130 }, 30);
                Assert.Equal(new[] { 30, 110, 120 }, ColWidth.GetWidth(dgv));
                Assert.Equal("", dgv.Columns[0].HeaderText);

                // With fewer widths than columns, the remaining columns keep their widths.
                ColWidth.SetWidth(dgv, new[] { 40, 50 });
                Assert.Equal(new[] { 40, 50, 120 }, ColWidth.GetWidth(dgv));
            }
        }

        const string sKey = "000102030405060708090a0b0c0d0e0f101112131415161718191A1B1C1D1E1F";
        const string sIV = "1234567890abcdef";

        static string Encrypt(byte[] plain)
        {
            using (Aes aes = Aes.Create())
            {
                // The round trip passes only if DecryptAesRaw turns the hex string sKey into these
                // same 32 bytes.
                aes.Key = Enumerable.Range(0, 32).Select(i => (byte)i).ToArray();
                aes.IV = Encoding.UTF8.GetBytes(sIV);
                aes.Padding = PaddingMode.None;
                return Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        [Fact]
        public void DecryptAesRaw_RoundTrip()
        {
            byte[] plain = Encoding.UTF8.GetBytes("受付番号0001と患者情報ABCDEFGHIJ");
            // With PaddingMode.None the input must be whole 16-byte blocks, so the 41 UTF-8 bytes
            // are zero-filled to 48.
            Array.Resize(ref plain, 48);
            Assert.Equal(plain, CryptoHelper.DecryptAesRaw(Encrypt(plain), sKey, sIV));
            Assert.Equal(new byte[] { 0x0a, 0xff, 0x10 }, CryptoHelper.HexToBytes("0aFF10"));
        }

        [Fact]
        public void DecryptAesRaw_BadInputThrows()
        {
            string sCipher = Encrypt(new byte[16]);
            // A short IV, a key missing its first byte, and ciphertext that is not a whole block
            // must each throw.
            Assert.ThrowsAny<Exception>(() => CryptoHelper.DecryptAesRaw(sCipher, sKey, "short"));
            Assert.ThrowsAny<Exception>(() => CryptoHelper.DecryptAesRaw(sCipher, sKey.Substring(2), sIV));
            Assert.ThrowsAny<Exception>(() => CryptoHelper.DecryptAesRaw(Convert.ToBase64String(new byte[20]), sKey, sIV));
        }
    }
}
