/*
 * Creates the data-sources object of an application for the add-object command. Both Create
 * overloads make a new DataSourcesObject the same way, and batch arguments are ignored. Whether it
 * may go below a parent is left to Common.AcceptsParentObjectDataSources.
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DataSourcesObject
{
	/// <summary>"Add object" for the data-sources object of an application (one an application), which holds its data sources.</summary>
	[TypeGuid("{5E2B9D14-7C83-4A6F-B1D0-93E4F62A8C57}")]
	public class DataSourcesObjectFactory : IObjectFactory
	{
		public string Name => Strings.DataSourcesObject_Name;

		public string Description => "The data sources of the application and the code they are built into.";

		public string ObjectBaseName => "DataSources";

		public Type ObjectType => typeof(DataSourcesObject);

		public bool AcceptsParentObject(IObject parentObject) => Common.AcceptsParentObjectDataSources(parentObject);

		public IObject Create() => new DataSourcesObject();

		public IObject Create(string[] stBatchArguments) => new DataSourcesObject();

		/// <summary>
		/// Nothing further happens once the object exists in the project.
		/// </summary>
		public void ObjectCreated(int nProjectHandle, Guid guidObject)
		{
		}
	}
}
