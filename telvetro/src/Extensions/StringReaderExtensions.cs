/*
 * Reads fixed-width text fields from a StringReader, in the same layout that the StringBuilder
 * helpers write.
 */
namespace telvetro.Extensions
{
    public static class StringReaderExtensions
    {
        public static string ReadTrimEnd(this StringReader reader, int length)
        {
            char[] buffer = new char[length];
            // Near the end of the text, Read may return fewer than length characters, and only
            // those are kept.
            int rc = reader.Read(buffer);
            string s = new string(buffer, 0, rc);
            return s.TrimEnd();
        }
        public static void Skip(this StringReader reader, int length)
        {
            for (int i = 0; i < length; i++)
            {
                // Reading past the end returns -1 and has no effect.
                reader.Read();
            }
        }
        public static int ReadInt32(this StringReader reader, int length)
        {
            if (int.TryParse(reader.ReadTrimEnd(length), out var value))
            {
                return value;
            }
            // A blank field or one that cannot be parsed gives 0, the same value as a real zero.
            return 0;
        }
    }
}
