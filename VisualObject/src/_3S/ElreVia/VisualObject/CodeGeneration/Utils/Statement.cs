/*
 * Holds one ST statement as text, together with any locals it needs. The constructor makes sure
 * the text ends with ';', and the parameterless constructor gives the empty statement ";".
 * Variables added with AddVariable are returned by GetLocalVars.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils
{
	public class Statement: IStStatement
	{
		public Statement(string stmt)
		{
			m_stStmt = stmt;
			// "x := 1" becomes "x := 1;". The TheStatement setter does not apply this rule.
			if (!m_stStmt.EndsWith(";"))
				m_stStmt += ';';
		}

		public Statement()
		{
			m_stStmt = ";";
		}

		#region IElementImplementation Members

		public void Generate(IStGeneratorVisitor vis)
		{
			vis.visit(this);
		}

		#endregion

		#region IStStatement Members

		public string GenerateST()
		{
			return m_stStmt;
		}

		public IEnumerable<VarInfo> GetLocalVars()
		{
			return m_vil;
		}

		public string TheStatement { get { return m_stStmt; } set { m_stStmt = value; } }

		#endregion

		public void AddVariable(string stName, string stType)
		{
			VarInfo v = new VarInfo();
			v.name = stName; v.type = stType; v.vartype = ElreVia.Core.LanguageModel.Operator.VAR;
			m_vil.AddVarInfo( v );
		}

		private string m_stStmt;
		VarInfoList m_vil = new VarInfoList();
	}
}
