using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DataSourcesObject.Provider
{
	/// <summary>The settings of a data source's provider (how it reaches the remote device); the provider plug-in's TypeGuid marks them.</summary>
	public interface IProviderSettings
	{
	}

	/// <summary>Provider settings that address the remote variables by their address information.</summary>
	public interface IAddressInfoProviderSettings : IProviderSettings
	{
	}

	/// <summary>A kind of provider, found by the platform by its TypeGuid.</summary>
	public interface IProviderFactory
	{
		string Name { get; }

		bool AcceptsProviderSettings(IProviderSettings settings);

		IProvider Create();

		/// <summary>Whether the provider runs on the device of the application.</summary>
		bool IsSupported(int nProjectHandle, Guid applicationGuid);
	}

	public interface IProvider
	{
		/// <summary>The code generation of a data source that uses this provider.</summary>
		IProviderCodegeneration CreateCodegeneration();
	}

	public enum ProviderValidationType
	{
		Editor,
		ProjectCompile
	}

	public interface IProviderSettingError
	{
		string Message { get; }
	}

	public interface IProviderSettingErrorOrWarning : IProviderSettingError
	{
		bool DisplayAsWarning { get; }
	}

	/// <summary>A provider that checks the settings of a data source.</summary>
	public interface IProviderValidateSettings
	{
		void Validate(IProviderSettings settings, int nProjectHandle, Guid dataSourceGuid, ProviderValidationType type, out IEnumerable<IProviderSettingError> errors);
	}

	/// <summary>The IEC code of a provider for one data source: its driver instance and settings variable.</summary>
	public interface IProviderCodegeneration
	{
		void Initialize(IProviderSettings settings, IDataSourceObject dataSource, ILanguageModelBuilder builder);

		/// <summary>The type of the driver instance.</summary>
		object GetDriverTypeName();

		/// <summary>The type of the settings variable; null for none.</summary>
		object GetSettingsTypeName();

		IExpression CreateSettingsInstanceInitialization();
	}

	public interface IProviderCodegeneration2 : IProviderCodegeneration
	{
		IEnumerable<IStatement> CreateAdditionalPragmaStatements();
	}

	/// <summary>A provider whose settings variable is handed to a call before the driver's Init.</summary>
	public interface IProviderCodegenerationExpectsInitializeCall
	{
		IExpression GetInitializeCallee();
	}

	public interface IProviderInitializeDecl
	{
		object VariableName { get; }

		string Type { get; }

		IExpression InitialValue { get; }
	}

	/// <summary>A provider that declares more local variables of the instance program.</summary>
	public interface IProviderCodegenerationAdditionalInitializeDecl
	{
		IEnumerable<IProviderInitializeDecl> Variables { get; }
	}

	/// <summary>A text list of a remote alarm configuration.</summary>
	public interface ITextListInfo
	{
		string TextListName { get; }

		object TextList { get; }
	}
}
