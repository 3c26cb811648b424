using System.Collections;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DataSourcesObject
{
	/// <summary>
	/// The program that registers the frames of the application's visualisations (the frame call
	/// tree) with the data sources' frame manager; built late, when the visualisations are known.
	/// </summary>
	internal class DatasourcesLanguageModelLate : DatasourcesLanguagemodelBase
	{
		private readonly IVisualCallTreeNode[] _frameCallTree;

		internal DatasourcesLanguageModelLate(DataSourcesObject dso, LanguageModelHelper lmh, ILanguageModelBuilderHelper lmbh, IProgramBuilder program, IVisualCallTreeNode[] frameCallTree)
			: base(dso, lmh, lmbh, program)
		{
			_frameCallTree = frameCallTree;
		}

		/// <summary>After the data sources' global list (58000).</summary>
		protected override int GlobalInitCallSlot => 59000;

		protected override void DoCreate()
		{
			int nFrameData = 0, nReplacementInfo = 0;
			foreach (IVisualCallTreeNode node in _frameCallTree)
				node.CountFrameData(ref nFrameData, ref nReplacementInfo);

			List<LBHVariable> variables = new List<LBHVariable>();
			Hashtable htStrings = new Hashtable();
			foreach (IVisualCallTreeNode node in _frameCallTree)
				node.FillDeclarations(variables, _lmh, htStrings);
			foreach (LBHVariable variable in variables)
				_program.AddVariableDeclaration(null, VarFlag.Local, variable.Name, variable.Type, variable.InitialValue);
			_program.AddVariableDeclaration(null, VarFlag.Local, "nFrameData", TypeClass.UDInt, _lmbh.Lit(nFrameData));
			_program.AddVariableDeclaration(null, VarFlag.Local, "nReplacementInfo", TypeClass.UDInt, _lmbh.Lit(nReplacementInfo));

			ISequenceStatement2 implementation = _lmh.LMB.CreateSequenceStatement(null);
			foreach (IVisualCallTreeNode node in _frameCallTree)
				node.FillImplementation(implementation, _lmh, htStrings);
			_program.AddStatement(null, implementation);
		}
	}
}
