// Stand-in for the IDE platform: the string builder of the platform's collection library.
using System.Text;

namespace PELTELOR.ElreVia.Utilities
{
    public class LStringBuilder
    {
        private readonly StringBuilder _sb;

        public LStringBuilder()
        {
            _sb = new StringBuilder();
        }

        public LStringBuilder(string st)
        {
            _sb = new StringBuilder(st);
        }

        public int Length => _sb.Length;

        public LStringBuilder Append(object value)
        {
            _sb.Append(value);
            return this;
        }

        public LStringBuilder AppendLine() => AppendLine(string.Empty);

        public LStringBuilder AppendLine(string st)
        {
            _sb.AppendLine(st);
            return this;
        }

        public LStringBuilder AppendFormat(string stFormat, params object[] args)
        {
            _sb.AppendFormat(stFormat, args);
            return this;
        }

        public LStringBuilder Insert(int nIndex, string st)
        {
            _sb.Insert(nIndex, st);
            return this;
        }

        public LStringBuilder Remove(int nIndex, int nLength)
        {
            _sb.Remove(nIndex, nLength);
            return this;
        }

        public override string ToString() => _sb.ToString();
    }
}
