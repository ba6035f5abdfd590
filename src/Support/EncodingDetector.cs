using System.Text;

namespace Just_Pinup.Support
{
    /// <summary>
    /// Tells which encoding a text file's bytes are in.
    /// </summary>
    public static class EncodingDetector
    {
        /// <summary>
        /// The encoding whose byte-order mark starts the bytes, or null when none does. The
        /// returned encoding's preamble is that mark, so its length is what to skip.
        /// </summary>
        public static Encoding GetBomEncoding(byte[] bytes)
        {
            if (StartsWith(bytes, 0xEF, 0xBB, 0xBF))
            {
                return new UTF8Encoding(true);
            }
            // FF FE 00 00 also starts with the UTF-16 mark, so UTF-32 is checked first.
            if (StartsWith(bytes, 0xFF, 0xFE, 0x00, 0x00))
            {
                return new UTF32Encoding(false, true);
            }
            if (StartsWith(bytes, 0xFF, 0xFE))
            {
                return new UnicodeEncoding(false, true);
            }
            if (StartsWith(bytes, 0xFE, 0xFF))
            {
                return new UnicodeEncoding(true, true);
            }
            return null;
        }

        /// <summary>
        /// The encoding of bytes with no byte-order mark: UTF-8 when they are valid UTF-8, plain
        /// ASCII included, else Shift_JIS.
        /// </summary>
        public static Encoding GetEncoding(byte[] bytes)
        {
            try
            {
                new UTF8Encoding(false, true).GetCharCount(bytes);
                return new UTF8Encoding(false);
            }
            catch (DecoderFallbackException)
            {
                return Encoding.GetEncoding(932);
            }
        }

        private static bool StartsWith(byte[] bytes, params byte[] mark)
        {
            if (bytes.Length < mark.Length)
            {
                return false;
            }
            for (int i = 0; i < mark.Length; i++)
            {
                if (bytes[i] != mark[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
