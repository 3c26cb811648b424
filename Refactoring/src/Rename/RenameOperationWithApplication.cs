/*
 * Serves as the base for rename operations that need the application containing the renamed item.
 * The constructor resolves it once from the signature and stores its GUID for subclasses. The
 * search starts at the signature's message object, or failing that its object, in the primary
 * project. It then walks up parent links until an object type implements IApplicationObject.
 * Guid.Empty means there is no primary project, no existing object or no application ancestor.
 */
using System;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ApplicationObject;

namespace PELTELOR.ElreVia.Refactoring.Rename
{
    abstract class RenameOperationWithApplication : AbstractRenameOperation
    {
        protected readonly Guid GuidApplication;

        protected RenameOperationWithApplication(ISignature signature, string stOldName, string stReason, string newName, string stQualifiedName) :
            base(signature, stOldName, stReason, newName, stQualifiedName)
        {
            GuidApplication = GetApplicationGuid(signature);
        }
        private static Guid GetApplicationGuid(ISignature signature)
        {
            Guid guidApplication = Guid.Empty;
            var primaryProject = SystemInstances.Engine.Projects.PrimaryProject;
            if (primaryProject == null)
                return Guid.Empty;

            if (SystemInstances.ObjectMgr.ExistsObject(primaryProject.Handle, signature.MessageGuid))
                return ApplicationGuid(signature.MessageGuid, primaryProject);
            if (SystemInstances.ObjectMgr.ExistsObject(primaryProject.Handle, signature.ObjectGuid))
                return ApplicationGuid(signature.ObjectGuid, primaryProject);
            return guidApplication;
        }
        private static Guid ApplicationGuid(Guid guidWalk, IProject primaryProject)
        {
            // Guid.Empty ends the parent chain; e.g. object A with parent B whose parent C is an
            // application returns C after two parent steps.
            while (guidWalk != Guid.Empty)
            {
                var objectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(primaryProject.Handle, guidWalk);
                if (typeof(IApplicationObject).IsAssignableFrom(objectStub.ObjectType))
                    return guidWalk;
                guidWalk = objectStub.ParentObjectGuid;
            }
            return Guid.Empty;
        }
    }
}
