/*
 * Applies rename refactorings to visualization objects by rewriting the variable, type node, table
 * column, trace, input action, hotkey and interface text entries that cross-references point at.
 * Perform groups the incoming cross-references by position, decodes each position to pick the
 * affected element and the kind of entry, and sends it to one of the private Perform... helpers.
 * Each helper writes the renamed text back into the element data and reports whether it changed
 * something. ProvideDependentRefactorings adds a signature rename for the generated function block
 * when a visualization itself is renamed. Service objects are looked up lazily through the
 * component manager and cached in static fields shared by all instances.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.ProjectStatistics;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject.CodeGenerationTableDefinition;
using PELTELOR.ElreVia.Refactoring;
using PELTELOR.ElreVia.TextDocument;
using PELTELOR.ElreVia.Utilities;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace PELTELOR.ElreVia.VisualObject.Refactoring
{
    /// <summary>
    /// Refactoring support registered under a type GUID; it takes part both in executing external
    /// refactorings (Supports/Perform) and in collecting dependent refactorings before execution.
    /// </summary>
    [TypeGuidAttribute("{1ABAB545-837C-45A6-8CEB-01A0B8BF08E1}")]
    public class VisualObjectRefactoringSupport : AbstractRefactoringSupport, ISupportExternalRefactoring, IProvideDependentRefactorings
    {
        #region Constants

        /// <summary>
        /// Suffix appended to a visualization name to form the name of its generated function block
        /// signature, e.g. visualization "Panel" gives "Panel__vis".
        /// </summary>
        private const string GENERATED_VISU_FB_SUFFIX = "__vis";

        #endregion

        #region Properties

        /// <summary>
        /// Resolved once during type initialization by asking the component manager for the system
        /// instance registered under the interface's full name; ProvideDependentRefactorings uses
        /// its factories to create rename operations.
        /// </summary>
        private static readonly IRefactoringService s_refactoringHelper = (IRefactoringService)ComponentManager.Singleton.InstanceFactory.
            GetSystemInstance(typeof(IRefactoringService).FullName);

        /// <summary>
        /// Backing fields for the lazily created services below; they are static, so every instance
        /// of this class shares one calculator and one table delegate.
        /// </summary>
        private static IEditorPositionCalculator s_EditorPositionCalculator;
        private static ITableComplexElementDelegate3 s_TableComplexElementDelegate3;

        /// <summary>
        /// Creates the calculator on first access and caches it. If the created instance does not
        /// implement the interface, the "as" cast yields null, nothing is cached, and creation is
        /// attempted again on the next access.
        /// </summary>
        private static IEditorPositionCalculator EditorPositionCalculator
        {
            get
            {
                if (s_EditorPositionCalculator == null)
                {
                    s_EditorPositionCalculator = ComponentManager.Singleton.CreateInstance(Guids.EDITOR_POSITION_CALCULATOR)
                        as IEditorPositionCalculator;
                }
                return s_EditorPositionCalculator;
            }
        }

        /// <summary>
        /// Same lazy creation and caching as EditorPositionCalculator; PerformTableRefactoring
        /// re-initializes this single shared delegate with each table element before reading its
        /// column count.
        /// </summary>
        private static ITableComplexElementDelegate3 TableComplexElementDelegate
        {
            get
            {
                if (s_TableComplexElementDelegate3 == null)
                {
                    s_TableComplexElementDelegate3 = ComponentManager.Singleton.CreateInstance(Guids.TABLE_COMPLEX_ELEMENT_DELEGATE)
                        as ITableComplexElementDelegate3;
                }
                return s_TableComplexElementDelegate3;
            }
        }

        #endregion

        /// <summary>
        /// Accepts only objects whose type is VisualObject or derived from it, and only when no
        /// embedded object types are involved; in that case signature renames, variable renames and
        /// renames of language-model-providing objects are accepted, and every other operation
        /// returns false.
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
        /// Walks every cross-reference, decodes its visual source position and applies the rename
        /// operation attached to it. Returns true if at least one position was changed. Each
        /// combined position is handled at most once per call, and table columns are rewritten at
        /// most once per element; the two dictionaries below serve only as sets for this
        /// bookkeeping.
        /// </summary>
        public bool Perform(RefactoringExecutionPerformerEventArgs refactoringEvent, IMetaObject mo, ICrossRefCollection crossReferences)
        {
            bool bResult = false;
            Dictionary<long, object> positionCorrected = new Dictionary<long, object>();
            Dictionary<IVisualElem, object> performedForElement = new Dictionary<IVisualElem, object>();

            // Splitting by position id groups cross-references sharing a position; a collection
            // can be null and is then skipped.
            IDictionary<long, ICrossRefCollection> dict = crossReferences.SplitByPositionId();

            // The cast throws if the meta object does not hold a VisualObject; Supports only
            // admits VisualObject types, so this is the expected case.
            VisualObject obj = (VisualObject)mo.Object;
            foreach (ICrossRefCollection collection in dict.Values)
            {
                if (collection != null)
                {
                    foreach (ICrossReferenceNode crn in collection)
                    {
                        // Each node in the collection maps to its operation; nodes whose operation
                        // is not a rename are ignored.
                        IRefactoringRenameOperation refactoringRename = collection[crn] as IRefactoringRenameOperation;
                        if (refactoringRename != null)
                        {
                            // check whether refactoring for the current position was already done before
                            long combiPos = PositionHelper.CombinePosition(crn.Position, crn.PositionOffset);
                            // A position is only marked as done after a successful change, so a
                            // position that failed once can still be handled by a later
                            // cross-reference in the same call.
                            bool bAllowRefactoringForPos = !positionCorrected.ContainsKey(combiPos);

                            bool bPerformed = false;
                            if (bAllowRefactoringForPos)
                            {
                                // The element number decoded from the position selects the visual
                                // element; a negative number means the reference is not tied to an
                                // element and falls through to the hotkey or interface branches.
                                VisualSourcePosition pos = new VisualSourcePosition(crn.Position);

                                short sElementId = pos.ElementNumber;

                                bool bElementIdOfSubElement = false;
                                if (sElementId >= 0 && obj.VisualElemList.Count > 0)
                                {
                                    IVisualElem elemToModify = null;
                                    // The type of the first list entry decides the lookup
                                    // strategy: elements that expose ids are searched by id,
                                    // including sub-elements, while other lists treat the number
                                    // as a plain index, with an out-of-range index leaving
                                    // elemToModify null.
                                    if (obj.VisualElemList[0] is IVisualElem6)
                                    {
                                        elemToModify = FindElementById(obj.VisualElemList, sElementId, out bElementIdOfSubElement);
                                    }
                                    else
                                    {
                                        if (sElementId < obj.VisualElemList.Count)
                                        {
                                            elemToModify = obj.VisualElemList[sElementId];
                                        }
                                    }

                                    ushort usPosition = 0;
                                    // check for typenode
                                    if (pos.IsTypeNodePosition)
                                    {
                                        // Type node references rewrite the element member behind
                                        // the type node; a null element skips this without an
                                        // exception.
                                        bPerformed |= elemToModify != null && PerformTypeNodeRefactoring(pos, elemToModify, refactoringRename, crn);

                                        // Table column variables are rewritten once per element,
                                        // because several type node positions may point at the
                                        // same table in one call.
                                        if (elemToModify != null && !performedForElement.ContainsKey(elemToModify))
                                        {
                                            // check for table
                                            bPerformed |= PerformTableRefactoring(elemToModify, refactoringRename, crn);
                                            performedForElement.Add(elemToModify, null);
                                        }
                                    }
                                    else if (pos.IsElementSpecificPosition(out usPosition))
                                    {
                                        // Element-specific positions are trace configuration
                                        // entries; elemToModify is not null-checked here, so
                                        // PerformElementSpecificRefactoring dereferences whatever
                                        // element was found.
                                        bPerformed |= PerformElementSpecificRefactoring(usPosition, elemToModify, refactoringRename, crn);
                                    }
                                    else if (pos.ConfiguredInput)
                                    {
                                        // Input configuration positions carry event and action
                                        // numbers; the sub-element flag lets
                                        // PerformInputRefactoring find the sub-element that owns
                                        // the input configuration.
                                        bPerformed |= PerformInputRefactoring(pos, elemToModify, refactoringRename, crn, bElementIdOfSubElement);
                                    }
                                }
                                else if (pos.HotkeyPosition && pos.IsHotkeyActionPosition)
                                {
                                    // Hotkey action positions are not tied to an element; the
                                    // object's hotkey collection is handed to
                                    // PerformHotkeyRefactoring as a whole.
                                    bPerformed |= PerformHotkeyRefactoring(obj.Hotkeys, refactoringRename, crn);
                                }
                                else if (pos.VisuInputdefinition)
                                {
                                    // References into the visualization's interface declaration
                                    // text are renamed directly in the text document.
                                    ITextDocument interfaceDoc = obj.Interface;
                                    long lLineId = -1;
                                    short sColumn = -1;
                                    PositionHelper.SplitPosition(pos.Position, out lLineId, out sColumn);
                                    // The line id is read from bits 16 and up of the position,
                                    // masked to 20 bits, then mapped to a line index to fetch that
                                    // line's text.
                                    long lineId = interfaceDoc.GetLineId((int)(pos.Position >> 16) & 0xFFFFF);
                                    int lineIdx = interfaceDoc.FindLineById(lineId);
                                    string lineText = interfaceDoc.GetLineText(lineIdx);
                                    // Only the first occurrence of the old name in that line is
                                    // replaced. Example: line "x : MyVar;" with old name "MyVar"
                                    // gives i = 4, so the 5 characters at line start + 4 are
                                    // replaced by the new name.
                                    int i = lineText.IndexOf(refactoringRename.OldName);
                                    if (0 <= i)
                                    {
                                        int lineOffset = interfaceDoc.GetLineStartOffset(lineIdx);
                                        int offset = lineOffset + i;
                                        // D.h sourcen anpassen.
                                        interfaceDoc.Remove(offset, refactoringRename.OldName.Length);
                                        interfaceDoc.Insert(offset, refactoringRename.NewName);
                                        bPerformed = true;
                                    }
                                }
                                // The overall result is true as soon as any single position was
                                // changed.
                                bResult |= bPerformed;
                                if (bPerformed)
                                {
                                    positionCorrected.Add(combiPos, null);
                                }
                            } // if (bAllowRefactoringForPos)
                        } // if (refactoringRename != null)
                    } // foreach (ICrossReferenceNode crn in collection)
                }
            } // foreach (ICrossRefCollection collection in dict.Values)

            return bResult;
        }

        /// <summary>
        /// Runs while refactorings are collected: when a visualization is renamed, it makes sure a
        /// rename of its generated "__vis" signature is also part of the refactoring, adding one if
        /// the caller has not already supplied it.
        /// </summary>
        public void ProvideDependentRefactorings(RefactoringCollectDependingRefactoringsEventArgs args)
        {
            // Only renames of language-model-providing objects can start the dependent rename; the
            // loop stops at the first one whose object is a visualization, so later visualization
            // renames in the same batch are not handled here.
            List<IRefactoringRenameLanguageModelProvidingObjectOperation> renameLanguageModelProvidingObjectOperations = args.Operation.OfType<IRefactoringRenameLanguageModelProvidingObjectOperation>().ToList();
            string oldName = null;
            string newName = null;
            Guid sourceSignatureId = Guid.Empty;

            // Example: renaming visualization "Panel" to "Overview" yields oldName "Panel__vis"
            // and newName "Overview__vis", and the visualization's object GUID is kept to look up
            // the signature.
            foreach (var operation in renameLanguageModelProvidingObjectOperations)
            {
                if (typeof(IVisualObject).IsAssignableFrom(operation.MetaObjectStub.ObjectType))
                {
                    // Rename the V-Signature when renaming the visu
                    oldName = String.Format("{0}{1}", operation.MetaObjectStub.Name, GENERATED_VISU_FB_SUFFIX);
                    sourceSignatureId = operation.MetaObjectStub.ObjectGuid;
                    newName = String.Format("{0}{1}", operation.NewName, GENERATED_VISU_FB_SUFFIX);
                    break;
                }
            }

            // A null oldName means no visualization rename was found and nothing is added.
            if (!String.IsNullOrEmpty(oldName))
            {
                List<IRefactoringRenameSignatureOperation> renameSignatureOperations = args.Operation.OfType<IRefactoringRenameSignatureOperation>().ToList();
                bool signatureRenamed = false;

                // An existing signature rename counts as a duplicate only if both its old and its
                // new name match exactly; the loop stops at the first such match.
                foreach (var operation in renameSignatureOperations)
                {
                    signatureRenamed = operation.OldName.Equals(oldName) && operation.NewName.Equals(newName);
                    if (signatureRenamed)
                    {
                        break;
                    }
                }

                if (!signatureRenamed)
                {
                    IPreCompileContext dummy = null;
                    // The signature is looked up by the visualization's object GUID; the
                    // precompile context returned alongside it is not used.
                    var vsg = ComponentManager.Singleton.LanguageModelMgr.FindSignature(sourceSignatureId, out dummy);

                    if (vsg != null)
                    {
                        // The operation is created from the found signature with a fixed string
                        // literal as old-name argument and the computed new name, then appended to
                        // the collected operations; if the signature cannot be found, no operation
                        // is added.
                        var rso = s_refactoringHelper.Factories.
                            CreateRenameSignatureOperation(vsg, "Schlurpsknurps", newName);
                        args.AddOperation(rso);
                    }
                }
            }
        }

        /// <summary>
        /// Handles table and combo box array elements only, identified by type name. For each
        /// column it finds the type node tagged "ColumnVariable", rewrites the string stored in the
        /// matching member and reports true only if some column text actually changed.
        /// </summary>
        private bool PerformTableRefactoring(IVisualElem elemToModify, IRefactoringRenameOperation renameOperation, ICrossReferenceNode node)
        {
            bool bRenamed = false;

            // check for table
            if ("VisuFbElemTable".Equals(elemToModify.TypeName) || "VisuFbComboBoxArray".Equals(elemToModify.TypeName))
            {
                // The shared delegate must be initialized with this element before the column
                // count is read, because it holds per-element state.
                TableComplexElementDelegate.Initialize(elemToModify);
                int colCount = TableComplexElementDelegate.GetColumnCount();
                for (int i = 0; i < colCount; ++i)
                {
                    IStructuredTypeNode colNode = TypeNodeTreeUtilities.GetColumnNode(i, elemToModify);
                    if (colNode != null)
                    {
                        // Columns without a column type node or without a "ColumnVariable" node
                        // are skipped.
                        ITypeNode colVariable = TypeNodeTreeUtilities.FindNodeByAttribute(colNode, "ColumnVariable");
                        if (null != colVariable)
                        {
                            IVisualElemMember member = elemToModify.GetVisualElemMember(colVariable.CompletePath);
                            if (member != null && member.Value is string)
                            {
                                string value = (string)member.Value;
                                // Column values are matched as plain values, unlike configured
                                // inputs, which use the input variable match type.
                                string result = Replace(value, renameOperation, node, CrossReferenceMatchType.ValueMatch);
                                member.Value = result;
                                bRenamed |= !value.Equals(result);
                            }
                        }
                    }
                }
            }
            return bRenamed;
        }

        /// <summary>
        /// Rewrites the element member addressed by the type node id in the position. The member
        /// value can be a string, a variable with conversion, or a visualization reference; each is
        /// renamed in its own way. It returns false when the id is -1, the element type is not
        /// installed, no type node matches, or no member is found.
        /// </summary>
        private bool PerformTypeNodeRefactoring(VisualSourcePosition pos, IVisualElem elemToModify, IRefactoringRenameOperation renameOperation, ICrossReferenceNode node)
        {
            bool bRenamed = false;

            short usTypenodeId = pos.TypeNodeId;
            if (-1 != usTypenodeId)
            {
                // Valid type node ids are expected to be below 0x1000.
                Debug.Assert(usTypenodeId < 0x1000);

                // Only installed element types that implement IVisualElem5 are handled.
                if (IsElementInstalled(elemToModify.TypeName) && elemToModify is IVisualElem5)
                {
                    IVisualElem8 vEle8 = elemToModify as IVisualElem8;
                    IVisualElem18 vEle18 = elemToModify as IVisualElem18;

                    IComplexInput cplInput;
                    // The old name is passed to the lookup so that type nodes inside complex
                    // inputs are only taken when their value contains the old name; cplInput comes
                    // back non-null when the node was found inside a complex input.
                    ITypeNode tn = FindTypeNodeById(elemToModify, usTypenodeId, renameOperation.OldName, out cplInput);
                    if (tn != null)
                    {
                        IVisualElemMember member = null;
                        CrossReferenceMatchType crTypeToUse = CrossReferenceMatchType.ValueMatch;
                        
                        // Plain element members are looked up by path, or by the node's CRC id
                        // when the element supports IVisualElem18.
                        if (cplInput == null)
                        {
                            if (vEle18 == null)
                            {
                                member = elemToModify.GetVisualElemMember(tn.CompletePath);
                            }
                            else
                            {
                                member = vEle18.GetVisualElemMember(tn.CRCIdNumber);
                            }

                            // member in subelements
                            if (vEle8 != null)
                            {
                                // If a sub-element's instance name is a prefix of the type node
                                // path, the member is taken from that sub-element and replaces any
                                // member found on the element itself.
                                IVisualElemList subElementsList = vEle8.GetSubElements();
                                if (subElementsList != null)
                                {
                                    IVisualElem targetSubElem = null;
                                    foreach (IVisualElem subElem in subElementsList)
                                    {
                                        if (tn.CompletePath.StartsWith(subElem.InstanceName))
                                        {
                                            targetSubElem = subElem;
                                            break;
                                        }
                                    }

                                    if (targetSubElem != null)
                                    {
                                        member = targetSubElem.GetVisualElemMember(tn.CompletePath);
                                    }
                                }
                            }
                        }
                        else // Variablemember in ComplexInput
                        {
                            // Members of complex inputs are looked up by CRC id and matched as
                            // input variables; complex inputs without IComplexInput3 leave the
                            // member null.
                            IComplexInput3 cpi3 = cplInput as IComplexInput3;
                            if (cpi3 != null)
                            {
                                member = cpi3.GetVisualElemMember(tn.CRCIdNumber);
                            }
                            crTypeToUse = CrossReferenceMatchType.Inputvariable;
                        }
                        
                        if (member != null)
                        {
                            string replaceResult = null;

                            // For string and conversion values the result is true whenever a
                            // member was rewritten, even if Replace returned the text unchanged.
                            if (member.Value is string)
                            {
                                replaceResult = Replace((string)member.Value, renameOperation, node, crTypeToUse);
                                member.Value = replaceResult;

                                bRenamed = true;
                            }
                            else if (member.Value is IVariableWithConversion)
                            {
                                IVariableWithConversion varWithConv = (IVariableWithConversion)member.Value;
                                // A position flagged as a conversion sub-value renames inside the
                                // conversion expression, passing the extra flag to Replace;
                                // otherwise the variable part is renamed.
                                if (pos.IsSubValueConversion)
                                {
                                    replaceResult = Replace(varWithConv.Conversion, renameOperation, node, crTypeToUse, true);
                                    varWithConv.Conversion = replaceResult;
                                }
                                else
                                {
                                    replaceResult = Replace(varWithConv.Variable, renameOperation, node, crTypeToUse);
                                    varWithConv.Variable = replaceResult;
                                }
                                bRenamed = true;
                            }
                            else if (member.Value is IVisualizationNode)
                            {
                                IVisualizationNode visNode = (IVisualizationNode)member.Value;
                                // Visualization references hold visualization names, while the
                                // rename works on generated function block names, so the suffix is
                                // stripped first, e.g. "Main__vis" becomes "Main".
                                string stOldVisuName = GetVisuName(renameOperation.OldName);
                                string stNewVisuName = GetVisuName(renameOperation.NewName);

                                IVisualFrameInfo vFrameInfo = elemToModify.FrameInformation;
                                // The reference is changed only if it points to the old
                                // visualization and the element has frame information.
                                if (stOldVisuName.Equals(visNode.ReferencedVisualization) && vFrameInfo != null)
                                {
                                    string[] containedVisus = vFrameInfo.ContainedVisualizations;
                                    bool bFoundInSubConfig = false;
                                    if (containedVisus != null)
                                    {
                                        int i = 0;
                                        // Linear search for the old name among the frame's
                                        // contained visualizations; i stays at the matching index
                                        // when the loop ends.
                                        while (!bFoundInSubConfig && i < containedVisus.Length)
                                        {
                                            bFoundInSubConfig = stOldVisuName.Equals(containedVisus[i]);
                                            if (!bFoundInSubConfig)
                                            {
                                                ++i; 
                                            }
                                        }
                                        if (bFoundInSubConfig)
                                        {
                                            // The array entry is replaced in place and then
                                            // reassigned to the property below.
                                            containedVisus[i] = stNewVisuName;
                                        }
                                    }
                                    if (bFoundInSubConfig)
                                    {
                                        // The contained list and the node's reference are updated
                                        // together, and only when the old name was listed in the
                                        // frame; otherwise nothing changes and false is returned.
                                        vFrameInfo.ContainedVisualizations = containedVisus;
                                        visNode.ReferencedVisualization = stNewVisuName;
                                        bRenamed = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return bRenamed;
        }

        /// <summary>
        /// Searches the flattened element list for an element with the given id. If none matches,
        /// it searches the direct sub-elements of each element and returns the parent of the
        /// matching sub-element, setting the out flag. Returns null if no id matches.
        /// </summary>
        private IVisualElem FindElementById(IVisualElemList visualElemList, int iId, out bool bElementIdOfSubElement)
        {
            bElementIdOfSubElement = false;

            // The flat wrapper lets one loop visit nested elements as well as top-level ones.
            IFlatVisualElementList flatList = new FlatVisualElementWrapper();
            flatList.Initialize(visualElemList);
            foreach (IVisualElem elem in flatList)
            {
                IVisualElem6 ve6 = elem as IVisualElem6;
                if (ve6 != null && ve6.Id == iId)
                {
                    return elem;
                }
            }

            // look in subelements
            foreach (IVisualElem elem in flatList)
            {
                IVisualElem8 ve8 = elem as IVisualElem8;
                if (ve8 != null)
                {
                    IVisualElemList subElements = ve8.GetSubElements();
                    foreach (IVisualElem subElement in subElements)
                    {
                        IVisualElem6 sub6 = subElement as IVisualElem6;
                        if (sub6 != null && sub6.Id == iId)
                        {
                            // The parent is returned rather than the sub-element;
                            // PerformInputRefactoring uses this flag to search that parent's
                            // sub-elements for the element holding the input configuration.
                            bElementIdOfSubElement = true;
                            return elem;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// An element type counts as installed when the visual element repository can find it by
        /// type name.
        /// </summary>
        private bool IsElementInstalled(string stTypeName)
        {
            return null != Common.VisualElementRepository.FindInstalledElement(stTypeName);
        }

        /// <summary>
        /// Searches the element's description tree first, accepting any node with the id. It then
        /// searches the element's complex inputs, and finally the complex inputs of its direct
        /// sub-elements, which covers elements inside a table. Inside complex inputs, a node is
        /// only taken if its value contains stSubstringToCheck, so inputs reusing the same id for
        /// other variables are passed over.
        /// </summary>
        private ITypeNode FindTypeNodeById(IVisualElem elem, short sId, string stSubstringToCheck, out IComplexInput complexInput)
        {
            complexInput = null;
            ITypeNode[] typeNodes = elem.DescriptionTree.TypeNodes;
            foreach (ITypeNode tn in typeNodes)
            {
                // A null substring means the element's own description tree is matched by id
                // alone.
                ITypeNode tmp = FindTypeNodeById(tn, sId, null);
                if (tmp != null)
                {
                    return tmp;
                }
            }

            // When a node is found in a complex input, that input is returned through the out
            // parameter so the caller switches to input-variable handling.
            IComplexInput[] complexInputs = elem.InputConfiguration.ComplexInputs;
            foreach (IComplexInput cplInput in complexInputs)
            {
                foreach (ITypeNode tn in cplInput.DescriptionTree.TypeNodes)
                {
                    ITypeNode tmp = FindTypeNodeById(tn, sId, stSubstringToCheck);
                    if (tmp != null)
                    {
                        complexInput = cplInput;
                        return tmp;
                    }
                }
            }

            // find in whole list, element could be inside a Table
            IVisualElem8 ve8 = elem as IVisualElem8;
            // Sub-elements are only searched when the element exposes them and the list is
            // non-empty.
            if (ve8 != null)
            {
                IVisualElemList subElements = ve8.GetSubElements();
                if (subElements != null && 0 < subElements.Count)
                {
                    foreach (IVisualElem subElem in subElements)
                    {
                        complexInputs = subElem.InputConfiguration.ComplexInputs;
                        foreach (IComplexInput cplInput in complexInputs)
                        {
                            foreach (ITypeNode tn in cplInput.DescriptionTree.TypeNodes)
                            {
                                ITypeNode tmp = FindTypeNodeById(tn, sId, stSubstringToCheck);
                                if (tmp != null)
                                {
                                    complexInput = cplInput;
                                    return tmp;
                                }
                            }
                        }
                    }
                }
            }
            
            return null;
        }

        /// <summary>
        /// Depth-first search that returns the first node in pre-order whose id matches and whose
        /// value satisfies the substring check.
        /// </summary>
        private ITypeNode FindTypeNodeById(ITypeNode tnParent, short sId, string stSubstringToCheck)
        {
            Debug.Assert(null != tnParent);

            // The parent node itself is checked before its children.
            if (tnParent.IdNumber == sId && HasSubstring(tnParent, stSubstringToCheck))
            {
                return tnParent;
            }

            // Children are visited by enumerating the node itself, and each subtree is searched
            // recursively.
            foreach (ITypeNode tnSub in tnParent)
            {
                ITypeNode tmp = FindTypeNodeById(tnSub, sId, stSubstringToCheck);
                if (tmp != null && HasSubstring(tmp, stSubstringToCheck))
                {
                    return tmp;
                }
            }

            return null;
        }

        /// <summary>
        /// A null substring always passes. Otherwise the node must be a basic type node with a
        /// string value containing the substring; any other node type or value fails.
        /// </summary>
        private bool HasSubstring(ITypeNode typeNode, string stSubstringToCheck)
        {
            bool bRes = false;
            if (stSubstringToCheck == null)
            {
                bRes = true;
            }
            else
            {
                IBasicTypeNode basicTypeNode = typeNode as IBasicTypeNode;
                if (basicTypeNode != null)
                {
                    string value = basicTypeNode.Value as string;
                    if (value != null)
                    {
                        bRes = value.Contains(stSubstringToCheck);
                    }
                }
            }
            return bRes;
        }

        /// <summary>
        /// Returns the name without the "__vis" suffix, e.g. "Main__vis" gives "Main"; a name
        /// without the suffix gives an empty string.
        /// </summary>
        private string GetVisuName(string stGeneratedVisuFbName)
        {
            string stVisuName = string.Empty;
            if (stGeneratedVisuFbName.EndsWith(GENERATED_VISU_FB_SUFFIX))
            {
                stVisuName = stGeneratedVisuFbName.Substring(0, stGeneratedVisuFbName.Length - GENERATED_VISU_FB_SUFFIX.Length);
            }
            return stVisuName;
        }

        /// <summary>
        /// Handles positions inside an element's "Trace" member. The calculator translates the
        /// encoded position into an editor position and, for variables, an index. The trigger
        /// variable, the condition or one trace variable is then renamed in the packet. Returns
        /// false when the element has no trace packet container or the position kind is not
        /// handled.
        /// </summary>
        private bool PerformElementSpecificRefactoring(ushort usPosition, IVisualElem elemToModify, 
            IRefactoringRenameOperation renameOperation, ICrossReferenceNode node)
        {
            bool bResult = false;

            EEditorPosition editorPosition = EEditorPosition.NotDefined;
            int iIndex = -1;

            // Elements whose "Trace" member is missing or holds another value type are left
            // unchanged.
            IVisualElemMember traceConfigMember = elemToModify.GetVisualElemMember("Trace");
            if (traceConfigMember != null && traceConfigMember.Value is ITraceMgrPacketContainer)
            {
                IEditorPositionCalculator epCalc = EditorPositionCalculator;
                // The 16-bit position is widened to the enum's type; iIndex is only meaningful for
                // the Variable case.
                editorPosition = epCalc.DetermineEditorPosition((EEditorPosition)(ulong)usPosition, out iIndex);

                // get data from member
                ITraceMgrPacketContainer traceMgrCont = (ITraceMgrPacketContainer)traceConfigMember.Value;
                ITraceMgrPacket traceMgrPacket = traceMgrCont.Packet;
                if (traceMgrPacket is ICloneable)
                {
                    // clone here, otherwise VCP does not notice change in PacketContainer member
                    traceMgrPacket = (ITraceMgrPacket)((ICloneable)traceMgrPacket).Clone();
                    traceMgrCont.Packet = traceMgrPacket;
                }

                // Trace entries are renamed through Replace without a match type, unlike type node
                // members.
                switch (editorPosition)
                {
                    case EEditorPosition.TriggerVariable:
                        {
                            string stTriggerVar = traceMgrPacket.TriggerVariable;
                            stTriggerVar = Replace(stTriggerVar, renameOperation, node);
                            traceMgrPacket.TriggerVariable = stTriggerVar;

                            bResult = true;
                        }
                        break;
                    case EEditorPosition.Condition:
                        {
                            string stCondition = traceMgrPacket.Condition;
                            stCondition = Replace(stCondition, renameOperation, node);
                            traceMgrPacket.Condition = stCondition;

                            bResult = true;
                        }
                        break;
                    case EEditorPosition.Variable:
                        {
                            ITraceMgrVariable[] traceMgrVariables = traceMgrPacket.Variables;
                            // The variable index from the calculator is range-checked against the
                            // packet's variable list before it is used.
                            if (0 <= iIndex && iIndex < traceMgrVariables.Length)
                            {
                                string stVariable = traceMgrVariables[iIndex].VariableName;
                                stVariable = Replace(stVariable, renameOperation, node);
                                traceMgrVariables[iIndex].VariableName = stVariable;
                                bResult = true;
                            }
                        }
                        break;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Renames inside one input action of an element's input configuration. Event and action
        /// numbers come from the position, and the action renames itself when it implements the
        /// refactoring interface. Returns false when there is no input configuration or the action
        /// does not support renaming.
        /// </summary>
        private bool PerformInputRefactoring(VisualSourcePosition pos, IVisualElem elemToModify, 
            IRefactoringRenameOperation renameOperation, ICrossReferenceNode node,
            bool bElementIdOfSubElement)
        {
            bool bResult = false;

            int iActionNr = pos.ConfiguredInputActionNr;
            int iEventNr = pos.ConfiguredInputEventNr;
            // for subelements, input config is contained in the element referencing the subelements; this can be found via elementid in visualsrc position
            IVisualElem elemWithInputConfig = elemToModify;
            // When the id belonged to a sub-element, FindElementById returned its parent, so the
            // parent's sub-elements are searched for the matching id. If none matches, the
            // parent's own configuration is used.
            if (bElementIdOfSubElement)
            {
                IVisualElem8 ve8 = elemToModify as IVisualElem8;
                if (ve8 != null)
                {
                    IVisualElemList subElements = ve8.GetSubElements();
                    foreach (IVisualElem elem in subElements)
                    {
                        IVisualElem6 ve6 = elem as IVisualElem6;
                        if (ve6 != null && ve6.Id == pos.ElementNumber)
                        {
                            elemWithInputConfig = elem;
                            break;
                        }
                    }
                }
            }

            IInputConfiguration inputConfig = elemWithInputConfig.InputConfiguration;
            if (inputConfig != null)
            {
                // The event and action numbers from the position are used directly as indexes into
                // the configuration's lists.
                IInputEvent inputEvent = inputConfig.InputEvents[iEventNr];
                IInputAction inputAction = inputEvent.Actions[iActionNr];

                IInputActionSupportsRefactoring my = inputAction as IInputActionSupportsRefactoring;
                if (my != null)
                {
                    bResult |= my.Rename(renameOperation, node);
                }
            }
            return bResult;
        }
    }
}
