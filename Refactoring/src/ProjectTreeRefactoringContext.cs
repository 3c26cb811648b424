/*
 * Classifies a project-tree object for refactoring by looking up its signature. No signature means
 * undetermined, with an empty guid and a null name; a VAR_GLOBAL signature means a global variable
 * list; anything else means a project node.
 */
using System;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>An object selected in the project tree: a POU, or a global variable list.</summary>
    class ProjectTreeRefactoringContext : IRefactoringCommandContext
    {
        private readonly Guid _objectGuid;

        public ProjectTreeRefactoringContext(Guid objectGuid)
        {
            _objectGuid = objectGuid;
        }

        public RefactoringContextType GetRefactoringContext(out Guid objGuid, out string stName)
        {
            IPreCompileContext pcc;
            ISignature sig = Common.LMM.FindSignature(_objectGuid, out pcc);
            // With no signature the out guid is Guid.Empty rather than the selected object's guid.
            objGuid = sig == null ? Guid.Empty : _objectGuid;
            stName = sig?.OrgName;
            if (sig == null)
                return RefactoringContextType.Undetermined;
            return sig.POUType == Operator.VAR_GLOBAL ? RefactoringContextType.GlobalVar : RefactoringContextType.ProjectNode;
        }
    }
}
