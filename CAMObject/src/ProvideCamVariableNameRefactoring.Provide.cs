using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Refactoring;

namespace PELTELOR.ElreVia.CAMObject
{
	/// <summary>
	/// A cam declares its variable under its own name (NAME : MC_CAM_REF, see CAMObject.GetLanguageModel):
	/// when that variable is renamed, the cam object is renamed with it, so that its declaration follows.
	/// </summary>
	public partial class ProvideCamVariableNameRefactoring
	{
		public void ProvideDependentRefactorings(RefactoringCollectDependingRefactoringsEventArgs args)
		{
			int nProjHandle = APEnvironment.Engine.Projects.PrimaryProject.Handle;
			foreach (IRefactoringRenameVariableOperation op in args.Operation.OfType<IRefactoringRenameVariableOperation>().ToList())
			{
				Guid gdObj = op.Signature.ObjectGuid;
				if (!IsCamObject(gdObj))
					continue;
				IMetaObjectStub moStub = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjHandle, gdObj);
				// the segment table (NAME_A) is named after the cam too, but it is not the cam's variable
				if (!string.Equals(moStub.Name, op.OldName, StringComparison.OrdinalIgnoreCase))
					continue;
				if (args.Operation.OfType<IRefactoringRenameObjectOperation>().Any(o => o.Signature.ObjectGuid == gdObj))
					continue;
				args.AddOperation(APEnvironment.RefactoringService.Factories.CreateRenameLanguageModelProvidingObjectOperation(nProjHandle, gdObj, null, op.NewName));
			}
		}
	}
}
