/*
 * Checks EncodingDetector. Each byte-order mark gives its code page, with that mark as the
 * preamble. Bytes with no mark give null. Unmarked bytes decode as UTF-8 when they are valid and
 * as code page 932 otherwise.
 */
using System.Linq;
using System.Text;
using Just_Pinup.Support;
using NUnit.Framework;

namespace Just_Pinup.Tests
{
    [TestFixture]
    public class EncodingDetectorTests
    {
        [TestCase(new byte[] { 0xEF, 0xBB, 0xBF }, 65001)]
        [TestCase(new byte[] { 0xFF, 0xFE, 0x00, 0x00 }, 12000)]
        [TestCase(new byte[] { 0xFF, 0xFE }, 1200)]
        [TestCase(new byte[] { 0xFE, 0xFF }, 1201)]
        public void EachMarkGivesItsEncodingWithThatMarkAsPreamble(byte[] mark, int codePage)
        {
            // Bytes follow each mark, so a mark that matches only a prefix is tested against
            // longer input. For FF FE the input is FF FE 41 00 00 00; the third byte is 41, not
            // 00, so UTF-16 is chosen over UTF-32.
            Encoding encoding = EncodingDetector.GetBomEncoding(mark.Concat(new byte[] { 0x41, 0, 0, 0 }).ToArray());

            Assert.AreEqual(codePage, encoding.CodePage);
            // The preamble equals the mark, and its length is what ReadKeptMemo skips.
            CollectionAssert.AreEqual(mark, encoding.GetPreamble());
        }

        [Test]
        public void NoMarkGivesNull()
        {
            Assert.IsNull(EncodingDetector.GetBomEncoding(Encoding.UTF8.GetBytes("メモ")));
            // A single FF is shorter than every mark, so StartsWith rejects it on length.
            Assert.IsNull(EncodingDetector.GetBomEncoding(new byte[] { 0xFF }));
        }

        [TestCase("plain ascii")]
        [TestCase("日本語のメモ")]
        public void ValidUtf8IsUtf8(string text)
        {
            Assert.AreEqual(65001, EncodingDetector.GetEncoding(Encoding.UTF8.GetBytes(text)).CodePage);
        }

        [Test]
        public void ShiftJisTextIsShiftJisAndDecodesBack()
        {
            // These Shift_JIS bytes are invalid as UTF-8, so the strict decoder throws and
            // GetEncoding falls back to 932.
            byte[] bytes = Encoding.GetEncoding(932).GetBytes("日本語のメモ");

            Encoding encoding = EncodingDetector.GetEncoding(bytes);

            Assert.AreEqual(932, encoding.CodePage);
            Assert.AreEqual("日本語のメモ", encoding.GetString(bytes));
        }
    }
}
