using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DataSourcesObject.Provider;

namespace PELTELOR.ElreVia.DataSourcesObject
{
	/// <summary>
	/// One generated program of the data-sources object: DoCreate fills it, Create then gives it
	/// its global init slot and adds it to the language model.
	/// </summary>
	internal abstract class DatasourcesLanguagemodelBase
	{
		protected readonly DataSourcesObject _dso;
		protected readonly LanguageModelHelper _lmh;
		protected readonly ILanguageModelBuilderHelper _lmbh;
		protected readonly IProgramBuilder _program;
		protected int _iPseudoNodeIndex;

		protected DatasourcesLanguagemodelBase(DataSourcesObject dso, LanguageModelHelper lmh, ILanguageModelBuilderHelper lmbh, IProgramBuilder program)
		{
			_dso = dso;
			_lmh = lmh;
			_lmbh = lmbh;
			_program = program;
		}

		/// <summary>The slot of the global init in which the program's initialisation runs.</summary>
		protected abstract int GlobalInitCallSlot { get; }

		protected abstract void DoCreate();

		internal void Create()
		{
			DoCreate();
			_program.AddAttribute(CompileAttributes.ATTRIBUTE_GLOBAL_INIT_SLOT, GlobalInitCallSlot.ToString());
			_lmh.AddToLanguageModel(_program);
		}

		internal ILanguageModel LanguageModel => _lmh.LanguageModel;

		protected IEnumerable<DataSourceObject> Datasources => _dso.Datasources;

		protected bool IsDataSourceSupported(DataSourceObject Datasource)
		{
			IProviderFactory factory = Common.FindProviderFactoryBySettings(Datasource.ProviderSettings);
			Guid appGuid = Common.GetApplicationGuid(Datasource.MetaObject.ProjectHandle, Datasource.MetaObject.ObjectGuid);
			return factory.IsSupported(Datasource.MetaObject.ProjectHandle, appGuid);
		}

		/// <summary>The element type of the symbol root array: the root interface from compiler 3.5.12, a pointer to a root before.</summary>
		protected string RootItfOrPtrArray => CompilerVersions.GE_V35_12 ? _lmh.DSVarAsString("IRootDatasource") : "POINTER TO " + _lmh.DSVarAsString("RootDatasource");
	}

	/// <summary>The names of the variables that the instance program declares per data source.</summary>
	internal static class LMC
	{
		internal static string ProviderInstance(IDataSourceObject ds) => "provider_" + ds.MetaObject.Name;

		internal static string ProviderCFGInstance(IDataSourceObject ds) => "providerCfg_" + ds.MetaObject.Name;
	}
}
