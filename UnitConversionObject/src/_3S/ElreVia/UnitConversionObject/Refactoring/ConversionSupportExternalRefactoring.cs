/*
 * Connects unit conversion objects to the refactoring framework. Supports accepts only rename
 * operations aimed at the object itself, and Perform applies them by splitting the cross
 * references by position id and running a RefactoringRenameVisitor that rewrites text in the
 * object, returning whether anything changed. ProvideDependentRefactorings reacts to variable
 * renames inside unit conversion objects of the primary project by adding a rename of the matching
 * conversion's FB signature to the new name plus "_Impl", unless that signature is already being
 * renamed in the same batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Objects;
using static PELTELOR.ElreVia.Core.SystemInstances;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.Refactoring;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.UnitConversionObject.Refactoring
{
    [TypeGuid("{B411F518-8F78-41ED-8066-7BF6732993FC}")]
    public class ConversionSupportExternalRefactoring : ISupportExternalRefactoring, IProvideDependentRefactorings
    {
        /// <summary>
        /// Exact type match on UnitConversionObject; any non-empty embeddedObjectTypes yields
        /// false, and the operation must be or derive from IRefactoringRenameOperation.
        /// </summary>
        public bool Supports(Type operation, Type objectType, Type[] embeddedObjectTypes)
        {
            if (objectType == typeof(UnitConversionObject))
            {
                if (embeddedObjectTypes == null || embeddedObjectTypes.Length == 0) // "declaration object" case - the "global variable lists"are not supported by the UnitConversionObject
                    return typeof(IRefactoringRenameOperation).IsAssignableFrom(operation);
            }
            return false;
        }

        public bool Perform(RefactoringExecutionPerformerEventArgs refactoringEvent, IMetaObject mo, ICrossRefCollection crossReferences)
        {
            // Keys are position ids; the visitor walks every collection in this dictionary.
            IDictionary<long, ICrossRefCollection> dict = crossReferences.SplitByPositionId();

            IUnitConversionObject convObject = mo.Object as IUnitConversionObject;
            RefactoringRenameVisitor RRV = new RefactoringRenameVisitor(dict, convObject);
            RRV.Visit(convObject); // -> callback into visit-object, and work is done
            // False when no replacement was made, including when the object does not implement
            // IReplaceConversionPart.
            return RRV.Modified;
        }

        public void ProvideDependentRefactorings(RefactoringCollectDependingRefactoringsEventArgs args)
        {
            // compute block fb signatures not to generate; means: in case of no own fb impl
            HashSet<Guid> blockFbSigsToSkip = new HashSet<Guid>();
            // Signatures the batch already renames must not receive a second, generated rename.
            foreach (var item in args.Operation.OfType<IRefactoringRenameSignatureOperation>())
            {
                blockFbSigsToSkip.Add(item.Signature.ObjectGuid);
            }

            LList<IRefactoringRenameVariableOperation> qRenameRefactOps = new LList<IRefactoringRenameVariableOperation>();
            foreach (var item in args.Operation.OfType<IRefactoringRenameVariableOperation>())
            {
                try
                {
                    // Variables from library scope are skipped.
                    if (!string.IsNullOrEmpty(item.Signature.LibraryPath))
                        continue; // dependent refactorings only for the scope were the structure is defined
                    Guid objectGuid = item.Signature.ObjectGuid;
                    // Any exception while looking up the stub skips this operation through the
                    // catch below.
                    IMetaObjectStub mos = ObjectMgr.GetMetaObjectStub(Engine.Projects.PrimaryProject.Handle, objectGuid);
                    // Exact type equality, so subclasses of UnitConversionObject do not match.
                    if (mos.ObjectType.Equals(typeof(UnitConversionObject)))
                    {
                        qRenameRefactOps.Add(item);
                    }
                }
                catch
                {
                    continue;
                }
            }
            // build refactors
            foreach (var item in qRenameRefactOps)
            {
                // Renaming a conversion to "Speed" produces a signature rename to "Speed_Impl".
                string newName = item.NewName + "_Impl";
                Guid pouGuid = item.Signature.ObjectGuid;
                IMetaObject mo = ObjectMgr.GetObjectToRead(Engine.Projects.PrimaryProject.Handle, pouGuid);
                UnitConversionObject convObj = (UnitConversionObject)mo.Object;
                foreach (IUnitConversionBase conv in convObj.ConversionList)
                {
                    // Only the first conversion whose name matches the old name is handled; the
                    // loop breaks after it either way.
                    if (conv.ConversionName == item.OldName)
                    {
                        // found variable that changed its name
                        Guid fbSigToRename = conv.ConversionFBGuid;
                        if (blockFbSigsToSkip.Contains(fbSigToRename))
                        {
                            break; // don't generate refactr. for the block fb signature
                        }
                        // generate a fb-rename operation
                        var renameSignature = s_Service.Value.Factories.CreateRenameSignatureOperation(fbSigToRename,
                                Strings.RefactoringRenameGeneratedSignature,
                                newName);


                        args.AddOperation(renameSignature);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Resolved on first use and shared by all instances of this class.
        /// </summary>
        private static readonly Lazy<IRefactoringService> s_Service = new Lazy<IRefactoringService>(() =>
            (IRefactoringService)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IRefactoringService).FullName));
    }

    /// <summary>
    /// Visit rejects null and then delegates to DoAction, which does nothing unless a subclass
    /// overrides it.
    /// </summary>
    internal abstract class AbstractUnitConversionVisitor
    {
        public void Visit(IUnitConversionObject obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("obj");
            }

            this.DoAction(obj);
        }
        protected virtual void DoAction(IUnitConversionObject obj)
        {
        }
    }

    internal class RefactoringRenameVisitor: AbstractUnitConversionVisitor
    {
        private IDictionary<long, ICrossRefCollection> _dict;
        private bool _bModified;
        private ICrossRefCollection _crossRefsInUse;
        private IUnitConversionObject _convObject;
        /// <summary>
        /// Stays null when the object does not implement IReplaceConversionPart, and then no text
        /// is ever replaced.
        /// </summary>
        private IReplaceConversionPart _findReplaceObj;

        public RefactoringRenameVisitor(IDictionary<long, ICrossRefCollection> dict, IUnitConversionObject convObj)
        {
            _dict = dict;
            _bModified = false;

            _convObject = convObj;
            if (convObj is IReplaceConversionPart)
            {
                _findReplaceObj = convObj as IReplaceConversionPart;
            }
        }
        public bool Modified
        {
            get { return _bModified; }
        }

        protected override void DoAction(IUnitConversionObject obj)
        {
            // Set while a collection is being processed, so a nested call returns without doing
            // anything; reset after each collection.
            if (_crossRefsInUse != null)
                return;

            foreach (ICrossRefCollection crossRefsItem in _dict.Values)
            {
                if (crossRefsItem == null)
                    continue;
                _crossRefsInUse = crossRefsItem;

                IRefactoringRenameOperation renameOp;

                foreach (ICrossReferenceNode node in _crossRefsInUse)
                {

                    // The collection's indexer yields the operation belonging to this node.
                    renameOp = _crossRefsInUse[node] as IRefactoringRenameOperation;
                    // Variable-access signatures are left alone here.
                    if (renameOp.Signature.POUType == Core.LanguageModel.Operator.VarAccess) // Var-Access is only check during Compile
                        renameOp = null;
                    if (renameOp != null)
                    {
                        string newText = null;
                        string oldText = renameOp.OldName;
                        // Path matches take both texts from ICrossReferenceNode2; if the node does
                        // not implement it, newText stays null and the node is skipped.
                        if (CrossReferenceMatchType.Path == node.MatchType)
                        {
                            ICrossReferenceNode2 node2 = node as ICrossReferenceNode2;
                            if (node2 != null)
                            {
                                newText = node2.ShadowedNewText;
                                oldText = node2.ShadowedOldText;
                            }
                        }
                        else if (node.MatchType.HasFlag(CrossReferenceMatchType.Reference))
                        {
                            newText = renameOp.NewName;
                        }

                        if (!string.IsNullOrEmpty(newText) && _findReplaceObj != null)
                        {
                            // Position and offset are combined into the full position expected by
                            // ReplaceConversionPart.
                            long fullRef = PositionHelper.CombinePosition(node.Position, node.PositionOffset);
                            _findReplaceObj.ReplaceConversionPart(fullRef, oldText.Length, newText);
                            _bModified = true;
                        }

                    }
                }
                // Cleared so the next collection, or a later call, is processed again.
                _crossRefsInUse = null;
            }
        }
    }
}
