using System;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DataSourcesObject
{
	/// <summary>The data-sources object of an application: it holds the data sources and builds their code.</summary>
	public interface IDataSourcesObject : IObject
	{
	}

	/// <summary>Converts between a source position of a data source (a build message's position) and the mapping it points at.</summary>
	public interface ISourcePositionHelper
	{
		ISourcePositionInfo GetPositionInfo(long lPosition);

		long GetSourcePosition(ISourcePositionInfo info);

		ISourcePositionInfo CreateNewPositionInfo();
	}

	public interface ISourcePositionInfo
	{
		DataSourceEditorPageType DataSourceEditorPageType { get; set; }

		long MappingId { get; set; }

		MappingPositionInfo MappingDetails { get; set; }
	}

	/// <summary>A library that a provider needs in the application.</summary>
	public interface ILibraryInfo
	{
		string LibraryName { get; }

		bool InsertAsSystemLibrary { get; }
	}

	public interface IVersionLibraryInfo : ILibraryInfo
	{
		string DisplayName { get; }
	}

	public interface IPlaceholderLibraryInfo : ILibraryInfo
	{
		string PlaceholderName { get; }

		string DefaultResolution { get; }

		Guid ResolverGuid { get; }
	}

	/// <summary>The GUIDs of the generated language model as older versions stored them (read only from archives).</summary>
	internal class DataSourcesObjectLMGuids
	{
	}
}

namespace PELTELOR.ElreVia.DataSourcesObject
{
	/// <summary>The names of the generated globals, as the namespace names them (those of DataSourcesObject.VariableNames).</summary>
	internal static class VariableNames
	{
		internal const string nLocalVariables = DataSourcesObject.VariableNames.nLocalVariables;
	}
}
