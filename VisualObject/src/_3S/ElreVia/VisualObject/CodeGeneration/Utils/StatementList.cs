/*
 * An ordered sequence of statements. GenerateST puts each child on its own CRLF-terminated line.
 * Generate visits every child separately rather than the list as a whole. Assignments are indexed
 * by variable name, so SetAssignmentValue can rewrite an earlier assignment in place instead of
 * appending another one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
namespace PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils
{
	public class StatementList: IStStatement
	{
		#region IElementImplementation Members
		public void Generate(IStGeneratorVisitor vis)
		{
			foreach (IStStatement stmt in m_Statements)
				stmt.Generate(vis);
		}
	
		#endregion
		#region IStStatement Members
		public string GenerateST()
		{
			// The product is only an initial capacity, so an empty list just starts with capacity
			// 0.
			StringBuilder sb = new StringBuilder(Heuristics.AvgStatementLength * m_Statements.Count );
			foreach (IStStatement stmt in m_Statements)
			{
				sb.AppendFormat("{0}\r\n", stmt.GenerateST() );
			}
			return sb.ToString();
		}

		/// <summary>
		/// The list's own variables come first, then each child's in statement order.
		/// </summary>
		public IEnumerable<VarInfo> GetLocalVars()
		{
			VarInfoList vil = new VarInfoList();

			vil.AddVarInfos( m_vil );
			
			foreach (IStStatement stmt in m_Statements)
			{
				vil.AddVarInfos(stmt.GetLocalVars());
			}
			return vil;
		}
		#endregion

        public void AddStatement(string st)
		{
			m_Statements.Add(new Statement(st));
		}
		public void AddStatement(IStStatement stmt )
		{
			m_Statements.Add(stmt);
		}

        public void InsertStatement(string st, int iPos)
		{
			m_Statements.Insert(iPos, new Statement(st));
		}

		public void AddStatement( string st, VisualSourcePosition pos )
		{
			string ignoredFirstLastNeuteral = st;
			if (pos != null)
			{
				ignoredFirstLastNeuteral = string.Format("{0}\n{1}", pos.PositionPragma, st);
			}

			AddStatement(ignoredFirstLastNeuteral);
		}
		public void AddAssignment(string stVariable, string stValue)
		{
			Statement stmt = new Statement( stVariable + " := " + stValue + ";");
			// The indexer replaces any earlier mapping, so when a variable is assigned twice only
			// the later statement can be rewritten.
			this.m_htAssignments[ stVariable ] = stmt;
			m_Statements.Add( stmt );
		}

		public void AddVariable( string stName, string stType  )
		{
			VarInfo v = new VarInfo();
			v.name = stName; v.type = stType; v.vartype = ElreVia.Core.LanguageModel.Operator.VAR;
			m_vil.AddVarInfo( v );
		}

		public void SetAssignmentValue(string stVariable, string stValue)
		{
			if (this.m_htAssignments.ContainsKey(stVariable))
			{
				Statement stmt = m_htAssignments[stVariable] as Statement;
				Debug.Assert(stmt != null);

				// The statement keeps its position. The trailing "\n" plus GenerateST's CRLF
				// leaves an extra line break.
				stmt.TheStatement = stVariable + " := " + stValue + ";\n";
			}
			else
				AddAssignment(stVariable, stValue);
		}

		#region Variables
		private ArrayList m_Statements = new ArrayList();
		private Hashtable m_htAssignments = new Hashtable();
		private VarInfoList m_vil = new VarInfoList();
		#endregion
	}
}
