/*
 * A small cursor scanner: each public method takes the text and an index by ref, consumes
 * characters from that index and leaves it after what was read, so calls can be chained over one
 * string. Character-class reads go through While with a predicate; Const and EOS throw
 * System.Exception with a localized message when the text does not match.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
    public static class Parse
    {
        private delegate bool CharPredicate(char c);

        /// <summary>
        /// A linear search; with an empty st it returns false for every character.
        /// </summary>
        private static bool OneOf(char c, string st)
        {
            for (int i = 0; i != st.Length; ++i)
            {
                if (c == st[i])
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Reads from idx until the end of the string or the first character failing pred; if idx
        /// is already at or past the end it returns an empty string. The assert only traces.
        /// </summary>
        private static string While(string st, ref int idx, CharPredicate pred)
        {
            System.Diagnostics.Trace.Assert(idx >= 0);
            if (idx >= st.Length)
                return "";
            StringBuilder sb = new StringBuilder();
            while (idx != st.Length && pred(st[idx]))
            {
                sb.Append(st[idx]);
                ++idx;
            }
            return sb.ToString();
        }

        // Liest Zeichen ein, wie lange wie sie nicht in stDelims vorkommen. 
        public static string WhileNotOf(string st, ref int idx, string stDelims)
        {
            return While(st, ref idx, delegate(char c)
            {
              return !OneOf(c, stDelims);
            });
        }

        // Liest Zeichen ein, wie lange wie sie in stDelims vorkommen. 
        public static string WhileOf(string st, ref int idx, string stDelims)
        {
          return While(st, ref idx, delegate(char c)
          {
            return OneOf(c, stDelims);
          });
        }

        // Zerteilt eine Liste aus strings die durch eines der stDelims getrennt sind
        public static List<string> List(string st, ref int idx, string stDelims)
        {
            System.Diagnostics.Trace.Assert(idx >= 0);
            List<string> lst = new List<string>();
            // Each element is a run of non-delimiters, then any run of delimiters is skipped.
            // Example with ",": "a,,b" gives ["a","b"], ",a" gives ["","a"] because the first run
            // is empty, and "a," gives ["a"].
            while (idx < st.Length)
            {             
                string s = WhileNotOf(st, ref idx, stDelims);
                lst.Add(s);
                WhileOf(st, ref idx, stDelims);
            }
            return lst;
        }

        // Liest stConst
        #region Const
        public static string Const(string st, ref int idx, string stConst)
        {
            System.Diagnostics.Trace.Assert(idx >= 0);
            int i;
            // The loop also stops at the end of st; on a mismatch idx has already moved past the
            // matched prefix.
            for (i = 0; idx != st.Length && i != stConst.Length; ++i)
            {
                if (st[idx] != stConst[i])
                    throw new System.Exception(string.Format(Strings.FB_ParseExpected, stConst));
                ++idx;
            }
            // Catches text that ends early: st "ab" with stConst "abc" matches two characters,
            // stops at the end with i = 2, and throws.
            if (i != stConst.Length)
                throw new System.Exception(string.Format(Strings.FB_ParseExpected, stConst));
            return stConst;
        }
        #endregion

        // Prüft auf Ende von idx.
        #region EOS
        public static void EOS(string st, ref int idx)
        {
            // Only checks the position and never moves idx.
            if (idx != st.Length)
                throw new System.Exception(Strings.FB_ParseExpectedEOS);
        }
        #endregion

    }
}
