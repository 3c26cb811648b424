/*
 * Creates empty redundancy objects for "Add object", from the UI and from batch alike; batch
 * arguments are ignored. Where one may be placed is decided by
 * RedundancyObjectCommon.AcceptsParentObject, and ObjectCreated does nothing afterwards.
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Redundancy
{
	/// <summary>
	/// "Add object" for the redundancy configuration: directly below an application.
	/// </summary>
	[TypeGuid("{C7A95E32-1D64-4B08-9F2A-5E83B0D61C47}")]
	public class RedundancyObjectFactory : IObjectFactory
	{
		public string Name => Properties.Resources.RedundancyObjectName;

		public string Description => "The memory areas that two redundant controllers keep in step.";

		public string ObjectBaseName => "Redundancy";

		public Type ObjectType => typeof(RedundancyObject);

		public bool AcceptsParentObject(IObject parentObject) => RedundancyObjectCommon.AcceptsParentObject(parentObject);

		public IObject Create() => new RedundancyObject();

		public IObject Create(string[] stBatchArguments) => new RedundancyObject();

		public void ObjectCreated(int nProjectHandle, Guid guidObject)
		{
		}
	}
}
