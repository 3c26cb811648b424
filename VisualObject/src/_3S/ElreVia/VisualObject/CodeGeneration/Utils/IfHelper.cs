/*
 * Builds an ST IF statement with optional ELSIF and ELSE branches. Each ELSIF branch is itself an
 * IfHelper rendered without END_IF and prefixed with "ELS", which turns its "IF c THEN" into
 * "ELSIF c THEN". The condition and IfStatements must be set before generating.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

using PELTELOR.ElreVia.Core.LanguageModel; // for visual source position
namespace PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils
{
	public class IfHelper: IStStatement
	{
        #region IStStatement Members

        public string GenerateST()
		{
			StringBuilder sb = new StringBuilder(300);
			Debug.Assert( m_stCondition != null && m_IfStatement != null);
			sb.AppendFormat("IF {0} THEN\r\n", m_stCondition);
			sb.AppendFormat("{0}\r\n", m_IfStatement.GenerateST() );

			foreach( IfHelper ifh in m_ElseIfStatements)
			{
				// This permanently changes the nested helper, so if the same IfHelper is also
				// rendered on its own afterwards it has no END_IF.
				ifh.GenerateEndIf = false;
                sb.AppendFormat("ELS{0}\r\n", ifh.GenerateST());
			}

			if( m_ElseStatement != null)
            {
                sb.AppendFormat("ELSE\r\n{0}\r\n", m_ElseStatement.GenerateST());
			}

			if( m_bGenerateEndIf)
				sb.Append("END_IF;");

			return sb.ToString();
		}

		/// <summary>
		/// Collects locals from every branch. The nested else-if helpers add their own branches
		/// recursively.
		/// </summary>
		public IEnumerable<VarInfo> GetLocalVars()
		{
			VarInfoList vil = new VarInfoList();
			vil.AddVarInfos(m_IfStatement.GetLocalVars());

			foreach (IfHelper ifh in m_ElseIfStatements)
			{
				vil.AddVarInfos(ifh.GetLocalVars());
			}

			if (m_ElseStatement != null)
				vil.AddVarInfos(m_ElseStatement.GetLocalVars());

			return vil;
		}

		#endregion

		#region IStGeneratorElement Implementation
		public void Generate(IStGeneratorVisitor vis)
		{
			vis.visit(this);
		}
		#endregion

		public string Condition{ set { m_stCondition = value; } }
		/// <summary>
		/// Defaults to true. It is turned off only for helpers rendered as ELSIF branches.
		/// </summary>
		public bool GenerateEndIf{ set { m_bGenerateEndIf = value; } }
		public IStStatement ElseStatement{ set { m_ElseStatement = value; } }
		public IStStatement IfStatements{ set { m_IfStatement = value; } }

		public void AddElseIf(IfHelper ifh)
		{
			m_ElseIfStatements.Add(ifh);
		}

		#region Members
		private IStStatement m_IfStatement;
		private bool m_bGenerateEndIf = true;
		private IStStatement m_ElseStatement;
		private ArrayList m_ElseIfStatements =  new ArrayList();
		private string m_stCondition;
		#endregion
	}
}
