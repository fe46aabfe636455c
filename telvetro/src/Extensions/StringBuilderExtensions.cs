/*
 * Builds fixed-width text records. Each helper writes exactly `length` spaces when its value is
 * null, and otherwise writes the value padded or cut to the field size. Hex and Base64 fields
 * first turn the bytes into text and then reuse AppendSpace.
 */
using System.Text;

namespace telvetro.Extensions
{
    internal static class StringBuilderExtensions
    {
        /// <summary>
        /// Length counts bytes in the given encoding, not characters. For example, "中文" is six
        /// bytes in UTF-8, so with length 4 only "中" (three bytes) fits, and one space is added
        /// after it.
        /// </summary>
        public static StringBuilder AppendSpace(this StringBuilder sb, string? value, int length, Encoding encoding)
        {
            if (string.IsNullOrEmpty(value))
            {
                for (int i = 0; i < length; i++)
                {
                    sb.Append(' ');
                }

                return sb;
            }

            var byteCount = encoding.GetByteCount(value);

            if (byteCount == length)
            {
                sb.Append(value);
            }
            else if (byteCount > length)
            {
                byteCount = 0;
                // The loop ends with the empty prefix, so if no other prefix fits, byteCount is 0
                // and the whole field is spaces.
                for (int i = value.Length - 1; i >= 0; i--)
                {
                    // Walks backwards from the longest prefix, one character at a time, and keeps
                    // the first one whose byte count fits.
                    byteCount = encoding.GetByteCount(value.AsSpan(0, i));
                    if (byteCount <= length)
                    {
                        sb.Append(value, 0, i);
                        break;
                    }
                }

                for (int i = 0; i < (length - byteCount); i++)
                {
                    sb.Append(' ');
                }
            }
            else
            {
                sb.Append(value);
                // Padding assumes that one space is one byte, which holds for UTF-8.
                for (int i = 0; i < (length - byteCount); i++)
                {
                    sb.Append(' ');
                }
            }

            return sb;
        }

        public static StringBuilder AppendSpace(this StringBuilder sb, string? value, int length)
        {
            return AppendSpace(sb, value, length, Encoding.UTF8);
        }

        /// <summary>
        /// Writes a number as zero-padded digits with an implied decimal point. For example, 12.345
        /// with precision 2 becomes 1234.5, which Math.Round by default rounds to the even 1234,
        /// and D6 then gives "001234". A value too wide for the field is not cut, and a value
        /// outside the int range makes Convert.ToInt32 throw.
        /// </summary>
        public static StringBuilder AppendDecimal(this StringBuilder sb, decimal? value, int length, int precision)
        {
            if (value is null)
            {
                for (int i = 0; i < length; i++)
                {
                    sb.Append(' ');
                }

                return sb;
            }

            var scaled = Convert.ToInt32(Math.Round(value.Value * (decimal)Math.Pow(10, precision), 0));

            sb.AppendFormat($"{{0:D{length}}}", scaled);

            return sb;
        }

        public static StringBuilder AppendHex(this StringBuilder sb, byte[]? value, int length)
        {
            if (value is null)
            {
                for (int i = 0; i < length; i++)
                {
                    sb.Append(' ');
                }

                return sb;
            }

            // Convert.ToHexString writes two uppercase characters per byte, all single-byte in
            // UTF-8, so the field is cut or padded by whole characters.
            var hex = Convert.ToHexString(value);
            return sb.AppendSpace(hex, length);
        }

        public static StringBuilder AppendBase64(this StringBuilder sb, byte[]? value, int length)
        {
            if (value is null)
            {
                for (int i = 0; i < length; i++)
                {
                    sb.Append(' ');
                }

                return sb;
            }

            var base64 = Convert.ToBase64String(value);
            return sb.AppendSpace(base64, length);
        }
    }
}
