// Stand-in for the IDE platform: splits a text into pieces of a length (for tooltips of long comments).
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Utilities
{
    public static class StringSplitting
    {
        /// <summary>The pieces of the text, each as long as given except the last.</summary>
        public static IEnumerable<string> Split(this string st, int nLength)
        {
            for (int i = 0; i < st.Length; i += nLength)
                yield return st.Substring(i, System.Math.Min(nLength, st.Length - i));
        }
    }
}
