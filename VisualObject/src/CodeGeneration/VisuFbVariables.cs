/*
 * Holds the names of variables used in generated visualisation FB code, and builds the
 * per-instance name of the nested mouse-down variable.
 */
using System;
using System.Diagnostics;
using System.Text;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	internal static class VisuFbVariables
	{
		internal const string INTERFACEARRAY = "IElemArray";
		internal const string ELEMIDARRAY = "ElemIdArray";
		internal const string INPUTINSTANCE = "GenInp";
		internal const string INIT_ELEMINFOVAR = "_visu_elementinfo_locvar";
		internal const string HANDLEMOUSEDOWN_VISU_ARRAY = "HandleMousedownInfoToplevel";
		private const string HANDLEMOUSEDOWN_NESTEDPREFIX_ARRAY = "HandleMousedownInfoNested";

		/// <summary>
		/// Keeps only letters and digits, so "Visu.Elem_1" gives
		/// "HandleMousedownInfoNestedVisuElem1". Instance names such as "a_b" and "ab" give the
		/// same name. Char.IsLetterOrDigit also accepts non-ASCII letters.
		/// </summary>
		internal static string HandleMouseDownNestedVariable (string orgInstanceName)
		{
			Debug.Assert (orgInstanceName != null, "orgInstanceName != null");
			StringBuilder sb = new StringBuilder (HANDLEMOUSEDOWN_NESTEDPREFIX_ARRAY);
			foreach (char ch in orgInstanceName)
			{
				if (Char.IsLetterOrDigit (ch))
				{
					sb.Append (ch);
				}
			}
			return sb.ToString ();
		}
	}
}
