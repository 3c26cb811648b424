/*
 * Converts the graphical objects of a ladder diagram into box-tree networks inside an
 * implementation object. Each object is handled separately. InsertNetwork creates a network and
 * makes it the current one. InsertGOB then passes each object to Insert, which hands contacts,
 * blocks and terminal objects (coils, jumps, returns, out variables) to the matching insert
 * method. Each insert method builds a string argument array, lets CurrentElementSelection find the
 * focused tree element, and rewires AND/OR boxes, assigns and demuxes around that element. Every
 * inserted local id is recorded in _processedElements, which Insert checks to skip repeats and
 * which the follower and forerunner queries use as a filter. Block inputs are translated by a
 * nested visitor on a temporary network, and intermediate terminals are queued during traversal
 * and attached later by ConnectIntermediates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Document;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.PLCopenXML.Ladder;
using PELTELOR.ElreVia.NWLObject;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ELREVIA.PLCopenXMLCommon;

namespace PELTELOR.ElreVia.PLCopenXML.Ladder.Import
{
    /// <summary>
    /// One instance holds the state of one import: the objects it may search, the ids already
    /// turned into tree elements, the block subtree membership sets and the pending intermediates.
    /// A second instance is created for every block input that needs its own subtree, and that
    /// instance has separate copies of all this state.
    /// </summary>
    [Guid("581C3725-415D-4D66-A1E1-D80BE2E7C787")]
    internal class ImportVisitor
    {
        #region Constructor
        /// <summary>
        /// constructor for the implementation visitor which works on the complete implementation part
        /// It calculates the elements of all sub trees
        /// </summary>
        /// <param name="implObj">IL/FBD implementation object</param>
        /// <param name="ld">ld object which contains all graphical objects</param>
        public ImportVisitor(INWLImplementationObject implObj, LD ld)
        {
            CurrentSubTreeIsParallel = false;
            _implObj = implObj;
            _ld = ld;
            // The field is set to the LD's own list instance, not to a copy, so objects added to
            // that list later are also seen by every follower and forerunner query of this
            // visitor.
            _objects = ld._objects;

            // Only this constructor computes SubTreeGobList. The computation runs immediately, so
            // queries with ignoreSubTreeGobs and IsValidStartingGob exclude block input subtrees
            // from the first inserted object onwards.
            CalcSubTreeGobs();
        }
        #endregion

        #region Members
        public INWLImplementationObject ImplObj
        {
            get { return _implObj; }
        }
        /// <summary>
        /// Read only by InsertBox. Any value other than DisplayMode.IL selects the tree-editing
        /// branch there, and DisplayMode.IL selects the branch for networks that show IL text.
        /// </summary>
        private DisplayMode _dmView;
        /// <summary>
        /// The objects this visitor searches when it looks for followers, forerunners and connected
        /// variables. For a subtree visitor this is only the subtree members plus one dummy
        /// contact.
        /// </summary>
        internal List<GraphicalObjectBase> _objects = new List<GraphicalObjectBase>();
        /// <summary>
        /// Local ids of the objects already turned into tree elements, kept in insertion order.
        /// MarkGobAsInserted throws on a repeated id, except for the reserved left power rail id.
        /// GetAlreadyInsertedAssign walks this list in that order.
        /// </summary>
        private readonly List<ulong> _processedElements = new List<ulong>();
        /// <summary>
        /// Replaced by a fresh list on each UpdateBranchVarIds call. It is then filled with every
        /// demux whose VarId that call renumbered.
        /// </summary>
        public List<IBoxTreeDemux> alreadyCreatedDemuxList = new List<IBoxTreeDemux>();

        /// <summary>
        /// Objects that feed a block through its non-main inputs, computed by CalcSubTreeGobs.
        /// Follower and forerunner queries drop them when asked to, and IsValidStartingGob rejects
        /// them.
        /// </summary>
        private readonly List<GraphicalObjectBase> SubTreeGobList = new List<GraphicalObjectBase>();
        /// <summary>
        /// Local ids that CreateBoxTreeBox has already translated into a nested subtree. They are
        /// tested together with SubTreeGobList, and they are the only criterion
        /// IsGobPartOfSubTreeContext uses.
        /// </summary>
        private readonly List<ulong> SubTreeIdList = new List<ulong>();

        /// <summary>
        /// Coils, jumps, returns and out variables flagged Intermediate. GetFollowers adds them
        /// while they are unprocessed, and ConnectIntermediates drains the queue.
        /// </summary>
        internal List<GraphicalObjectBase> _intermediates = new List<GraphicalObjectBase>();
        /// <summary>
        /// Maps each inserted intermediate to the assign it joined. A later intermediate with the
        /// same input sources then appends its output to that assign instead of creating a new one.
        /// </summary>
        internal LDictionary<GraphicalObjectBase, IBoxTreeAssign> _intermediatesToAssignment = 
            new LDictionary<GraphicalObjectBase, IBoxTreeAssign>();
        private INWLImplementationObject _implObj;
        /// <summary>
        /// Set only by InsertNetwork. Insert and the WithinCurrentNetwork queries look this network
        /// up, so InsertNetwork must run before them.
        /// </summary>
        private ulong currentNetworkId;
        /// <summary>
        /// The LD supplies the wiring tests (IsWired, IsWiredAnd), terminal detection, the network
        /// sorter and the unique id generator used for new demuxes.
        /// </summary>
        LD _ld;
        /// <summary>
        /// Passed to CurrentElementSelection by the contact, assign and box inserts. InsertDemux
        /// passes false in its place.
        /// </summary>
        public bool CurrentSubTreeIsParallel { get; set; }
        public ulong CurrentNetworkId { get { return currentNetworkId; } }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor for implementation visitor which works on a subtree
        /// </summary>
        /// <param name="implObj">IL/FBD implementation object</param>
        /// <param name="ld">ld object which contains all graphical objects</param>
        /// <param name="_objectsToUse">list representing the subtree</param>
        public ImportVisitor(INWLImplementationObject implObj, LD ld, List<GraphicalObjectBase> _objectsToUse)
        {
            // This constructor does not call CalcSubTreeGobs, so SubTreeGobList stays empty. As a
            // result IsValidStartingGob returns false for every object, and ignoreSubTreeGobs acts
            // only on the ids in SubTreeIdList.
            CurrentSubTreeIsParallel = false;
            _implObj = implObj;
            _ld = ld;
            // The caller's list is used as it stands. CreateBoxTreeBox passes the subtree objects
            // with a dummy contact appended.
            _objects = _objectsToUse;
        }

        #endregion

        #region Public methods
        /// <summary>
        /// inserts a new FBD network the the current image object
        /// using the given local id
        /// </summary>
        /// <param name="localId">the Id which should be used for the new FBD network</param>
        public void InsertNetwork(ulong localId)
        {
            // The created component is cast to INetworkWithIL without a null check, so the network
            // component must implement that interface.
            INetwork inw = (INetwork)ComponentManager.Singleton.CreateInstance(Common.GUID_NETWORK);

            inw.Id = (long)localId;
            INetworkWithIL inwil = inw as INetworkWithIL;
            // The new network is marked as holding valid FBD content and invalid IL content before
            // it is appended to the implementation object.
            inwil.ILValid = false;
            inwil.FBDValid = true;

            this.ImplObj.AppendNetwork(inwil);
            // Records the id, so Insert and the within-network follower and forerunner queries
            // work on this network until InsertNetwork is called again.
            this.currentNetworkId = localId;
        }

        /// <summary>
        /// Inserts a Demux into the element-tree of all FBD networks
        /// </summary>
        /// <param name="selectedNetworkId"></param>
        /// <param name="selectedLocalIds"></param>
        /// <param name="demuxToConnect">output param which will return the created demux</param>
        /// <param name="pos">The position where the demux should be when inserted/></param>
        /// <param name="uniqueIdGenerator">a unique id generator, which for e.g. SFC comment id's</param>
        public void InsertDemux(ulong selectedNetworkId, List<ulong> selectedLocalIds, out IBoxTreeDemux demuxToConnect, Pos pos, UniqueIdGenerator uniqueIdGenerator)
        {
            // The array holds the position, the network id and the first selected id twice. Only
            // the first selected id is read, so selectedLocalIds must hold at least one id;
            // First() throws on an empty list.
            string[] arguments = new string[] { pos.ToString(), selectedNetworkId.ToString(), selectedLocalIds.First().ToString(), selectedLocalIds.First().ToString() };
            INWLImplementationObject inwlImplObj = ImplObj;
            // Stays null when the focus is neither a demux, a box, an operand nor an assign. In
            // that case the network is still renumbered and re-appended, and null is handed out.
            IBoxTreeDemux resultDemux = null;
            if (inwlImplObj != null)
            {
                CurrentElementSelection ces = new CurrentElementSelection(arguments,
                                      1, inwlImplObj, true, this._objects, false);

                // Every early exit sets the out parameter to null, so callers must check
                // demuxToConnect before connecting to it.
                if (ces.IndexCurrentNetwork == -1)
                {
                    demuxToConnect = null;
                    return;
                }

                if (ces.WorkObject == null)
                {
                    demuxToConnect = null;
                    return;
                }

                // WorkObject can be a non-tree object such as a bare operand. Then workTree is
                // null and the method exits without changing the network.
                IBoxTree workTree = ces.WorkObject as IBoxTree;
                IBoxTree parent = ces.Parent;
                IBoxTree parentParent = ces.ParentParent;
                INWLImplementationObject inwlObj = this.ImplObj;
                if (inwlObj == null)
                {
                    demuxToConnect = null;
                    return;
                }
                if (workTree == null)
                {
                    demuxToConnect = null;
                    return;
                }

                // Focus already on a demux: a new demux with the same VarId and a fresh id is
                // inserted as a separate network item. It goes above the focused item for Pos.Up
                // and below it for Pos.Down. With any other Pos it is not inserted, but it is
                // still returned.
                if (workTree is IBoxTreeDemux)
                {
                    IBoxTreeDemux workdemux = workTree as IBoxTreeDemux;
                    int iBranchId = workdemux.VarId;
                    IBoxTreeDemux demux = (IBoxTreeDemux)PELTELOR.ElreVia.Core.Components.ComponentManager.Singleton.CreateInstance(PELTELOR.ElreVia.PLCopenXML.Ladder.Common.GUID_DEMUX);
                    demux.Id = (long)uniqueIdGenerator.GetNextLocalId();
                    demux.VarId = iBranchId;
                    // Input 0 stays empty. Only the shared VarId ties this demux to the focused
                    // one.
                    demux.SetInputTree(0, null);
                    IBoxTreeDemux demuxAdded = demux;
                    resultDemux = demuxAdded;
                    if (pos == Pos.Up)
                    {
                        ces.CurrentNetwork.InsertTree(ces.IndexNetworkItem, demux);
                    }
                    else if (pos == Pos.Down)
                    {
                        // Example: for focus item 2 in a 3-item network, 3 is not less than
                        // NetworkItemCount, so the demux is appended. For focus item 0 of 3 it is
                        // inserted at index 1.
                        if (ces.IndexNetworkItem + 1 < ces.CurrentNetwork.NetworkItemCount)
                        {
                            ces.CurrentNetwork.InsertTree(ces.IndexNetworkItem + 1, demux);
                        }
                        else
                        {
                            ces.CurrentNetwork.AppendTree(demux);
                        }
                    }
                    demuxToConnect = demuxAdded;
                }
                else
                {
                    // Otherwise three demuxes share one branch counter value. newDemux receives
                    // the focused tree (or part of it) as input and takes the network item's slot.
                    // tempNewDemux takes the old place of that tree. newFlatDemux is appended at
                    // the end of the network. All three draw ids from the generator even on paths
                    // that leave one unused.
                    IBoxTreeDemux newDemux = (IBoxTreeDemux)PELTELOR.ElreVia.Core.Components.ComponentManager.Singleton.CreateInstance(PELTELOR.ElreVia.PLCopenXML.Ladder.Common.GUID_DEMUX);
                    newDemux.Id = (long)uniqueIdGenerator.GetNextLocalId();
                    IBoxTreeDemux tempNewDemux = (IBoxTreeDemux)PELTELOR.ElreVia.Core.Components.ComponentManager.Singleton.CreateInstance(PELTELOR.ElreVia.PLCopenXML.Ladder.Common.GUID_DEMUX);
                    tempNewDemux.Id = (long)uniqueIdGenerator.GetNextLocalId();
                    IBoxTreeDemux newFlatDemux = (IBoxTreeDemux)PELTELOR.ElreVia.Core.Components.ComponentManager.Singleton.CreateInstance(PELTELOR.ElreVia.PLCopenXML.Ladder.Common.GUID_DEMUX);
                    newFlatDemux.Id = (long)uniqueIdGenerator.GetNextLocalId();

                    // The counter groups the three new demuxes. UpdateBranchVarIds at the end
                    // gives every group that BranchReferenceFinder reports its final value.
                    int iBranchCounter = inwlObj.GetNextBranchCounter();

                    // The whole network item that contains the focus, captured before its slot is
                    // overwritten, so it can be re-inserted after the new demux.
                    IBoxTree currentTree = ces.CurrentNetwork.GetTree(ces.IndexNetworkItem);
                    BTRangeSelection btrs = new BTRangeSelection(ces);
                    // Range branch: when the selection lies inside a wired AND and the focus is
                    // not an assign to a fully commented line, inputs 0 through EndIndex are moved
                    // into a new AND. That new AND becomes newDemux's input.
                    if (btrs.RangeParent != null && ces.TypeOfFocusedElement != (long)BTObjectTypes.AssignToCompletlyCommentedLine)
                    {
                        IBoxTreeBox ibtbParent = btrs.RangeParent as IBoxTreeBox;
                        if (ibtbParent != null && _ld.IsWiredAnd(ibtbParent, TypeHandlingMode.IncludeOnlyWired))
                        {
                            IBoxTreeBox ibtbNew = (IBoxTreeBox)PELTELOR.ElreVia.Core.Components.ComponentManager.Singleton.CreateInstance(Common.GUID_BOXTREEBOX);
                            ibtbNew.BoxType = "AND";
                            ibtbNew.CallType = Operator.And;
                            ibtbNew.Instance.OperandExpr = null;

                            IBoxTree[] inputs = ibtbParent.InputItemList;
                            // Each pass reads inputs[i] from the snapshot taken before the loop
                            // and removes input 0 of the live parent, so the moved items keep
                            // their order. Example: EndIndex 1 moves inputs 0 and 1, and the
                            // former input 2 ends up at index 0.
                            for (int i = 0; i <= btrs.EndIndex; i++)
                            {
                                ibtbNew.AppendInputItem(inputs[i]);
                                ibtbParent.RemoveInputItem(0);
                            }

                            newDemux.VarId = iBranchCounter;
                            newDemux.SetInputTree(0, ibtbNew);

                            ces.CurrentNetwork.SetTree(ces.IndexNetworkItem, newDemux);

                            tempNewDemux.VarId = iBranchCounter;
                            tempNewDemux.SetInputTree(0, null);

                            // tempNewDemux takes the place of the moved inputs at the front of the
                            // shortened AND.
                            ibtbParent.InsertInputItem(0, tempNewDemux);

                            // With a grandparent, the shortened parent is written back into it and
                            // the original item is re-inserted right after the demux item. Without
                            // a grandparent, the shortened parent is appended as a new network
                            // item.
                            if (parentParent != null)
                            {
                                parentParent.SetInputTree(ces.IndexInParentParent, ibtbParent as IBoxTree);
                                if (ces.IndexNetworkItem + 1 < ces.CurrentNetwork.NetworkItemCount)
                                {
                                    ces.CurrentNetwork.InsertTree(ces.IndexNetworkItem + 1, currentTree);
                                }
                                else
                                {
                                    ces.CurrentNetwork.AppendTree(currentTree);
                                }
                            }
                            else
                            {
                                ces.CurrentNetwork.AppendTree(ibtbParent as IBoxTree);
                            }

                            newFlatDemux.VarId = iBranchCounter;
                            newFlatDemux.SetInputTree(0, null);

                            ces.CurrentNetwork.AppendTree(newFlatDemux);

                            //Creates the most recently needed "operator"
                            resultDemux = parentParent != null ? (IBoxTreeDemux)newFlatDemux : (IBoxTreeDemux)tempNewDemux;

                            // Both return values are ignored, so only nested boxes are flattened
                            // or replaced. A root box that would collapse to a single input stays
                            // in place.
                            NormalizeBoxTree(ces.CurrentNetwork.GetTree(ces.IndexNetworkItem));
                            NormalizeBoxTree(currentTree);

                            UpdateBranchVarIds(ces.CurrentNetwork);

                            //Inform network that it's changed 
                            ImplObj.RemoveNetwork(ces.IndexCurrentNetwork);
                            ImplObj.AppendNetwork(ces.CurrentNetwork);

                            ((INWLItem)resultDemux).Id = ((INWLItem)resultDemux).Id;
                            demuxToConnect = newFlatDemux;

                            // Returns here because this branch has already renumbered and
                            // re-appended the network. Falling through would repeat both steps.
                            return;
                        }
                    }
                    // Box or operand focus: the focused tree becomes newDemux's input, and
                    // newDemux replaces the whole network item. If the focus had a parent,
                    // tempNewDemux takes its place there and the modified currentTree is
                    // re-inserted after the demux item. At root, tempNewDemux is appended instead.
                    if (workTree is IBoxTreeBox || workTree.IsOperand())
                    {
                        newDemux.VarId = iBranchCounter;
                        newDemux.SetInputTree(0, workTree);

                        ces.CurrentNetwork.SetTree(ces.IndexNetworkItem, newDemux);

                        tempNewDemux.VarId = iBranchCounter;
                        tempNewDemux.SetInputTree(0, null);
                        if (parent != null)
                        {
                            parent.SetInputTree(ces.IndexInParent, tempNewDemux);
                            if (ces.IndexNetworkItem + 1 < ces.CurrentNetwork.NetworkItemCount)
                            {
                                ces.CurrentNetwork.InsertTree(ces.IndexNetworkItem + 1, currentTree);
                            }
                            else
                            {
                                ces.CurrentNetwork.AppendTree(currentTree);
                            }
                        }
                        else
                        {
                            // With no parent, the focus is the whole item, which newDemux now
                            // holds. tempNewDemux therefore becomes a separate item.
                            ces.CurrentNetwork.AppendTree(tempNewDemux);
                        }

                        newFlatDemux.VarId = iBranchCounter;
                        newFlatDemux.SetInputTree(0, null);

                        ces.CurrentNetwork.AppendTree(newFlatDemux);

                        //Creates the most recently needed branch_counter
                        resultDemux = parent != null ? (IBoxTreeDemux)newFlatDemux : (IBoxTreeDemux)tempNewDemux;
                    }
                    else if (workTree is IBoxTreeAssign)
                    {
                        // Assign focus: the assign's right side moves into newDemux, the assign
                        // reads it back through tempNewDemux, and the assign itself is re-inserted
                        // right after the demux item.
                        newDemux.VarId = iBranchCounter;
                        newDemux.SetInputTree(0, (workTree as IBoxTreeAssign).RValue);

                        ces.CurrentNetwork.SetTree(ces.IndexNetworkItem, newDemux);

                        tempNewDemux.VarId = iBranchCounter;
                        tempNewDemux.SetInputTree(0, null);

                        // The focus and currentTree are expected to be the same assign here, so
                        // the right side set below is the one just moved into newDemux.
                        System.Diagnostics.Debug.Assert(currentTree is IBoxTreeAssign);
                        (currentTree as IBoxTreeAssign).RValue = tempNewDemux;

                        if (ces.IndexNetworkItem + 1 < ces.CurrentNetwork.NetworkItemCount)
                        {
                            ces.CurrentNetwork.InsertTree(ces.IndexNetworkItem + 1, currentTree);
                        }
                        else
                        {
                            ces.CurrentNetwork.AppendTree(currentTree);
                        }

                        newFlatDemux.VarId = iBranchCounter;
                        newFlatDemux.SetInputTree(0, null);

                        ces.CurrentNetwork.AppendTree(newFlatDemux);

                        //Creates the most recently needed branch_counter
                        resultDemux = (IBoxTreeDemux)newFlatDemux;
                    }
                }

                // Visits every tree of the network, so all demuxes, old and new, get new VarIds
                // counted up from the implementation object's next branch counter.
                UpdateBranchVarIds(ces.CurrentNetwork);

                //Inform network that it's changed 
                ImplObj.RemoveNetwork(ces.IndexCurrentNetwork);
                ImplObj.AppendNetwork(ces.CurrentNetwork);
            }

            demuxToConnect = resultDemux;
        }

        /// <summary>
        /// Removes an empty network 
        /// </summary>
        /// <param name="localId">the network id</param>
        public void RemoveEmptyNetwork(ulong localId)
        {
            // Iterates a copy of the list, so removals do not disturb the enumeration. i counts
            // positions in that copy.
            List<INetwork> networkList = ImplObj.NetworkList.ToList<INetwork>();

            int i = 0;
            foreach (INetwork inw in networkList)
            {
                // A network is removed only when it has the given id and contains no items. A
                // network with that id that still holds items is kept.
                if (inw.Id == (long)localId && inw.NetworkItemCount == 0)
                {
                    ImplObj.RemoveNetwork(i);
                }
                ++i;
            }
        }

        /// <summary>
        /// A BranchReferenceFinder visitor collects demux ids per branch key from all trees of the
        /// network, and each group then gets one new VarId. Example: with two groups and a next
        /// branch counter of 7, the first group gets 7 and the second 8.
        /// </summary>
        private void UpdateBranchVarIds(INetwork inw)
        {
            // The list is replaced rather than cleared, so a caller holding the previous list
            // keeps its old contents.
            alreadyCreatedDemuxList = new List<IBoxTreeDemux>();
            Dictionary<int, List<long>> dictBranchVarId2DemuxIdList =
                new Dictionary<int, List<long>>();

            INetworkWithIL inwil = inw as INetworkWithIL;

            // A network showing IL is not visited at all, which leaves the dictionary empty and
            // changes nothing. A network object that is not INetworkWithIL is visited.
            if (inwil == null || !inwil.ILActive)
            {
                for (int i = 0; i < inw.NetworkItemCount; ++i)
                {
                    IBoxTree ibt = inw.GetTree(i);
                    if (ibt != null)
                    {
                        ibt.Visit(new BranchReferenceFinder(dictBranchVarId2DemuxIdList));
                    }
                }
            }

            // The counter is read once. Later groups use consecutive values computed locally.
            int iNewUniqueBranchVar = _implObj.GetNextBranchCounter();
            foreach (KeyValuePair<int, List<long>> kp in dictBranchVarId2DemuxIdList)
            {
                foreach (long gobId in kp.Value)
                {
                    // The cast result is used without a null check, so every id the finder reports
                    // must belong to a demux in this network.
                    IBoxTreeDemux item = inw.GetItemById(gobId) as IBoxTreeDemux;
                    alreadyCreatedDemuxList.Add(item);
                    item.VarId = iNewUniqueBranchVar;
                }
                ++iNewUniqueBranchVar;
            }
        }

        /// <summary>
        /// Rewrites a tree bottom-up and returns the tree the caller should use in its place.
        /// Operands come back unchanged, demuxes and assigns come back with normalized inputs, and
        /// a box may come back as its only input or as null. Any other node type yields null.
        /// </summary>
        internal IBoxTree NormalizeBoxTree(IBoxTree ibt)
        {
            if (ibt is IBoxTreeOperand)
            {
                return ibt;
            }

            IBoxTreeAssign ibtAssign = ibt as IBoxTreeAssign;
            if (ibtAssign != null)
            {
                IBoxTreeBox ibtb = ibtAssign.RValue as IBoxTreeBox;
                // A wired box without inputs on an assign's right side is replaced by a BOOL
                // operand TRUE, so the assign is fed a constant.
                if (ibtb != null && _ld.IsWired(ibtb, TypeHandlingMode.IncludeOnlyWired) && ibtb.InputItemList.Length == 0)
                {
                    IBoxTreeOperand ibto = (IBoxTreeOperand)ComponentManager.Singleton.CreateInstance(Common.GUID_BOXTREEOPERAND);
                    ibto.Operand.OperandExpr = "TRUE";
                    ibto.Operand.Type = "BOOL";
                    ibtAssign.RValue = ibto;
                }
                else
                {
                    IBoxTree ibtNew = NormalizeBoxTree(ibtAssign.RValue);
                    // The right side is written only when normalization returned a different
                    // object.
                    if (ibtNew != ibtAssign.RValue)
                    {
                        ibtAssign.RValue = ibtNew;
                    }
                }
                return ibtAssign;
            }

            IBoxTreeBox ibtbBox = ibt as IBoxTreeBox;
            if (ibtbBox != null)
            {
                IBoxTree[] ibts = ibtbBox.InputItemList;
                // Children are normalized first, so nested boxes of the same type are already flat
                // when the merge below runs.
                for (int i = 0; i < ibts.Length; ++i)
                {
                    IBoxTree ibtNew = NormalizeBoxTree(ibts[i]);
                    if (ibts[i] != ibtNew)
                    {
                        ibtbBox.SetInputTree(i, ibtNew);
                    }
                }
                // Wired box: the instance expression is cleared, and every direct input box of the
                // same type (compared upper-cased and trimmed) is replaced by its own inputs at
                // the same position. Example: AND(a, AND(b, c), d) becomes AND(a, b, c, d).
                if (_ld.IsWired(ibtbBox, TypeHandlingMode.IncludeOnlyWired))
                {
                    ibtbBox.Instance.OperandExpr = null;
                    ibts = ibtbBox.InputItemList;
                    // Runs from the end, so the inputs inserted at index i do not shift positions
                    // that have not been visited yet. ibts is the snapshot taken before the loop.
                    for (int i = ibts.Length - 1; i >= 0; --i)
                    {
                        IBoxTreeBox ibtbSub = ibts[i] as IBoxTreeBox;
                        if (ibtbSub != null && ibtbSub.BoxType.ToUpperInvariant().Trim() == ibtbBox.BoxType.ToUpperInvariant().Trim())
                        {
                            ibtbBox.RemoveInputItem(i);
                            IBoxTree[] inPlaceBoxInputs = ibtbSub.InputItemList;
                            for (int j = 0; j < inPlaceBoxInputs.Length; ++j)
                            {
                                ibtbBox.InsertInputItem(i + j, inPlaceBoxInputs[j]);
                            }
                        }
                    }

                    // The tested length is that of the snapshot taken before the merge. A box that
                    // had one input before merging returns that input, and a box that had none
                    // returns null.
                    if (ibts.Length == 1)
                    {
                        return ibts[0];
                    }
                    else if (ibts.Length == 0)
                    {
                        return null;
                    }
                }
                else
                {
                    // Non-wired box: each direct input that is a wired box without inputs is
                    // replaced by a BOOL TRUE operand at the same index.
                    ibts = ibtbBox.InputItemList;
                    for (int i = ibts.Length - 1; i >= 0; --i)
                    {
                        IBoxTreeBox ibtbSub = ibts[i] as IBoxTreeBox;
                        if (ibtbSub != null && _ld.IsWired(ibtbSub, TypeHandlingMode.IncludeOnlyWired) && ibtbSub.InputItemList.Length == 0)
                        {
                            ibtbBox.RemoveInputItem(i);
                            IBoxTreeOperand ibto = (IBoxTreeOperand)ComponentManager.Singleton.CreateInstance(Common.GUID_BOXTREEOPERAND);
                            ibto.Operand.OperandExpr = "TRUE";
                            ibto.Operand.Type = "BOOL";
                            ibtbBox.InsertInputItem(i, ibto);
                        }
                    }
                }

                return ibtbBox;
            }

            IBoxTreeDemux ibtDemux = ibt as IBoxTreeDemux;
            if (ibtDemux != null)
            {
                // A demux with an input gets that input normalized and written back, even when it
                // is unchanged. A demux without an input is returned as it is.
                if (ibtDemux.Input != null)
                {
                    IBoxTree ibtNew = NormalizeBoxTree(ibtDemux.Input);
                    ibtDemux.SetInputTree(0, ibtNew);
                }
                return ibt;
            }

            return null;
        }

        /// <summary>
        /// Returns 2 when both boxes are present and their types begin with SF_ followed by at
        /// least one more character, otherwise 0. InsertBox reads a result above 1 as the number of
        /// pins to route through branch split points.
        /// </summary>
        internal int SmartAppend(IBoxTreeBox ibtbFirst, IBoxTreeBox ibtbSecond)
        {
            if (ibtbFirst != null && ibtbFirst.BoxType.Length > 3 && ibtbFirst.BoxType.Substring(0, 3) == "SF_" &&
                ibtbSecond != null && ibtbSecond.BoxType.Length > 3 && ibtbSecond.BoxType.Substring(0, 3) == "SF_")
            {
                return 2;
            }

            return 0;
        }
        /// <summary>
        /// The nullable En property of IBoxTreeBox5 takes priority. When it is unavailable or null,
        /// the result is true only if the first input parameter name is exactly EN, compared
        /// case-sensitively.
        /// </summary>
        internal static bool GetEnByPropertyOrParam(IBoxTreeBox ibtb)
        {
            IBoxTreeBox5 ibtb5 = ibtb as IBoxTreeBox5;
            if (ibtb5 != null && ibtb5.En != null)
            {
                return (bool)ibtb5.En;
            }

            string[] saInputParams = ibtb.InputParams.Names;
            return saInputParams.Length >= 1 && saInputParams[0] == "EN";
        }
        /// <summary>
        /// Mirrors GetEnByPropertyOrParam for the output side, using Eno and a first output
        /// parameter named exactly ENO.
        /// </summary>
        internal static bool GetEnoByPropertyOrParam(IBoxTreeBox ibtb)
        {
            IBoxTreeBox5 ibtb5 = ibtb as IBoxTreeBox5;
            if (ibtb5 != null && ibtb5.Eno != null)
            {
                return (bool)ibtb5.Eno;
            }

            string[] saOutputParams = ibtb.OutputParams.Names;
            return saOutputParams.Length >= 1 && saOutputParams[0] == "ENO";
        }

        /// <summary>
        /// Insert a gob into the element-tree of all FBD networks
        /// </summary>
        /// <param name="gob">the gob which should be insert</param>
        /// <param name="selectedNetworkId">network id</param>
        /// <param name="selectedGobs">the gobs following the network id-> 
        /// only the first is used, starting element of the currently created subTree</param>
        public void InsertGOB(GraphicalObjectBase gob, ulong selectedNetworkId,
                List<GraphicalObjectBase> selectedGobs, bool parallel, Pos pos)
        {
            // An empty selection is treated like no selection. The network id is then repeated
            // three times as the selected id list, so CreateArguments and CurrentElementSelection
            // receive the network id where an element id would stand.
            if (selectedGobs.Count == 0)
            {
                selectedGobs = null;
            }

            List<ulong> selectedGobIdList = new List<ulong>();
            if (selectedGobs != null)
            {
                foreach (GraphicalObjectBase gobId in selectedGobs)
                {
                    selectedGobIdList.Add(gobId.LocalId);
                }
            }
            else
            {
                for (int i = 0; i < 3; ++i)
                {
                    selectedGobIdList.Add(selectedNetworkId);
                }
            }

            Insert(gob, selectedNetworkId, parallel, pos, selectedGobIdList);
        }

        /// <summary>
        /// This overload passes the ids on as given and skips the empty-selection substitution. The
        /// list must therefore hold at least one id for objects whose arguments use the first
        /// element.
        /// </summary>
        public void InsertGOB(GraphicalObjectBase gob, ulong selectedNetworkId, List<ulong> selectedGobIdList, bool parallel, Pos pos)
        {
            Insert(gob, selectedNetworkId, parallel, pos, selectedGobIdList);
        }

        private void Insert(GraphicalObjectBase gob, ulong selectedNetworkId, bool parallel, Pos pos, List<ulong> selectedGobIdList)
        {
            // An object reached a second time is skipped without error. This happens before any
            // registration with the network sorter or any renumbering.
            if (_processedElements.Contains(gob.LocalId))
            {
                return;
            }

            if (gob is Contact)
            {
                InsertContact(gob as Contact, selectedNetworkId, selectedGobIdList, parallel, pos);
            }
            else if (gob is Block)
            {
                // Blocks are inserted with Pos.Right unless the caller asked for Pos.Begin. Other
                // requested positions are replaced by Pos.Right.
                Pos posDragPos = Pos.Right;
                if (pos == Pos.Begin)
                {
                    posDragPos = Pos.Begin;
                }
                InsertBox(gob as Block, selectedNetworkId, selectedGobIdList, posDragPos);
            }
            else if (gob is Coil || gob is Jump || gob is Return)
            {
                // Coils, jumps and returns are passed on with Pos.End and no in variable, whatever
                // position the caller requested.
                InsertAssign(gob, selectedNetworkId, selectedGobIdList, Pos.End , null);
            }
            else if (gob is OutVariable)
            {
                // The result of FirstOrDefault is dereferenced directly, so an out variable must
                // have an input connection. A directly wired in variable is passed on, so
                // InsertAssign can use its expression as the right side.
                ulong refLocalId = gob.GetInputConnections().FirstOrDefault().RefLocalId;
                GraphicalObjectBase inputOfOutVar = _objects.Where(x => x.LocalId == refLocalId).FirstOrDefault();
                if (inputOfOutVar is InVariable)
                {
                    InsertAssign(gob, selectedNetworkId, selectedGobIdList, Pos.End, inputOfOutVar as InVariable);
                }
                else if (inputOfOutVar is Block)
                {
                    // An out variable fed by a block is inserted only when the block has exactly
                    // one output and the connection names that output's formal parameter.
                    // Otherwise nothing is inserted and the object stays unprocessed.
                    Block block = inputOfOutVar as Block;
                    IList<BoxOutputVariable> outVars = block.OutputVariables;
                    if (outVars.Count == 1 && outVars.First().FormalParameter == gob.GetInputConnections().First().FormalParameter)
                    {
                        InsertAssign(gob, selectedNetworkId, selectedGobIdList, Pos.End, null);
                    }
                }
                else
                {
                    InsertAssign(gob, selectedNetworkId, selectedGobIdList, Pos.End, null);
                }
            }
            else if (gob is RightPowerRail)
            {
                // A right power rail ends the call without registration or renumbering.
                return;
            }

            // Terminals are registered with the network sorter under their network. Other objects
            // are registered only when the id is not the temporary network used for block input
            // subtrees.
            if (gob.IsTerminal(_ld))
            {
                _ld.NetworkSorter.AddTerminal(selectedNetworkId, gob.LocalId);
            }
            else if (selectedNetworkId != Common.SubTreeTempNetworkId) //if the current network/subtree is not the subtree temp network
            {
                _ld.NetworkSorter.AddLocalId(selectedNetworkId, gob.LocalId);
            }

            // The renumbering uses currentNetworkId, not selectedNetworkId, so it acts on the
            // network most recently created by InsertNetwork.
            INetwork currentFBDNetwork = GOBHelper.GetNetWorkByLocalID(_implObj, currentNetworkId);
            UpdateBranchVarIds(currentFBDNetwork);
        }

        /// <summary>
        /// Builds the string array that CurrentElementSelection and the insert methods parse.
        /// Contacts get negated flag, variable, pos, network id and first id; terminals get kind,
        /// target, pos, network id and anchor id; out variables get kind, expression, pos, network
        /// id and the first id twice. Blocks get an empty slot, first formal parameter, input
        /// count, pos, network id and first id. All selected ids follow the fixed fields.
        /// </summary>
        private string[] CreateArguments(GraphicalObjectBase gob, ulong selectedNetworkId, List<ulong> selectedGobIds, Pos pos)
        {
            int sizeOfSelectedGobIds = 0;
            if(selectedGobIds != null)
            {
                sizeOfSelectedGobIds = selectedGobIds.Count;
            }

            string[] arguments = new string[0];

            // Index where the copy of the selected ids starts. Each case sets it to the slot after
            // its fixed fields, except out variables, which start at 4 and so overwrite slots 4
            // and 5 with the ids.
            int i = 5;

            if (gob is Contact)
            {
                Contact contact = gob as Contact;
                arguments = new string[5 + sizeOfSelectedGobIds];
                arguments[0] = 0 + "";
                if (contact.Negated)
                {
                    arguments[0] = 1 + "";
                }
                arguments[1] = contact.Variable;
                arguments[2] = pos.ToString();
                arguments[3] = selectedNetworkId.ToString();
                // First() is called here without the null guard used for the count, so contacts,
                // terminals and out variables require a non-empty list.
                arguments[4] = selectedGobIds.First().ToString();
                i = 5;
            }

            if (gob is Coil || gob is Jump || gob is Return )
            {
                arguments = new string[5 + sizeOfSelectedGobIds];
                // The kind word is compared by InsertAssign. A coil with a storage modifier uses
                // the lower-case modifier name, so Set and Reset become set and reset.
                arguments[0] = "assign";
                if (gob is Coil)
                {
                    Coil coil = gob as Coil;
                    if(coil.Storage != StorageModifier.None)
                    {
                        arguments[0] = coil.Storage.ToString().ToLower();
                    }
                }
                else if(gob is Jump)
                {
                    arguments[0] = "jump";
                }
                else if(gob is Return)
                {
                    arguments[0] = "return";
                }

                // The default target is the first input's formal parameter, which requires an
                // input connection. Jumps use their label and coils their variable, so only
                // returns keep that default.
                string formalParameter = gob.GetInputConnections().FirstOrDefault().FormalParameter;
                if(gob is Jump)
                {
                    Jump jump = gob as Jump;
                    formalParameter = jump.Label;
                }
                else if(gob is Coil)
                {
                    Coil coil = gob as Coil;
                    formalParameter = coil.Variable;
                }
                arguments[1] =  formalParameter;
                arguments[2] = pos.ToString();
                arguments[3] = selectedNetworkId.ToString();
                arguments[4] = selectedGobIds.First().ToString();

                // When a terminal with the same input sources was already inserted, its id becomes
                // the anchor. The selection then points at the element already holding that
                // terminal.
                GraphicalObjectBase gobAlreadyInserted = GetAlreadyInsertedAssign(gob);
                if (gobAlreadyInserted != null)
                {
                    arguments[4] = gobAlreadyInserted.LocalId.ToString();
                }

                i = 5;
            }

            if (gob is OutVariable)
            {
                // The array size has a floor of 6. Example: one selected id gives 6 slots, with
                // the id written at 4 and the copy at 5 kept; three ids give 7 slots, with the ids
                // at 4 to 6.
                arguments = new string[Math.Max(6, 4 + sizeOfSelectedGobIds)];
                StorageModifier storage = (gob as OutVariable).Storage;
                arguments[0] = storage != StorageModifier.None ? storage.ToString().ToLower() : "assign";
                arguments[1] = (gob as OutVariable).Expression;
                arguments[2] = pos.ToString();
                arguments[3] = selectedNetworkId.ToString();
                arguments[4] = selectedGobIds.First().ToString();
                arguments[5] = selectedGobIds.First().ToString();
                i = 4;
            }

            if (gob is Block)
            {
                // Blocks: slot 0 stays empty, slots 1 and 2 hold the first formal parameter and
                // the connection count (or an empty string and 0), and slot 5 is empty without a
                // selection. Example: two selected ids give 8 slots, with the ids at 6 and 7.
                arguments = new string[6 + sizeOfSelectedGobIds];
                arguments[0] = "";
                if (gob.GetInputConnections().Count() > 0)
                {
                    arguments[1] = gob.GetInputConnections().FirstOrDefault().FormalParameter;;
                    arguments[2] = gob.GetInputConnections().Count() + "";
                }
                else
                {
                    arguments[1] = "";
                    arguments[2] = 0 + "";
                }

                arguments[3] = pos.ToString();
                arguments[4] = selectedNetworkId.ToString();

                if (selectedGobIds != null)
                {
                    arguments[5] = selectedGobIds.First().ToString();
                }else
                {
                    arguments[5] = "";
                }

                i = 6;
            }
            
            // A null list reaches this loop in every case, so the block case's tolerance of null
            // above does not carry through to the end of the method.
            foreach (ulong id in selectedGobIds)
            {
                arguments[i] = id.ToString();
                i++;
            }

            return arguments;
        }

        /// <summary>
        /// inserts a contact into the element-tree of all FBD networks
        /// </summary>
        /// <param name="contact">The contact graphical object</param>
        /// <param name="selectedNetworkId">networkId of the current network</param>
        /// <param name="selectedGobId">selected gob ids</param>
        private void InsertContact(Contact contact, ulong selectedNetworkId, List<ulong> selectedGobId, bool parallel, Pos pos)
        {
            // The dummy contact that CreateBoxTreeBox adds to subtree object lists is only marked
            // as processed and never becomes a tree element.
            if(contact.LocalId == Common.DummyContact)
            {
                //Ignore all dummy contacts
                MarkGobAsInserted(contact.LocalId);
                return;
            }

            string[] arguments = this.CreateArguments(contact, selectedNetworkId, selectedGobId, pos);
            InsertContact(arguments, parallel, contact.LocalId ,contact.Edge);
        }
        /// <summary>
        /// Inserts a contact into the element-tree of all FBD networks
        /// used from IMAGE
        /// </summary>
        /// <param name="arguments">the arguments list given from IMAGE</param>
        /// <param name="parallel">if a parallel contact should be inserted</param>
        /// <param name="localId">the local id the new boxtree should have</param>
        private void InsertContact(string[] arguments, bool parallel, ulong localId, EdgeModifier edgeModifier )
        {
            // 1 means negated; any other integer means not negated, and text that is not an
            // integer makes Convert.ToInt32 throw.
            bool negate = Convert.ToInt32(arguments[0]) == 1;
            string operandExp = String.IsNullOrEmpty(arguments[1]) ? string.Empty : arguments[1];

            Pos pos = Pos.Right;
            string op;
            Operator cop;

            // A parallel contact is joined with OR and a serial one with AND. op is the box type
            // text and cop the matching operator.
            if (parallel)
            {
                op = "OR";
                cop = PELTELOR.ElreVia.Core.LanguageModel.Operator.Or;
            }
            else
            {
                op = "AND";
                cop = PELTELOR.ElreVia.Core.LanguageModel.Operator.And;
            }


            INWLImplementationObject inwlImplObj = ImplObj;
            if (inwlImplObj != null)
            {
                CurrentElementSelection ces = new CurrentElementSelection(arguments, 3, inwlImplObj, true, this._objects, CurrentSubTreeIsParallel);

                // -1 means the target network was not found. The method then returns without
                // inserting or marking the contact, so it stays unprocessed.
                if (ces.IndexCurrentNetwork == -1)
                {
                    return;
                }

                // The new element is a BOOL operand tree carrying the contact's local id, its
                // negation and edge flags, and its variable when one is given.
                IBoxTreeOperand ibto = (IBoxTreeOperand)ComponentManager.Singleton.CreateInstance(Common.GUID_BOXTREEOPERAND);
                ibto.Operand.Type = "BOOL";
                ibto.Id = (long)localId;
                if (ibto.Operand is IOperand2)
                {
                    (ibto.Operand as IOperand2).Boolean = true;
                }
                GOBHelper.SetFlags( ((IBoxTree)ibto).Flags, negate, edgeModifier, StorageModifier.None);

                if (!String.IsNullOrEmpty(operandExp))
                {
                    ibto.Operand.OperandExpr = operandExp;
                }

                if (ces.WorkObject is IBoxTreeDemux && pos == Pos.Left)
                {
                    pos = Pos.Right;
                }
                else if (ces.TypeOfFocusedElement == (long)BTObjectTypes.AssignToTemporaryVar)
                {
                    pos = Pos.Right;
                }
                else if (ces.WorkObject is IBoxTreeBox && ces.TypeOfFocusedElement == (long)BTObjectTypes.OutputOfBoxtreeBox
                    && (pos == Pos.Left || pos == Pos.Inside))
                {
                    pos = Pos.Right;
                }
                else if ((ces.WorkObject is IBoxTreeOperand || ces.WorkObject is IBoxTreeBox)
                    && ces.TypeOfFocusedElement == (long)BTObjectTypes.ValueProvidingElement)
                {
                    pos = Pos.Right;
                }
                else if (ces.WorkObject is IBoxTreeDemux && 
                    ces.TypeOfFocusedElement == (long)BTObjectTypes.AssignmentOfTemporaryVar && pos == Pos.Inside)
                {
                    pos = Pos.Right;
                }
                else if (ces.TypeOfFocusedElement == (long)BTObjectTypes.AssignToIntermediate)
                {
                    pos = Pos.Right;
                }

                // When the selection spans several inputs of a wired box, those inputs move into a
                // copy of that box. The copy and the contact go into a new AND or OR placed where
                // the range started. Example: AND(a,b,c,d) with range 1..2 and a parallel contact
                // becomes AND(a, OR(AND(b,c), new), d).
                BTRangeSelection btrs = new BTRangeSelection(ces);
                if (btrs.RangeParent != null)
                {
                    IBoxTreeBox ibtbParent = btrs.RangeParent as IBoxTreeBox;
                    if (ibtbParent != null && _ld.IsWired(ibtbParent, TypeHandlingMode.IncludeOnlyWired))
                    {
                        IBoxTreeBox ibtbNew = (IBoxTreeBox)ComponentManager.Singleton.CreateInstance(Common.GUID_BOXTREEBOX);
                        ibtbNew.BoxType = ibtbParent.BoxType.ToUpperInvariant().Trim();
                        ibtbNew.CallType = ibtbParent.CallType;
                        ibtbNew.Instance.OperandExpr = null;

                        IBoxTree[] inputs = ibtbParent.InputItemList;
                        // Each pass removes the element now at StartIndex, which is the next one
                        // of the range, while reading from the snapshot taken before the loop.
                        for (int i = btrs.StartIndex; i <= btrs.EndIndex; i++)
                        {
                            ibtbNew.AppendInputItem(inputs[i]);
                            ibtbParent.RemoveInputItem(btrs.StartIndex);
                        }
                        
                        IBoxTreeBox resultTree = (IBoxTreeBox)ComponentManager.Singleton.CreateInstance(Common.GUID_BOXTREEBOX);
                        resultTree.BoxType = op;
                        resultTree.CallType = cop;
                        resultTree.Instance.OperandExpr = null;

                        if (pos == Pos.Right || pos == Pos.Down)
                        {
                            resultTree.AppendInputItem(ibtbNew);
                            resultTree.AppendInputItem(ibto);
                        }
                        else
                        {
                            resultTree.AppendInputItem(ibto);
                            resultTree.AppendInputItem(ibtbNew);
                        }

                        ibtbParent.InsertInputItem(btrs.StartIndex, resultTree);

                        // Only nested boxes are normalized, because the returned root is not
                        // written back. This path then re-appends the network and marks the
                        // contact itself before returning.
                        NormalizeBoxTree(ces.CurrentNetwork.GetTree(ces.IndexNetworkItem));

                        ImplObj.RemoveNetwork(ces.IndexCurrentNetwork);
                        ImplObj.AppendNetwork(ces.CurrentNetwork);

                        MarkGobAsInserted(localId);
                        return;
                    }
                }

                // When the focus is a bare operand rather than a tree, the operand tree owning it
                // is looked up: in the parent box at the focus index, as the assign's right side,
                // or as the network root. That operand tree is used as the work tree only if it
                // wraps this very operand.
                IBoxTree ibtWork = ces.WorkObject as IBoxTree;
                if (ibtWork == null && ces.WorkObject is IOperand)
                {
                    IBoxTreeOperand ibtOpParent = null;
                    if (ces.Parent is IBoxTreeBox)
                    {
                        IBoxTreeBox ibtbParent = (IBoxTreeBox)ces.Parent;
                        IBoxTree[] parentInputs = ibtbParent.InputItemList;
                        if (ces.IndexInParent >= 0 && ces.IndexInParent < parentInputs.Length)
                        {
                            ibtOpParent = parentInputs[ces.IndexInParent] as IBoxTreeOperand;
                        }
                    }
                    else if (ces.Parent is IBoxTreeAssign && ces.IndexInParent == 0)
                    {
                        ibtOpParent = ((IBoxTreeAssign)ces.Parent).RValue as IBoxTreeOperand;
                    }
                    else if (ces.Parent == null)
                    {
                        ibtOpParent = ces.CurrentNetwork.GetTree(ces.IndexNetworkItem) as IBoxTreeOperand;
                    }

                    if (ibtOpParent != null && ibtOpParent.Operand == ces.WorkObject)
                    {
                        ibtWork = ibtOpParent;
                    }
                }
                

                // No focus: in an empty network, or one whose last item is null, the contact is
                // appended as a new item. Otherwise it is combined with the last item in a new AND
                // or OR, which goes inside the right side when that item is an assign.
                if (ces.WorkObject == null)
                {
                    if (ces.CurrentNetwork.NetworkItemCount == 0 || ces.CurrentNetwork.GetTree(ces.CurrentNetwork.NetworkItemCount - 1) == null)
                    {
                        ces.CurrentNetwork.AppendTree(ibto);
                    }
                    else
                    {
                        IBoxTreeBox resultTree = (IBoxTreeBox)ComponentManager.Singleton.CreateInstance(Common.GUID_BOXTREEBOX);
                        resultTree.BoxType = op;
                        resultTree.CallType = cop;
                        resultTree.Instance.OperandExpr = null;
                        int nRealLast = ces.CurrentNetwork.NetworkItemCount - 1;
                        IBoxTreeAssign ibta = ces.CurrentNetwork.GetTree(nRealLast) as IBoxTreeAssign;
                        if (ibta != null)
                        {
                            resultTree.AppendInputItem(ibta.RValue);
                            resultTree.AppendInputItem(ibto);
                            ibta.RValue = resultTree;
                        }
                        else
                        {
                            resultTree.AppendInputItem(ces.CurrentNetwork.GetTree(nRealLast));
                            resultTree.AppendInputItem(ibto);
                            ces.CurrentNetwork.SetTree(nRealLast, resultTree);
                        }
                    }
                }
                else
                {
                    // With a focus tree, there are four cases. A parent box of the joining type
                    // gets the contact as a sibling. A demux parent gets a new AND/OR of focus and
                    // contact as its input. An assign focus gets a new box around its right side.
                    // Anything else is wrapped in a new box that takes its place.
                    if(ibtWork != null)
                    {
                        IBoxTreeBox ibtbParent = ces.Parent as IBoxTreeBox;
                        IBoxTreeDemux ibtdParent = ces.Parent as IBoxTreeDemux;
                        // Example: for a serial contact under AND(a, b) with focus a, the result
                        // is AND(a, new, b) for Right and AND(new, a, b) for any other position.
                        if (ibtbParent != null && ibtbParent.BoxType.ToUpperInvariant().Trim() == op)
                        {
                            if(pos == Pos.Right)
                            {
                                ibtbParent.InsertInputItem(ces.IndexInParent + 1, ibto);
                            }else
                            {
                                ibtbParent.InsertInputItem(ces.IndexInParent, ibto);
                            }
                        }
                        else if(ibtdParent != null)
                        {
                            IBoxTreeBox ibtbNew = (IBoxTreeBox)ComponentManager.Singleton.CreateInstance(Common.GUID_BOXTREEBOX);
                            ibtbNew.BoxType = op;
                            ibtbNew.CallType = cop;
                            ibtbNew.Instance.OperandExpr = null;
                            if (pos == Pos.Right || pos == Pos.Down)
                            {
                                ibtbNew.AppendInputItem(ibtWork);
                                ibtbNew.AppendInputItem(ibto);
                            }
                            else
                            {
                                ibtbNew.AppendInputItem(ibto);
                                ibtbNew.AppendInputItem(ibtWork);
                            }
                            ibtdParent.SetInputTree(0, ibtbNew);
                        }
                        else if (ibtWork is IBoxTreeAssign)
                        {
                            // ces.WorkObject and ibtWork are the same assign in this branch. Its
                            // right side and the contact become the inputs of the new box.
                            IBoxTreeAssign ibtaParent = ces.WorkObject as IBoxTreeAssign;
                            IBoxTreeBox ibtbNew = (IBoxTreeBox)ComponentManager.Singleton.CreateInstance(Common.GUID_BOXTREEBOX);
                            ibtbNew.BoxType = op;
                            ibtbNew.CallType = cop;
                            ibtbNew.Instance.OperandExpr = null;
                            ibtbNew.AppendInputItem(ibtaParent.RValue);
                            ibtbNew.AppendInputItem(ibto);
                            ibtaParent.RValue = ibtbNew;
                        }
                        else
                        {
                            IBoxTreeBox ibtbNew = (IBoxTreeBox)ComponentManager.Singleton.CreateInstance(Common.GUID_BOXTREEBOX);
                            ibtbNew.BoxType = op;
                            ibtbNew.CallType = cop;
                            ibtbNew.Instance.OperandExpr = null;
                            if (pos == Pos.Right || pos == Pos.Down)
                            {
                                ibtbNew.AppendInputItem(ibtWork);
                                ibtbNew.AppendInputItem(ibto);
                            }
                            else
                            {
                                ibtbNew.AppendInputItem(ibto);
                                ibtbNew.AppendInputItem(ibtWork);
                            }
                            // Replacement in place: the new box is inserted at the focus index,
                            // and the old element, now one index further on, is removed. Under an
                            // assign parent the right side is overwritten instead.
                            if (ces.Parent == null)
                            {
                                ces.CurrentNetwork.InsertTree(ces.IndexNetworkItem, (IBoxTree)ibtbNew);
                                ces.CurrentNetwork.RemoveNetworkItem(ces.IndexNetworkItem + 1);
                            }else if(ibtbParent != null)
                            {
                                ibtbParent.InsertInputItem(ces.IndexInParent, (IBoxTree)ibtbNew);
                                ibtbParent.RemoveInputItem(ces.IndexInParent + 1);
                            }else
                            {
                                IBoxTreeAssign ibtaParent = ces.Parent as IBoxTreeAssign;
                                if(ibtaParent != null)
                                    ibtaParent.RValue = ibtbNew;
                            }
                        }
                    }
                }


                // Reached on every path after the network was found. The contact is marked only
                // here and on the range path, so a contact in an unfound network stays
                // unprocessed.
                ImplObj.RemoveNetwork(ces.IndexCurrentNetwork);
                ImplObj.AppendNetwork(ces.CurrentNetwork);


                MarkGobAsInserted(localId);
            }
        }

        /// <summary>
        /// Inserts a coil into the element-tree of all FBD networks
        /// </summary>
        /// <param name="gob">the gob which should be insert</param>
        /// <param name="selectedNetworkId">networkId of the current network</param>
        /// <param name="selectedGobId">selected gob ids</param>
        private void InsertAssign(GraphicalObjectBase gob, ulong selectedNetworkId, List<ulong> selectedGobId, Pos pos, InVariable inVariable)
        {
            string[] arguments = this.CreateArguments(gob, selectedNetworkId, selectedGobId, pos);
            InsertAssign(arguments, gob, inVariable);
        }

        /// <summary>
        /// Turns a coil, jump, return or out variable into an output operand of an assign.
        /// arguments[0] sets the jump, return and set/reset flags, and arguments[1] sets the target
        /// expression.
        /// </summary>
        private void InsertAssign(string[] arguments, GraphicalObjectBase gob, InVariable inVariable)
        {
            bool jump = arguments[0] == "jump";
            bool ret = arguments[0] == "return";
            bool set = arguments[0] == "set";
            bool reset = arguments[0] == "reset";
            string operand = String.IsNullOrEmpty(arguments[1]) ? string.Empty : arguments[1];

            INWLImplementationObject inwlImplObj = this.ImplObj;
            if (inwlImplObj != null)
            {
                CurrentElementSelection ces = new CurrentElementSelection(arguments,
                   3, inwlImplObj, true, this._objects, CurrentSubTreeIsParallel);

                if (ces.IndexCurrentNetwork == -1)
                {
                    return;
                }

                IBoxTreeAssign resultTree = (IBoxTreeAssign)ComponentManager.Singleton.CreateInstance(Common.GUID_BOXTREEASSIGN);
                IOperand operand2 = (IOperand)ComponentManager.Singleton.CreateInstance(Common.GUID_OPERAND);
                if (operand2 is IOperand2)
                {
                    (operand2 as IOperand2).Boolean = true;
                }
                operand2.Flags.Jump = jump;
                operand2.Flags.Return = ret;

                // Only coils supply a negated output. Set or reset storage comes from the argument
                // text, not from the object.
                bool negatedOutput = false;
                if (gob is Coil)
                {
                    Coil coil = (gob as Coil);
                    negatedOutput = coil.Negated;
                }
                GOBHelper.SetFlags(operand2.Flags, negatedOutput, EdgeModifier.None, set ? StorageModifier.Set: reset ? StorageModifier.Reset : StorageModifier.None);


                operand2.Type = "BOOL";
                if (!String.IsNullOrEmpty(operand))
                {
                    operand2.OperandExpr = operand;
                }

                // The operand is added to the new assign before the placement is chosen. Paths
                // that append it to an existing assign leave the new assign unused.
                resultTree.Outputs.AppendOutputItem(operand2);

                // Root-level cases: an empty network, a focus on an assignment to a temporary or
                // intermediate variable, or a focus with no parent.
                if (ces.CurrentNetwork.NetworkItemCount == 0 ||
                     ces.TypeOfFocusedElement == (long)BTObjectTypes.AssignToTemporaryVar ||
                     ces.TypeOfFocusedElement == (long)BTObjectTypes.AssignToIntermediate ||
                     ces.Parent == null)
                {
                    // Empty network: a non-out-variable gets a BOOL operand with its own id as
                    // right side. An out variable gets the in variable's expression as right side,
                    // or adds nothing when there is no such in variable.
                    if (ces.CurrentNetwork.NetworkItemCount == 0)
                    {
                        if (gob is OutVariable)
                        {
                            if (inVariable != null)
                            {
                                IBoxTreeOperand ibto = (IBoxTreeOperand)ComponentManager.Singleton.CreateInstance(Common.GUID_BOXTREEOPERAND);
                                ibto.Id = (long)gob.LocalId;
                                ibto.Operand.OperandExpr = inVariable.Expression;
                                resultTree.RValue = ibto;
                                ces.CurrentNetwork.AppendTree(resultTree);
                            }
                        }
                        else
                        {
                            IBoxTreeOperand ibto = (IBoxTreeOperand)ComponentManager.Singleton.CreateInstance(Common.GUID_BOXTREEOPERAND);
                            ibto.Operand.Type = "BOOL";
                            ibto.Id = (long)gob.LocalId;
                            if (ibto.Operand is IOperand2)
                            {
                                (ibto.Operand as IOperand2).Boolean = true;
                            }
                            resultTree.RValue = ibto;
                            ces.CurrentNetwork.AppendTree(resultTree);
                        }
                    }
                    else if(ces.TypeOfFocusedElement == (long)BTObjectTypes.AssignToTemporaryVar)
                    {
                        // Focus on an assignment to a temporary variable: the whole focused item
                        // becomes the new assign's right side and is replaced by it.
                        IBoxTree ibtResult = ces.CurrentNetwork.GetTree(ces.IndexNetworkItem);
                        resultTree.RValue = ibtResult;
                        ces.CurrentNetwork.SetTree(ces.IndexNetworkItem, resultTree);
                    }
                    else if(ces.CurrentNetwork.GetTree(ces.IndexNetworkItem) is IBoxTreeAssign)
                    {
                        (ces.CurrentNetwork.GetTree(ces.IndexNetworkItem) as IBoxTreeAssign).Outputs.AppendOutputItem(operand2);
                    }else
                    {
                        // A root item that is already an assign gains the operand as an extra
                        // target, which is the branch above. Any other root item becomes the right
                        // side of the new assign, which takes its network slot.
                        resultTree.RValue = ces.CurrentNetwork.GetTree(ces.IndexNetworkItem);
                        ces.CurrentNetwork.SetTree(ces.IndexNetworkItem, resultTree);
                    }
                }
                else if (ces.WorkObject is IBoxTreeAssign)
                {
                    (ces.WorkObject as IBoxTreeAssign).Outputs.AppendOutputItem(operand2);
                }
                else
                {
                    // Nested focus under a box. When the focus is the last input of an AND box
                    // (exact type text), the assign takes the whole AND and replaces it in the
                    // grandparent or in the network slot. Otherwise the assign wraps only the
                    // focused input and takes that input's index.
                    IBoxTreeBox parentAsBox = ces.Parent as IBoxTreeBox;
                    if (parentAsBox != null && ces.WorkObject is IBoxTree)
                    {
                        if (parentAsBox.BoxType == "AND" && ces.IndexInParent == (parentAsBox.InputItemList.Length - 1))//Connector/Output is connceted at the complete end of the and
                        {
                            if (ces.ParentParent != null)
                            {
                                ces.ParentParent.SetInputTree(ces.IndexInParentParent, resultTree);
                            }else
                            {
                                ces.CurrentNetwork.SetTree(ces.IndexNetworkItem, resultTree);
                            }
                            // The AND is attached as the right side only after it has been
                            // replaced in its old slot by the assign.
                            resultTree.RValue = ces.Parent;
                        }
                        else //Connector/Output is connceted in the middle of the and
                        {
                        resultTree.RValue = ces.WorkObject as IBoxTree;
                        parentAsBox.InsertInputItem(ces.IndexInParent, resultTree);
                        parentAsBox.RemoveInputItem(ces.IndexInParent + 1);
                        }
                    }

                    // Focus under an assign. A bare operand focus inserts a fresh output operand
                    // at the focus index, typed like the first existing output and without the
                    // negation or Boolean settings made above. A tree focus is wrapped by the new
                    // assign, which becomes the parent's right side.
                    IBoxTreeAssign parentAsAssign = ces.Parent as IBoxTreeAssign;
                    if (parentAsAssign != null)
                    {
                        if (ces.WorkObject is IOperand)
                        {
                            operand2 = (IOperand)ComponentManager.Singleton.CreateInstance(Common.GUID_OPERAND);
                            operand2.Flags.Jump = jump;
                            operand2.Flags.Return = ret;
                            GOBHelper.SetFlags(operand2.Flags, false, EdgeModifier.None, set ? StorageModifier.Set : reset ? StorageModifier.Reset : StorageModifier.None);
                            
                            if (parentAsAssign.Outputs != null && parentAsAssign.Outputs.List != null && parentAsAssign.Outputs.List.Length > 0)
                            {
                                operand2.Type = parentAsAssign.Outputs.List[0].Type;
                            }
                            if (!String.IsNullOrEmpty(operand))
                            {
                                operand2.OperandExpr = operand;      
                            }
                            parentAsAssign.Outputs.InsertOutputItem(ces.IndexInParent, operand2);
                        }
                        else
                        {
                            resultTree.RValue = ces.WorkObject as IBoxTree;
                            parentAsAssign.RValue = resultTree;
                        }
                    }
                }


                // Every path with a found network re-appends it and marks the object, including
                // the empty-network case with an out variable that added nothing.
                ImplObj.RemoveNetwork(ces.IndexCurrentNetwork);
                ImplObj.AppendNetwork(ces.CurrentNetwork);

                MarkGobAsInserted(gob.LocalId);
            }
        }

        /// <summary>
        /// Inserts a box into the element-tree of all FBD networks
        /// </summary>
        /// <param name="block">the block which should be insert</param>
        private void InsertBox(Block block, ulong selectedNetworkId, List<ulong> selectedGobId, Pos pos)
        {
            // Pos.Right is passed on regardless of pos, and EN/ENO handling stays off.
            string[] arguments = this.CreateArguments(block, selectedNetworkId, selectedGobId, pos);
            InsertBox(arguments, block, Pos.Right, false);
        }

        /// <summary>
        /// Inserts a Box into the element-tree of all FBD networks
        /// used from IMAGE
        /// </summary>
        /// <param name="arguments">arguments the argument list from Image interface</param>
        /// <param name="block">the block</param>
        /// <param name="pos">the position the box should have</param>
        internal long InsertBox(string[] arguments, Block block, Pos pos, bool bInsertEnEnoCommand)
        {
            // Builds the box from the block and places it at the selection, returning the new box
            // id on every path that does not throw. Outside IL view the trees are edited. In IL
            // view the box is marked only when the selected network shows IL.
            if (block == null)
            {
                throw new ArgumentNullException("block");
            }
            // CreateBoxTreeBox runs before the selection is computed. It may already translate
            // input subtrees and mark their objects as processed.
            IBoxTreeBox ibtbNew = this.CreateBoxTreeBox(block, true);
            CurrentElementSelection ces = new CurrentElementSelection(arguments, 4, this.ImplObj, true, this._objects, CurrentSubTreeIsParallel);
            if (this._dmView != DisplayMode.IL)
            {
                bool boolOutputAdded = false;
                // bRootIsBox is true when the focus is a box that is neither a value-providing
                // element nor a box output. It keeps the demux-parent branches below from wrapping
                // that box.
                IBoxTreeBox workBox = (ces.WorkObject as IBoxTreeBox);
                bool bRootIsBox = false;
                if (workBox != null)
                {
                    if (ces.TypeOfFocusedElement == (long)BTObjectTypes.ValueProvidingElement || ces.TypeOfFocusedElement == (long)BTObjectTypes.OutputOfBoxtreeBox)
                    {
                        bRootIsBox = false;
                    }
                    else
                    {
                        bRootIsBox = true;
                    }
                }

                // workBox survives only when the focus is an unassigned demux or a root element. A
                // non-null workBox means the new box replaces the focused box and takes over its
                // pins.
                if (workBox != null && ces.TypeOfFocusedElement != (long)BTObjectTypes.DemuxIsUnassigned && ces.TypeOfFocusedElement != (long)BTObjectTypes.RootElement)
                {
                    workBox = null;
                }

                // No focus, or a focus on an assignment to a temporary variable. In an empty
                // network the box becomes the only item. A temporary-variable item becomes the
                // box's first input. Otherwise the box is chained after the focused item.
                if (ces.WorkObject == null || ces.TypeOfFocusedElement == (long)BTObjectTypes.AssignToTemporaryVar)
                {
                    if (ces.CurrentNetwork.NetworkItemCount == 0)
                    {
                        ces.CurrentNetwork.AppendTree(ibtbNew);
                    }
                    else if (ces.TypeOfFocusedElement == (long)BTObjectTypes.AssignToTemporaryVar)
                    {
                        IBoxTree empty = ces.CurrentNetwork.GetTree(ces.IndexNetworkItem);
                        if (ibtbNew.InputItemList.Length > 0)
                        {
                            ibtbNew.RemoveInputItem(0);
                            ibtbNew.InsertInputItem(0, empty);
                        }

                        ces.CurrentNetwork.SetTree(ces.IndexNetworkItem, ibtbNew);
                    }
                    else
                    {
                        // oldParent is null when the focused item is not a box. SmartAppend then
                        // returns 0 and the plain wrap in the else branch runs.
                        IBoxTreeBox oldParent = ces.CurrentNetwork.GetTree(ces.IndexNetworkItem) as IBoxTreeBox;
                        // For two SF_ boxes, the first two outputs of the old item become named
                        // branch operands. Matching split points are appended to the network, and
                        // the new box's first two inputs read those names. The box is then
                        // appended as a separate item.
                        int boxInputLength = SmartAppend(ibtbNew, oldParent);
                        INWLImplementationObject inwlObj = this.ImplObj;
                        if (boxInputLength > 1 && inwlObj != null)
                        {
                            int iBranchCounter = 0;

                            for (int i = 0; i < boxInputLength; i++)
                            {
                                if (i == 0)
                                {
                                    iBranchCounter = inwlObj.GetNextBranchCounter();
                                }
                                else
                                {
                                    // Each further pin also draws a value from the implementation
                                    // object's counter, while the local value is incremented by
                                    // one.
                                    ++iBranchCounter;
                                    inwlObj.GetNextBranchCounter();
                                }

                                // Example: counter 12 formats as _B0012, because the custom format
                                // keeps _B as literal text and pads the number to four digits.
                                string conId = iBranchCounter.ToString("_B0000");
                                IOperand op2 = (IOperand)ComponentManager.Singleton.CreateInstance(Common.GUID_OPERAND);
                                op2.OperandExpr = conId;
                                oldParent.Outputs.RemoveOutputItem(i);
                                oldParent.Outputs.InsertOutputItem(i, op2);

                                op2 = (IOperand)ComponentManager.Singleton.CreateInstance(Common.GUID_OPERAND);
                                op2.OperandExpr = conId;
                                ces.CurrentNetwork.AppendSplitPoint(op2);

                                ((IBoxTreeOperand)ibtbNew.InputItemList[i]).Operand.OperandExpr = conId;
                            }

                            ces.CurrentNetwork.AppendTree(ibtbNew);
                        }
                        else
                        {
                            // Otherwise the new box takes the focused item as input 0, in place of
                            // its own first input, and takes that item's slot.
                            if (ibtbNew.InputItemList.Length > 0)
                            {
                                ibtbNew.RemoveInputItem(0);
                                ibtbNew.InsertInputItem(0, ces.CurrentNetwork.GetTree(ces.IndexNetworkItem));
                            }

                            ces.CurrentNetwork.SetTree(ces.IndexNetworkItem, ibtbNew);
                        }
                        
                    }

                    ImplObj.RemoveNetwork(ces.IndexCurrentNetwork);
                    ImplObj.AppendNetwork(ces.CurrentNetwork);

                    MarkGobAsInserted((ulong)ibtbNew.Id);
                    // This path returns without normalizing or renumbering. Insert renumbers the
                    // current network after the call.
                    return ibtbNew.Id;
                }

                if (workBox != null)
                {
                    // A new box whose instance is the ??? placeholder takes over the instance name
                    // of the box it replaces, provided that name is not blank.
                    if (ibtbNew.Instance != null && ibtbNew.Instance.OperandExpr == "???" && workBox.Instance != null && workBox.Instance.OperandExpr != null && workBox.Instance.OperandExpr.Trim().Length > 0)
                    {
                        ibtbNew.Instance.OperandExpr = workBox.Instance.OperandExpr;
                    }

                    int nNewInputLen = ibtbNew.InputItemList.Length;
                    int nOldInputLen = workBox.InputItemList.Length;
                    string[] saNewInput = ibtbNew.InputParams.Names;
                    string[] saOldInput = workBox.InputParams.Names;
                    string[] saNewOutput = ibtbNew.OutputParams.Names;
                    string[] saOldOutput = workBox.OutputParams.Names;
                    // A new box without output parameters loses all of its output items.
                    // boolOutputAdded then selects the direct replacement of the network item
                    // further below.
                    if (saNewOutput.Length == 0)
                    {
                        while (ibtbNew.Outputs.List.Length > 0)
                        {
                            ibtbNew.Outputs.RemoveOutputItem(0);
                        }
                        boolOutputAdded = true;
                    }
                    // Same box type with a program, instance or function call: inputs are matched
                    // by parameter name, so wiring survives a reordering of parameters. Example:
                    // new inputs (IN, PT) against old (PT, IN) take old input 1 for IN and old
                    // input 0 for PT.
                    if (workBox.BoxType.ToUpperInvariant().Trim() == ibtbNew.BoxType.ToUpperInvariant().Trim() && saNewInput != null && saOldInput != null
                        && (workBox.CallType == Operator.Call
                            || workBox.CallType == Operator.Instance
                            || workBox.CallType == Operator.New))
                    {
                        for (int param = 0; param < Math.Min(saOldInput.Length, saNewInput.Length); param++)
                        {
                            string paramName = saNewInput[param];
                            for (int oldParam = 0; oldParam < nOldInputLen; oldParam++)
                            {
                                if (paramName == saOldInput[oldParam])
                                {
                                    ibtbNew.InsertInputItem(param, workBox.InputItemList[oldParam]);
                                    ibtbNew.RemoveInputItem(param + 1);
                                    break;
                                }
                            }
                        }
                        // Outputs are matched by name in the same way. When the matched old output
                        // is empty, every other empty output of the new box first gets a fresh
                        // operand.
                        for (int param = 0; param < ibtbNew.Outputs.List.Length; param++)
                        {
                            string paramName = saNewOutput[param];
                            for (int oldParam = 0; oldParam < saOldOutput.Length; oldParam++)
                            {
                                if (paramName == saOldOutput[oldParam])
                                {
                                    if (workBox.Outputs.List[oldParam] == null)
                                    {
                                        for (int newParam = 0; newParam < ibtbNew.Outputs.List.Length; newParam++)
                                        {
                                            if (ibtbNew.Outputs.List[newParam] == null && newParam != param)
                                            {
                                                IOperand op = (IOperand)ComponentManager.Singleton.CreateInstance(Common.GUID_OPERAND);
                                                ibtbNew.Outputs.InsertOutputItem(newParam, op);
                                                ibtbNew.Outputs.RemoveOutputItem(newParam + 1);
                                            }

                                        }
                                    }
                                    ibtbNew.Outputs.InsertOutputItem(param, workBox.Outputs.List[oldParam]);
                                    ibtbNew.Outputs.RemoveOutputItem(param + 1);
                                    break;
                                }
                            }
                        }

                        if (GetEnoByPropertyOrParam(ibtbNew))
                        {
                            int? index = 0;
                            if (index != null && (((int)index) != 0))
                            {
                                ibtbNew.Outputs.RemoveOutputItem((int)index);
                                ibtbNew.Outputs.InsertOutputItem(0, null); // --> ENO will be added stil always as first output! 
                            }
                        }

                    }
                    else //Insert instance is not normal
                    {
                        // Any other replacement copies pins by position. Old inputs overwrite new
                        // ones, and extra old inputs are appended up to MaxInputPinCount when the
                        // box supports it. Old outputs overwrite or extend the new ones.
                        for (int i = 0; i < workBox.InputItemList.Length; i++)
                        {
                            if (i < nNewInputLen)
                            {
                                ibtbNew.RemoveInputItem(i);
                                ibtbNew.InsertInputItem(i, workBox.InputItemList[i]);
                            }
                            else
                            {
                                if (ibtbNew is IBoxTreeBox2)
                                {
                                    if (i < ((IBoxTreeBox2)ibtbNew).MaxInputPinCount)
                                    {
                                        ibtbNew.AppendInputItem(workBox.InputItemList[i]);
                                    }
                                }
                            }
                        }

                        IOperand[] outputs = workBox.Outputs.List;
                        int nNewOutputLen = ibtbNew.Outputs.List.Length;
                        for (int i = 0; i < outputs.Length; i++)
                        {
                            if (i < nNewOutputLen)
                            {
                                ibtbNew.Outputs.RemoveOutputItem(i);
                            }
                            if (i < nNewOutputLen)
                            {
                                ibtbNew.Outputs.InsertOutputItem(i, outputs[i]);
                            }
                            else
                            {
                                ibtbNew.Outputs.AppendOutputItem(outputs[i]);
                            }
                        }

                        // Outputs beyond the new box's parameter count are removed from the end.
                        int newOutLen = ibtbNew.OutputParams.Names.Length;
                        int curOutLen = ibtbNew.Outputs.List.Length;
                        for (int i = curOutLen - 1; i >= newOutLen; i--)
                        {
                            ibtbNew.Outputs.RemoveOutputItem(i);
                        }

                        // Missing inputs are padded with empty operand trees. Surplus inputs are
                        // removed only when they are ??? placeholders, scanning from the end so
                        // indexes stay valid.
                        int newInLen = ibtbNew.InputParams.Names.Length;
                        int curInLen = ibtbNew.InputItemList.Length;
                        for (int i = curInLen; i < newInLen; i++)
                        {
                            ibtbNew.AppendInputItem((IBoxTree)ComponentManager.Singleton.CreateInstance(Common.GUID_BOXTREEOPERAND));
                        }
                        if (newInLen > 0)
                        {
                            curInLen = ibtbNew.InputItemList.Length;
                            IBoxTree[] inputs = ibtbNew.InputItemList;
                            for (int i = curInLen - 1; i >= newInLen; i--)
                            {
                                IBoxTreeOperand current = inputs[i] as IBoxTreeOperand;
                                if (current != null && current.Operand.OperandExpr == "???")
                                {
                                    ibtbNew.RemoveInputItem(i);
                                }
                            }
                        }
                    }
                }

                // ResultObject := original FBD-Element
                // FinalParent := Parent of original FBD-Element
                if (ces.WorkObject is IBoxTreeAssign)
                {
                    // Assign focus. Under a box, the new box takes the assign's slot and receives
                    // the assign as input 0. Under another assign, the focused assign becomes
                    // input 0 and the new box is input 0 of the outer assign. At root, the
                    // assign's right side moves into the new box, which becomes the right side.
                    if (ces.Parent is IBoxTreeBox)
                    {
                        IBoxTreeBox finalParent = ces.Parent as IBoxTreeBox;
                        IBoxTree firstInput = finalParent.InputItemList[ces.IndexInParent];
                        finalParent.SetInputTree(ces.IndexInParent, ibtbNew);
                        if (ibtbNew.InputItemList.Length > 0)
                        {
                            ibtbNew.SetInputTree(0, firstInput);
                        }
                    }
                    else if (ces.Parent is IBoxTreeAssign)
                    {
                        IBoxTreeAssign resultObject = ces.WorkObject as IBoxTreeAssign;
                        IBoxTreeAssign finalParent = ces.Parent as IBoxTreeAssign;
                        if (ibtbNew.InputItemList.Length > 0)
                        {
                            ibtbNew.SetInputTree(0, resultObject);
                            finalParent.SetInputTree(0, ibtbNew);
                        }
                    }
                    else
                    {
                        IBoxTreeAssign resultObject = ces.WorkObject as IBoxTreeAssign;
                        ibtbNew.InsertInputItem(0, resultObject.RValue);
                        // InsertInputItem puts the right side at 0 and pushes the former first
                        // input to 1, where it is removed. A box without inputs keeps the right
                        // side as its only input.
                        if (ibtbNew.InputItemList.Length > 1)
                        {
                            ibtbNew.RemoveInputItem(1);
                        }
                        resultObject.RValue = ibtbNew;
                    }
                }
                else if (ces.WorkObject is IBoxTreeBox && ces.Parent is IBoxTreeDemux && !bRootIsBox)
                {
                    // A box under a demux, when not treated as root, becomes input 0 of the new
                    // box. The new box then takes the box's place under the demux.
                    IBoxTreeBox resultObject = ces.WorkObject as IBoxTreeBox;
                    IBoxTreeDemux finalParent = ces.Parent as IBoxTreeDemux;
                    ibtbNew.RemoveInputItem(0);
                    ibtbNew.InsertInputItem(0, resultObject);
                    finalParent.SetInputTree(ces.IndexInParent, ibtbNew);
                }
                else if (ces.WorkObject is IBoxTreeDemux && ces.Parent is IBoxTreeAssign)
                {
                    // A demux under an assign becomes input 0 of the new box, and the new box
                    // becomes the assign's right side.
                    IBoxTreeDemux resultObject = ces.WorkObject as IBoxTreeDemux;
                    IBoxTreeAssign finalParent = ces.Parent as IBoxTreeAssign;
                    ibtbNew.InsertInputItem(0, resultObject);
                    if (ibtbNew.InputItemList.Length > 1)
                    {
                        ibtbNew.RemoveInputItem(1);
                    }
                    finalParent.RValue = ibtbNew;
                }
                else if (ces.WorkObject is IBoxTreeDemux && ces.Parent is IBoxTreeBox && !bRootIsBox)
                {
                    if (ibtbNew.InputItemList.Length > 0)
                    {
                        IBoxTreeDemux resultObject = ces.WorkObject as IBoxTreeDemux;
                        IBoxTreeBox finalParent = ces.Parent as IBoxTreeBox;
                        ibtbNew.RemoveInputItem(0);
                        ibtbNew.InsertInputItem(0, resultObject);
                        finalParent.SetInputTree(ces.IndexInParent, ibtbNew);
                    }
                }
                else if (ces.WorkObject is IBoxTreeBox && boolOutputAdded != false)
                {
                    // A replacing box without outputs takes the focused network item's slot
                    // outright.
                    ces.CurrentNetwork.RemoveNetworkItem(ces.IndexNetworkItem);
                    ces.CurrentNetwork.InsertTree(ces.IndexNetworkItem, ibtbNew);
                }
                else if (ces.WorkObject is IBoxTreeDemux)
                {
                    // A demux focus becomes input 0 of the new box. The new box then replaces the
                    // item at root or becomes the input of a parent demux. A box without inputs
                    // changes nothing here.
                    IBoxTreeDemux resultObject = ces.WorkObject as IBoxTreeDemux;
                    if (ibtbNew.InputItemList.Length >= 1)
                    {
                        ibtbNew.RemoveInputItem(0);
                        ibtbNew.InsertInputItem(0, resultObject);
                        if (ces.Parent == null)
                        {
                            ces.CurrentNetwork.SetTree(ces.IndexNetworkItem, ibtbNew);
                        }
                        else if (ces.Parent is IBoxTreeDemux)
                        {
                            IBoxTreeDemux parentDemux = ces.Parent as IBoxTreeDemux;
                            parentDemux.SetInputTree(0, ibtbNew);
                        }
                    }
                }
                else if (ces.Parent is IBoxTreeDemux)
                {
                    // Any other focus under a demux: for a box focus the new box replaces the
                    // demux input, and the demux is then written to the network slot.
                    IBoxTreeDemux finalParent = ces.Parent as IBoxTreeDemux;
                    if (ces.WorkObject is IBoxTreeBox)
                    {
                        finalParent.SetInputTree(0, ibtbNew);
                    }
                    ces.CurrentNetwork.SetTree(ces.IndexNetworkItem, finalParent);
                }
                else if (ces.Parent == null)
                {
                    if (ces.WorkObject != null)
                    {
                        // A root operand with Pos.Left is joined with the new box in a new AND,
                        // with the box first and the old item second.
                        if (ces.WorkObject is IBoxTreeOperand && pos == Pos.Left)
                        {
                            IBoxTreeBox newParent = (IBoxTreeBox)ComponentManager.Singleton.CreateInstance(Common.GUID_BOXTREEBOX);
                            newParent.BoxType = "AND";
                            newParent.CallType = Operator.And;
                            newParent.Instance.OperandExpr = null;

                            newParent.AppendInputItem(ibtbNew);
                            newParent.AppendInputItem(ces.CurrentNetwork.GetTree(ces.IndexNetworkItem) as IBoxTree);

                            ces.CurrentNetwork.SetTree(ces.IndexNetworkItem, newParent);
                        }
                        else
                        {
                            // Unless a box is being replaced, the root item becomes input 0 of the
                            // new box. The slot is replaced when the box has inputs or when it is
                            // the network's only item.
                            if (workBox == null && ibtbNew.InputItemList.Length > 0)
                            {
                                ibtbNew.RemoveInputItem(0);
                                ibtbNew.InsertInputItem(0, ces.CurrentNetwork.GetTree(ces.IndexNetworkItem) as IBoxTree);
                            }

                            if (ibtbNew.InputItemList.Length >= 1 || (ibtbNew.InputItemList.Length == 0 && ces.CurrentNetwork.NetworkItemCount == 1))
                            {
                                ces.CurrentNetwork.SetTree(ces.IndexNetworkItem, ibtbNew);
                            }
                        }
                    }
                    else
                    {
                        ces.CurrentNetwork.RemoveNetworkItem(ces.IndexNetworkItem);
                        if (ces.IndexNetworkItem > ces.CurrentNetwork.NetworkItemCount)
                        {
                            ces.CurrentNetwork.AppendTree(ibtbNew);
                        }
                        else
                        {
                            ces.CurrentNetwork.InsertTree(ces.IndexNetworkItem, ibtbNew);
                        }
                    }
                }
                else
                {
                    // Focus under a box. Two SF_ boxes at input 0 share inputs and route outputs
                    // through split points. An operand on an unassigned demux inside a wired AND
                    // splits the AND at the focus. Otherwise the new box takes the focus's slot in
                    // the parent.
                    IBoxTreeBox ibtbParent = ces.Parent as IBoxTreeBox;
                    if (ibtbParent != null)
                    {
                        int boxInputLength = SmartAppend(ibtbParent, ibtbNew);
                        INWLImplementationObject inwlObj = this.ImplObj;
                        if (boxInputLength > 1 && ces.IndexInParent == 0 && inwlObj != null)
                        {
                            IBoxTree[] inputs = ibtbParent.InputItemList;
                            int iBranchCounter = 0;
                            // For each routed pin, the new box takes the parent's input and its
                            // output becomes a branch operand. A split point with the same name is
                            // inserted before the parent's item, and the parent reads that name in
                            // place of its input.
                            for (int i = 0; i < boxInputLength && i < inputs.Length && i < ibtbNew.InputItemList.Length; i++)
                            {
                                ibtbNew.SetInputTree(i, inputs[i]);

                                if (i == 0)
                                {
                                    iBranchCounter = inwlObj.GetNextBranchCounter();
                                }
                                else
                                {
                                    ++iBranchCounter;
                                    inwlObj.GetNextBranchCounter();
                                }

                                string conId = iBranchCounter.ToString("_B0000");

                                IOperand op2 = (IOperand)ComponentManager.Singleton.CreateInstance(Common.GUID_OPERAND);
                                op2.OperandExpr = conId;
                                ibtbNew.Outputs.RemoveOutputItem(i);
                                ibtbNew.Outputs.InsertOutputItem(i, op2);

                                op2 = (IOperand)ComponentManager.Singleton.CreateInstance(Common.GUID_OPERAND);
                                op2.OperandExpr = conId;
                                ces.CurrentNetwork.InsertSplitPoint(ces.IndexNetworkItem + i, op2);
                                IBoxTreeOperand opTree = (IBoxTreeOperand)ComponentManager.Singleton.CreateInstance(Common.GUID_BOXTREEOPERAND);
                                opTree.Operand.OperandExpr = conId;
                                ibtbParent.SetInputTree(i, opTree);
                            }

                            ces.CurrentNetwork.InsertTree(ces.IndexNetworkItem, ibtbNew);
                        }
                        else if ((ces.WorkObject is IBoxTreeOperand) && ces.TypeOfFocusedElement == (long)BTObjectTypes.DemuxIsUnassigned && workBox == null
                            && _ld.IsWiredAnd(ibtbParent, TypeHandlingMode.IncludeOnlyWired))
                        {
                            // Inputs of the AND before the focus, plus the focus itself for Right,
                            // move into a new AND that feeds the new box. The box then goes to the
                            // front of the parent, or to its end when nothing was left after the
                            // moved inputs. Example: AND(a,b,c) with focus 1 and Right gives
                            // AND(box(AND(a,b)), c).
                            IBoxTreeBox newParent = (IBoxTreeBox)ComponentManager.Singleton.CreateInstance(Common.GUID_BOXTREEBOX);
                            int nOffset = 0;
                            if (pos == Pos.Right)
                            {
                                nOffset = 1;
                            }
                            newParent.BoxType = "AND";
                            newParent.CallType = Operator.And;
                            newParent.Instance.OperandExpr = null;

                            IBoxTree[] parentInputs = ibtbParent.InputItemList;
                            // Each pass removes input 0 of the live parent and reads from the
                            // snapshot, so the moved inputs keep their order.
                            for (int i = 0; i < ces.IndexInParent + nOffset; i++)
                            {
                                newParent.AppendInputItem(parentInputs[i]);
                                ibtbParent.RemoveInputItem(0);
                            }

                            if (newParent.InputItemList.Length > 0)
                            {
                                ibtbNew.InsertInputItem(0, newParent);
                                if (ibtbNew.InputItemList.Length > 1)
                                {
                                    ibtbNew.RemoveInputItem(1);
                                }
                            }

                            if (ces.IndexInParent + nOffset >= parentInputs.Length)
                            {
                                ibtbParent.AppendInputItem(ibtbNew);
                            }
                            else
                            {
                                ibtbParent.InsertInputItem(0, ibtbNew);
                            }

                            // Normalizing collapses single-input ANDs. The root slot is updated
                            // only when normalization returned a different object.
                            IBoxTree ibtNormalized = NormalizeBoxTree(ces.CurrentNetwork.GetTree(ces.IndexNetworkItem));
                            if(ibtNormalized != ces.CurrentNetwork.GetTree(ces.IndexNetworkItem))
                            {
                                ces.CurrentNetwork.SetTree(ces.IndexNetworkItem, ibtNormalized);
                            }
                        }
                        else
                        {
                            // Unless a box is being replaced, the focused input becomes input 0 of
                            // the new box. The new box then takes the focus's index in the parent
                            // by insert-then-remove.
                            if (workBox == null)
                            {
                                ibtbNew.InsertInputItem(0, ibtbParent.InputItemList[ces.IndexInParent]);
                                if (ibtbNew.InputItemList.Length > 1)
                                {
                                    ibtbNew.RemoveInputItem(1);
                                }
                            }
                            ibtbParent.InsertInputItem(ces.IndexInParent, ibtbNew);
                            ibtbParent.RemoveInputItem(ces.IndexInParent + 1);
                        }

                    }
                    else
                    {
                        IBoxTreeAssign iaNew = ces.Parent as IBoxTreeAssign;
                        if (iaNew != null)
                        {
                            // Under an assign: an operand on an unassigned demux, with a position
                            // other than Right and no box to replace, puts the new box in front of
                            // the right side in a new AND. Otherwise the new box takes over the
                            // right side, wrapping it as input 0 unless a box is being replaced.
                            if (ces.WorkObject is IBoxTreeOperand && ces.TypeOfFocusedElement == (long)BTObjectTypes.DemuxIsUnassigned && pos != Pos.Right && workBox == null)
                            {
                                IBoxTreeBox newParent = (IBoxTreeBox)ComponentManager.Singleton.CreateInstance(Common.GUID_BOXTREEBOX);
                                newParent.BoxType = "AND";
                                newParent.CallType = Operator.And;
                                newParent.Instance.OperandExpr = null;

                                newParent.AppendInputItem(ibtbNew);
                                newParent.AppendInputItem(iaNew.RValue);

                                iaNew.RValue = newParent;
                            }
                            else
                            {
                                if (workBox == null)
                                {
                                    ibtbNew.InsertInputItem(0, iaNew.RValue);
                                    if (ibtbNew.InputItemList.Length > 1)
                                    {
                                        ibtbNew.RemoveInputItem(1);
                                    }
                                }
                                iaNew.RValue = ibtbNew;
                            }
                        }
                    }
                }

                // The tree branch ends by re-appending the network and marking the box. The id is
                // returned at the end of the method.
                ImplObj.RemoveNetwork(ces.IndexCurrentNetwork);
                ImplObj.AppendNetwork(ces.CurrentNetwork);

                MarkGobAsInserted((ulong)ibtbNew.Id);
            }
            else
            {
                if(ces.CurrentNetwork != null)
                {
                    INetworkWithIL networkWithIL = ces.CurrentNetwork as INetworkWithIL;
                    if (networkWithIL != null && networkWithIL.ILActive)
                    {

                        // -1 or an index past the end is moved to the IL line count, so the insert
                        // line is the end of the text in those cases.
                        int nInsertLine = ces.IndexInParent;
                        if (nInsertLine == -1 || nInsertLine >= networkWithIL.ILLineCount)
                        {
                            nInsertLine = networkWithIL.ILLineCount;
                        }

                        // A call is spelled as CAL name( followed by one := line per input and one
                        // => line per output, each added when the next one is created. The last
                        // line gets ) as postfix. Example: a call with no parameters keeps only
                        // the CAL line, whose postfix becomes ().
                        ArrayList statements = new System.Collections.ArrayList();
                        switch (ibtbNew.CallType)
                        {
                            case Operator.Instance:
                            case Operator.Call:
                            case Operator.Action:
                                IILStatement ils = (IILStatement)ComponentManager.Singleton.CreateInstance(Common.GUID_ILSTATEMENT);
                                ils.Id = -1;
                                ils.Operand = (IOperand)ComponentManager.Singleton.CreateInstance(Common.GUID_OPERAND);
                                ils.Operand.OperandExpr = ibtbNew.Instance.OperandExpr != null ? ibtbNew.Instance.OperandExpr : ibtbNew.BoxType;
                                ils.PostFix = "(";
                                ils.PreFix = "";
                                ils.Operator = "CAL";
                                string[] inputs = ibtbNew.InputParams.Names;
                                for (int i = 0; i < inputs.Length; i++)
                                {
                                    statements.Add(ils);
                                    ils = (IILStatement)ComponentManager.Singleton.CreateInstance(Common.GUID_ILSTATEMENT);
                                    ils.Id = -1;
                                    ils.Operand = (IOperand)ComponentManager.Singleton.CreateInstance(Common.GUID_OPERAND);
                                    ils.Operator = inputs[i];
                                    ils.PostFix = ",";
                                    ils.PreFix = ":=";
                                }
                                string[] outputs = ibtbNew.OutputParams.Names;
                                for (int i = 0; i < outputs.Length; i++)
                                {
                                    statements.Add(ils);
                                    ils = (IILStatement)ComponentManager.Singleton.CreateInstance(Common.GUID_ILSTATEMENT);
                                    ils.Id = -1;
                                    ils.Operand = (IOperand)ComponentManager.Singleton.CreateInstance(Common.GUID_OPERAND);
                                    ils.Operator = outputs[i];
                                    ils.PostFix = ",";
                                    ils.PreFix = "=>";
                                }
                                if (ils.PostFix == "(")
                                {
                                    ils.PostFix = "()";
                                }
                                else
                                {
                                    ils.PostFix = ")";
                                }
                                statements.Add(ils);
                                break;
                            default:
                                //IL
                                IILStatement stmt = (IILStatement)ComponentManager.Singleton.CreateInstance(Common.GUID_ILSTATEMENT);
                                stmt.Id = -1;
                                stmt.Operand = (IOperand)ComponentManager.Singleton.CreateInstance(Common.GUID_OPERAND);
                                stmt.Operand.OperandExpr = "";
                                stmt.PostFix = "";
                                stmt.PreFix = "";
                                stmt.Operator = ibtbNew.BoxType;
                                statements.Add(stmt);
                                // An operator becomes one line with the operator name. Its operand
                                // is ??? when there are at least two inputs, and each further
                                // input adds another ??? line. Example: a three-input AND gives
                                // the AND ??? line plus one ??? line.
                                IBoxTree[] inputItemList = ibtbNew.InputItemList;
                                for (int j = 1; j < inputItemList.Length; j++)
                                {
                                    if (j == 1)
                                    {
                                        stmt.Operand.OperandExpr = "???";
                                    }
                                    else
                                    {
                                        stmt = (IILStatement)ComponentManager.Singleton.CreateInstance(Common.GUID_ILSTATEMENT);
                                        stmt.Id = -1;
                                        stmt.Operator = "";
                                        stmt.Operand = (IOperand)ComponentManager.Singleton.CreateInstance(Common.GUID_OPERAND);
                                        stmt.Operand.OperandExpr = "???";
                                        stmt.PostFix = "";
                                        stmt.PreFix = "";
                                        statements.Add(stmt);
                                    }
                                }
                                break;
                        }

                        ImplObj.RemoveNetwork(ces.IndexCurrentNetwork);
                        ImplObj.AppendNetwork(ces.CurrentNetwork);


                        MarkGobAsInserted((ulong)ibtbNew.Id);
                    }
                }
            }
            return ibtbNew.Id;
        }

        /// <summary>
        /// Translates a block into a box: the call type comes from the FBD call type word or from
        /// scanning the type name, box type and instance name come from the block, and each pin
        /// becomes a parameter name with an input or output item. Input subtrees are translated
        /// here by a nested visitor.
        /// </summary>
        private IBoxTreeBox CreateBoxTreeBox(Block block, bool isRootCall)
        {
            ulong gobId = block.LocalId;
            string varFBDCallType = block.FBDCallType;
            string varTypeName = block.TypeName;
            string varInstanceName = block.InstanceName;
            IList<BoxInputVariable> inputVars = block.InputVariables;
            IList<BoxOutputVariable> outputVars = block.OutputVariables;

            IBoxTreeBox ibtbNew = ComponentManager.Singleton.CreateInstance(PELTELOR.ElreVia.PLCopenXML.Ladder.Common.GUID_BOXTREEBOX) as IBoxTreeBox;
            ibtbNew.Id = (long)gobId;
            if (varFBDCallType != null)
            {
                // Each known call-type word maps to an operator. For operator blocks the type name
                // is scanned and its first token taken as the operator. Unknown words give
                // Undefined.
                switch (varFBDCallType)
                {
                    case "program":
                        ibtbNew.CallType = Operator.Call;
                        break;
                    case "functionblock":
                        ibtbNew.CallType = Operator.Instance;
                        break;
                    case "function":
                        ibtbNew.CallType = Operator.New;
                        break;
                    case "action":
                        ibtbNew.CallType = Operator.Action;
                        break;
                    case "method":
                        ibtbNew.CallType = Operator.Method;
                        break;
                    case "super":
                        ibtbNew.CallType = Operator.Super;
                        break;
                    case "operator":
                        IScanner scanner = SystemInstances.LanguageModelMgr.CreateScanner(varTypeName, false, false, false, false);
                        IToken token1;
                        if (scanner.GetNext(out token1) == TokenType.Operator)
                        {
                            ibtbNew.CallType = scanner.GetOperator(token1);
                        }
                        else
                        {
                            ibtbNew.CallType = Operator.Undefined;
                        }
                        break;
                    default:
                        ibtbNew.CallType = Operator.Undefined;
                        break;
                }
            }
            else if (varTypeName != null)
            {
                IScanner scanner = SystemInstances.LanguageModelMgr.CreateScanner(varTypeName, false, false, false, false);
                IToken token1;
                // Without an FBD call type, an identifier type name gives an instance call when
                // the block has an instance name and a function call otherwise. An operator token
                // gives that operator, and anything else gives Undefined.
                if (scanner.Match(TokenType.Identifier, false, out token1) > 0)
                {
                    if (varInstanceName != null)
                    {
                        ibtbNew.CallType = Operator.Instance;
                    }
                    else
                    {
                        ibtbNew.CallType = Operator.New;
                    }
                }
                else if (token1.Type == TokenType.Operator)
                {
                    ibtbNew.CallType = scanner.GetOperator(token1);
                }
                else
                {
                    ibtbNew.CallType = Operator.Undefined;
                }
            }
            else
            {
                ibtbNew.CallType = Operator.Undefined;
            }

            if (varTypeName != null)
            {
                ibtbNew.BoxType = varTypeName;
            }
            // The instance expression is set to null first, so a box without an instance name
            // carries null.
            ibtbNew.Instance.OperandExpr = null;
            if (varInstanceName != null)
            {
                if (ibtbNew.Instance != null)
                {
                    ibtbNew.Instance.OperandExpr = varInstanceName;
                }
            }

            if (inputVars != null && ibtbNew.InputParams != null)
            {
                // A first input named en, in any case, sets En on boxes that support IBoxTreeBox5.
                if (inputVars.Count > 0 && inputVars[0].FormalParameter.ToLowerInvariant() == "en")
                {
                    if (ibtbNew is IBoxTreeBox5)
                    {
                        (ibtbNew as IBoxTreeBox5).En = true;
                    }
                }

                for (int i = 0; i < inputVars.Count; i++)
                {
                    string paramName = inputVars[i].FormalParameter;
                    if (paramName == null)
                    {
                        paramName = String.Empty;
                    }

                    // Every input variable adds a parameter name, which is an empty string when
                    // the block gives none. The branches below add at most one input item; an
                    // unconnected input other than a root call's first input adds none.
                    ibtbNew.InputParams.AppendParam(paramName, String.Empty);
                    ulong localId = inputVars[i].ConnectionPointIn.ConnectionsOrExpression.GetInputConnections().Select(x => x.RefLocalId).FirstOrDefault();
                    GraphicalObjectBase ibtOfInputParameter = _objects.Where(x => x.LocalId == localId).FirstOrDefault();
                    // For a root call, the first input is a placeholder empty box unless a plain
                    // in variable feeds it. The insert methods later put the focused tree at input
                    // 0.
                    if (i == 0 && isRootCall != false && ibtOfInputParameter is InVariable == false)
                    {
                        IBoxTreeBox en = ComponentManager.Singleton.CreateInstance(PELTELOR.ElreVia.PLCopenXML.Ladder.Common.GUID_BOXTREEBOX) as IBoxTreeBox;
                        ibtbNew.AppendInputItem(en);
                    }
                    else
                    {
                        List<ulong> inputs = new List<ulong>();
                        foreach (Connection connection in inputVars[i].ConnectionPointIn.ConnectionsOrExpression.GetInputConnections())
                        {
                            inputs.Add(connection.RefLocalId);
                        }

                        ibtOfInputParameter = _objects.Where(x => x.LocalId == localId).FirstOrDefault();
                        // An input fed by exactly one in variable becomes an operand with that
                        // variable's expression and the pin's negation, edge and storage flags.
                        if (inputs.Count == 1 && ibtOfInputParameter is InVariable)
                        {
                            IBoxTreeOperand ibto = ComponentManager.Singleton.CreateInstance(PELTELOR.ElreVia.PLCopenXML.Ladder.Common.GUID_BOXTREEOPERAND) as IBoxTreeOperand;
                            InVariable invar = ibtOfInputParameter as InVariable;
                            ibto.Operand.OperandExpr = invar.Expression;

                            GOBHelper.SetFlags(ibto.Flags, inputVars[i].Negated, inputVars[i].Edge, inputVars[i].Storage);

                            ibtbNew.AppendInputItem(ibto);
                        }
                        else if (inputs.Count >= 1)
                        {
                            // Any other connected input becomes its own tree. Its forerunners are
                            // collected into two lists, terminals that follow them are added, and
                            // a nested visitor builds the tree on the temporary subtree network.
                            List<GraphicalObjectBase> graphicalObjectInputSubTree = new List<GraphicalObjectBase>();
                            List<GraphicalObjectBase> boxSubTreeGobListOfTreeOnly = new List<GraphicalObjectBase>();

                            foreach (ulong localIdInput in inputs)
                            {
                                GraphicalObjectBase graphicalObjectInput = _objects.Where(x => x.LocalId == localIdInput).FirstOrDefault();
                                graphicalObjectInputSubTree.Add(graphicalObjectInput);
                                boxSubTreeGobListOfTreeOnly.Add(graphicalObjectInput);
                                // The first list follows every input of the blocks on the way; the
                                // second follows only their first input. The second list decides
                                // which object the nested network starts from.
                                GetForeRunners(graphicalObjectInput, graphicalObjectInputSubTree, true, false);
                                GetForeRunners(graphicalObjectInput, boxSubTreeGobListOfTreeOnly, false, false);

                                AddAssignments(graphicalObjectInputSubTree);
                                AddAssignments(boxSubTreeGobListOfTreeOnly);
                            }

                            // All objects with local id 0 are removed, and the first one found is
                            // appended once at the end.
                            GraphicalObjectBase clutter = graphicalObjectInputSubTree.Where(x => x.LocalId == 0).FirstOrDefault();
                            if (clutter != null)
                            {
                                graphicalObjectInputSubTree.RemoveAll(x => x.LocalId == 0);
                                graphicalObjectInputSubTree.Add(clutter);
                            }

                            // The subtree objects are marked in this visitor, so the outer
                            // traversal skips them, and are recorded in SubTreeIdList. The nested
                            // visitor keeps its own processed list.
                            foreach (GraphicalObjectBase gob in graphicalObjectInputSubTree)
                            {
                                MarkGobAsInserted(gob.LocalId);
                                MarkGobAsSubTreeElement(gob.LocalId);
                            }

                            INWLImplementationObject newImplObject = (INWLImplementationObject)ComponentManager.Singleton.CreateInstance(Common.GUID_NWLIMPLEMENTATIONOBJECT);

                            // The dummy contact uses the pin's connection point and the reserved
                            // DummyContact id, which InsertContact only marks as processed.
                            GraphicalObjectBase dummyGob = CreateDummyGob(inputVars[i]);

                            graphicalObjectInputSubTree.Add(dummyGob);

                            ImportVisitor ivNewForInputSubTree = new ImportVisitor(newImplObject, _ld, graphicalObjectInputSubTree);

                            // The start is the first object in the second list that is an in
                            // variable, a left power rail or an object without inputs. If none is
                            // found, an exception is thrown.
                            GraphicalObjectBase startingGobForInputTree = GetStartingGob(boxSubTreeGobListOfTreeOnly);
                            if (startingGobForInputTree == null)
                            {
                                throw new Exception(Properties.Resources.ImportVisitor_CreateBoxTreeBox_The_calculation_of_the_starting_element_of_the_subTree_failed);
                            }

                            GOBHelper.CreateNetwork(_ld, Common.SubTreeTempNetworkId, ivNewForInputSubTree, startingGobForInputTree, true);

                            // The subtree result is the first tree of the nested visitor's first
                            // network. The pin's flags are applied to it before it becomes the
                            // next input item.
                            INetwork inw = ivNewForInputSubTree.ImplObj.GetNetwork(0);
                            IBoxTree tempIbt = inw.GetTree(0);
                            GOBHelper.SetFlags(tempIbt.Flags, inputVars[i].Negated, inputVars[i].Edge, inputVars[i].Storage);

                            ibtbNew.AppendInputItem(tempIbt);
                        }
                    }
                }
            }

            if (outputVars != null && ibtbNew.OutputParams != null)
            {
                // A first output named eno, in any case, sets Eno on boxes that support
                // IBoxTreeBox5.
                if (outputVars.Count > 0 && outputVars[0].FormalParameter.ToLowerInvariant() == "eno")
                {
                    if (ibtbNew is IBoxTreeBox5)
                    {
                        (ibtbNew as IBoxTreeBox5).Eno = true;
                    }
                }

                int i = 0;
                foreach (BoxOutputVariable outputVar in outputVars)
                {
                    string paramName = outputVar.FormalParameter;
                    if (paramName == null)
                    {
                        paramName = string.Empty;
                    }
                    // A terminal block with a single output gets neither an output parameter nor
                    // an output item. In every other case each output adds its parameter name.
                    if (!block.IsTerminal(_ld) || (block.IsTerminal(_ld) && outputVars.Count > 1))
                    {
                        ibtbNew.OutputParams.AppendParam(paramName, String.Empty);
                    }
                    
                    // Output 0 is an empty slot filled later by the insert code. The other outputs
                    // get an operand with the connection point's expression and the pin's flags.
                    if (i == 0)
                    {
                        if (!block.IsTerminal(_ld) || (block.IsTerminal(_ld) && outputVars.Count > 1))
                        {
                            ibtbNew.Outputs.InsertOutputItem(0, null);
                        }
                    }
                    else
                    {
                        IOperand operand = (IOperand)ComponentManager.Singleton.CreateInstance(Common.GUID_OPERAND);
                        operand.OperandExpr = outputVar.ConnectionPointOut.Expression;
                        GOBHelper.SetFlags(operand.Flags, outputVar.Negated, outputVar.Edge, outputVar.Storage);
                        ibtbNew.Outputs.AppendOutputItem(operand);
                    }
                    ++i;
                }
            }

            return ibtbNew;
        }

        /// <summary>
        /// Appends every coil, return or jump that directly follows an object of the list, each
        /// once, after the scan, so the appended terminals are not scanned themselves. GetFollowers
        /// does not return intermediate terminals; it queues them in _intermediates.
        /// </summary>
        private void AddAssignments(List<GraphicalObjectBase> gobList)
        {
            List<GraphicalObjectBase> coils = new List<GraphicalObjectBase>();
            foreach (GraphicalObjectBase gob in gobList)
            {
                List<GraphicalObjectBase> gobFollower = GetFollowers(gob, false, false);
                foreach (GraphicalObjectBase x in gobFollower)
                {
                    if (x is Coil || x is Return || x is Jump)
                    {
                        if (!gobList.Contains(x) && !coils.Contains(x))
                        {
                            coils.Add(x);
                        }
                    }
                }
            }
            gobList.AddRange(coils);
        }

        /// <summary>
        /// Builds a contact with no position, data, variable or size, the reserved DummyContact id
        /// and the formal parameter __dummy, attached to the given pin's connection point.
        /// </summary>
        private Contact CreateDummyGob(BoxInputVariable boxInputVariable)
        {
            Position pos = null;
            AddData ad = null;
            string variable = null;
            decimal width = 0;
            decimal height = 0;
            string negated = null;
            string formalParameter = "__dummy";
            EdgeModifier edge = EdgeModifier.None;
            StorageModifier storage = StorageModifier.None;

            Contact c = new Contact(pos, ad, variable, Common.DummyContact,
                width, height, negated, boxInputVariable.ConnectionPointIn,
                false, formalParameter, edge, storage);
            return c;
        }

        private GraphicalObjectBase GetStartingGob(List<GraphicalObjectBase> boxSubTreeGobListOfTreeOnly)
        {
            // boxSubTreeGobListOfTreeOnly may include non sequential graphical objects.
            // The function GetForeRunners does a sequential walk through to get the list. When going left the in variables are caught.
            foreach (GraphicalObjectBase gob in boxSubTreeGobListOfTreeOnly)
            {
                // Returns the first object in list order that is an in variable, a left power rail
                // or has no input connections.
                if (gob is InVariable || gob is LeftPowerRail || gob.GetInputConnections().Count() == 0)
                {
                    return gob;
                }
            }
            return null;
        }

        /// <summary>
        /// For each super block, every object feeding it through non-main inputs, transitively, is
        /// added to SubTreeGobList without duplicates. Then one left power rail is removed from the
        /// list.
        /// </summary>
        private void CalcSubTreeGobs()
        {
            List<GraphicalObjectBase> gobBlockList = (from x in _objects where x is Block select x).ToList();

            List<GraphicalObjectBase> gobSuperBlockList = CalculateSuperBlocks(gobBlockList);

            foreach (GraphicalObjectBase gobStart in gobSuperBlockList)
            {
                List<GraphicalObjectBase> gobList = new List<GraphicalObjectBase>();
                GetForeRunners(gobStart, gobList, true, true);

                foreach (GraphicalObjectBase subTreeGob in gobList)
                {
                    if (!SubTreeGobList.Contains(subTreeGob))
                    {
                        SubTreeGobList.Add(subTreeGob);
                    }
                }

                GraphicalObjectBase railGob = SubTreeGobList.Where(x => x is LeftPowerRail).FirstOrDefault();
                if (railGob != null)
                {
                    SubTreeGobList.Remove(railGob);
                }
            }
        }

        /// <summary>
        /// Picks super blocks among the blocks. Each round starts from the first block and switches
        /// the pick to any block whose forerunners contain the current pick. The pick is added when
        /// it has inputs, and it and every block upstream of it are then removed.
        /// </summary>
        private List<GraphicalObjectBase> CalculateSuperBlocks( List<GraphicalObjectBase> gobBlockList )
        {
            List<GraphicalObjectBase> superBlocks = new List<GraphicalObjectBase>();

            if (gobBlockList == null || gobBlockList.Count == 0)
            {
                return superBlocks;
            }

            int nOldCount;
            int nCount;

            do
            {
                nOldCount = gobBlockList.Count;

                GraphicalObjectBase iteratorBlock = gobBlockList.First();
                List<GraphicalObjectBase> gobForeRunners = new List<GraphicalObjectBase>();
                foreach(GraphicalObjectBase gobBlock in gobBlockList)
                {
                    if (gobBlock != iteratorBlock)
                    {
                        // The forerunner list is not cleared between blocks of this loop, so each
                        // test sees the forerunners of every block visited so far in the round.
                        GetForeRunners(gobBlock, gobForeRunners, true, true);

                        if (gobForeRunners.Contains(iteratorBlock))
                        {
                            iteratorBlock = gobBlock;
                        }
                    }
                }

                if (iteratorBlock.GetInputConnections().Count() > 0)
                {
                    superBlocks.Add(iteratorBlock);
                }
                // The pick always comes from the list, so every round removes at least one block.
                // The loop therefore ends once the list is empty.
                gobBlockList.Remove(iteratorBlock);

                gobForeRunners.Clear();
                GetForeRunners(iteratorBlock, gobForeRunners, true, false);
                foreach (GraphicalObjectBase iteratorBlockToDelete in gobForeRunners.Where(x => x is Block))
                {
                    gobBlockList.Remove(iteratorBlockToDelete);
                }

                nCount = gobBlockList.Count;
            } while (nOldCount != nCount && gobBlockList.Count > 0);

            return superBlocks;
        }

        /// <summary>
        /// Returns, in input order, the objects whose local id is not yet processed.
        /// GetProcessedElements below returns the complement.
        /// </summary>
        public List<GraphicalObjectBase> GetUnProcessedElements(List<GraphicalObjectBase> gobList)
        {
            List<GraphicalObjectBase> objects = new List<GraphicalObjectBase>();
            foreach (GraphicalObjectBase gob in gobList)
            {
                if (!this._processedElements.Contains(gob.LocalId))
                {
                    objects.Add(gob);
                }
            }
            return objects;
        }

        public List<GraphicalObjectBase> GetProcessedElements(List<GraphicalObjectBase> gobList)
        {
            List<GraphicalObjectBase> objects = new List<GraphicalObjectBase>();
            foreach (GraphicalObjectBase gob in gobList)
            {
                if (this._processedElements.Contains(gob.LocalId))
                {
                    objects.Add(gob);
                }
            }
            return objects;
        }

        /// <summary>
        /// Processing state is not checked. The result is true when any other coil, jump or return
        /// in _objects has exactly the same set of input sources as gobTerminal.
        /// </summary>
        public bool IsSimilarTerminalAlreadyAdded(GraphicalObjectBase gobTerminal)
        {
            foreach (GraphicalObjectBase gob1 in _objects)
            {
                if (gob1 != gobTerminal)
                {
                    if (gob1 is Coil || gob1 is Jump || gob1 is Return)
                    {
                        if (HasSameInputConnection(gob1, gobTerminal))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True when any other coil, jump or return shares at least one input source with
        /// gobTerminal. Processing state is not considered.
        /// </summary>
        public bool IsTerminalWithAtLeastOneSimilarConnectionAlreadyAdded(GraphicalObjectBase gobTerminal)
        {
            foreach (GraphicalObjectBase gob1 in _objects)
            {
                if (gob1 != gobTerminal)
                {
                    if (gob1 is Coil || gob1 is Jump || gob1 is Return)
                    {
                        if (HasAtLeastOneSameInputConnection(gob1, gobTerminal))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        private bool HasSameInputConnection(GraphicalObjectBase gob1, GraphicalObjectBase gob2)
        {
            List<ulong> inputs1 = gob1.GetInputConnections().Select(x => x.RefLocalId).ToList();
            List<ulong> inputs2 = gob2.GetInputConnections().Select(x => x.RefLocalId).ToList();

            List<ulong> combi = inputs1.Intersect(inputs2).ToList<ulong>();
            // Intersect removes duplicates, so both connection lists must consist only of the
            // shared ids. Example: sources 3,4 and 4,3 share 2, equal to both counts; sources 3
            // and 3,4 share 1, which fails the second count.
            if (combi.Count == gob1.GetInputConnections().Count() && combi.Count == gob2.GetInputConnections().Count())
            {
                return true;
            }

            return false;
        }

        private bool HasAtLeastOneSameInputConnection(GraphicalObjectBase gob1, GraphicalObjectBase gob2)
        {
            List<ulong> inputs1 = gob1.GetInputConnections().Select(x => x.RefLocalId).ToList();
            List<ulong> inputs2 = gob2.GetInputConnections().Select(x => x.RefLocalId).ToList();

            List<ulong> combi = inputs1.Intersect(inputs2).ToList<ulong>();
            if (combi.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns null when there is no right power rail and an empty list when the rail has no
        /// connection list. Otherwise it returns the processed objects wired to the first rail, in
        /// the rail's connection order.
        /// </summary>
        public List<GraphicalObjectBase> GetElementsAllreadyAddedEndingInRightPowerRail()
        {
            List<GraphicalObjectBase> alreadyAdded = GetProcessedElements(_objects);
            List<GraphicalObjectBase> objectsEndingInRightPowerRail = new List<GraphicalObjectBase>();
            RightPowerRail rPowerRail = _objects.FirstOrDefault(x => x is RightPowerRail) as RightPowerRail;
            if (rPowerRail == null)
            {
                return null;
            }

            if (rPowerRail.GetInputConnections() == null)
            {
                return objectsEndingInRightPowerRail;
            }

            List<Connection> inputConnections = rPowerRail.GetInputConnections().ToList<Connection>();
            foreach (Connection connection in inputConnections)
            {
                GraphicalObjectBase graphicalObjectToAdd = alreadyAdded.Where(x => x.LocalId == connection.RefLocalId).FirstOrDefault();
                if (graphicalObjectToAdd != null)
                {
                    objectsEndingInRightPowerRail.Add(graphicalObjectToAdd);
                }
            }

            return objectsEndingInRightPowerRail;
        }

        /// <summary>
        /// Walks forward from gob along the first follower until it reaches an already processed
        /// object or a right power rail, and returns that object. A dead end returns null. For a
        /// rail, branchId is the BranchId of the rail connection coming from the last object
        /// walked; otherwise it stays -1.
        /// </summary>
        internal GraphicalObjectBase GetSharedNode(GraphicalObjectBase gob, out long branchId)
        {
            branchId = -1;
            while (true)
            {
                List<GraphicalObjectBase> gobFollower = GetFollowers(gob, false, false);
                if (gobFollower == null || gobFollower.Count == 0)
                {
                    return null;
                }

                GraphicalObjectBase gobFollow = gobFollower.First();
                if (_processedElements.Contains(gobFollow.LocalId) || gobFollow is RightPowerRail)
                {
                    if (gobFollow is RightPowerRail)
                    {
                        List<Connection> connections = gobFollow.GetInputConnections().ToList<Connection>();
                        // The rail was found as a follower of gob, so at least one of its
                        // connections refers to gob's local id.
                        branchId = (long)connections.Where(x => x.RefLocalId == gob.LocalId).FirstOrDefault().BranchId;
                    }

                    return gobFollow;
                }
                gob = gobFollow;
            }
        }

        private bool IsGobPartOfSubTreeContext(GraphicalObjectBase gob)
        {
            // Only ids marked by CreateBoxTreeBox count here; SubTreeGobList is not consulted.
            if (SubTreeIdList.Contains(gob.LocalId))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The given nodes are located is the actual Network!!!
        /// </summary>
        /// <param name="gobStart">Node from where the search starts</param>
        /// <param name="gobEnd">Node where the search should end.</param> 
        public List<GraphicalObjectBase> GetSelectionBetween2Nodes(GraphicalObjectBase gobStart, GraphicalObjectBase gobEnd)
        {
            // Collects depth-first the processed followers inside the current network that are
            // reachable from gobStart. At any level where gobEnd is a direct follower, that level
            // adds nothing. An object reached along two paths appears twice. Subtree members are
            // excluded when gobStart is one.
            List<GraphicalObjectBase> nodeList = new List<GraphicalObjectBase>();

            bool subTreeContext = IsGobPartOfSubTreeContext(gobStart);

            List<GraphicalObjectBase> gobFollower = GetFollowerGobsWithinCurrentNetwork(gobStart, false, subTreeContext);

            List<GraphicalObjectBase> gobProcessedFollower = GetProcessedElements(gobFollower);

            if (gobProcessedFollower.Contains(gobEnd) == false)
            {
                nodeList.AddRange(gobProcessedFollower);
            }
            else
            {
                return nodeList;
            }

            foreach (GraphicalObjectBase foundGob in gobProcessedFollower)
            {
                nodeList.AddRange(GetSelectionBetween2Nodes(foundGob, gobEnd));
            }

            return nodeList;
        }

        /// <summary>
        /// The given nodes are located is the actual Network!!!
        /// </summary>
        /// <param name="gobStart">Node from where the search starts</param>
        /// <param name="gobEnd">Node where the search should end.</param> 
        public List<GraphicalObjectBase> GetSelectionBetween2NodesReverse(GraphicalObjectBase gobStart, GraphicalObjectBase gobEnd)
        {
            // Mirror image of GetSelectionBetween2Nodes over forerunners. Here the subtree flag is
            // taken from gobEnd, not from gobStart.
            List<GraphicalObjectBase> nodeList = new List<GraphicalObjectBase>();

            bool subTreeContext = IsGobPartOfSubTreeContext(gobEnd);

            List<GraphicalObjectBase> gobForeRunner = GetForeRunnerGobsWithinCurrentNetwork(gobStart, false, subTreeContext);
            List<GraphicalObjectBase> gobProcessedForeRunner = GetProcessedElements(gobForeRunner);

            if (gobProcessedForeRunner.Contains(gobEnd) == false)
            {
                nodeList.AddRange(gobProcessedForeRunner);
            }
            else
            {
                return nodeList;
            }

            foreach (GraphicalObjectBase foundGob in gobProcessedForeRunner)
            {
                nodeList.AddRange(GetSelectionBetween2NodesReverse(foundGob, gobEnd));
            }

            return nodeList;
        }

        /// <summary>
        /// Keeps only the followers that GOBHelper finds in the network selected by
        /// currentNetworkId. The rejects are gathered first and removed afterwards, because a List
        /// cannot be changed while it is enumerated.
        /// </summary>
        public List<GraphicalObjectBase> GetFollowerGobsWithinCurrentNetwork(GraphicalObjectBase currentGob, bool ignoreAlreadyAddedGobs, bool ignoreSubTreeGobs)
        {
            List<GraphicalObjectBase> list = GetFollowers(currentGob, ignoreAlreadyAddedGobs, ignoreSubTreeGobs);

            INetwork currentFBDNetwork = GOBHelper.GetNetWorkByLocalID(_implObj, currentNetworkId);

            List<GraphicalObjectBase> tempList = new List<GraphicalObjectBase>();
            foreach (GraphicalObjectBase gob in list)
            {
                bool gobFoundInNetwork = GOBHelper.IsGobPartOfNetwork(currentFBDNetwork, gob);
                if(!gobFoundInNetwork)
                {
                    tempList.Add(gob);
                }
            }

            foreach (GraphicalObjectBase gob in tempList)
            {
                list.Remove(gob);
            }

            return list;
        }

        /// <summary>
        /// Same filtering as GetFollowerGobsWithinCurrentNetwork, applied to the direct
        /// forerunners.
        /// </summary>
        public List<GraphicalObjectBase> GetForeRunnerGobsWithinCurrentNetwork(GraphicalObjectBase currentGob, bool ignoreAlreadyAddedGobs, bool ignoreSubTreeGobs)
        {
            List<GraphicalObjectBase> list = GetForeRunners(currentGob, ignoreAlreadyAddedGobs, ignoreSubTreeGobs);

            INetwork currentFBDNetwork = GOBHelper.GetNetWorkByLocalID(_implObj, currentNetworkId);

            List<GraphicalObjectBase> tempList = new List<GraphicalObjectBase>();
            foreach (GraphicalObjectBase gob in list)
            {
                bool gobFoundInNetwork = GOBHelper.IsGobPartOfNetwork(currentFBDNetwork, gob);
                if (!gobFoundInNetwork)
                {
                    tempList.Add(gob);
                }
            }

            foreach (GraphicalObjectBase gob in tempList)
            {
                list.Remove(gob);
            }

            return list;
        }

        /// <summary>
        /// Scans every object for an input connection from currentGob. Intermediate coils, jumps,
        /// returns and out variables are never returned. Each unprocessed one is queued in
        /// _intermediates even when it does not follow currentGob.
        /// </summary>
        public List<GraphicalObjectBase> GetFollowers(GraphicalObjectBase currentGob, bool ignoreAlreadyAddedGobs, bool ignoreSubTreeGobs)
        {
            List<GraphicalObjectBase> resultGobs = new List<GraphicalObjectBase>();
            
            foreach (GraphicalObjectBase gob in this._objects)
            {
                if (gob is Coil && ((Coil)gob).Intermediate || gob is Jump && ((Jump)gob).Intermediate || gob is Return && ((Return)gob).Intermediate || gob is OutVariable && ((OutVariable)gob).Intermediate)
                {
                    if (!this._intermediates.Contains(gob) && !this._processedElements.Contains(gob.LocalId))
                    {
                        this._intermediates.Add(gob);
                    }

                    continue;
                }

                if (gob.GetInputConnections() != null)
                {
                    if (gob.GetInputConnections().Where(x => x.RefLocalId == currentGob.LocalId).Count() >= 1)
                    {
                        // Processed followers are kept unless ignoreAlreadyAddedGobs is set.
                        // Subtree members, by id or by list, are then removed when
                        // ignoreSubTreeGobs is set.
                        if (!this._processedElements.Contains(gob.LocalId))
                        {
                            resultGobs.Add(gob);
                        }
                        else if (!ignoreAlreadyAddedGobs)
                        {
                            resultGobs.Add(gob);
                        }

                        if (resultGobs.Contains(gob))
                        {
                            if (this.SubTreeIdList.Contains(gob.LocalId) || this.SubTreeGobList.Contains(gob))
                            {
                                if (ignoreSubTreeGobs)
                                {
                                    resultGobs.Remove(gob);
                                }
                            }
                        }
                    }
                }
            }



            return resultGobs;
        }

        /// <summary>
        /// Looks up the source of each input connection in _objects, in connection order, and
        /// applies the same two filters as GetFollowers. Sources not in _objects are skipped, and a
        /// source reached by two connections is listed twice.
        /// </summary>
        public List<GraphicalObjectBase> GetForeRunners(GraphicalObjectBase currentGob, bool ignoreAlreadyAddedGobs, bool ignoreSubTreeGobs)
        {
            List<GraphicalObjectBase> resultGobs = new List<GraphicalObjectBase>();

            foreach (Connection connection in currentGob.GetInputConnections().ToList<Connection>())
            {
                GraphicalObjectBase gob = this._objects.Where(x => x.LocalId == connection.RefLocalId).FirstOrDefault();

                if (gob != null)
                {
                    if (!this._processedElements.Contains(gob.LocalId))
                    {
                        resultGobs.Add(gob);
                    }
                    else if (!ignoreAlreadyAddedGobs)
                    {
                        resultGobs.Add(gob);
                    }

                    if (resultGobs.Contains(gob))
                    {
                        if (this.SubTreeIdList.Contains(gob.LocalId) || this.SubTreeGobList.Contains(gob))
                        {
                            if (ignoreSubTreeGobs)
                            {
                                resultGobs.Remove(gob);
                            }
                        }
                    }
                }
            }

            return resultGobs;
        }

        /// <summary>
        /// Adds everything upstream of gobStart to foreRunnersFound, depth-first. Left power rails
        /// and in variables are added but not expanded. With holeTree false a block follows only
        /// its first input connection. ignoreMainInput acts only at the top level, because the
        /// recursion passes false.
        /// </summary>
        public void GetForeRunners(GraphicalObjectBase gobStart, List<GraphicalObjectBase> foreRunnersFound, bool holeTree, bool ignoreMainInput)
        {
            if (gobStart is LeftPowerRail || gobStart is InVariable)
            {
                return;
            }

            List<Connection> connList = new List<Connection>();

            if (gobStart is Block && holeTree == false)
            {
                if (!ignoreMainInput)
                {
                    connList.Add(gobStart.GetInputConnections().First());
                }
            }
            else
            {
                connList = gobStart.GetInputConnections().ToList<Connection>();

                Block bl = gobStart as Block;

                if (gobStart is Block && bl.InputVariables.Count > 0)
                {
                    if (ignoreMainInput)
                    {
                        // When the connection count equals the number of input variables, the
                        // first connection is taken as the main input and dropped. Otherwise every
                        // connection of the first input variable is dropped.
                        if (bl.InputVariables.Count == connList.Count)
                        {
                            Connection remConn = connList.First();
                            connList.Remove(remConn);
                        }
                        else
                        {
                            // otherwise block macht dieOutputparam vom main input zu einem normalen Connector InputParam
                            // das wollen / sollen wir aber nicht mehr.
                            BoxInputVariable biv = bl.InputVariables.FirstOrDefault();
                            List<Connection> connMainInputList = biv.GetInputConnections().ToList<Connection>();
                            foreach (Connection remConn in connMainInputList)
                            {
                                connList.Remove(remConn);
                            }
                        }
                    }
                }
            }

            foreach (Connection connection in connList)
            {
                GraphicalObjectBase gob = this._objects.Where(x => x.LocalId == connection.RefLocalId).FirstOrDefault();

                if (gob != null)
                {
                    foreRunnersFound.Add(gob);
                    // No visited set is kept, so an object reachable along two paths is added, and
                    // expanded, once per path.
                    GetForeRunners(gob, foreRunnersFound, holeTree, false);
                }
            }
        }

        private void MarkGobAsInserted(ulong localId)
        {
            // A repeated id throws. The reserved left power rail id is the one exception and may
            // be recorded many times.
            if (_processedElements.Contains(localId) && !(localId == Common.ReservedIdLeftPowerRail))
            {
                throw new Exception(String.Format(Properties.Resources.ImportVisitor_MarkGobAsInserted_The_instance_with_the_localId_0_was_already_added, localId));
            }

            _processedElements.Add(localId);
        }

        private void MarkGobAsSubTreeElement(ulong localId)
        {
            // Unlike MarkGobAsInserted, a repeated id is ignored here.
            if (!SubTreeIdList.Contains(localId))
            {
                SubTreeIdList.Add(localId);
            }
        }

        private GraphicalObjectBase GetAlreadyInsertedAssign(GraphicalObjectBase gob)
        {
            // Accepts only terminal kinds. It then searches processed coils, jumps and returns in
            // processing order for one with the same input sources and returns the first match.
            // Out variables are accepted as input but never returned as matches.
            if (!(gob is Coil) && !(gob is Jump) && !(gob is Return) && !(gob is OutVariable))
            {
                throw new Exception(String.Format(Properties.Resources.ImportVisitor_GetAlreadyInsertedAssgin_The_assigned__gob__is_not_of_type__Coil__or__Jump));
            }

            foreach (ulong insertedId in _processedElements)
            {
                GraphicalObjectBase insertedGob = _objects.Where(x => x.LocalId == insertedId && (x is Coil || x is Jump || x is Return)).FirstOrDefault();

                if (insertedGob != null)
                {
                    bool referencingSameForeRunner = ReferencingSameForeRunners(insertedGob, gob);
                    if (referencingSameForeRunner)
                    {
                        return insertedGob;
                    }
                }
            }

            return null;
        }

        private bool ReferencingSameForeRunners(GraphicalObjectBase gob1, GraphicalObjectBase gob2)
        {
            // Requires equal connection counts and every source of gob1 present among gob2's
            // sources. Example: sources 1,1 against 1,2 match, since only membership is tested.
            if (gob1.GetInputConnections().Count() != gob2.GetInputConnections().Count())
            {
                return false;
            }

            List<Connection> connList1 = gob1.GetInputConnections().ToList<Connection>();
            List<Connection> connList2 = gob2.GetInputConnections().ToList<Connection>();
            foreach (Connection conn in connList1)
            {
                if (!connList2.Select(x => x.RefLocalId).Contains(conn.RefLocalId))
                {
                    return false;
                }
            }

            return true;
        }

        public bool IsValidStartingGob(GraphicalObjectBase gob)
        {
            // True only when subtree members were computed and gob is not among them. With an
            // empty SubTreeGobList, as in a subtree visitor, every object is rejected.
            if (SubTreeGobList != null && SubTreeGobList.Count > 0)
            {
                if (!SubTreeGobList.Contains(gob))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Attaches an intermediate terminal as an assign inside the tree that holds its input. The
        /// element explorer finds the network and an anchor parent, an operand is built for the
        /// terminal kind, and the assign is spliced into the AND, OR or demux anchor.
        /// </summary>
        internal void InsertIntermediate(GraphicalObjectBase gob, List<ulong> inputElements, ulong selectedNetworkId)
        {
            INWLElementExplorer ee = (INWLElementExplorer)ComponentManager.Singleton.CreateInstance(Common.GUID_ELEMENTEXPLORER);
            if (ee != null && ee.Find((long)selectedNetworkId, ImplObj as INWLImplementationObject2) && ee.Element is INetwork)
            {
                INetwork network = ee.Element as INetwork;
                IBoxTree currentFinalParent = null;
                IBoxTree currentFinalParentParent = null;
                int idxInFinalParent = -1;
                int idxInParentParent = -1;
                // With one input, the anchor is that input's parent. With several, each found
                // input's parents are recorded, and the anchor becomes the parent of the first
                // input's parent.
                if (inputElements.Count == 1)
                {
                    if (ee.Find((long)inputElements[0], network))
                    {
                        currentFinalParent = ee.Parent as IBoxTree;
                        currentFinalParentParent = ee.ParentParent as IBoxTree;
                        idxInFinalParent = ee.IndexInParent;
                        idxInParentParent = ee.IndexInParentParent;
                    }
                }
                else if (inputElements.Count > 1)
                {
                    // Entries are filled only for inputs the explorer finds, so later slots stay
                    // null or 0 when an input is missing.
                    IBoxTree[] allCurrentFinalParents = new IBoxTree[inputElements.Count];
                    IBoxTree[] allcurrentFinalParentParents = new IBoxTree[inputElements.Count];
                    int[] allIdxInFinalParents = new int[inputElements.Count];
                    int[] allIdxInFinalParentParents = new int[inputElements.Count];
                    int i = 0;
                    foreach (ulong localId in inputElements)
                    {
                        if (ee.Find((long)localId, network))
                        {
                            allCurrentFinalParents[i] = ee.Parent as IBoxTree;
                            allcurrentFinalParentParents[i] = ee.ParentParent as IBoxTree;
                            allIdxInFinalParents[i] = ee.IndexInParent;
                            allIdxInFinalParentParents[i] = ee.IndexInParentParent;
                            i++;
                        }
                    }
                    if (allCurrentFinalParents[0] != null && ee.Find((INWLItem)allCurrentFinalParents[0], network))
                    {
                        currentFinalParent = ee.Parent as IBoxTree;
                        currentFinalParentParent = ee.ParentParent as IBoxTree;
                        idxInFinalParent = ee.IndexInParent;
                        idxInParentParent = ee.IndexInParentParent;
                    }
                }

                if (currentFinalParent != null)
                {
                    IBoxTreeAssign iBoxTreeAssignNew = null;
                    // A terminal with the same sources as one already inserted reuses that
                    // terminal's assign, or the anchor when no assign was stored. Only the output
                    // is added, and the tree is not restructured.
                    GraphicalObjectBase alreadyInserted = GetAlreadyInsertedAssign(gob);
                    if (alreadyInserted != null)
                    {
                        _intermediatesToAssignment.TryGetValue(alreadyInserted, out iBoxTreeAssignNew);
                        if (iBoxTreeAssignNew == null)
                        {
                            System.Diagnostics.Debug.Assert(currentFinalParent is IBoxTreeAssign);
                            iBoxTreeAssignNew = currentFinalParent as IBoxTreeAssign;
                        }
                    }

                    if (iBoxTreeAssignNew == null)
                    {
                        iBoxTreeAssignNew = (IBoxTreeAssign)ComponentManager.Singleton.CreateInstance(Common.GUID_BOXTREEASSIGN);
                    }
                    // The operand mirrors the terminal. Coils give a BOOL target with negation and
                    // storage. Out variables give an untyped, non-Boolean expression with all
                    // three flags. Jumps give the jump flag and label, and returns the return flag
                    // only.
                    IOperand operand = (IOperand)ComponentManager.Singleton.CreateInstance(Common.GUID_OPERAND);
                    IFlags2 flags = operand.Flags as IFlags2;
                    System.Diagnostics.Debug.Assert(flags != null);
                    if (gob is Coil)
                    {
                        Coil coil = gob as Coil;
                        GOBHelper.SetFlags(flags, coil.Negated, EdgeModifier.None, coil.Storage);
                        operand.Type = "BOOL";
                        (operand as IOperand2).Boolean = true;
                        operand.OperandExpr = coil.Variable;
                    }
                    else if (gob is OutVariable)
                    {
                        OutVariable outVar = gob as OutVariable;
                        GOBHelper.SetFlags(flags, outVar.Negated, outVar.Edge, outVar.Storage);
                        operand.Type = "";
                        (operand as IOperand2).Boolean = false;
                        operand.OperandExpr = outVar.Expression;
                    }
                    else if (gob is Jump)
                    {
                        flags.Jump = gob is Jump;
                        operand.OperandExpr = (gob as Jump).Label;
                        operand.Type = "BOOL";
                    }
                    else if (gob is Return)
                    {
                        flags.Return = gob is Return;
                        operand.Type = "BOOL";
                    }
                    iBoxTreeAssignNew.Outputs.AppendOutputItem(operand);

                    if(alreadyInserted == null) 
                    {
                        if (currentFinalParent is IBoxTreeBox)
                        {
                            IBoxTreeBox box = currentFinalParent as IBoxTreeBox;
                            // Inside an AND (exact type text), an input before the last splits the
                            // AND after it. The assign takes the left part and becomes input 0 of
                            // the right part, which replaces the AND. At the last input the assign
                            // takes the whole AND. Example: AND(a,b,c) with the input at 0 gives
                            // AND(assign(AND(a)), b, c).
                            if (box.BoxType == "AND")
                            {
                                if (idxInFinalParent < box.InputItemList.Length - 1)
                                {
                                    IBoxTreeBox boxLeft;
                                    IBoxTreeBox boxRight;
                                    CutBox(box, idxInFinalParent + 1, out boxLeft, out boxRight);
                                    iBoxTreeAssignNew.RValue = boxLeft;
                                                    
                                    boxRight.InsertInputItem(0, iBoxTreeAssignNew);
                                    if (currentFinalParentParent != null)
                                    {
                                        currentFinalParentParent.SetInputTree(idxInParentParent, boxRight);
                                    }
                                    else
                                    {
                                        ee.Network.SetTree(ee.NetworkItemIndex, boxRight);
                                    }
                                }
                                else if (idxInFinalParent == box.InputItemList.Length - 1)//Rightmost condition
                                {
                                    if (currentFinalParentParent != null)
                                    {
                                        currentFinalParentParent.SetInputTree(idxInParentParent, iBoxTreeAssignNew);
                                    }
                                    else
                                    {
                                        ee.Network.SetTree(ee.NetworkItemIndex, iBoxTreeAssignNew);
                                    }
                                    iBoxTreeAssignNew.RValue = box;
                                }
                            }
                            else if (box.BoxType == "OR")
                            {
                                // Inside an OR, the assign wraps only that input, in place.
                                iBoxTreeAssignNew.RValue = box.InputItemList[idxInFinalParent];
                                box.SetInputTree(idxInFinalParent, iBoxTreeAssignNew);
                            }
                        }
                        else if (currentFinalParent is IBoxTreeDemux) // add a demux, if current final parent is a demux
                        {
                            // Under a demux, a new demux with the same VarId, a fresh id and no
                            // input becomes the assign's right side. The assign is appended as a
                            // new network item.
                            IBoxTreeDemux demux = currentFinalParent as IBoxTreeDemux;
                            IBoxTreeDemux demuxTemp = (IBoxTreeDemux)ComponentManager.Singleton.CreateInstance(Common.GUID_DEMUX);
                            demuxTemp.Id = (long)_ld.UniqueIdGenerator.GetNextLocalId();
                            demuxTemp.VarId = demux.VarId;
                            demuxTemp.SetInputTree(0, null);
                            iBoxTreeAssignNew.RValue = demuxTemp;
                            network.AppendTree(iBoxTreeAssignNew);
                        }
                    }

                    // Marking and mapping happen only when an anchor was found. Otherwise the
                    // terminal stays unprocessed and can be queued again by GetFollowers.
                    MarkGobAsInserted(gob.LocalId);
                    _intermediatesToAssignment[gob] = iBoxTreeAssignNew;
                }
            }
        }

        /// <summary>
        /// Splits a box at nIndex into two new boxes of the same type and call type. Inputs below
        /// nIndex go left and the rest go right. Per-input flags are copied when all boxes support
        /// IBoxTreeBox6. Example: five inputs cut at 2 give two left and three right, with the
        /// right flags re-indexed from 0.
        /// </summary>
        private void CutBox(IBoxTreeBox ibtb, int nIndex, out IBoxTreeBox ibtbLeft, out IBoxTreeBox ibtbRight)
        {
            IBoxTree[] ibts = ibtb.InputItemList;
            ibtbLeft = (IBoxTreeBox)ComponentManager.Singleton.CreateInstance(Common.GUID_BOXTREEBOX);
            ibtbLeft.BoxType = ibtb.BoxType;
            ibtbLeft.CallType = ibtb.CallType;
            ibtbLeft.Instance.OperandExpr = null;
            ibtbRight = (IBoxTreeBox)ComponentManager.Singleton.CreateInstance(Common.GUID_BOXTREEBOX);
            ibtbRight.BoxType = ibtb.BoxType;
            ibtbRight.CallType = ibtb.CallType;
            ibtbRight.Instance.OperandExpr = null;
            IBoxTreeBox6 ibtb6Left = ibtbLeft as IBoxTreeBox6;
            IBoxTreeBox6 ibtb6Right = ibtbRight as IBoxTreeBox6;
            IBoxTreeBox6 ibtb6 = ibtb as IBoxTreeBox6;
            int nCurIndex = 0;
            for (int i = 0; i < ibts.Length; i++)
            {
                if (i < nIndex)
                {
                    ibtbLeft.AppendInputItem(ibts[i]);
                    if(ibtb6Left != null && ibtb6 != null)
                        ibtb6Left.SetInputFlag(i, ibtb6.InputFlags[i]);
                }
                else
                {
                    ibtbRight.AppendInputItem(ibts[i]);
                    if (ibtb6Right != null && ibtb6 != null)
                        ibtb6Right.SetInputFlag(nCurIndex++, ibtb6.InputFlags[i]);
                }
            }
        }

        /// <summary>
        /// Inserts each queued intermediate with all of its input sources, then clears the queue.
        /// InsertIntermediate does not call GetFollowers, so the queue does not change while it is
        /// enumerated.
        /// </summary>
        internal void ConnectIntermediates(ulong selectedNetworkId)
        {
            foreach (GraphicalObjectBase gob in this._intermediates)
            {
                List<ulong> lids = gob.GetInputConnections().Select(x => x.RefLocalId).ToList();
                
                this.InsertIntermediate(gob, lids, selectedNetworkId);
            }
            this._intermediates.Clear();
        }
        #endregion
    }


}
