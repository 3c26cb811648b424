// Stand-in for the IDE platform: word and white-space helpers of the text editors. A word is made of
// letters, digits and underscores (and the extra characters given).
namespace PELTELOR.ElreVia.Utilities
{
    public static class TextUtilities
    {
        private static bool IsWordChar(char c, char[] extra) => char.IsLetterOrDigit(c) || c == '_' || (extra != null && System.Array.IndexOf(extra, c) >= 0);

        public static int FindWordStart(string stLine, int nOffset, char[] extra = null)
        {
            int i = System.Math.Min(nOffset, stLine.Length);
            while (i > 0 && IsWordChar(stLine[i - 1], extra))
                i--;
            return i;
        }

        public static int FindWordEnd(string stLine, int nOffset, char[] extra = null)
        {
            int i = System.Math.Max(0, nOffset);
            while (i < stLine.Length && IsWordChar(stLine[i], extra))
                i++;
            return i;
        }

        public static int GetLeadingWhitespace(string stLine)
        {
            int i = 0;
            while (i < stLine.Length && char.IsWhiteSpace(stLine[i]))
                i++;
            return i;
        }

        public static int GetTrailingWhitespace(string stLine)
        {
            int i = 0;
            while (i < stLine.Length && char.IsWhiteSpace(stLine[stLine.Length - 1 - i]))
                i++;
            return i;
        }
    }
}
