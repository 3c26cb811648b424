/*
 * Renames identifiers stored inside visualization objects during a rename refactoring, and adds
 * follow-up rename operations for the function blocks generated from a visualization. Supports
 * admits only plain visual objects and three kinds of rename. Perform splits the cross references
 * by position id and decodes each node's position into a VisualSourcePosition. It then finds the
 * addressed element and sends the node to one helper by position kind: type node members, table
 * columns, trace and XY chart fields, input actions, client object settings, hotkeys or interface
 * text. ProvideDependentRefactorings runs on the whole set of collected operations and may add
 * renames for the generated "__vis" block and the visualization's inputs block.
 */
namespace PELTELOR.ElreVia.VisualObject.Refactoring
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using PELTELOR.ElreVia.Core;
    using PELTELOR.ElreVia.Core.Components;
    using PELTELOR.ElreVia.Core.Messages;
    using PELTELOR.ElreVia.Core.Objects;
    using PELTELOR.ElreVia.LanguageModelUtilities;
    using PELTELOR.ElreVia.Refactoring;
    using PELTELOR.ElreVia.TextDocument;
    using PELTELOR.ElreVia.Utilities;
    using PELTELOR.ElreVia.VisualElem;
    using PELTELOR.ElreVia.VisualObject;
    using PELTELOR.ElreVia.VisualObject.CodeGenerationTableDefinition;
    using System.Linq;
    using PELTELOR.ElreVia.Core.LanguageModel;
    using PELTELOR.ElreVia.Trace.Configuration.Common;

    /// <summary>
    /// Defines refactoring support for VisualObject extension.
    /// </summary>
    [TypeGuid("{1ABAB545-837C-45A6-8CEB-01A0B8BF08E1}")]
    public class VisualObjectRefactoringSupport : AbstractRefactoringSupport, ISupportExternalRefactoring, IProvideDependentRefactorings
    {
        /// <summary>
        /// Suffix appended to a visualization's name to form its generated function block name, for
        /// example "Main" becomes "Main__vis". ProvideDependentRefactorings builds names with it
        /// and GetVisuName strips it off again.
        /// </summary>
        private const string GENERATED_VISU_FB_SUFFIX = "__vis";

        /// <summary>
        /// Returns true only when the object type is VisualObject or derived from it, it has no
        /// embedded object types, and the operation is a signature, variable or
        /// language-model-providing-object rename. A null array and an empty array both count as no
        /// embedded types; every other combination yields false.
        /// </summary>
        public bool Supports(Type operation, Type objectType, Type[] embeddedObjectTypes)
        {
            if (typeof(VisualObject).IsAssignableFrom(objectType))
            {
                if (embeddedObjectTypes == null || embeddedObjectTypes.Length == 0)
                {
                    return typeof(IRefactoringRenameSignatureOperation).IsAssignableFrom(operation) ||
                        typeof(IRefactoringRenameVariableOperation).IsAssignableFrom(operation) ||
                        typeof(IRefactoringRenameLanguageModelProvidingObjectOperation).IsAssignableFrom(operation);
                }
            }

            return false;
        }

        /// <summary>
        /// Applies every rename operation in the cross references to the visual object behind mo
        /// and returns true if at least one stored value was rewritten. The caller is expected to
        /// have passed Supports, because mo.Object is cast to VisualObject without a check.
        /// </summary>
        public bool Perform(RefactoringExecutionPerformerEventArgs refactoringEvent, IMetaObject mo, ICrossRefCollection crossReferences)
        {
            bool bRefactoringPerformed = false;

            // Keyed by the combined position and offset of a node, so a second cross reference to
            // the same spot is not applied twice. A key is added only after an edit reports a
            // change, so a later node at the same position can still try again.
            var alreadyChanged = new Dictionary<long, object>();
            // Ensures PerformTableRefactoring runs at most once per element, however many type
            // node positions inside that element are renamed.
            var tableElementAlreadyChanged = new Dictionary<IVisualElem, object>();

            // Each group is visited in turn; a null group is skipped below.
            IDictionary<long, ICrossRefCollection> splittedCrossreferences = crossReferences.SplitByPositionId();

            VisualObject visual = (VisualObject)mo.Object;
            foreach (ICrossRefCollection refCollection in splittedCrossreferences.Values)
            {
                if (refCollection != null)
                {
                    foreach (ICrossReferenceNode node in refCollection)
                    {
                        // The collection maps each node to its operation; nodes whose operation is
                        // not a rename are ignored.
                        IRefactoringRenameOperation renameOperation = refCollection[node] as IRefactoringRenameOperation;

                        if (renameOperation != null)
                        {
                            // Combines the node's position with its offset, so two references at
                            // the same position but different offsets get different keys.
                            var positionString = PositionHelper.CombinePosition(node.Position, node.PositionOffset);
                            if (!alreadyChanged.ContainsKey(positionString))
                            {
                                bool bChanged = false;
                                // Decodes the raw position; its ElementNumber and kind flags
                                // choose the branch below.
                                var pos = new VisualSourcePosition(node.Position);

                                short sId = pos.ElementNumber;

                                bool bElementIdOfSubElement = false;

                                // The element-based branches run only for a non-negative element
                                // id in a non-empty list. A negative id or an empty list falls
                                // through to the hotkey and interface branches.
                                if (0 <= sId && visual.VisualElemList.Count > 0)
                                {
                                    IVisualElem elemToModify = null;

                                    // When the first element supports IVisualElem6, elements are
                                    // found by their stored Id, including inside structured
                                    // elements. Otherwise the id is used as a list index, and an
                                    // out-of-range index leaves elemToModify null.
                                    if (visual.VisualElemList[0] is IVisualElem6)
                                    {
                                        elemToModify = FindElementById(visual.VisualElemList, sId, out bElementIdOfSubElement);
                                    }
                                    else if (sId < visual.VisualElemList.Count)
                                    {
                                        // this was the OLD positioning scheme which does not work in the full ElreVia environment with large libraries
                                        elemToModify = visual.VisualElemList[sId];
                                    }

                                    // Filled by IsElementSpecificPosition below and then passed on
                                    // as the element-specific sub position.
                                    ushort usPos = 0;

                                    // Input declarations look the element up again with
                                    // FindElementById, whichever lookup scheme was used above. The
                                    // type node with TypeNodeId is located in the element's
                                    // description tree, its name is renamed with an exact match,
                                    // and the parent visualization node is told to update the
                                    // declaration it references by CRC id.
                                    if (pos.VisuInputDeclaration)
                                    {
                                        short sTypeNodeId = pos.TypeNodeId;
                                        bool bElementIdOfSubElement2;
                                        IVisualElem element = FindElementById(visual.VisualElemList, pos.ElementNumber, out bElementIdOfSubElement2);
                                        if (element != null)
                                        {
                                            ITypeNode typeNode = FindTypeNodeInDescriptionTree(element.DescriptionTree, sTypeNodeId);
                                            if (typeNode != null)
                                            {
                                                string replacedTypeNodeName = Replace(typeNode.Name, renameOperation, node, CrossReferenceMatchType.Exact);

                                                IVisualizationNode5 parent = typeNode.Parent as IVisualizationNode5;
                                                if (parent != null)
                                                {
                                                    // The change counts only when the parent implements
                                                    // IVisualizationNode5; otherwise the renamed name is
                                                    // computed but not stored.
                                                    parent.UpdateReferencedDeclaration(typeNode.CRCIdNumber, replacedTypeNodeName, element);

                                                    bChanged = true;
                                                }
                                            }
                                        }
                                    }
                                    else if (pos.IsTypeNodePosition)
                                    {
                                        // The null check short-circuits, so
                                        // PerformTypeNodeRefactoring never runs without an
                                        // element.
                                        bChanged |= elemToModify != null && PerformTypeNodeRefactoring(pos, elemToModify, renameOperation, node);

                                        // Table columns are refactored only on a type node
                                        // position, and only the first time this element is seen.
                                        if (elemToModify != null && !tableElementAlreadyChanged.ContainsKey(elemToModify))
                                        {
                                            bChanged |= PerformTableRefactoring(elemToModify, renameOperation, node);

                                            // It's sufficient to refactor an element of type "VisuFbElemTable" only once, as possibly
                                            // existing entries are independent from the type tree instances.
                                            tableElementAlreadyChanged.Add(elemToModify, null);
                                        }
                                    }
                                    else if (pos.IsElementSpecificPosition(out usPos))
                                    {
                                        // usPos carries the sub position decoded by
                                        // IsElementSpecificPosition; the helper checks the
                                        // element's trace and XY chart members for it.
                                        bChanged |= PerformElementSpecificRefactoring(usPos, elemToModify, renameOperation, node);
                                    }
                                    else if (pos.ConfiguredInput)
                                    {
                                        // The flag from FindElementById lets the helper descend
                                        // from a parent element to the child whose id matched.
                                        bChanged |= PerformInputRefactoring(pos, elemToModify, renameOperation, node, bElementIdOfSubElement);
                                    }
                                    else if (pos.AdditionalElementPosition != (int)AdditionalElementPositionFlag.AdditionalElementPositionInvalid)
                                    {
                                        // Any additional element position other than the invalid
                                        // flag is handed to the client object helper, which itself
                                        // recognises only two of them.
                                        bChanged |= PerformAdditionalElementRefactoring(pos, elemToModify, renameOperation, node, bElementIdOfSubElement);
                                    }
                                }
                                else if (pos.HotkeyPosition && pos.IsHotkeyActionPosition)
                                {
                                    // Hotkey action positions are not tied to an element; the
                                    // visualization's hotkey collection is searched instead.
                                    bChanged |= PerformHotkeyRefactoring(visual.Hotkeys, renameOperation, node);
                                }
                                else if (pos.VisuInputdefinition)
                                {
                                    // Input definitions live in the visualization's interface text
                                    // document, which is edited in place.
                                    ITextDocument dsInterface = visual.Interface;

                                    long lShadowId = -1;
                                    short sShadowPositionType = -1;

                                    PositionHelper.SplitPosition(pos.Position, out lShadowId, out sShadowPositionType);
                                    // A field is taken from the raw position by shifting it right
                                    // by 16 bits and masking. It is passed to GetLineId, and
                                    // FindLineById then turns that line id into the current line
                                    // index.
                                    long lLineId = dsInterface.GetLineId((int)((pos.Position >> 16) & 1048575));
                                    int iLine = dsInterface.FindLineById(lLineId);
                                    var stLine = dsInterface.GetLineText(iLine);
                                    // Only the first occurrence of the old name in that line is
                                    // replaced. For example, in the line "  xOld : BOOL;" with
                                    // OldName "xOld" the offset is 2. If the name is absent,
                                    // IndexOf returns -1 and nothing is changed.
                                    int iOffsetInLine = stLine.IndexOf(renameOperation.OldName);
                                    if (0 <= iOffsetInLine)
                                    {
                                        int iLineStartOffset = dsInterface.GetLineStartOffset(iLine);

                                        var interfaceText = dsInterface.Text; // preserves id numbering

                                        // Absolute offset in the document, for example a line
                                        // starting at 120 with an in-line offset of 2 gives 122.
                                        int iAccumulatedOffset = iLineStartOffset + iOffsetInLine;

                                        // First remove the string to preserve the line ids. If we'd do an insert first, it would be parsed immediately
                                        // which results in id changes for the complete line.
                                        dsInterface.Remove(iAccumulatedOffset, renameOperation.OldName.Length);

                                        // Inserting at the same offset puts the new name exactly
                                        // where the old one was removed.
                                        dsInterface.Insert(iAccumulatedOffset, renameOperation.NewName);

                                        bChanged = true;
                                    }
                                }

                                // Any change on any node makes the whole call report success.
                                bRefactoringPerformed |= bChanged;
                                if (bChanged)
                                {
                                    // Recorded only on success, which is why the earlier
                                    // ContainsKey check skips just the positions already
                                    // rewritten.
                                    alreadyChanged.Add(positionString, null);
                                }
                            }
                        }
                    }
                }
            }

            // False when no node produced a change, including when every group was null or held no
            // rename operations.
            return bRefactoringPerformed;
        }

        /// <summary>
        /// Adds dependent renames to args. When a visualization is renamed, its generated "__vis"
        /// function block signature is renamed too, unless the user already included that exact
        /// rename. When a variable of a visualization is renamed, the same variable is renamed in
        /// the visualization's inputs function block, unless an equivalent rename with another
        /// signature is already present.
        /// </summary>
        public void ProvideDependentRefactorings(RefactoringCollectDependingRefactoringsEventArgs args)
        {
            // rename all  corresponding __vis signature operations
            var renameLangProvidingOps = args.Operation.OfType<IRefactoringRenameLanguageModelProvidingObjectOperation>().ToList();
            
            // we should only rename if an object with interface (such as visu or fb) was renamed
            string stGeneratedVisuFBName = null;
            string stNewGeneratedVisuFBName = null;
            Guid renamedObjectGuid = Guid.Empty;
            // Only the first rename whose object is an IVisualObject is used; the loop breaks
            // after it.
            foreach (var renameLangProvidingObjectOp in renameLangProvidingOps)
            {
                if (typeof(IVisualObject).IsAssignableFrom(renameLangProvidingObjectOp.MetaObjectStub.ObjectType))
                {
                    // For example, renaming "Main" to "Start" yields the old name "Main__vis" and
                    // the new name "Start__vis".
                    stGeneratedVisuFBName = string.Format("{0}{1}", renameLangProvidingObjectOp.MetaObjectStub.Name, GENERATED_VISU_FB_SUFFIX);
                    renamedObjectGuid = renameLangProvidingObjectOp.MetaObjectStub.ObjectGuid;
                    stNewGeneratedVisuFBName = string.Format("{0}{1}", renameLangProvidingObjectOp.NewName, GENERATED_VISU_FB_SUFFIX);
                    break;
                }
            }            
            
            // Stays null when no visualization rename was found, so no generated block rename is
            // added.
            if (!string.IsNullOrEmpty(stGeneratedVisuFBName))
            {
                // if users start renaming the __vis fb directly, we should not introduce a second refactoring
                var sigOps = args.Operation.OfType<IRefactoringRenameSignatureOperation>().ToList();
                bool bUserSelectedFBForRenaming = false;
                foreach (var sigOp in sigOps)
                {
                    // The flag is recomputed for each operation, and the break keeps it true once
                    // an operation renames exactly the old generated name to the new one.
                    bUserSelectedFBForRenaming = sigOp.OldName.Equals(stGeneratedVisuFBName) && sigOp.NewName.Equals(stNewGeneratedVisuFBName);
                    if (bUserSelectedFBForRenaming)
                        break;
                }
                
                if (!bUserSelectedFBForRenaming)
                {
                    IPreCompileContext preCompileContext = null;
                    // The generated block's signature is looked up by the renamed visualization's
                    // guid; when none is found, no operation is added.
                    var sig = APEnvironment.LanguageModelMgr.FindSignature(renamedObjectGuid, out preCompileContext);
                    if (sig != null)
                    {
                        // The new operation carries the localized reason text and renames the
                        // signature to the new "__vis" name.
                        var generatedFbRenameOp = APEnvironment.RefactoringService.Factories.CreateRenameSignatureOperation(
                        sig,
                        Strings.RenameGeneratedVisuFB_Text, stNewGeneratedVisuFBName);
                        args.AddOperation(generatedFbRenameOp);   
                    }
                }
            }   

            // if a inputs struct occurred in a variable, we should rename it together with the reference
            var varRenameOps = args.Operation.OfType<IRefactoringRenameVariableOperation>().ToList();
            // Iterates a snapshot taken by ToList, so operations added inside the loop are not
            // visited by it.
            foreach (IRefactoringRenameVariableOperation varRenameOp in varRenameOps)
            {
                Guid modVariableGuid = varRenameOp.Signature.ObjectGuid; 
                IMetaObjectStub varMos;
                // The owning object is looked up first by the signature's MessageGuid and then by
                // its ObjectGuid, both in the primary project. If neither exists, the operation is
                // skipped.
                if (APEnvironment.ObjectMgr.ExistsObject(APEnvironment.Engine.Projects.PrimaryProject.Handle, varRenameOp.Signature.MessageGuid))
                {
                    varMos = APEnvironment.ObjectMgr.GetMetaObjectStub(APEnvironment.Engine.Projects.PrimaryProject.Handle, varRenameOp.Signature.MessageGuid);
                }
                else if (APEnvironment.ObjectMgr.ExistsObject(APEnvironment.Engine.Projects.PrimaryProject.Handle, modVariableGuid))
                {
                    varMos = APEnvironment.ObjectMgr.GetMetaObjectStub(APEnvironment.Engine.Projects.PrimaryProject.Handle, modVariableGuid);
                }
                else
                {
                    continue; // should theoretically not happen
                }

                // Only variables whose owner is an IVisualObject5 get a companion rename in the
                // inputs block.
                if (typeof(IVisualObject5).IsAssignableFrom(varMos.ObjectType))
                {
                    // Searches all variable renames for one with the same old and new names but a
                    // different signature; such a one already covers the other declaration.
                    var varRenameOps2 = args.Operation.OfType<IRefactoringRenameVariableOperation>().ToList();
                    bool bVarForUserSelected = false;
                    foreach (var varRenameOp2 in varRenameOps2)
                    {
                        // not the best variable test (but the only quick one)
                        bVarForUserSelected = varRenameOp2.OldName.Equals(varRenameOp.OldName) && varRenameOp2.NewName.Equals(varRenameOp.NewName) && !varRenameOp2.Signature.Equals(varRenameOp.Signature);
                        if (bVarForUserSelected)
                            break;
                    }
                    
                    if (!bVarForUserSelected)
                    {
                        // The visualization is read to learn the guid of its inputs function
                        // block.
                        IVisualObject5 visu = APEnvironment.ObjectMgr.GetObjectToRead(varMos.ProjectHandle, varMos.ObjectGuid).Object as IVisualObject5;
                        
                        IPreCompileContext preCompileContext = null;                        
                        Guid inputFbGuid = visu.LanguageModelGuidInfo.VisuInputsFBGuid;
                        // When that block has no signature, no companion rename is added.
                        var inputFbSig = APEnvironment.LanguageModelMgr.FindSignature(inputFbGuid, out preCompileContext);
                        if (inputFbSig != null)
                        {
                            // replace visu name of signature also in variable description
                            string stVariableRenameReason = varRenameOp.Reason;
                            // For example, a reason mentioning "Main__vis" becomes
                            // "Main__inp_vis", so the description names the inputs block.
                            stVariableRenameReason = stVariableRenameReason.Replace(GENERATED_VISU_FB_SUFFIX, "__inp_vis");
                            // Renames the same old name to the same new name, scoped to the inputs
                            // function block's guid.
                            IRefactoringRenameVariableOperation visuInputsRenameOp = APEnvironment.RefactoringService.Factories.CreateRenameVariableOperation(
                                inputFbGuid, varRenameOp.OldName, stVariableRenameReason, varRenameOp.NewName);
                            args.AddOperation(visuInputsRenameOp);            
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Renames the column variables of table and combo box array elements; any other type name
        /// returns false at once.
        /// </summary>
        private bool PerformTableRefactoring(IVisualElem elemToModify, IRefactoringRenameOperation renameOperation, ICrossReferenceNode node)
        {
            bool bChanged = false;

            if ("VisuFbElemTable".Equals(elemToModify.TypeName) || "VisuFbComboBoxArray".Equals(elemToModify.TypeName))
            {
                // The following line initializes the VisualElem variable. At this point no further parent elements
                // of the type "VisuFbElemTable" may exist. As a solution to prevent this temporary problem maybe
                // Initialize(...) should store the initialized elements in a stack and restore them after all
                // parent elements are "destroyed".
                APEnvironment.SharedTableComplexElementDelegate.Initialize(elemToModify);

                // The column count comes from the shared delegate, so it is valid only after the
                // Initialize call above has loaded this element.
                int iColumnCount = APEnvironment.SharedTableComplexElementDelegate.GetColumnCount();
                for (int i = 0; i < iColumnCount; i++)
                {
                    // Columns without a column node are skipped.
                    IStructuredTypeNode columnNode = TypeNodeTreeUtilities.GetColumnNode(i, elemToModify);
                    if (columnNode != null)
                    {
                        // Since possibly all columns share the same vis elem members unless "Separate column variables is set" the column node
                        // is simply ignored and the appropriate member is retrieved by "ColumnVariable" attribute.
                        ITypeNode typeNodeColumnVariable = TypeNodeTreeUtilities.FindNodeByAttribute(columnNode, "ColumnVariable");
                        if (typeNodeColumnVariable != null)
                        {
                            // The member is addressed by the complete path of the node that
                            // carries the "ColumnVariable" attribute.
                            IVisualElemMember memberToReplace = elemToModify.GetVisualElemMember(typeNodeColumnVariable.CompletePath);
                            // Only string values are renamed; members with a null or non-string
                            // value are left alone.
                            if (memberToReplace != null && memberToReplace.Value is string)
                            {
                                string stReplaced = (string)memberToReplace.Value;
                                string stReplacement = Replace(stReplaced, renameOperation, node, CrossReferenceMatchType.Exact);
                                memberToReplace.Value = stReplacement;
                                // A change is detected by comparing the text before and after
                                // Replace, so a column whose text did not contain the name counts
                                // as unchanged.
                                bChanged = !stReplaced.Equals(stReplacement);
                            }
                        }
                    }
                }
            }

            return bChanged;
        }

        /// <summary>
        /// Renames the value of the element member that a type node position refers to. It returns
        /// false for a type node id of -1, an uninstalled element type, an element without
        /// IVisualElem5, or a type node that cannot be found.
        /// </summary>
        private bool PerformTypeNodeRefactoring(VisualSourcePosition pos, IVisualElem elemToModify, IRefactoringRenameOperation renameOperation, ICrossReferenceNode node)
        {
            bool bChanged = false;

            short sTypeNodeId = pos.TypeNodeId;
            if (-1 != sTypeNodeId)
            {
                // In debug builds, asserts that the type node id stays below 4096.
                System.Diagnostics.Debug.Assert((sTypeNodeId < 4096));

                if (IsElementInstalled(elemToModify.TypeName))
                {
                    if (elemToModify is IVisualElem5)
                    {
                        IVisualElem5 visuReadValues5 = (IVisualElem5)elemToModify;
                        IVisualElem8 visuElem8 = elemToModify as IVisualElem8;
                        IVisualElem18 visuElem18 = elemToModify as IVisualElem18;

                        IVisualElemMemberList memberList = visuReadValues5.MemberList;

                        IComplexInput complexInput = null;
                        // OldName is passed so that nodes inside complex inputs match only if
                        // their value contains the old name; plain description tree nodes match on
                        // id alone.
                        ITypeNode typeNode = FindTypeNodeById(elemToModify, sTypeNodeId, renameOperation.OldName, out complexInput);
                        if (typeNode != null)
                        {
                            IVisualElemMember memberToReplace = null;

                            // Plain members use an exact match; members of complex inputs also
                            // allow a parameter match, as set below.
                            CrossReferenceMatchType matchTypeForReplacement = CrossReferenceMatchType.Exact;

                            if (complexInput == null)
                            {
                                // Elements that implement IVisualElem18 resolve the member by the
                                // node's CRC id; older ones use the complete path.
                                if (visuElem18 == null)
                                {
                                    memberToReplace = elemToModify.GetVisualElemMember(typeNode.CompletePath);
                                }
                                else
                                {
                                    memberToReplace = visuElem18.GetVisualElemMember(typeNode.CRCIdNumber);
                                }

                                // For composite elements, the first sub element whose InstanceName
                                // starts the node path supplies the member. For example, the path
                                // "Line1.Color" is served by the sub element "Line1". That lookup
                                // replaces the one above only when such a sub element exists.
                                if (visuElem8 != null)
                                {
                                    // We have to search the sub element tree.
                                    IVisualElemList list = visuElem8.GetSubElements();
                                    if (list != null)
                                    {
                                        IVisualElem elementWithMemberToReplace = null;

                                        foreach (IVisualElem visualElem in list)
                                        {
                                            if (typeNode.CompletePath.StartsWith(visualElem.InstanceName))
                                            {
                                                elementWithMemberToReplace = visualElem;
                                                break;
                                            }
                                        }

                                        if (elementWithMemberToReplace != null)
                                        {
                                            memberToReplace = elementWithMemberToReplace.GetVisualElemMember(typeNode.CompletePath);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Members inside a complex input are resolved by CRC id, and only
                                // when the input implements IComplexInput3.
                                IComplexInput3 complexInput3 = complexInput as IComplexInput3;
                                if (complexInput3 != null)
                                {
                                    memberToReplace = complexInput3.GetVisualElemMember(typeNode.CRCIdNumber);
                                }

                                matchTypeForReplacement = CrossReferenceMatchType.Parameter | CrossReferenceMatchType.Exact;
                            }

                            if (memberToReplace != null)
                            {
                                string replaced = null;

                                // The kind of the member's value decides which part of it is
                                // rewritten.
                                if (memberToReplace.Value is string)
                                {
                                    replaced = Replace((string)memberToReplace.Value, renameOperation, node, matchTypeForReplacement);
                                    memberToReplace.Value = replaced;
                                    bChanged = true;
                                }
                                else if (memberToReplace.Value is IVariableWithConversion)
                                {
                                    IVariableWithConversion tvar = (IVariableWithConversion)memberToReplace.Value;

                                    // A sub value conversion position renames the conversion text;
                                    // any other position renames the variable.
                                    if (pos.IsSubValueConversion)
                                    {
                                        replaced = Replace(tvar.Conversion, renameOperation, node, matchTypeForReplacement, true, false);

                                        tvar.Conversion = replaced;
                                    }
                                    else
                                    {
                                        replaced = Replace(tvar.Variable, renameOperation, node, matchTypeForReplacement);

                                        tvar.Variable = replaced;
                                    }
                                    bChanged = true;
                                }
                                else if (memberToReplace.Value is IConstantWithOptionalExpression)
                                {
                                    IConstantWithOptionalExpression exp = (IConstantWithOptionalExpression)memberToReplace.Value;

                                    // Only a sub value position rewrites the optional expression.
                                    if (pos.IsSubValue)
                                    {
                                        replaced = Replace(exp.Expression, renameOperation, node, matchTypeForReplacement);
                                        exp.Expression = replaced;
                                    }
                                    bChanged = true;
                                }
                                else if (memberToReplace.Value is IVisualizationNode)
                                {
                                    // Rename names here are generated block names, so GetVisuName
                                    // strips the suffix. For example, "Main__vis" becomes "Main",
                                    // while a name without the suffix gives an empty string, which
                                    // only matches an empty referenced visualization.
                                    IVisualizationNode visuNode = (IVisualizationNode)memberToReplace.Value;

                                    string stOldVisuName = GetVisuName(renameOperation.OldName);
                                    string stNewVisuName = GetVisuName(renameOperation.NewName);

                                    IVisualFrameInfo frameInfo = elemToModify.FrameInformation;
                                    // A frame is changed only when it references the old
                                    // visualization and its frame information lists it among the
                                    // contained visualizations.
                                    if (stOldVisuName.Equals(visuNode.ReferencedVisualization) && frameInfo != null)
                                    {
                                        string[] containedVisualizations = frameInfo.ContainedVisualizations;

                                        bool bFound = false;

                                        if (containedVisualizations != null)
                                        {
                                            int i = 0;

                                            // Linear search that stops at the first entry equal to
                                            // the old name; i then points at that entry.
                                            while (!bFound && i < containedVisualizations.Length)
                                            {
                                                bFound = stOldVisuName.Equals(containedVisualizations[i]);
                                                if (!bFound)
                                                    ++i;
                                            }

                                            if (bFound)
                                            {
                                                containedVisualizations[i] = stNewVisuName;
                                            }
                                        }

                                        if (bFound)
                                        {
                                            // The edited array is assigned back through the
                                            // property setter, and the node's reference is
                                            // switched to the new name.
                                            frameInfo.ContainedVisualizations = containedVisualizations;
                                            visuNode.ReferencedVisualization = stNewVisuName;
                                            bChanged = true;
                                        }
                                    }
                                }
                                else if (memberToReplace.Value is IFontSizeObject)
                                {
                                    // Font size values are renamed inside their expression text.
                                    IFontSizeObject fontSize = memberToReplace.Value as IFontSizeObject;
                                    if (fontSize != null)
                                    {
                                        replaced = Replace(fontSize.Expression, renameOperation, node, matchTypeForReplacement);
                                        fontSize.Expression = replaced;
                                        bChanged = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return bChanged;
        }

        /// <summary>
        /// True when ParamLoc.Parse recognises the text, i.e. returns non-null; the result sets the
        /// last Replace argument for trace variables.
        /// </summary>
        private bool IsParameter(string stTraceableVariable)
        {
            return (null != ParamLoc.Parse(stTraceableVariable));
        }

        /// <summary>
        /// Checks two members of the element independently, "Trace" and "XYChart", and decodes
        /// usPosition separately for each. Both may apply, and the result is true if either one
        /// changed a value.
        /// </summary>
        private bool PerformElementSpecificRefactoring(ushort usPosition, IVisualElem elemToModify, IRefactoringRenameOperation renameOperation, ICrossReferenceNode node)
        {
            bool bChanged = false;

            IVisualElemMember member = elemToModify.GetVisualElemMember("Trace");
            if (member != null && member.Value is ITraceMgrPacketContainer)
            {
                EEditorPosition pos = EEditorPosition.Invalid;

                int iVarIndex = -1;

                // Maps the raw sub position to an editor position plus the index of the variable
                // it concerns; iVarIndex stays -1 for positions that refer to no variable.
                pos = APEnvironment.EditorPositionCalculator.DetermineEditorPosition((EEditorPosition)usPosition, out iVarIndex);

                ITraceMgrPacket traceMgr = ((ITraceMgrPacketContainer)member.Value).Packet;

                ITraceMgrVariable[] refs = null;
                string stToChange = null;

                switch (pos)
                {
                    case EEditorPosition.TriggerVariable:
                        stToChange = traceMgr.TriggerVariable;
                        // The trigger variable uses an exact match, with the last flag depending
                        // on whether the text is a parameter.
                        stToChange = Replace(stToChange, renameOperation, node, CrossReferenceMatchType.Exact, false, IsParameter(stToChange));
                        traceMgr.TriggerVariable = stToChange;
                        bChanged = true;
                        break;
                    case EEditorPosition.Condition:
                        stToChange = traceMgr.Condition;
                        stToChange = Replace(stToChange, renameOperation, node);
                        traceMgr.Condition = stToChange;
                        bChanged = true;
                        break;
                    case EEditorPosition.DiagVariable:
                        refs = traceMgr.Variables;
                        // An index outside the variable array leaves everything unchanged.
                        if (0 <= iVarIndex && iVarIndex < refs.Length)
                        {
                            stToChange = refs[iVarIndex].VariableName;
                            stToChange = Replace(stToChange, renameOperation, node, CrossReferenceMatchType.Exact, false, IsParameter(stToChange)); // allow exact matches only (i.e. no components such as myarray.mycomp)
                            refs[iVarIndex].VariableName = stToChange;
                            bChanged = true;
                        }
                        break;
                    case EEditorPosition.Visibility:
                        refs = traceMgr.Variables;
                        if (0 <= iVarIndex && iVarIndex < refs.Length)
                        {
                            ITraceMgrVariable3 varInfo = refs[iVarIndex] as ITraceMgrVariable3;
                            if (varInfo != null)
                            {
                                stToChange = varInfo.VisibilityVariableName;
                                stToChange = Replace(stToChange, renameOperation, node);
                                varInfo.VisibilityVariableName = stToChange;
                                bChanged = true;
                            }
                        }
                        break;
                    case EEditorPosition.YMin:
                        // Any missing link in the chain, or diagram settings without
                        // IDiagramSettings5, yields null and no change. YMin renames the variable
                        // name of the display info.
                        ITrendVariableDisplayInfo info = (traceMgr?.Appearance?.Diagram as IDiagramSettings5)?.VariableSettings?[iVarIndex];
                        if (info != null)
                        {
                            stToChange = info.VariableName;
                            stToChange = Replace(stToChange, renameOperation, node);
                            info.VariableName = stToChange;
                            bChanged = true;
                        }
                        break;
                    case EEditorPosition.YMax:
                        // YMax renames the visibility value of the same display info.
                        ITrendVariableDisplayInfo info2 = (traceMgr?.Appearance?.Diagram as IDiagramSettings5)?.VariableSettings?[iVarIndex];
                        if (info2 != null)
                        {
                            stToChange = info2.VisibilityValue;
                            stToChange = Replace(stToChange, renameOperation, node);
                            info2.VisibilityValue = stToChange;
                            bChanged = true;
                        }
                        break;
                }
            }

            // Runs whether or not a trace member was found, so one call can change both members.
            member = elemToModify.GetVisualElemMember("XYChart");
            if (member != null && member.Value != null && member.Value is IXYChartPropertiesPacketContainer)
            {
                IXYChartPropertiesPacketContainer container = (IXYChartPropertiesPacketContainer)member.Value;

                IXYChartPropertiesPacket packet = container.Packet;
                if (packet != null)
                {
                    EXYCodeGenPosition eXYPosition;
                    string stToChange;
                    int iNumber = -1;
                    // Returns the XY code generation position and a 1-based axis or curve number
                    // in iNumber.
                    eXYPosition = APEnvironment.XYChartConfigurator.DetermineEditorPosition(usPosition, out iNumber);
                    switch (eXYPosition)
                    {
                        case EXYCodeGenPosition.UpdateVariable:
                            {
                                stToChange = packet.VariableUpdate;
                                stToChange = Replace(stToChange, renameOperation, node);
                                packet.VariableUpdate = stToChange;
                                bChanged = true;
                                break;
                            }
                        case EXYCodeGenPosition.AutoUpdateEna:
                            {
                                stToChange = packet.AutoUpdEnaVariable;
                                stToChange = Replace(stToChange, renameOperation, node);
                                packet.AutoUpdEnaVariable = stToChange;
                                bChanged = true;
                                break;
                            }
                        case EXYCodeGenPosition.XYVariable:
                            {
                                stToChange = packet.VariableElement;
                                stToChange = Replace(stToChange, renameOperation, node);
                                packet.VariableElement = stToChange;
                                bChanged = true;
                                break;
                            }
                        case EXYCodeGenPosition.CursorPos:
                            {
                                stToChange = packet.MainCursorPosVariable;
                                stToChange = Replace(stToChange, renameOperation, node);
                                packet.MainCursorPosVariable = stToChange;
                                bChanged = true;
                                break;
                            }
                        case EXYCodeGenPosition.AxisVariable:
                            {
                                // The helper returns null for a number that does not address an
                                // axis, and then nothing changes.
                                var axisPacket = GetXYChartAxisPacket(packet, iNumber);
                                if (axisPacket == null)
                                    break;
                                stToChange = axisPacket.VariableAxis;
                                stToChange = Replace(stToChange, renameOperation, node);
                                axisPacket.VariableAxis = stToChange;
                                bChanged = true;
                                break;
                            }
                        case EXYCodeGenPosition.AxisRangeMinVariable:
                            {
                                // Range variables exist only on axes that implement
                                // IXYChartPropertiesAxis2.
                                var axisPacket = GetXYChartAxisPacket(packet, iNumber) as IXYChartPropertiesAxis2;
                                if (axisPacket == null)
                                    break;
                                stToChange = axisPacket.MinValueVar;
                                stToChange = Replace(stToChange, renameOperation, node);
                                axisPacket.MinValueVar = stToChange;
                                bChanged = true;
                                break;
                            }
                        case EXYCodeGenPosition.AxisRangeMaxVariable:
                            {
                                var axisPacket = GetXYChartAxisPacket(packet, iNumber) as IXYChartPropertiesAxis2;
                                if (axisPacket == null)
                                    break;
                                stToChange = axisPacket.MaxValueVar;
                                stToChange = Replace(stToChange, renameOperation, node);
                                axisPacket.MaxValueVar = stToChange;
                                bChanged = true;
                                break;
                            }
                        case EXYCodeGenPosition.CurveVariable:
                            {
                                var curvePacket = GetXYChartCurvePacket(packet, iNumber);
                                if (curvePacket == null)
                                    break;
                                stToChange = curvePacket.CurveVariable;
                                stToChange = Replace(stToChange, renameOperation, node);
                                curvePacket.CurveVariable = stToChange;
                                bChanged = true;
                                break;
                            }
                        case EXYCodeGenPosition.CurveArrayVariableY:
                            {
                                var curvePacket = GetXYChartCurvePacket(packet, iNumber);
                                if (curvePacket == null)
                                    break;
                                stToChange = curvePacket.ValueVariable;
                                stToChange = Replace(stToChange, renameOperation, node);
                                curvePacket.ValueVariable = stToChange;
                                bChanged = true;
                                break;
                            }
                        case EXYCodeGenPosition.CurveArrayVariableX:
                            {
                                var curvePacket = GetXYChartCurvePacket(packet, iNumber);
                                if (curvePacket == null)
                                    break;
                                // Both the X data variable and its path are renamed, so the two
                                // stay in step.
                                stToChange = curvePacket.DataXVariable;
                                stToChange = Replace(stToChange, renameOperation, node);
                                curvePacket.DataXVariable = stToChange;
                                stToChange = curvePacket.DataXVariablePath;
                                stToChange = Replace(stToChange, renameOperation, node);
                                curvePacket.DataXVariablePath = stToChange;
                                bChanged = true;
                                break;
                            }
                        case EXYCodeGenPosition.CurveArrayVariableY_Y:
                            {
                                var curvePacket = GetXYChartCurvePacket(packet, iNumber);
                                if (curvePacket == null)
                                    break;
                                // Same as the X case: the Y data variable and its path are renamed
                                // together.
                                stToChange = curvePacket.DataYVariable;
                                stToChange = Replace(stToChange, renameOperation, node);
                                curvePacket.DataYVariable = stToChange;
                                stToChange = curvePacket.DataYVariablePath;
                                stToChange = Replace(stToChange, renameOperation, node);
                                curvePacket.DataYVariablePath = stToChange;
                                bChanged = true;
                                break;
                            }
                        case EXYCodeGenPosition.CurveArrayVariableElementIndexX:
                            {
                                var curvePacket = GetXYChartCurvePacket(packet, iNumber);
                                if (curvePacket == null)
                                    break;
                                stToChange = curvePacket.DataXVariableElement;
                                stToChange = Replace(stToChange, renameOperation, node);
                                curvePacket.DataXVariableElement = stToChange;
                                bChanged = true;
                                break;
                            }
                        case EXYCodeGenPosition.CurveArrayVariableElementIndexY:
                            {
                                var curvePacket = GetXYChartCurvePacket(packet, iNumber);
                                if (curvePacket == null)
                                    break;
                                stToChange = curvePacket.DataYVariableElement;
                                stToChange = Replace(stToChange, renameOperation, node);
                                curvePacket.DataYVariableElement = stToChange;
                                bChanged = true;
                                break;
                            }
                        case EXYCodeGenPosition.CurveArrayVariableMinIndex:
                            {
                                var curvePacket = GetXYChartCurvePacket(packet, iNumber) as IXYChartPropertiesCurve2;
                                if (curvePacket == null)
                                    break;
                                // The minimum index is renamed only when bit value 8 of its
                                // attribute is clear; otherwise the case reports no change.
                                if (((int)curvePacket.DataIxMinValueAttrib & 8) == 0)
                                {
                                    stToChange = curvePacket.DataIxMinValue;
                                    stToChange = Replace(stToChange, renameOperation, node);
                                    curvePacket.DataIxMinValue = stToChange;
                                    bChanged = true;
                                }
                                break;
                            }
                        case EXYCodeGenPosition.CurveArrayVariableMaxIndex:
                            {
                                var curvePacket = GetXYChartCurvePacket(packet, iNumber) as IXYChartPropertiesCurve2;
                                if (curvePacket == null)
                                    break;
                                // Same rule for the maximum index: renamed only when bit value 8
                                // of its attribute is clear.
                                if (((int)curvePacket.DataIxMaxValueAttrib & 8) == 0)
                                {
                                    stToChange = curvePacket.DataIxMaxValue;
                                    stToChange = Replace(stToChange, renameOperation, node);
                                    curvePacket.DataIxMaxValue = stToChange;
                                    bChanged = true;
                                }
                                break;
                            }
                    }
                }
            }

            return bChanged;
        }

        /// <summary>
        /// Converts a 1-based axis number to an array slot. For example, index 1 returns Axes[0],
        /// and index 0, a negative index or one past the array length returns null.
        /// </summary>
        private IXYChartPropertiesAxis GetXYChartAxisPacket(IXYChartPropertiesPacket packet, int index)
        {
            IXYChartPropertiesAxis cur = null;

            if (index > 0)
            {
                var axes = packet.Axes;
                index--;
                if (index < axes.Length)
                {
                    cur = axes[index];
                }
            }

            return cur;
        }

        /// <summary>
        /// Same 1-based lookup for curves: index 2 returns Curves[1], and out-of-range numbers
        /// return null.
        /// </summary>
        private IXYChartPropertiesCurve GetXYChartCurvePacket(IXYChartPropertiesPacket packet, int index)
        {
            IXYChartPropertiesCurve cur = null;

            if (index > 0)
            {
                var curves = packet.Curves;
                index--;
                if (index < curves.Length)
                {
                    cur = curves[index];
                }
            }

            return cur;
        }

        /// <summary>
        /// Renames the animation duration or the bring-to-foreground expression of a client object
        /// element, chosen by the additional element position. Other positions, or elements without
        /// an IClientObjectConfiguration2, change nothing.
        /// </summary>
        private bool PerformAdditionalElementRefactoring(VisualSourcePosition pos, IVisualElem elemToModify, IRefactoringRenameOperation renameOperation, ICrossReferenceNode node, bool bElementIdOfSubElement)
        {
            bool bChanged = false;

            IVisualClientObject visuClientObject = elemToModify as IVisualClientObject;
            IClientObjectConfiguration2 clientObjectConfiguration = visuClientObject?.ClientObjectConfiguration as IClientObjectConfiguration2;
            if (clientObjectConfiguration != null)
            {
                string stToChange;

                if (pos.AdditionalElementPosition == (int)AdditionalElementPositionFlag.AdditionalElementPositionAnimationDuration)
                {
                    stToChange = clientObjectConfiguration.AnimationDuration;
                    stToChange = Replace(stToChange, renameOperation, node);
                    clientObjectConfiguration.AnimationDuration = stToChange;
                    bChanged = true;
                }
                else if (pos.AdditionalElementPosition == (int)AdditionalElementPositionFlag.AdditionalElementPositionBringToForeground)
                {
                    stToChange = clientObjectConfiguration.BringToForeground;
                    stToChange = Replace(stToChange, renameOperation, node);
                    clientObjectConfiguration.BringToForeground = stToChange;
                    bChanged = true;
                }

                // The configuration is assigned back through IVisualClientObject2 even when
                // nothing changed, so the element receives the edited object through its setter.
                if (elemToModify is IVisualClientObject2)
                {
                    ((IVisualClientObject2)elemToModify).ClientObjectConfiguration = clientObjectConfiguration;
                }
            }

            return bChanged;
        }

        /// <summary>
        /// Renames inside a configured input action. The event and action numbers from the position
        /// index the element's input events and that event's actions, and the action performs the
        /// rename itself when it implements IInputActionSupportsRefactoring.
        /// </summary>
        private bool PerformInputRefactoring(VisualSourcePosition pos, IVisualElem elemToModify, IRefactoringRenameOperation renameOperation, ICrossReferenceNode node, bool bElementIdOfSubElement)
        {
            bool bChanged = false;

            int sConfiguredInputActionNr = pos.ConfiguredInputActionNr;
            int sConfiguredInputEventNr = pos.ConfiguredInputEventNr;

            IVisualElem elem = elemToModify;

            // FindElementById returns the parent when the id belongs to a sub element, so the
            // matching child is looked up here again by its Id. If no child matches, the parent is
            // used.
            if (bElementIdOfSubElement)
            {
                IVisualElem8 parent = elemToModify as IVisualElem8;
                if (parent != null)
                {
                    foreach (IVisualElem child in parent.GetSubElements())
                    {
                        IVisualElem6 child6 = child as IVisualElem6;
                        if (child6 != null && child6.Id == pos.ElementNumber)
                        {
                            elem = child;
                            break;
                        }
                    }
                }
            }

            IInputConfiguration inputConfiguration = elem.InputConfiguration;
            // Elements without an input configuration report no change.
            if (inputConfiguration != null)
            {
                IInputActionSupportsRefactoring inputAction = inputConfiguration.InputEvents[sConfiguredInputEventNr].Actions[sConfiguredInputActionNr] as IInputActionSupportsRefactoring;
                if (inputAction != null)
                {
                    bChanged |= inputAction.Rename(renameOperation, node);
                }
            }
            return bChanged;
        }

        /// <summary>
        /// Find element by Id in a flat or structured visual element list recursively
        /// </summary>
        /// <param name="visualElemList">Flat or structured visualization list</param>
        /// <param name="iId">Element Id</param>
        /// <param name="bElementIdOfSubElement">Set to true if found element is an element of a structured visualization</param>
        /// <returns>Node or null</returns>
        private IVisualElem FindElementById(IVisualElemList visualElemList, int iId, out bool bElementIdOfSubElement)
        {
            // Two passes over the same flattened list: first for an element carrying the id
            // itself, then for a composite element whose direct sub element carries it.
            bElementIdOfSubElement = false;

            IFlatVisualElementList flatElemList = new FlatVisualElementWrapper();

            flatElemList.Initialize(visualElemList);

            foreach (var elem in flatElemList)
            {
                IVisualElem6 visualElem6 = elem as IVisualElem6;
                // A direct match returns at once and leaves the flag false.
                if (visualElem6 != null && visualElem6.Id == iId)
                    return visualElem6;
            }

            // structured visus are possibly incompatible with older releases, keep old method as fallback
            foreach (var elem in flatElemList)
            {
                IVisualElem8 visualElem8 = elem as IVisualElem8;
                if (visualElem8 != null)
                {
                    foreach (var child in visualElem8.GetSubElements())
                    {
                        IVisualElem6 childVisElem6 = child as IVisualElem6;
                        if (childVisElem6 != null && childVisElem6.Id == iId)
                        {
                            // The parent, not the child, is returned; callers that need the child,
                            // such as PerformInputRefactoring, use this flag to search the
                            // parent's sub elements again.
                            bElementIdOfSubElement = true;

                            return visualElem8;
                        }
                    }
                }
            }

            return null;
        }

        private bool IsElementInstalled(string stTypeName)
        {
            // An element type counts as installed when the repository finds an installed element
            // for its name.
            return APEnvironment.VisualElementRepository.FindInstalledElement(stTypeName) != null;
        }

        /// <summary>
        /// Find TypeNode on node (and all children) elem by Id.
        /// </summary>
        /// <param name="elem">Element where to search from</param>
        /// <param name="sId">Id of element to find</param>
        /// <param name="complexInput">Output paramteter not null when find in complex inputs</param>
        /// <param name="stSubstringToCheck">Non empty string required by found node</param>
        /// <returns>Null or found node</returns>
        private ITypeNode FindTypeNodeById(IVisualElem elem, short sId, string stSubstringToCheck, out IComplexInput complexInput)
        {
            // Search order: the element's own description tree by id alone, then its complex
            // inputs, then the complex inputs of its sub elements. complexInput is set only when
            // the node comes from a complex input, which is how the caller chooses the member
            // lookup and match type.
            complexInput = null;

            foreach (ITypeNode tn in elem.DescriptionTree.TypeNodes)
            {
                // A null substring disables the value check, so plain type nodes match on id
                // alone.
                ITypeNode result = FindTypeNodeById(tn, sId, null);
                if (result != null)
                    return result;
            }

            foreach (IComplexInput ci in elem.InputConfiguration.ComplexInputs)
            {
                foreach (ITypeNode tn in ci.DescriptionTree.TypeNodes)
                {
                    // Complex input nodes must also contain the given substring, which separates
                    // them from other nodes that share the same id.
                    ITypeNode result = FindTypeNodeById(tn, sId, stSubstringToCheck);
                    if (result != null)
                    {
                        complexInput = ci;
                        return result;
                    }
                }
            }

            // Search child elements too (for example: VisuElems\Shapes\VisuElemLine)
            IVisualElem8 visualElem8 = elem as IVisualElem8;
            if (visualElem8 != null)
            {
                IVisualElemList children = visualElem8.GetSubElements();
                if (children != null && 0 < children.Count)
                {
                    foreach (IVisualElem childElem in children)
                    {
                        foreach (IComplexInput ci in childElem.InputConfiguration.ComplexInputs)
                        {
                            foreach (ITypeNode tn in ci.DescriptionTree.TypeNodes)
                            {
                                ITypeNode result = FindTypeNodeById(tn, sId, stSubstringToCheck);
                                if (result != null)
                                {
                                    complexInput = ci;
                                    return result;
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Search node and all children for id.
        /// </summary>
        /// <param name="tnParent">Root</param>
        /// <param name="sId">Id of searched node</param>
        /// <param name="stSubstringToCheck">Non empty string required by found node</param>
        /// <returns>Null or found node</returns>
        private ITypeNode FindTypeNodeById(ITypeNode tnParent, short sId, string stSubstringToCheck)
        {
            // Depth-first search: the node itself is tested first, then each child subtree in
            // order, and the first match wins.
            System.Diagnostics.Debug.Assert(tnParent != null);

            if (tnParent.IdNumber == sId && HasSubstring(tnParent, stSubstringToCheck))
                return tnParent;

            foreach (ITypeNode tn in tnParent)
            {
                ITypeNode result = FindTypeNodeById(tn, sId, stSubstringToCheck);
                // A hit from a child subtree has already passed HasSubstring inside the recursion;
                // the second check repeats it.
                if (result != null && HasSubstring(result, stSubstringToCheck))
                    return result;
            }

            return null;
        }

        /// <summary>
        /// Returns true for a null substring. Otherwise only a basic type node whose value is a
        /// string containing the substring matches, for example the value "xOld AND b" with "xOld".
        /// Structured nodes and non-string values never match.
        /// </summary>
        private bool HasSubstring(ITypeNode typeNode, string stSubstringToCheck)
        {
            bool bHasSubstring = false;

            if (stSubstringToCheck == null)
            {
                bHasSubstring = true; // always match if we have no substring to search for
            }
            else
            {
                IBasicTypeNode basicTypeNode = typeNode as IBasicTypeNode;

                if (basicTypeNode != null)
                {
                    string s = basicTypeNode.Value as string;

                    if (s != null)
                    {
                        bHasSubstring = s.Contains(stSubstringToCheck);
                    }
                }
            }

            return bHasSubstring;
        }

        /// <summary>
        /// Strips the generated suffix, so "Main__vis" gives "Main". A name without the suffix
        /// gives an empty string instead of itself.
        /// </summary>
        private string GetVisuName(string stGeneratedVisuFbName)
        {
            string stCleanedVisuName = string.Empty;
            if (stGeneratedVisuFbName.EndsWith(GENERATED_VISU_FB_SUFFIX))
            {
                stCleanedVisuName = stGeneratedVisuFbName.Substring(0, stGeneratedVisuFbName.Length - GENERATED_VISU_FB_SUFFIX.Length);
            }

            return stCleanedVisuName;
        }

        /// <summary>
        /// Returns the first node with the id across all root subtrees, matching on id alone, or
        /// null when no subtree contains it.
        /// </summary>
        private ITypeNode FindTypeNodeInDescriptionTree(ITypeNodeTree descriptionTree, short sId)
        {
            ITypeNode result = null;
            foreach (ITypeNode tn in descriptionTree.TypeNodes)
            {
                ITypeNode temp = FindTypeNodeById(tn, sId, null);
                if (temp != null)
                {
                    result = temp;
                    break;
                }
            }
            return result;
        }
    }
}
