/*
 * Builds an ST FOR loop. SetStartExpression also creates the loop variable, which GetLocalVars
 * reports so that it gets declared. A start and a stop expression are required, while the step is
 * optional.
 */
using PELTELOR.ElreVia.Core.LanguageModel;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils
{
	public class ForHelper: IStStatement, IStGeneratorElement
	{
		#region IStGeneratorElement Implementation
		public void Generate(IStGeneratorVisitor vis)
		{
			vis.visit(this);
		}
		#endregion

		#region IStStatement Implementation
		/// <summary>
		/// Example: start ("i", "INT", "0") and stop "10" with no step produce "FOR  i := 0  TO 10
		/// DO", then the body, then "END_FOR;". An absent or empty body is replaced with ";" so the
		/// loop stays syntactically valid.
		/// </summary>
		public string GenerateST()
		{
			StringBuilder sb = new StringBuilder(500);
			
			Debug.Assert(m_stStartExpression != null && m_stStopExpression != null);

			sb.AppendFormat("FOR {0} TO {1} ", m_stStartExpression, m_stStopExpression);
			if( m_stStepExpression != null)
			{
				sb.AppendFormat(" BY {0}", m_stStepExpression);
			}
			sb.Append(" DO\r\n");

			string result = null;
			if( m_ControlledStatements != null)
				result = m_ControlledStatements.GenerateST();

			if (result == null || result.Length == 0)
				result = ";";

            sb.AppendFormat("{0}\r\n", result);

			sb.Append("END_FOR;");
 
			return sb.ToString();
		}

		/// <summary>
		/// The body's locals come first, then the loop counter. m_Var is added even when
		/// SetStartExpression has not been called.
		/// </summary>
		public IEnumerable<VarInfo> GetLocalVars()
		{
			VarInfoList vil = new VarInfoList();
			if (m_ControlledStatements != null)
				vil.AddVarInfos(m_ControlledStatements.GetLocalVars() );

			vil.AddVarInfo(m_Var);
			return vil;
		}
		#endregion

		#region Implementation
		public void SetStartExpression(string stVar, string stType, string stValue)
		{
			m_stStartExpression = string.Format(" {0} := {1} ", stVar, stValue );

			m_Var = new VarInfo();
			m_Var.name = stVar; m_Var.type = stType; m_Var.vartype = Operator.VAR;
		}

		public string StopExpression { set { m_stStopExpression = value; } }
		public string StepExpression{ set { m_stStepExpression = value; } }

		public void SetControlledStatement(IStStatement stmt)
		{
			m_ControlledStatements = stmt;
		}

		public string RunVar{ get { return m_Var.name; } }

		/// <summary>
		/// The body is not copied, so the copy needs SetControlledStatement. m_Var is the same
		/// VarInfo object in both, so a change to it shows in both loops.
		/// </summary>
		public ForHelper Duplicate()
		{
			return new ForHelper() { m_stStartExpression = this.m_stStartExpression, m_stStepExpression = this.m_stStepExpression, m_stStopExpression=this.m_stStopExpression, m_Var = this.m_Var };
		}

		#endregion

		private string m_stStartExpression;
		private string m_stStopExpression;
		private string m_stStepExpression;
		private IStStatement m_ControlledStatements;
		VarInfo m_Var;
    }
}
