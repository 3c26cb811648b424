using System.Collections;
using System.Text;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils
{
	#region VarInfo
	public class VarInfo
	{
		public Operator vartype;
		public string	type;
		public string	name;
		public string	initvalue;
		public bool		constant;
		public string   stError;
		public VisualSourcePosition sourceposition;
		public string address = null;

		/// <summary>
		/// Operators not listed here get placeholder text instead of a section keyword.
		/// </summary>
		public static string GetVarTypeString(Operator vt)
		{
			switch (vt)
			{
				case Operator.VAR: return "VAR";
				case Operator.VAR_IN_OUT: return "VAR_IN_OUT";
				case Operator.VAR_STAT: return "VAR_STAT";
				case Operator.VAR_TEMP: return "VAR_TEMP";
				case Operator.VAR_INPUT: return "VAR_INPUT";
				case Operator.VAR_OUTPUT: return "VAR_OUTPUT";
				case Operator.VAR_GLOBAL: return "VAR_GLOBAL";
			}
			return "VAR_NOT_YET_DEFINED_IN_VARINFO";
		}

		public static string GetVarTypeString( Operator vt, bool bConstant )
		{
			string retval = GetVarTypeString(vt);
			if (bConstant) retval += " CONSTANT";
			return retval;
		}


		public Hashtable attributes = new CaseInsensitiveHashtable();

		/// <summary>A VAR variable of the type.</summary>
		public static VarInfo Create(string stName, string stType)
		{
			return new VarInfo { vartype = Operator.VAR, name = stName, type = stType };
		}

		/// <summary>The variable starts with its members set: "(a := 1, b := 2)".</summary>
		public void SetInputAssignments(IAssignmentExpression[] assignments)
		{
			// The assignments are joined with ", " inside parentheses and used as the initial
			// value.
			initvalue = "(" + string.Join(", ", System.Linq.Enumerable.Select(assignments, a => a.ToString())) + ")";
		}

		public string GetDeclaration()
		{
			return GetDeclaration(false);
		}

		/// <summary>
		/// Example: name "x", type "INT", init "5", no address, not forced gives " x  : INT := 5;".
		/// The double space comes from the empty address. A forced reference prefixes "REFERENCE TO
		/// " and keeps the initializer only when LT_V33_2_0 is true.
		/// </summary>
		public string GetDeclaration(bool bForcedReference)
		{
			StringBuilder sb = new StringBuilder(200);

			if (sourceposition != null)
			{
				sb.AppendFormat("{0}\r\n", sourceposition.PositionPragma);
			}
		
			bool bCanBeDeclaredWithInitializationWithReferenceTo = !bForcedReference || CompilerVersions.LT_V33_2_0;

			// A set error replaces the whole declaration, including attributes, and no ';' is
			// added in that case.
			if (stError != null && stError.Length > 0)
			{
				sb.AppendFormat("{{error '{0}'}}", stError);
			} else
			{
				foreach (DictionaryEntry de in attributes)
				{
					if (de.Value == null)
					{
						sb.AppendFormat("{{attribute '{0}'}}\r\n", de.Key );
					} else
					{
						sb.AppendFormat("{{attribute '{0}' := '{1}'}}\r\n", de.Key, de.Value);
					}
					
				}

				string dataType = bForcedReference ? "REFERENCE TO " : "";
				dataType += type;
				if (bCanBeDeclaredWithInitializationWithReferenceTo && !string.IsNullOrEmpty(initvalue))
					sb.AppendFormat(" {0} {1} : {2} := {3}",this.name, OptionalAddress, dataType, initvalue);
				else 
					sb.AppendFormat(" {0} {1} : {2}", this.name, OptionalAddress, dataType);
				
       
				if (!sb.ToString().EndsWith(";")) 
					sb.Append(';');
			}
			return sb.ToString();
		}

		string OptionalAddress
		{
			get
			{
				// With an address, " AT " plus the address is placed between the name and the
				// type.
				if (address == null) return "";
				return " AT " + address;
			}
		}
  
	}
	#endregion
	#region VarInfoList
	public class VarInfoList: IEnumerable<VarInfo>
	{
		public void AddVarInfo( VarInfo var )
		{
			m_lstVariables.Add(var);
		}

		/// <summary>
		/// A null argument is ignored instead of throwing.
		/// </summary>
		public void AddVarInfos(IEnumerable<VarInfo> via)
		{
			if (via != null)
			{
				foreach (VarInfo var in via)
				{
					AddVarInfo(var);
				}	
			}
		}

		List<VarInfo> m_lstVariables = new List<VarInfo>();

		// Implementation of IEnumerable
		public System.Collections.IEnumerator GetEnumerator()
		{	
			return m_lstVariables.GetEnumerator();			
		}
		// Implementation of IEnumerable<VarInfo>
		System.Collections.Generic.IEnumerator<VarInfo> System.Collections.Generic.IEnumerable<VarInfo>.GetEnumerator()
		{
			return m_lstVariables.GetEnumerator();
		}

		/// <summary>
		/// The copy gets its own list but shares the same VarInfo objects.
		/// </summary>
		internal  VarInfoList Clone()
		{
			VarInfoList viClone = new VarInfoList();
			viClone.AddVarInfos(this);
			return viClone;
		}
	}
	#endregion
}
