/*
 * Offers rename refactoring as a command. It asks the current refactoring context control what is
 * selected, accepts the selection only if it can be renamed, and turns it into batch arguments.
 * ExecuteBatch parses those arguments back and builds and runs the matching rename operation. Name
 * and Enabled recompute the context on every read. Project nodes carry two arguments (context type
 * and GUID), the other contexts three (adding the name).
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Refactoring.Rename;
using System;
using System.Drawing;
using PELTELOR.ElreVia.ImplementationObject;
using PELTELOR.ElreVia.Refactoring.Properties;

namespace PELTELOR.ElreVia.Refactoring
{
    [TypeGuid("{EEA6D3F9-7B35-4843-8D5B-911B5E6D2DAB}")]
    public class RefactorRenameCommand : AbstractRefactoringCommand
    {
        /// <summary>
        /// Returns null when nothing renamable is selected; e.g. a selected global variable gives
        /// ["GlobalVar", guid, name], while a project node gives only ["ProjectNode", guid].
        /// </summary>
        public override string[] CreateBatchArguments()
        {
            string stName;
            Guid selectedObjGuid;
            RefactoringContextType refactoringContextType = GetRefactoringContext(out selectedObjGuid, out stName);

            if (refactoringContextType == RefactoringContextType.ProjectNode)
                return new string[] { refactoringContextType.ToString(), selectedObjGuid.ToString() };
            if (refactoringContextType == RefactoringContextType.Undetermined)
                return null;

            return new string[] { refactoringContextType.ToString(), selectedObjGuid.ToString(), stName };
        }

        static bool IsGoodForRename(RefactoringContextType contextType, Guid objGuid, string stVariableName)
        {
            if (objGuid == Guid.Empty || string.IsNullOrWhiteSpace(stVariableName))
                return false;

            // A project node resolves through the language model to a signature, and the owning
            // object is looked up by its message GUID; CanRename is checked only when the
            // signature's object and message GUIDs coincide, and any exception counts as not
            // renamable.
            if (contextType == RefactoringContextType.ProjectNode)
            {
                try
                {
                    IPreCompileContext preCompileContext;
                    ISignature sig = Common.LMM.FindSignature(objGuid, out preCompileContext);
                    var signature4 = sig as ISignature4;
                    if (signature4 == null)
                        return false;
                    int handle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                    if (SystemInstances.ObjectMgr.ExistsObject(handle, sig.MessageGuid))
                    {
                        IMetaObjectStub objectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(handle, sig.MessageGuid);
                        if (signature4.ObjectGuid == signature4.MessageGuid)
                        {
                            IMetaObject moOwningObject = SystemInstances.ObjectMgr.GetObjectToRead(handle, signature4.MessageGuid);
                            if (!moOwningObject.Object.CanRename)
                                return false;
                        }
                        // The stub's object type is tested first, so the object is loaded only if
                        // it implements ISupportRefactoring; when it does not support the
                        // operation, an external supporter registered for the object and embedded
                        // types decides.
                        if (typeof(ISupportRefactoring).IsAssignableFrom(objectStub.ObjectType))
                        {
                            IMetaObject moOwningObject = SystemInstances.ObjectMgr.GetObjectToRead(handle, signature4.MessageGuid);
                            ISupportRefactoring supporter = (ISupportRefactoring)moOwningObject.Object;
                            if (supporter.Supports(typeof(RenameSignatureOperation)))
                                return true;
                        }
                        ISupportExternalRefactoring otherSupporter;
                        return Common.Helper.FindExternalRefactoringSupporterFor(
                            typeof(RenameSignatureOperation),
                            objectStub.ObjectType,
                            objectStub.EmbeddedObjectTypes,
                            out otherSupporter);
                    }
                }
                catch
                {
                    return false;
                }
            }
            // Global variables are checked by their own object GUID, against the object-level
            // rename operation instead of the signature one.
            if (contextType == RefactoringContextType.GlobalVar)
            {
                try
                {
                    int handle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                    if (SystemInstances.ObjectMgr.ExistsObject(handle, objGuid))
                    {
                        IMetaObject moOwningObject = SystemInstances.ObjectMgr.GetObjectToRead(handle, objGuid);
                        if (!moOwningObject.Object.CanRename)
                            return false;
                        ISupportRefactoring supporter = moOwningObject.Object as ISupportRefactoring;
                        if (supporter != null)
                        {
                            if (supporter.Supports(typeof(RenameObjectOperation)))
                                return true;
                        }
                        IMetaObjectStub os = SystemInstances.ObjectMgr.GetMetaObjectStub(handle, objGuid);
                        ISupportExternalRefactoring s;
                        return Common.Helper.FindExternalRefactoringSupporterFor(
                            typeof(RenameObjectOperation),
                            os.ObjectType,
                            os.EmbeddedObjectTypes,
                            out s);
                    }
                }
                catch
                {
                    return false;
                }
            }
            // These editor contexts need no check beyond the non-empty GUID and name tested at the
            // start.
            if (contextType == RefactoringContextType.VarDecInVarDecEditor || contextType == RefactoringContextType.PropertyDecInPropertyDecEditor)
                return true;

            // Also reached when a project node's or global variable's object does not exist in the
            // primary project.
            return false;
        }

        /// <summary>
        /// If there is no context control or the selection is not renamable, both outputs are
        /// cleared and Undetermined is returned, so callers never receive a partly valid selection.
        /// </summary>
        RefactoringContextType GetRefactoringContext(out Guid objGuid, out string stName)
        {
            IRefactoringCommandContext refCommCont = GetRefactoringContextControl();
            if (refCommCont != null)
            {
                RefactoringContextType contextType = refCommCont.GetRefactoringContext(out objGuid, out stName);
                if (IsGoodForRename(contextType, objGuid, stName))
                    return contextType;
            }
            stName = null;
            objGuid = Guid.Empty;
            return RefactoringContextType.Undetermined;
        }

        static readonly string[] BATCH_COMMAND = new[] { "refactor", "rename" };

        public override string Name
        {
            get
            {
                Guid objGuid;
                string name;
                this.GetRefactoringContext(out objGuid, out name);
                // name is null when nothing is renamable, and string.Format then inserts an empty
                // string.
                return string.Format(Resources.RefactorRenameCommandName, name);
            }
        }

        public override string Description
        {
            get { return Resources.RefactorRenameCommandDescription; }
        }

        public override Icon SmallIcon
        {
            get { return Resources.RefactorRename; }
        }

        public override bool Enabled
        {
            get
            {
                Guid objGuid;
                string name;
                RefactoringContextType contextType = this.GetRefactoringContext(out objGuid, out name);
                // Renaming is also disabled while any device of the primary project is online.
                return
                    contextType != RefactoringContextType.Undetermined &&
                    !Common.IsAnyDeviceInPrimaryProjectOnline();
            }
        }

        public override string[] BatchCommand
        {
            get { return BATCH_COMMAND; }
        }

        /// <summary>
        /// Rebuilds the operation from the arguments made by CreateBatchArguments; bad arguments
        /// are thrown as exceptions, while failures of the refactoring itself are reported to the
        /// message service.
        /// </summary>
        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments == null)
                throw new ArgumentNullException("arguments");

            if (SystemInstances.Engine.Frame == null)
                throw new BatchInteractiveException(BatchCommand);

            // This guards only arguments[0]; the exact count depends on the context type parsed
            // next.
            if (arguments.Length < 1)
                throw new BatchTooFewArgumentsException(BatchCommand, arguments.Length, 2);

            // Enum.Parse throws on an unknown name, so an unknown context type leaves as an
            // exception.
            var contextType = (RefactoringContextType)(Enum.Parse(typeof(RefactoringContextType), arguments[0]));

            if (contextType == RefactoringContextType.ProjectNode)
            {
                if (arguments.Length > 2)
                    throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 2);
                if (arguments.Length < 2)
                    throw new BatchTooFewArgumentsException(BatchCommand, arguments.Length, 2);
            }
            else
            {
                if (arguments.Length > 3)
                    throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 3);
                if (arguments.Length < 3)
                    throw new BatchTooFewArgumentsException(BatchCommand, arguments.Length, 3);
            }

            var guid = Guid.Parse(arguments[1]);

            IRefactoringRenameOperation operation;

            if (contextType == RefactoringContextType.ProjectNode)
            {
                // The signature is found from the GUID alone, so a project node carries no name.
                operation = Common.Factories.CreateRenameSignatureOperation(guid, null, null);
            }
            else if (contextType == RefactoringContextType.VarDecInVarDecEditor)
            {
                var stName = arguments[2];
                operation = Common.Factories.CreateRenameVariableOperation(guid, stName, null, null);
            }
            else if (contextType == RefactoringContextType.PropertyDecInPropertyDecEditor)
            {
                var typename = arguments[2];
                operation = Common.Factories.CreateRenamePropertyOperation(guid, typename, null, null);
            }
            else if (contextType == RefactoringContextType.GlobalVar)
            {
                var handle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                // The global variable is identified by the primary project handle plus its GUID;
                // the name in arguments[2] is not used.
                operation = Common.Factories.CreateRenameLanguageModelProvidingObjectOperation(handle, guid, null, null);
            }
            else
            {
                throw new InvalidOperationException("Unsupported operation type " + contextType);
            }
            try
            {
                Common.Service.PerformRefactoring(operation, null);
            }
            catch (UnresolvableShadowingConflictException e)
            {
                SystemInstances.MessageService.Error(e.Message, "UnresolvableShadowingConflict", e);
                // On a shadowing conflict, the editor of the node that could not be resolved is
                // opened as well.
                Common.TryToOpenNodeEditor(e.UnresolvableNode);
            }
            catch (Exception e)
            {
                SystemInstances.MessageService.Error(e.Message, "ErrorDuringAutoRefactoringRename", e, operation, arguments);
            }
        }
    }
}
