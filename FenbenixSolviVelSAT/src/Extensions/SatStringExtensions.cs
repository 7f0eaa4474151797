/*
 * Extension helpers that shape strings into fixed-width fields and gzip-compress text to bytes and
 * back. FormatNumberField strips every non-digit before it pads or cuts. Compress and Decompress
 * both use UTF-8, so decompressing a Compress result gives back the same text.
 */
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;

namespace Fenbenix.SolviVel.SAT.Extensions
{
    public static class SatStringExtensions
    {
        /// <summary>
        /// Null becomes empty, so the result is then all zeros. For example, "12-3" with maxLength
        /// 5 gives "00123", and "1234567" with 5 keeps the leftmost "12345".
        /// </summary>
        public static string FormatNumberField(this string text, int maxLength)
        {
            text = (text ?? string.Empty).NumbersOnly();

            return text.Length > maxLength ? text.Substring(0, maxLength) : text.PadLeft(maxLength, '0');
        }

        /// <summary>
        /// Longer text is cut to its first maxLength characters and shorter text is left unpadded;
        /// null becomes an empty string.
        /// </summary>
        public static string FormatTextField(this string text, int maxLength) => (text ?? string.Empty).Length > maxLength
            ? (text ?? string.Empty).Substring(0, maxLength)
            : (text ?? string.Empty);

        public static bool HasContent(this string text) => text.HasContent(1);

        /// <summary>
        /// The length is measured after Trim, so null or whitespace-only text has no content.
        /// </summary>
        public static bool HasContent(this string text, int minLength) => text != null && text.Trim().Length >= minLength;

        public static string NumbersOnly(this string text) => Regex.Replace(text, "[^\\d]", string.Empty);

        public static byte[] Compress(this string str)
        {
            var bytes = Encoding.UTF8.GetBytes(str);

            using (var ms = new MemoryStream(bytes))
            using (var c = new MemoryStream())
            {
                // The GZip stream must be disposed before c.ToArray, because closing it writes the
                // final compressed block and trailer into c.
                using (var compress = new GZipStream(c, CompressionMode.Compress))
                {
                    var buffer = new byte[4096];
                    int numRead;
                    while ((numRead = ms.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        compress.Write(buffer, 0, numRead);
                    }
                }

                return c.ToArray();
            }
        }

        public static string Decompress(this byte[] bytes)
        {
            using (var ms = new MemoryStream(bytes))
            using (var decompress = new GZipStream(ms, CompressionMode.Decompress))
            using (var reader = new StreamReader(decompress, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
