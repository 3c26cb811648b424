using System;
using System.Text;
using System.Diagnostics;
using System.Globalization;

namespace PELTELOR.ElreVia.CAMObject
{
	internal static class Pragma
	{
		public static string Pos(long lPos)
		{
			// Invariant formatting keeps the number culture-neutral, for example position 1234
			// gives {p 1234}.
			return "{p " + lPos.ToString(NumberFormatInfo.InvariantInfo) + "}";
		}

		public static string MessageGuid(Guid gdObj)
		{
			return string.Format(NumberFormatInfo.InvariantInfo, "{{messageguid '{0}'}}", gdObj);
		}

		public static string FullPos(Guid gdObj, long lPos)
		{
			return MessageGuid(gdObj) + Pos(lPos);
		}

		/// <summary>
		/// Creates a message pragma which is shown during precompile and compile.
		/// </summary>
		public static string Message(Msg msg)
		{
			// Any severity not handled below triggers Debug.Fail and keeps this "error" default.
			string stSeverity = "error";
			switch (msg.Severity)
			{
				case Msg.ESeverity.ERROR:
					stSeverity = "error";
					break;
				case Msg.ESeverity.WARNING:
					stSeverity = "warning";
					break;
				case Msg.ESeverity.INFO:
					stSeverity = "info";
					break;
				default:
					Debug.Fail("not implemented");
					break;
			}
			string stFormat = "{0}\n{{{1} '{2}' show_precompile show_compile}}\n";
			return string.Format(NumberFormatInfo.InvariantInfo, stFormat, FullPos(msg.ObjectGuid, msg.Position), stSeverity, STEscape(msg.Text));
		}

		/// <summary>
		/// Escapes '$' and quote characters for use inside a string literal.
		/// </summary>
		public static string STEscape(string st)
		{
			// Each $ or single quote gets a $ in front of it, so it's $5 becomes it$'s $$5.
			StringBuilder sb = new StringBuilder(st.Length);
			foreach (char ch in st)
			{
				if (ch == '$' || ch == '\'')
				{
					sb.Append("$");
				}
				sb.Append(ch);
			}
			return sb.ToString();
		}
	}
}
