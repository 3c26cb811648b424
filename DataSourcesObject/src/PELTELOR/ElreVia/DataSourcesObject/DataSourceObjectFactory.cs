using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DataSourcesObject
{
	/// <summary>
	/// "Add object" for a data source below the data-sources object of an application; batch
	/// argument: the name of the remote device it links to.
	/// </summary>
	[TypeGuid("{D27A8C51-4E03-4B9F-A6D2-85C1E07F3B96}")]
	public class DataSourceObjectFactory : IObjectFactory
	{
		private string _stName = "DataSource";

		public string Name => "Data Source";

		public string Description => "The link of the application to a remote device.";

		public string ObjectBaseName => _stName;

		public Type ObjectType => typeof(DataSourceObject);

		public bool AcceptsParentObject(IObject parentObject) => Common.AcceptsParentObjectDataSource(parentObject);

		public IObject Create() => new DataSourceObject();

		public IObject Create(string[] stBatchArguments)
		{
			_stName = stBatchArguments.Length > 0 ? stBatchArguments[0] : "DataSource";
			return new DataSourceObject();
		}

		public void ObjectCreated(int nProjectHandle, Guid guidObject)
		{
		}
	}
}
