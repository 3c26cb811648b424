using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.DataSourcesObject
{
	/// <summary>
	/// Builds the language model of the data-sources object: its programs and variable lists, and
	/// the names of the Datasources library (namespace "Datasources") and of its symbol library
	/// ("SymbolicVarsBase").
	/// </summary>
	internal class LanguageModelHelper
	{
		private const string DATASOURCES_NAMESPACE = "Datasources";
		private const string SYMBOLICVARS_NAMESPACE = "SymbolicVarsBase";

		private readonly Guid _objectGuid;

		internal LanguageModelHelper(ILanguageModelBuilder6 builder, int nProjectHandle, Guid objectGuid)
		{
			LMB = builder;
			_objectGuid = objectGuid;
			LMBH = new LanguageModelBuilderHelper();
			LMBH.Initialize(builder, nProjectHandle, objectGuid);
			LanguageModel = builder.CreateLanguageModel(Common.GetApplicationGuid(nProjectHandle, objectGuid), Guid.Empty, objectGuid, null);
		}

		internal ILanguageModelBuilder6 LMB { get; }

		internal ILanguageModelBuilderHelper LMBH { get; }

		internal ILanguageModel LanguageModel { get; }

		internal IProgramBuilder CreateProgramBuilder(string stName, Guid pouGuid) => new ProgramBuilder(LMB, stName, pouGuid);

		internal void AddToLanguageModel(IProgramBuilder program)
		{
			LanguageModel.AddPou(((ProgramBuilder)program).CreatePou(_objectGuid));
		}

		internal void AddToLanguageModel(IGVLBuilder gvl)
		{
			LanguageModel.AddGlobalVariableList(((GVLBuilder)gvl).CreateGlobVarlist());
		}

		/// <summary>
		/// A message pragma ({error|warning|info 'TEXT'}) that the compile reports where the code
		/// that holds it is compiled (a pragma IF may leave it out); bShowInErrorList: the
		/// compile's error list shows it, which every message of the compile here is.
		/// </summary>
		internal IStatement CreateMessageStatement(string stMessage, Severity severity, bool bShowInErrorList)
		{
			string stKind = severity == Severity.Error || severity == Severity.FatalError ? "error" : severity == Severity.Warning ? "warning" : "info";
			return LMB.CreatePragmaStatement2(null, string.Format("{0} '{1}'", stKind, stMessage.Replace("'", "$'")));
		}

		internal ISequenceStatement CreateSequenceStatement(IStatement[] statements) => LMB.CreateSequenceStatement(null, new List<IStatement>(statements));

		/// <summary>A name of the Datasources library.</summary>
		internal string DSVarAsString(string stName) => DATASOURCES_NAMESPACE + "." + stName;

		/// <summary>A name of the library of the symbol descriptions.</summary>
		internal string SymbolicVarsBaseVarString(string stName) => SYMBOLICVARS_NAMESPACE + "." + stName;

		internal IExpression SymbolicVarsBaseVar(string stName, ILanguageModelBuilderHelper lmbh) => lmbh.Var(SymbolicVarsBaseVarString(stName));
	}
}
