using System;

using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Refactoring;

namespace PELTELOR.ElreVia.CAMObject
{
	[TypeGuid("{078079F7-2989-461C-B6E7-EDDDC48392E0}")]
	public partial class ProvideCamVariableNameRefactoring : IProvideDependentRefactorings
	{
		/// <summary>
		/// Checks whether the object with the given guid in the primary project is a cam object.
		/// </summary>
		private static bool IsCamObject(Guid gdObj)
		{
			// Only the primary project is searched. The existence check comes first so that no
			// stub is requested for an unknown guid.
			int nProjHandle = APEnvironment.Engine.Projects.PrimaryProject.Handle;
			if (APEnvironment.ObjectMgr.ExistsObject(nProjHandle, gdObj))
			{
				IMetaObjectStub moStub = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjHandle, gdObj);
				return typeof(ICAMObject).IsAssignableFrom(moStub.ObjectType);
			}
			return false;
		}
	}
}
