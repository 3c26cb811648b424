/*
 * Converts a ladder box tree into PLCopenXML graphical objects by visiting it. Operands become
 * contacts or input variables, assignment outputs become coils, output variables, jumps or
 * returns, non-wired boxes become blocks, parallel branches become vendor elements, and negated
 * assignments get an extra NOT block. Each object takes a local id from the id generator of _ld
 * and is recorded in _table and with the generator under _currentBranchId. Inputs are visited
 * before the object that consumes them, so GetPredecessors and CreateConnectionPointIn can turn
 * objects already created into the reference ids of input connections. A stack of entered boxes,
 * plus fields for the current box and parallel branch, carries the nesting that GetPredecessors
 * walks to find where an operand's wire comes from.
 */
namespace PELTELOR.ElreVia.NWLObject.PLCopenXML
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using PELTELOR.ElreVia.Core.LanguageModel;
    using PELTELOR.ElreVia.Core.Objects;
    using PELTELOR.ElreVia.PLCopenXML;
    using PELTELOR.ElreVia.Utilities;

    using ELREVIA.PLCopenXMLCommon;

    /// <summary>
    /// plug-in implementation of the PLCopenXMLExport. Processes a NWLTree and generates the corresponding PLCopenXML-element.
    /// </summary>
    internal class ExportVisitor : IBoxTreeVisitor4
    {
        /// <summary>
        /// Pairs an operand tree item's Id with the local id of the contact created for it.
        /// CreateContact appends an entry, and GetPredecessors and GetOperandLocalId search by OpId
        /// with First, so with duplicate ids the earliest contact wins.
        /// </summary>
        private struct OperandContactID
        {
            public ulong OpId;
            public ulong ContactId;

            public OperandContactID(ulong OpId, ulong ContactId)
            {
                this.OpId = OpId;
                this.ContactId = ContactId;
            }
        }

        /// <summary>
        /// Pairs a non-wired box's Id with the local id that VisitBox reserves before visiting the
        /// box's inputs. GetOutputConnections reads it with FirstOrDefault, so an Id that was never
        /// recorded yields the default LocalId of 0.
        /// </summary>
        private struct BoxIdToLocalId
        {
            public ulong Id;
            public ulong LocalId;

            public BoxIdToLocalId(ulong id, ulong localId)
            {
                this.Id = id;
                this.LocalId = localId;
            }
        }

        /// <summary>
        /// Walks one tree of a parallel branch along its leftmost chain and remembers the last box,
        /// assignment or parallel entered (Parent) and the operand or terminator reached at the end
        /// (LastElement). All the work happens in the constructor, so both properties are ready as
        /// soon as the object exists; GetPredecessors uses LastElement to find the object that ends
        /// a branch.
        /// </summary>
        private class ParallelBranchParentFinder : IBoxTreeVisitor4
        {
            public ParallelBranchParentFinder(IBoxTreeParallel ibtp, int nIndex)
            {
                if (ibtp == null)
                {
                    throw new ArgumentNullException("ibtp");
                }

                // An index at or past the end of Trees is rejected before the array is read.
                if (nIndex >= ibtp.Trees.Length)
                {
                    throw new IndexOutOfRangeException("nIndex");
                }

                this._ibtToSearch = ibtp.Trees[nIndex];

                // Starts the descent; each Visit overload either records a node and goes deeper or
                // stops, so only one path is followed.
                this._ibtToSearch.Visit(this);
            }

            public IBoxTree Parent
            {
                get
                {
                    return this._ibtParent;
                }
            }

            public IBoxTree LastElement
            {
                get
                {
                    return this._ibtLastElement;
                }
            }

            #region IBoxTreeVisitor4 Member

            /// <summary>
            /// A parallel node becomes the parent and the descent continues into its Input, not
            /// into its Trees.
            /// </summary>
            public void Visit(IBoxTreeParallel ibtp)
            {
                this._ibtParent = ibtp;

                if (ibtp.Input != null)
                {
                    ibtp.Input.Visit(this);
                }
            }

            /// <summary>
            /// A terminator ends the chain; it is kept as the deepest element reached.
            /// </summary>
            public void Visit(IBoxTreeTerminator ibtt)
            {
                this._ibtLastElement = ibtt;
            }

            #endregion

            #region IBoxTreeVisitor3 Member

            /// <summary>
            /// Demuxes and muxes stop the descent without recording anything, so Parent and
            /// LastElement keep whatever earlier nodes set, or stay null.
            /// </summary>
            public void VisitDemux(IBoxTreeDemux ibtdm)
            {
            }

            public void VisitMux(IBoxTreeMux ibtm)
            {
            }

            #endregion

            #region IBoxTreeVisitor2 Member

            /// <summary>
            /// An operand ends the chain and becomes LastElement.
            /// </summary>
            public void VisitOperand(IBoxTreeOperand ibto)
            {
                this._ibtLastElement = ibto;
            }

            #endregion

            #region IBoxTreeVisitor Member

            /// <summary>
            /// Only the first input of a box is followed; a box with no inputs leaves LastElement
            /// unchanged.
            /// </summary>
            public void VisitBox(IBoxTreeBox ibtb)
            {
                this._ibtParent = ibtb;
                if (ibtb.InputItemList.Length != 0)
                {
                    ibtb.InputItemList[0].Visit(this);
                }
            }

            /// <summary>
            /// An assignment is followed through its right-hand value.
            /// </summary>
            public void VisitAssign(IBoxTreeAssign ibta)
            {
                this._ibtParent = ibta;
                ibta.RValue.Visit(this);
            }

            #endregion

            private IBoxTree _ibtToSearch;
            private IBoxTree _ibtParent;
            private IBoxTree _ibtLastElement;
        }

        /// <summary>
        /// Box Call Types
        /// </summary>
        private enum BoxCallType
        {
            /// <summary>
            /// Tells GetPredecessors how to resolve an operand: WIRED_AND links it to the sibling
            /// before it in series, WIRED_OR climbs to an enclosing box, and BOXED links it
            /// straight to the branch input or the left power rail.
            /// </summary>
            WIRED_AND,
            WIRED_OR,
            BOXED
        }

        /// <summary>
        /// Supplies the local id generator and the IsWired, IsWiredAnd, IsWiredOr and IsBoolean
        /// checks used throughout the visit.
        /// </summary>
        private LD _ld;
        /// <summary>
        /// Passed with every object to UniqueIdGenerator.Add; starts at 1 and is incremented by
        /// Initialize and by every demux that has no input.
        /// </summary>
        private ulong _currentBranchId = 1;
        /// <summary>
        /// Box whose inputs are being visited. Nested visits overwrite it, so VisitBox and
        /// Visit(IBoxTreeParallel) put it back after each child; null means the operand is not
        /// inside a box, which makes CreateContact add its id to _outputRefLocalIds.
        /// </summary>
        private IBoxTreeBox _ibtbCurrent;
        /// <summary>
        /// Parallel branch currently being visited; saved and restored around nested parallels.
        /// </summary>
        private IBoxTreeParallel _ibtpCurrent;
        /// <summary>
        /// Position of the tree being visited inside _ibtpCurrent, or -1 while the parallel's own
        /// Input is being visited or outside any parallel.
        /// </summary>
        private int _ibtpCurrentIdx;
        /// <summary>
        /// Connection point that feeds every tree of the current parallel branch; a terminator
        /// without input resolves to it, and VisitOperand passes it to GetPredecessors as the zero
        /// input.
        /// </summary>
        private ConnectionPointIn _cpiInputOfParallelBranch;
        /// <summary>
        /// Maps each visited tree item to the object created for it; a later add for the same item
        /// replaces the entry.
        /// </summary>
        private Dictionary<INWLItem, GraphicalObjectBase> _table = new Dictionary<INWLItem, GraphicalObjectBase>();
        /// <summary>
        /// Demuxes that have an input, keyed by VarId, so a demux met later with the same VarId and
        /// no input can be resolved to the original source.
        /// </summary>
        private Dictionary<int, IBoxTreeDemux> _topLevelDemuxes = new Dictionary<int, IBoxTreeDemux>();
        /// <summary>
        /// Boxes entered and not yet left, innermost on top. The stack helpers pop entries into a
        /// temporary stack and put them back with RestoreStack, so callers see it unchanged.
        /// </summary>
        private Stack<IBoxTree> _stack = new Stack<IBoxTree>();
        /// <summary>
        /// Filled by CreateContact; searched by operand Id to find the contact that stands for an
        /// operand.
        /// </summary>
        private List<OperandContactID> _operandContactIdList = new List<OperandContactID>();
        /// <summary>
        /// Filled by VisitBox with the local id reserved for each non-wired box.
        /// </summary>
        private List<BoxIdToLocalId> ibtbIdToLocalIdList = new List<BoxIdToLocalId>();
        /// <summary>
        /// Collects the contacts created outside any box and is overwritten by VisitBox with the
        /// outputs of the outermost box; Initialize starts a new list.
        /// </summary>
        private List<ulong> _outputRefLocalIds = new List<ulong>();
        private IPLCopenXMLExportReporter _reporter;
        /// <summary>
        /// True until the first operand, box or assignment is visited; VisitAssign reads its
        /// earlier value to tell a top-level assignment from a nested one.
        /// </summary>
        private bool _bTopLevel;
        /// <summary>
        /// While true, boolean operands become contacts; VisitBox clears it for some block inputs
        /// so those operands become input variables instead.
        /// </summary>
        private bool _bStraightConnections = true;
        /// <summary>
        /// Caches the local id of the NOT block made for each negated assignment, so repeated
        /// lookups of the same assignment reuse one block.
        /// </summary>
        private LDictionary<IBoxTreeAssign, ulong> _negatedAssignments = new LDictionary<IBoxTreeAssign, ulong>();

        /// <summary>
        /// Both arguments are required; the visitor starts in top-level state.
        /// </summary>
        internal ExportVisitor(LD ld, IPLCopenXMLExportReporter reporter)
        {
            if (ld == null)
            {
                throw new ArgumentNullException("ld");
            }

            if (reporter == null)
            {
                throw new ArgumentNullException("reporter");
            }

            this._ld = ld;
            this._reporter = reporter;
            this._bTopLevel = true;
        }

        #region IBoxTreeVisitor3 Member

        /// <summary>
        /// A demux with an input visits that source and is registered by VarId only after the
        /// source's objects exist. A demux without input refers back to an earlier split and
        /// creates nothing; it only moves the following objects to a new branch id.
        /// </summary>
        public void VisitDemux(IBoxTreeDemux ibtdm)
        {
            if (ibtdm.Input != null)
            {
                ibtdm.Input.Visit(this);
                this._topLevelDemuxes[ibtdm.VarId] = ibtdm;
            }
            else
            {
                this._currentBranchId++;
            }
            
        }

        /// <summary>
        /// Muxes produce no object.
        /// </summary>
        public void VisitMux(IBoxTreeMux ibtm)
        {
        }
        #endregion

        #region IBoxTreeVisitor2 Member

        /// <summary>
        /// Reserves the operand's local id before anything else and works out its predecessors from
        /// the enclosing box and parallel branch. A boolean operand in straight mode becomes a
        /// contact wired to those predecessors; otherwise it becomes an input variable that has
        /// only an output point.
        /// </summary>
        public void VisitOperand(IBoxTreeOperand ibto)
        {
            ulong nLocalId = this._ld.UniqueIdGenerator.GetNextLocalId();

            this._bTopLevel = false;

            List<ulong> refLocalIdList = new List<ulong>();

            // when inside a parallel branch, get regular inputconnection if location not wired next to
            // the verticial connection, otherwise get vertical connection
            ConnectionPointIn cpiZeroInputOfParallelBranch = null;
            // The branch input is passed on only inside a parallel branch, and only when a tree
            // index is set or a branch input exists.
            if ((this._ibtpCurrent != null) && ((this._ibtpCurrentIdx > -1) || (this._cpiInputOfParallelBranch != null)))
            {
                cpiZeroInputOfParallelBranch = this._cpiInputOfParallelBranch;
            }

            // The kind of the enclosing box selects the BoxCallType; with no enclosing box the
            // operand is handled as BOXED.
            if (this._ibtbCurrent != null)
            {
                if (this._ld.IsWiredAnd(this._ibtbCurrent))
                {
                    refLocalIdList = this.GetPredecessors(ibto, -1, cpiZeroInputOfParallelBranch, BoxCallType.WIRED_AND);
                }
                else if (this._ld.IsWiredOr(this._ibtbCurrent))
                {
                    refLocalIdList = this.GetPredecessors(ibto, -1, cpiZeroInputOfParallelBranch, BoxCallType.WIRED_OR);
                }
                else
                {
                    refLocalIdList = this.GetPredecessors(ibto, -1, cpiZeroInputOfParallelBranch, BoxCallType.BOXED);
                }
            }
            else
            {
                refLocalIdList = this.GetPredecessors(ibto, -1, cpiZeroInputOfParallelBranch, BoxCallType.BOXED);
            }

            if (this._bStraightConnections && this._ld.IsBoolean(ibto.Operand))
            {
                this.CreateContact(ibto, this._ibtbCurrent, refLocalIdList, nLocalId);
            }
            else
            {
                ConnectionPointOut cpo = new ConnectionPointOut(null, null);

                // A missing operand gives a null expression instead of an exception.
                string stExpression = ibto.Operand != null ? ibto.Operand.OperandExpr : null;

                bool bNegated;
                EdgeModifier edgeModifier;
                StorageModifier storageModifier;
                // Splits the flags into negation, edge and storage modifiers for the exported
                // element.
                Common.GetFlags(ibto.Flags, out bNegated, out edgeModifier, out storageModifier);

                // The element name is passed to the add-data providers so they can attach extra
                // data for input variables.
                AddData ad = this.GetAddData(ibto, null, "inVariable");
                InVariable inVar = new InVariable(null, ad, null, nLocalId, 0, 0, null, 0, cpo, stExpression, bNegated,
                                                  edgeModifier, storageModifier);
                this.AddObject(ibto, inVar);
            }
        }

        #endregion

        #region IBoxTreeVisitor Member

        /// <summary>
        /// Pushes the box, visits its inputs and pops it again. A wired box only groups its inputs
        /// in series or parallel and produces no object of its own; any other box gets a local id,
        /// a BoxIdToLocalId entry and a Block built after its inputs.
        /// </summary>
        public void VisitBox(IBoxTreeBox ibtb)
        {
            this._bTopLevel = false;

            this._stack.Push(ibtb);

            IBoxTreeBox ibtbCurrent = ibtb;
            // Kept in a local so _ibtbCurrent can be put back after each input, because visiting
            // an input may change it.
            this._ibtbCurrent = ibtbCurrent;

            // -1 marks "no id reserved"; GenerateFBDBlock throws when it still sees it.
            long localId = -1;

            if (this._ld.IsWired(ibtb))
            {
                if (ibtb.InputItemList != null)
                {
                    foreach (IBoxTree ibt in ibtb.InputItemList)
                    {
                        ibt.Visit(this);
                        this._ibtbCurrent = ibtbCurrent;
                    }
                }
            }
            else
            {
                // EN decides whether the first input is treated as the enable input.
                bool enByPropertyOrParam = Common.GetEnByPropertyOrParam(ibtb);
                bool enoByPropertyOrParam = Common.GetEnoByPropertyOrParam(ibtb);

                // Stays true unless an input other than the EN input is a box or an assignment.
                // For an EN block with inputs [en, a, OR(...)], the third input is a box, so it
                // becomes false.
                bool bWiredIsNotPossible = true;
                if (enByPropertyOrParam)
                {
                    bool bIsFirstInputTerminal = true;
                    foreach (IBoxTree ibt in ibtb.InputItemList)
                    {
                        if (bIsFirstInputTerminal && enByPropertyOrParam)
                        {
                            bIsFirstInputTerminal = false;
                            continue;
                        }

                        if ((ibt is IBoxTreeBox) || (ibt is IBoxTreeAssign))
                        {
                            bWiredIsNotPossible = false;
                            break;
                        }
                    }
                }

                // The id is reserved before the inputs are visited and recorded in
                // ibtbIdToLocalIdList, so GetOutputConnections can find the block even before it
                // is in _table.
                localId = this._ld.UniqueIdGenerator.GetNextLocalId();

                this.ibtbIdToLocalIdList.Add(new BoxIdToLocalId((ulong) ibtb.Id, (ulong) localId));

                IBoxTree[] inputs = ibtb.InputItemList;

                // Inputs are visited unchanged when connections are straight and there is no EN
                // input, or when a non-EN input is a box or assignment.
                if ((this._bStraightConnections && !enByPropertyOrParam) || !bWiredIsNotPossible)
                {
                    foreach (IBoxTree ibt in inputs)
                    {
                        ibt.Visit(this);
                        this._ibtbCurrent = ibtbCurrent;
                    }
                }
                else
                {
                    // Otherwise only the EN input keeps the current mode; every other input is
                    // visited with straight connections off, so its boolean operands become input
                    // variables. For an EN block with inputs [en, x], en may become a contact and
                    // x an input variable.
                    bool bIsFirstInputTerminal = true;
                    foreach (IBoxTree ibt in inputs)
                    {
                        bool bInputIsEnInput = false;
                        bool backup = this._bStraightConnections;
                        if (bIsFirstInputTerminal && enByPropertyOrParam)
                        {
                            bInputIsEnInput = true;
                        }


                        if (!bInputIsEnInput)
                        {
                            this._bStraightConnections = false;
                        }

                        bIsFirstInputTerminal = false;
                        ibt.Visit(this);
                        this._ibtbCurrent = ibtbCurrent;

                        // The saved mode is put back after each input, so one input's change never
                        // reaches the next.
                        this._bStraightConnections = backup;
                    }
                }

                {
                    // Built after all inputs, so CreateConnectionPointIn finds each input's object
                    // in _table.
                    Block block = this.GenerateFBDBlock(localId, ibtb);
                    this.AddObject(ibtb, block);
                }
            }

            // Only the outermost box gets here. It is replaced on the stack by an LRET box whose
            // inputs are the box and an operand named ToRemove; GetPredecessors then finds the
            // operand at position 1, takes the WIRED_AND path to input 0, the outermost box
            // itself, and so returns the ids of that box's outputs.
            if (this._stack.Count == 1)
            {
                // if we have a "literal-return"-statement then we have to append an "reference"-statement with an "ToRemove"-Variable after the last element
                IBoxTreeBox lastelement = new BoxTreeBox();
                IBoxTreeOperand removevariable = new BoxTreeOperand();
                removevariable.Operand.OperandExpr = "ToRemove";
                lastelement.AppendInputItem(this._stack.Pop());
                lastelement.AppendInputItem(removevariable);
                lastelement.CallType = Operator.LRET;
                this._stack.Push(lastelement);
                this._outputRefLocalIds = this.GetPredecessors(removevariable, -1, null, BoxCallType.WIRED_AND);
            }

            // Removes the box pushed above, or the LRET box that replaced it.
            this._stack.Pop();
        }

        /// <summary>
        /// Visits the right-hand value first and builds one input connection point from it, then
        /// creates one object per output operand, all fed from that point: a jump, a return, a coil
        /// for boolean targets, or an output variable.
        /// </summary>
        public void VisitAssign(IBoxTreeAssign ibta)
        {
            // Saved before being cleared; when the assignment was not at top level, each of its
            // outputs gets an intermediate add-data entry set to true.
            bool backupTopLevel = this._bTopLevel;

            this._bTopLevel = false;

            ConnectionPointIn cpiRValue = null;
            ConnectionPointOut cpoLValue = null;

            if (ibta.RValue != null)
            {
                ibta.RValue.Visit(this);
                // Done after the visit so the right-hand value's objects already exist.
                cpiRValue = this.CreateConnectionPointIn(ibta);
            }

            LDictionary<string, XmlDocument> dic = null;
            if (!backupTopLevel)
            {
                dic = new LDictionary<string, XmlDocument>();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.AppendChild(xmlDoc.CreateElement("intermediate"));
                xmlDoc.DocumentElement.InnerXml = "true";
                dic["http://www.3s-software.com/plcopenxml/ldintermediate"] = xmlDoc;
            }

            if ((ibta.Outputs != null) && (ibta.Outputs.List != null))
            {
                foreach (IOperand operand in ibta.Outputs.List)
                {
                    // Every output operand gets its own local id.
                    ulong nLocalId = this._ld.UniqueIdGenerator.GetNextLocalId();
                    String stExpression = operand.OperandExpr;

                    bool bNegated;
                    EdgeModifier edgeModifier;
                    StorageModifier storageModifier;
                    Common.GetFlags(operand.Flags, out bNegated, out edgeModifier, out storageModifier);

                    GraphicalObjectBase goc;

                    // The jump flag is checked before the return flag; only outputs with neither
                    // become coils or output variables.
                    if (operand.Flags.Jump)
                    {
                        AddData ad = this.GetAddData(operand, dic, "jump");
                        // The jump target is the operand expression.
                        goc = new Jump(null, ad, null, nLocalId, 0, 0, null, 0, cpiRValue, stExpression);
                    }
                    else if (operand.Flags.Return)
                    {
                        AddData ad = this.GetAddData(operand, dic, "return");
                        goc = new Return(null, ad, null, nLocalId, 0, 0, null, 0, cpiRValue);
                    }
                    else
                    {
                        cpoLValue = new ConnectionPointOut(null, null);

                        // For a demux source the connection is rebuilt with the same reference
                        // ids, but each connection now carries this output's expression as its
                        // formal parameter.
                        IBoxTreeDemux tmpDemux = ibta.RValue as IBoxTreeDemux;
                        if (tmpDemux != null)
                        {
                            List<ulong> refLocalIdList = new List<ulong>();
                            foreach (Connection con in cpiRValue.GetInputConnections().ToList())
                            {
                                refLocalIdList.Add(con.RefLocalId);
                            }

                            cpiRValue = this.CreateConnectionPointIn(refLocalIdList, stExpression);
                        }

                        // Boolean targets become coils, others output variables.
                        if (this._ld.IsBoolean(operand))
                        {
                            AddData ad = this.GetAddData(operand, dic, "coil");
                            goc = new Coil(null, ad, null, nLocalId, 0, 0, null, cpiRValue, cpoLValue, stExpression,
                                           storageModifier, bNegated);
                        }
                        else
                        {
                            AddData ad = this.GetAddData(operand, dic, "outVariable");
                            goc = new OutVariable(null, ad, null, nLocalId, 0, 0, null, 0, cpiRValue, stExpression,
                                                  bNegated, edgeModifier, storageModifier);
                        }
                    }

                    // Keyed by the output operand, not by the assignment, so each output maps to
                    // its own object.
                    this.AddObject(operand, goc);
                }
            }
        }

        /// <summary>
        /// Starts from the given dictionary or an empty one, then asks every registered add-data
        /// provider for data for the named element and this item, and adds each returned entry with
        /// the name of its HandleUnknown value. Providers that return null add nothing.
        /// </summary>
        private AddData GetAddData(INWLItem item, LDictionary<String, XmlDocument> addData, string stElement)
        {
            AddData ad;
            if (addData == null)
            {
                ad = new AddData(new LDictionary<string, XmlDocument>());
            }
            else
            {
                ad = new AddData(addData);
            }

            foreach (IPLCopenXMLAddDataProviderNWL provider in APEnvironment.AddDataProviders)
            {
                IData[] data = provider.GetAddDataObjectLDBody(stElement,
                                                               this._ld._implObj.OwnerObject.MetaObject.ProjectHandle,
                                                               this._ld._implObj.OwnerObject.MetaObject.ObjectGuid,
                                                               item,
                                                               this._reporter);
                if (data != null)
                {
                    foreach (IData d in data)
                    {
                        ad.AddNewData(d.Name, Enum.GetName(typeof (HandleUnknown), d.HandleUnknown), d.Content);
                    }
                }
            }
            return ad;
        }

        #endregion

        /// <summary>
        /// Clears the stack and the current box and parallel branch, starts a new output list,
        /// moves to a new branch id and returns to top-level state. _table, the demux map and both
        /// id lists are left as they are, so their entries stay visible to later lookups.
        /// </summary>
        public void Initialize()
        {
            this._stack.Clear();
            this._ibtbCurrent = null;
            this._ibtpCurrent = null;
            this._ibtpCurrentIdx = -1;
            this._outputRefLocalIds = new List<ulong>();
            this._currentBranchId++;
            this._bTopLevel = true;
        }

        /// <summary>
        /// Popping the temporary stack reverses its order again, so entries go back onto _stack in
        /// their original order; the loop ends when the temporary stack is empty or if an exception
        /// occurs.
        /// </summary>
        private void RestoreStack(Stack<IBoxTree> tempStack)
        {
            while (true)
            {
                try
                {
                    if (tempStack.Count == 0)
                    {
                        break;
                    }
                    else
                    {
                        this._stack.Push(tempStack.Pop());
                    }
                }
                catch (Exception)
                {
                    break;
                }
            }
        }

        private ConnectionPointIn CreateConnectionPointIn(ulong refLocalId, string stExpression)
        {
            List<ulong> refLocalIdList = new List<ulong>() {refLocalId};
            return this.CreateConnectionPointIn(refLocalIdList, stExpression);
        }

        /// <summary>
        /// Each reference id becomes one connection carrying stExpression as its formal parameter;
        /// an empty list gives a point with no connections.
        /// </summary>
        private ConnectionPointIn CreateConnectionPointIn(List<ulong> refLocalIdList, string stExpression)
        {
            List<Connection> cons = new List<Connection>();
            foreach (ulong i in refLocalIdList)
            {
                Connection c = new Connection(null, null, null, i, stExpression);
                cons.Add(c);
            }

            var cons2 = new Connections(cons);
            ConnectionPointIn result = new ConnectionPointIn(null, cons2, null, null);
            return result;
        }

        /// <summary>
        /// Finds the output or outputs that a tree item provides and returns them as an input
        /// connection point for the object that consumes it. Items that cannot be resolved give an
        /// empty connection point. This relies on the item's objects already being in _table or in
        /// the id lists.
        /// </summary>
        public ConnectionPointIn CreateConnectionPointIn(IBoxTree boxTree)
        {
            if (boxTree == null)
            {
                return new ConnectionPointIn();
            }

            // A box not found in _table is either wired, and then its members' outputs are
            // gathered, or not yet exported, and then the point stays empty.
            if (boxTree is IBoxTreeBox)
            {
                GraphicalObjectBase operationFromTable;
                this._table.TryGetValue(boxTree, out operationFromTable);

                if (operationFromTable == null)
                {
                    IBoxTreeBox currentBranch = (boxTree as IBoxTreeBox);
                    if (this._ld.IsWired(currentBranch))
                    {
                        IBoxTreeBox tmpBranch = (boxTree as IBoxTreeBox);
                        List<ulong> refLocalIdList = new List<ulong>();
                        this.GetOutputConnections(tmpBranch, refLocalIdList);
                        Connections cons = CreateConnections(refLocalIdList);
                        ConnectionPointIn result = new ConnectionPointIn(null, cons);
                        return result;
                    }

                    return new ConnectionPointIn();
                }
                else
                {
                    // For a block, the first output slot with no assigned operand is the one that
                    // feeds the consumer, named by the block's formal parameter. With outputs [var
                    // Q, null], the second output variable is connected; if every slot is
                    // assigned, the method ends with an empty point.
                    IBoxTreeBox ibtBoxTree = (IBoxTreeBox) boxTree;
                    Block block = operationFromTable as Block;

                    // Output > 0
                    if ((block != null) && (ibtBoxTree.Outputs != null) && (ibtBoxTree.Outputs.List != null) &&
                        (ibtBoxTree.Outputs.List.Length != 0))
                    {
                        for (int i = 0; i < ibtBoxTree.Outputs.List.Length; i++)
                        {
                            if (ibtBoxTree.Outputs.List[i] == null)
                            {
                                Connection connection = new Connection(null, null, null, block.LocalId,
                                                                       block.OutputVariables[i].FormalParameter);
                                Connections tmpConn = new Connections(new List<Connection> {connection});
                                ConnectionPointIn resultConn = new ConnectionPointIn(null, tmpConn);
                                return resultConn;
                            }
                        }
                    }
                        // Output = 0 or == 1
                    else if ((block.OutputVariables != null) && (block.OutputVariables.Count == 1))
                    {
                        Connection connection = new Connection(null, null, null, block.LocalId,
                                                               block.OutputVariables[0].FormalParameter);
                        Connections tmpConn = new Connections(new List<Connection> {connection});
                        ConnectionPointIn resultConn = new ConnectionPointIn(null, tmpConn);
                        return resultConn;
                    }
                }
            }
            else if (boxTree is IBoxTreeOperand)
            {
                // An operand connects to its object's id without a formal parameter.
                GraphicalObjectBase operationFromTable;
                this._table.TryGetValue(boxTree, out operationFromTable);
                if (operationFromTable == null)
                {
                    return new ConnectionPointIn();
                }

                Connection connection = new Connection(null, null, null, operationFromTable.LocalId, null);
                Connections tmpConnection = new Connections(new List<Connection> {connection});
                ConnectionPointIn result = new ConnectionPointIn(null, tmpConnection);
                return result;
            }
            else if (boxTree is IBoxTreeDemux)
            {
                // A demux is resolved through the registered demux with the same VarId and then
                // through that demux's input.
                IBoxTreeDemux tmpBoxTree = (IBoxTreeDemux) boxTree;
                IBoxTreeDemux demux;
                this._topLevelDemuxes.TryGetValue(tmpBoxTree.VarId, out demux);
                if (demux == null)
                {
                    return new ConnectionPointIn();
                }

                return this.CreateConnectionPointIn(demux.Input);
            }
            else if (boxTree is IBoxTreeAssign)
            {
                // A negated assignment is routed through an implicit NOT block; any other
                // assignment passes its right-hand value through.
                IBoxTreeAssign assignment = boxTree as IBoxTreeAssign;
                IFlags2 flags = assignment.Flags as IFlags2;
                if ((flags != null) && flags.Negation2)
                {
                    return this.GetOrCreateImplicitNegationBox(assignment);
                }
                else
                {
                    return this.CreateConnectionPointIn(((IBoxTreeAssign) boxTree).RValue);
                }
            }
            else if (boxTree is IBoxTreeTerminator)
            {
                // A terminator takes its input if it has one, otherwise the current parallel
                // branch input, otherwise the left power rail.
                IBoxTreeTerminator ibtTerminator = boxTree as IBoxTreeTerminator;
                if (ibtTerminator.Input != null)
                {
                    return this.CreateConnectionPointIn(ibtTerminator.Input);
                }
                else if (this._cpiInputOfParallelBranch != null)
                {
                    return this._cpiInputOfParallelBranch;
                }
                else
                {
                    Connection connection = new Connection(null, null, null, Common.ReservedIdLeftPowerRail);
                    Connections con = new Connections(new List<Connection> {connection});
                    ConnectionPointIn result = new ConnectionPointIn(null, con);
                    return result;
                }
            }
            else if (boxTree is IBoxTreeParallel)
            {
                // A parallel branch provides the outputs of all its trees.
                List<ulong> refLocalIdList = new List<ulong>();
                this.GetOutputConnections(boxTree, refLocalIdList);
                Connections cons = CreateConnections(refLocalIdList);
                ConnectionPointIn result = new ConnectionPointIn(null, cons);
                return result;
            }

            return new ConnectionPointIn();
        }

        /// <summary>
        /// Unlike the overload above, these connections carry no formal parameter.
        /// </summary>
        private static Connections CreateConnections(List<ulong> localIdList)
        {
            List<Connection> cons = new List<Connection>();
            foreach (ulong i in localIdList)
            {
                Connection connection = new Connection(null, null, null, i, null);
                cons.Add(connection);
            }

            Connections result = new Connections(cons);
            return result;
        }

        /// <summary>
        /// An item of null registers the object with the id generator only, as for the NOT block of
        /// a negated assignment.
        /// </summary>
        private void AddObject(INWLItem nwlItem, GraphicalObjectBase gob)
        {
            if (nwlItem != null)
            {
                this._table[nwlItem] = gob;
            }

            this._ld.UniqueIdGenerator.Add(gob, this._currentBranchId);
        }

        /// <summary>
        /// Builds the contact, records the operand-to-contact pair for later predecessor lookups
        /// and, when the operand is outside any box, adds the contact to _outputRefLocalIds.
        /// </summary>
        private void CreateContact(IBoxTreeOperand ibto, IBoxTreeBox ibtbCurrent, ConnectionPointIn connectionPointIn,
                                   ulong nLocalId)
        {
            bool bNegated;
            EdgeModifier edgeModifier;
            StorageModifier storageModifier;
            Common.GetFlags(ibto.Flags, out bNegated, out edgeModifier, out storageModifier);

            AddData ad = this.GetAddData(ibto, null, "contact");

            Contact contact = new Contact(null, ad, null, nLocalId, 0, 0, null, connectionPointIn, bNegated,
                                          ibto.Operand.OperandExpr, edgeModifier, storageModifier);
            this.AddObject(ibto, contact);

            this._operandContactIdList.Add(new OperandContactID((ulong) ibto.Id, contact.LocalId));

            // If the termianl is placed below the last element, create output-list for parallel-branch
            if (ibtbCurrent == null)
            {
                this._outputRefLocalIds.Add(nLocalId);
            }
        }

        /// <summary>
        /// Wraps every predecessor id in a connection without a formal parameter and passes them on
        /// as one input point.
        /// </summary>
        private void CreateContact(IBoxTreeOperand ibto, IBoxTreeBox ibtbCurrent, List<ulong> refLocalIdList,
                                   ulong nLocalId)
        {
            List<Connection> cons = new List<Connection>();
            foreach (ulong i in refLocalIdList)
            {
                Connection c = new Connection(null, null, null, i, null);
                cons.Add(c);
            }

            Connections c2 = new Connections(cons);
            ConnectionPointIn cpi = new ConnectionPointIn(null, c2);
            this.CreateContact(ibto, ibtbCurrent, cpi, nLocalId);
        }

        /// <summary>
        /// Appends the ids of the objects whose outputs leave a tree item. A wired AND contributes
        /// only its last member, because that is where the series ends; a wired OR contributes
        /// every member; a non-wired box contributes its reserved id; operands contribute their
        /// contact id or their own Id. For AND(a, OR(b, c)) the result is the contact ids of b and
        /// c. Demuxes and muxes add nothing.
        /// </summary>
        private void GetOutputConnections(IBoxTree ibt, List<ulong> refLocalIdList)
        {
            if (ibt == null)
            {
                return;
            }

            if (refLocalIdList == null)
            {
                refLocalIdList = new List<ulong>();
            }

            if (ibt is IBoxTreeBox)
            {
                IBoxTreeBox ibtb = (ibt as IBoxTreeBox);
                if (this._ld.IsWired(ibtb))
                {
                    if (this._ld.IsWiredAnd(ibtb))
                    {
                        IBoxTree child = ibtb.InputItemList[ibtb.InputItemList.Count() - 1];
                        this.GetOutputConnections(child, refLocalIdList);
                    }
                    else if (this._ld.IsWiredOr(ibtb))
                    {
                        foreach (IBoxTree child in ibtb.InputItemList)
                        {
                            this.GetOutputConnections(child, refLocalIdList);
                        }
                    }
                }
                else
                {
                    // An unrecorded box gives 0 through the default struct.
                    ulong localId =
                        this.ibtbIdToLocalIdList.Where(x => x.Id == (ulong) ibt.Id).FirstOrDefault().LocalId;
                    refLocalIdList.Add(localId);
                }
            }
            else if (ibt is IBoxTreeAssign)
            {
                this.GetOutputConnections((ibt as IBoxTreeAssign).RValue, refLocalIdList);
            }
            else if (ibt is IBoxTreeOperand)
            {
                ulong localId = this.GetOperandLocalId(ibt as IBoxTreeOperand);
                refLocalIdList.Add(localId);
            }
            else if (ibt is IBoxTreeParallel)
            {
                foreach (IBoxTree child in (ibt as IBoxTreeParallel).Trees)
                {
                    this.GetOutputConnections(child, refLocalIdList);
                }
            }
            else if (ibt is IBoxTreeTerminator)
            {
                // Terminators are rejected here rather than resolved.
                throw new NotImplementedException("Terminators are not implemented yet");
            }
        }

        /// <summary>
        /// Searches in the stack for the superior-box and verifies the operator of this box.
        /// </summary>
        /// <param name="boxCallType"> </param>
        /// <param name="index">At which position the last inserted element in the stack is observed at this time.</param>
        /// <returns></returns>
        private IBoxTree GetLastElementofCallTypeFromStack(BoxCallType boxCallType, out int index)
        {
            // Walks outward from the top of the stack, moving entries to tempStack. At each
            // enclosing box it records where the item below sits in that box's inputs and stops at
            // the first box of the requested kind. The stack is restored on every exit, and an
            // exception inside the loop gives null with index -1.
            Stack<IBoxTree> tempStack = new Stack<IBoxTree>();
            tempStack.Push(this._stack.Pop());
            IBoxTreeBox result = null;
            while (true)
            {
                try
                {
                    if (this._stack.Count == 0)
                    {
                        index = -1;
                        this.RestoreStack(tempStack);
                        result = null;
                        break;
                    }

                    IBoxTreeBox current = this._stack.Pop() as IBoxTreeBox;
                    IBoxTreeBox prev = tempStack.Peek() as IBoxTreeBox;
                    index = current.InputItemList.ToList<IBoxTree>().IndexOf(prev);
                    tempStack.Push(current);

                    if ((this._ld.IsWiredAnd(current) && boxCallType == BoxCallType.WIRED_AND) ||
                        (this._ld.IsWiredOr(current) && boxCallType == BoxCallType.WIRED_OR))
                    {
                        this.RestoreStack(tempStack);
                        result = current;
                        break;
                    }
                }
                catch (Exception)
                {
                    index = -1;
                    this.RestoreStack(tempStack);
                    result = null;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Searches in the stack for the first "outer-box".
        /// </summary>
        /// <param name="index">the index of the inputList, where the current item (reached via stack) is placed</param>
        /// <returns></returns>
        private IBoxTreeBox GetSuperiorBox(out int index)
        {
            // Looks one level out: the box just below the top of the stack and the position of the
            // top item in its inputs. The stack is restored afterwards; an exception gives null
            // with index -1.
            Stack<IBoxTree> tempStack = new Stack<IBoxTree>();
            tempStack.Push(this._stack.Pop());
            try
            {
                if (this._stack.Count() == 0)
                {
                    index = -1;
                    this.RestoreStack(tempStack);
                    return null;
                }

                IBoxTreeBox current = this._stack.Pop() as IBoxTreeBox;

                IBoxTreeBox prev = tempStack.Peek() as IBoxTreeBox;
                index = current.InputItemList.ToList<IBoxTree>().IndexOf(prev);

                tempStack.Push(current);

                this.RestoreStack(tempStack);
                return current;
            }
            catch (Exception)
            {
                index = -1;
                this.RestoreStack(tempStack);
                return null;
            }
        }

        private IBoxTreeBox GetNextBoxOfType(BoxCallType boxCallTypeTarget, IBoxTreeBox ibtbStart, out int index)
        {
            // First moves entries down to and including ibtbStart into tempStack, then keeps going
            // outward until it reaches a box of the target kind. The index returned is the
            // position, in that box, of the item directly inside it. The stack is restored on
            // every exit.
            Stack<IBoxTree> tempStack = new Stack<IBoxTree>();
            do
            {
                if (this._stack.Peek() != ibtbStart)
                {
                    tempStack.Push(this._stack.Pop());
                }
                else
                {
                    tempStack.Push(this._stack.Pop());
                    break;
                }
            } while (tempStack.Count > 0);

            try
            {
                IBoxTreeBox current;
                IBoxTreeBox prev;
                do
                {
                    if (this._stack.Count() == 0)
                    {
                        index = -1;
                        this.RestoreStack(tempStack);
                        return null;
                    }

                    current = this._stack.Pop() as IBoxTreeBox;

                    prev = tempStack.Peek() as IBoxTreeBox;

                    tempStack.Push(current);

                    if (this._ld.IsWiredAnd(current) && (boxCallTypeTarget == BoxCallType.WIRED_AND))
                    {
                        break;
                    }
                    else if (this._ld.IsWiredOr(current) && (boxCallTypeTarget == BoxCallType.WIRED_OR))
                    {
                        break;
                    }
                } while (true);

                index = current.InputItemList.ToList<IBoxTree>().IndexOf(prev);

                this.RestoreStack(tempStack);
                return current;
            }
            catch (Exception)
            {
                index = -1;
                this.RestoreStack(tempStack);
                return null;
            }
        }

        /// <summary>
        /// Finds the position of an operand among a box's inputs, either directly or as the
        /// right-hand value of an assignment input, comparing by reference; -1 if it is not there.
        /// </summary>
        private int GetIndexOfInput(IBoxTreeBox ibtb, IBoxTreeOperand ibto)
        {
            System.Diagnostics.Debug.Assert(ibtb != null);
            IBoxTree[] inputs = ibtb.InputItemList;

            for (int i = 0; i < inputs.Length; i++)
            {
                IBoxTree subItem = inputs[i];

                if ((subItem is IBoxTreeOperand) && (subItem == ibto))
                {
                    return i;
                }

                if ((subItem is IBoxTreeAssign) && ((subItem as IBoxTreeAssign).RValue is IBoxTreeOperand) &&
                    ((subItem as IBoxTreeAssign).RValue == ibto))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Determines references to the predecessors of the current object.
        /// </summary>
        /// <param name="ibt">The current object</param>
        /// <param name="nIndex">Index of the inputlist in the superordinate box</param>
        /// <param name="cpiZeroInput">the very first input of the parallel branch</param>
        /// <param name="boxCallType">Indication of the currently processed type</param>
        /// <returns></returns>
        private List<ulong> GetPredecessors(IBoxTree ibt, int nIndex, ConnectionPointIn cpiZeroInput = null,
                                           BoxCallType boxCallType = BoxCallType.BOXED)
        {
            // The default predecessor is the left power rail, or the first reference of the branch
            // input when one is given; every path that finds nothing more specific returns this
            // value.
            List<ulong> refLocalIdList = new List<ulong>();
            ulong refLocalId = Common.ReservedIdLeftPowerRail;
            if (cpiZeroInput != null)
            {
                refLocalId = cpiZeroInput.GetInputConnections().First().RefLocalId;
            }

            // For a box, nIndex is the input position whose predecessor is wanted. Position 0, or
            // any position of a non-wired box, gets the default; otherwise the input just before
            // nIndex decides the result.
            if (ibt is IBoxTreeBox)
            {
                IBoxTreeBox ibtbTmp = ibt as IBoxTreeBox;

                // no more predecessors - no connection necessary
                if (nIndex == 0)
                {
                    refLocalIdList.Add(refLocalId);
                    return refLocalIdList;
                }

                // LocalId is correctly set within the VisitBox(ibtb) method
                if ((nIndex > 0) && !this._ld.IsWired(ibtbTmp))
                {
                    refLocalIdList.Add(refLocalId);
                    return refLocalIdList;
                }

                IBoxTree t = ibtbTmp.InputItemList[nIndex - 1];

                // An operand before the position is represented by its contact.
                if (t.IsOperand())
                {
                    refLocalId = (_operandContactIdList.Where(x => x.OpId == (ulong) t.Id).First()).ContactId;
                    refLocalIdList.Add(refLocalId);
                    return refLocalIdList;
                }
                else if (t is IBoxTreeBox)
                {
                    IBoxTreeBox ibtbTmp2 = t as IBoxTreeBox;

                    // A wired box before the position gives its outputs; a non-wired one gives its
                    // block from _table.
                    if (this._ld.IsWired(ibtbTmp2))
                    {
                        this.GetOutputConnections(ibtbTmp2, refLocalIdList);
                    }
                        // LocalId is correctly set within the VisitBox(ibtb) method
                    else
                    {
                        GraphicalObjectBase block;
                        this._table.TryGetValue(t, out block);
                        refLocalId = block.LocalId;
                        refLocalIdList.Add(refLocalId);
                        return refLocalIdList;
                    }
                    return refLocalIdList;
                }
                else if (t is IBoxTreeDemux)
                {
                    refLocalIdList = this.GetPredecessors(t, -1, cpiZeroInput, BoxCallType.BOXED);
                    return refLocalIdList;
                }
                else if (t is IBoxTreeAssign)
                {
                    // An assignment before the position gives the first reference its connection
                    // point resolves to.
                    refLocalId = this.CreateConnectionPointIn(t).GetInputConnections().FirstOrDefault().RefLocalId;
                    refLocalIdList.Add(refLocalId);
                    return refLocalIdList;
                }
                else if (t is IBoxTreeTerminator)
                {
                    IBoxTree subTree = (t as IBoxTreeTerminator).Input;
                    if (subTree == null)
                    {
                        refLocalIdList.Add(refLocalId);
                        return refLocalIdList;
                    }
                    return this.GetPredecessors(subTree, -1, cpiZeroInput, BoxCallType.BOXED);
                }
                else if (t is IBoxTreeParallel)
                {
                    // A parallel branch before the position gives the first reference of each of
                    // its trees.
                    foreach (IBoxTree ib in (t as IBoxTreeParallel).Trees)
                    {
                        refLocalId = this.CreateConnectionPointIn(ib).GetInputConnections().FirstOrDefault().RefLocalId;
                        refLocalIdList.Add(refLocalId);
                    }
                    return refLocalIdList;
                }

                // Any other input type cannot be resolved and ends the export with an error.
                throw new Exception(string.Format(Strings.ExportVisitor_CalculateRefLocalId_The_type_0_of_the_input_is_not_supported, t.GetType()));
            }
            else if (ibt is IBoxTreeOperand)
            {
                IBoxTreeOperand ibto = ibt as IBoxTreeOperand;
                // A BOXED operand connects straight to every reference of the branch input, or to
                // the default when there is none.
                if (boxCallType == BoxCallType.BOXED)
                {
                    if (cpiZeroInput != null)
                    {
                        refLocalIdList = Common.InputConnectionToRefList(cpiZeroInput);
                    }
                    else
                    {
                        refLocalIdList.Add(refLocalId);
                    }
                    return refLocalIdList;
                }

                int inputPosOfCurrentOperand;
                // For wired cases the top of the stack is the box that contains this operand.
                IBoxTreeBox ibtbSubBox = (IBoxTreeBox) this._stack.Peek();

                inputPosOfCurrentOperand = this.GetIndexOfInput(ibtbSubBox, ibto);
                // shoudn't happen, because operand should be an input of the ibtbSubBox
                if (inputPosOfCurrentOperand == -1)
                {
                    throw new Exception(string.Format(Strings.ExportVisitor_CalculateRefLocalId_InputParameter_0_not_found_, ibto));
                }

                // The first input of any box, or any input of an OR box, gets its wire from
                // outside the box, so the search moves out to the enclosing box.
                if ((inputPosOfCurrentOperand == 0) || (boxCallType == BoxCallType.WIRED_OR))
                {
                    int superiorIndex;

                    // Search for super-boxTree, that must be wired and
                    ibtbSubBox = this.GetSuperiorBox(out superiorIndex);
                    // With no enclosing box, the operand connects to the branch input or the
                    // default.
                    if (ibtbSubBox == null)
                    {
                        if (cpiZeroInput != null)
                        {
                            refLocalIdList = Common.InputConnectionToRefList(cpiZeroInput);
                        }
                        else
                        {
                            refLocalIdList.Add(refLocalId);
                        }
                        return refLocalIdList;
                    }

                    // An enclosing OR does not fix the predecessor, so the search goes further out
                    // to the nearest AND.
                    if (this._ld.IsWiredOr(ibtbSubBox))
                    {
                        ibtbSubBox =
                            this.GetLastElementofCallTypeFromStack(BoxCallType.WIRED_AND, out superiorIndex) as
                            IBoxTreeBox;
                        if (ibtbSubBox == null)
                        {
                            refLocalIdList.Add(refLocalId);
                            return refLocalIdList;
                        }
                    }

                    // Handles an OR that is the first input of an AND, where the predecessor lies
                    // further out. For AND2[x, AND1[OR[a, b], c]], operand a finds AND1 with index
                    // 0. The OR is at position 0, so GetNextBoxOfType finds AND2 with AND1 at
                    // index 1, and the predecessor becomes x. Without this step, position 0 of
                    // AND1 would give the default.
                    if (this._ld.IsWiredAnd(ibtbSubBox))
                    {
                        int backup = superiorIndex;

                        IBoxTreeBox current = this._stack.Peek() as IBoxTreeBox;

                        int index = ibtbSubBox.InputItemList.ToList<IBoxTree>().IndexOf(current);

                        if (this._ld.IsWiredOr(current) && this._ld.IsWiredAnd(ibtbSubBox) && (index == 0))
                        {
                            IBoxTreeBox resultBox = this.GetNextBoxOfType(BoxCallType.WIRED_AND, ibtbSubBox,
                                                                          out superiorIndex);
                            if (superiorIndex != -1)
                            {
                                refLocalIdList = this.GetPredecessors(resultBox, superiorIndex, null,
                                                                     BoxCallType.BOXED);
                                return refLocalIdList;
                            }
                        }

                        // Restores the index when the step above found nothing further out.
                        superiorIndex = backup;
                    }

                    // if a output connection of a superiorBox is found, return the refLocalId of the superior-Box
                    if (superiorIndex != -1)
                    {
                        refLocalIdList = this.GetPredecessors(ibtbSubBox, superiorIndex, cpiZeroInput,
                                                             BoxCallType.BOXED);
                        return refLocalIdList;
                    }
                }
                else if (boxCallType == BoxCallType.WIRED_AND)
                {
                    IBoxTree ibtTemp = ibtbSubBox.InputItemList[inputPosOfCurrentOperand - 1];
                    if (ibtTemp is IBoxTreeOperand)
                    {
                        // The sibling's contact id, or the operand's own Id when it has no
                        // contact.
                        refLocalId = this.GetOperandLocalId(ibtTemp as IBoxTreeOperand);
                        refLocalIdList.Add(refLocalId);
                        return refLocalIdList;
                    }
                    else if (ibtTemp is IBoxTreeBox)
                    {
                        IBoxTreeBox ibtb = ibtTemp as IBoxTreeBox;
                        if (this._ld.IsWired(ibtb))
                        {
                            this.GetOutputConnections(ibtb, refLocalIdList);
                        }
                        else
                        {
                            GraphicalObjectBase block;
                            this._table.TryGetValue(ibtb, out block);
                            refLocalIdList.Add(block.LocalId);
                        }
                        return refLocalIdList;
                    }
                    else if (ibtTemp is IBoxTreeDemux)
                    {
                        refLocalIdList = this.GetPredecessors(ibtTemp, -1, cpiZeroInput, BoxCallType.BOXED);
                        return refLocalIdList;
                    }
                    else if (ibtTemp is IBoxTreeAssign)
                    {
                        refLocalId = this.CreateConnectionPointIn(ibtTemp).GetInputConnections().FirstOrDefault().
                                          RefLocalId;
                        refLocalIdList.Add(refLocalId);
                        return refLocalIdList;
                    }
                    else if (ibtTemp is IBoxTreeParallel)
                    {
                        foreach (IBoxTree ibtParallel in (ibtTemp as IBoxTreeParallel).Trees)
                        {
                            List<ulong> tmpRefLocalId = new List<ulong>();
                            this.GetOutputConnections(ibtParallel, tmpRefLocalId);
                            refLocalIdList.AddRange(tmpRefLocalId);
                        }
                        return refLocalIdList;
                    }
                    // For other sibling types, such as a terminator, the sibling's own Id is used
                    // as the reference.
                    refLocalId = (ulong) ibtbSubBox.InputItemList[inputPosOfCurrentOperand - 1].Id;
                }

                refLocalIdList.Add(refLocalId);
                return refLocalIdList;
            }
            else if (ibt is IBoxTreeDemux)
            {
                // A demux is resolved through the registered demux with the same VarId, according
                // to the type of that demux's input.
                IBoxTreeDemux ibtDemux = ibt as IBoxTreeDemux;
                IBoxTreeDemux tmp;
                this._topLevelDemuxes.TryGetValue(ibtDemux.VarId, out tmp);
                if (tmp.Input is IBoxTreeBox)
                {
                    IBoxTreeBox ibtBox = tmp.Input as IBoxTreeBox;
                    this.GetOutputConnections(ibtBox, refLocalIdList);
                }
                else if (tmp.Input is IBoxTreeOperand)
                {
                    IBoxTreeOperand ibtOp = tmp.Input as IBoxTreeOperand;
                    GraphicalObjectBase operationFromTable;
                    this._table.TryGetValue(ibtOp, out operationFromTable);
                    refLocalId = operationFromTable.LocalId;
                    refLocalIdList.Add(refLocalId);
                }
                else if (tmp.Input is IBoxTreeDemux)
                {
                    IBoxTreeDemux ibtDemux2 = tmp.Input as IBoxTreeDemux;
                    refLocalIdList = this.GetPredecessors(ibtDemux2, -1, cpiZeroInput, BoxCallType.BOXED);
                    return refLocalIdList;
                }
                else if ((tmp.Input is IBoxTreeTerminator) && (this._ibtpCurrent == null))
                {
                    refLocalIdList.Add(refLocalId);
                    return refLocalIdList;
                }
                else
                {
                    Type t = tmp.Input.GetType();
                    throw new NotSupportedException(string.Format(Strings.The_type_0_is_not_supported, t.Name));
                }
                return refLocalIdList;
            }
            else if (ibt is IBoxTreeParallel)
            {
                IBoxTreeParallel ibtParallel = ibt as IBoxTreeParallel;
                // With a tree index, the object at the end of that tree's leftmost chain is the
                // predecessor; without one, the predecessor is that of the parallel's input.
                if (nIndex > -1)
                {
                    ParallelBranchParentFinder pbff = new ParallelBranchParentFinder(ibtParallel, nIndex);
                    IBoxTree ibtox = pbff.LastElement;
                    GraphicalObjectBase operationFromTable;
                    this._table.TryGetValue(ibtox, out operationFromTable);
                    refLocalId = operationFromTable.LocalId;

                    refLocalIdList.Add(refLocalId);
                    return refLocalIdList;
                }
                else
                {
                    refLocalIdList = this.GetPredecessors(ibtParallel.Input, -1, cpiZeroInput, BoxCallType.BOXED);
                    return refLocalIdList;
                }
            }

            return new List<ulong>() {refLocalId};
        }

        /// <summary>
        /// Operands that became contacts are found in _operandContactIdList. For others, such as
        /// input variables, First throws and the operand's own Id is returned instead.
        /// </summary>
        private ulong GetOperandLocalId(IBoxTreeOperand ibto)
        {
            try
            {
                ulong localId = (this._operandContactIdList.Where(x => x.OpId == (ulong) ibto.Id).First()).ContactId;
                return localId;
            }
            catch (Exception)
            {
                ulong localId = (ulong) ibto.Id;
                return localId;
            }
        }

        /// <summary>
        /// Erstellen eines FBD-Bausteins anhand einer BoxTree-Box
        /// </summary>
        /// <param name="localId">Eine schon ermittelte lokale ID</param>
        /// <param name="ibtb"></param>
        /// <returns>FBD-Baustein</returns>
        private Block GenerateFBDBlock(long localId, IBoxTreeBox ibtb)
        {
            // -1 means VisitBox did not reserve an id, so no block can be built.
            if (localId == -1)
            {
                throw new Exception(string.Format(
                    Strings.ExportVisitor_GenerateFBDBlock_The_localId_for_the_element_0_callType_1_instance_2_was_not_generated,
                    ibtb, ibtb.CallType,
                    ibtb.Instance));
            }

            const string CALLTYPE_FUNCTION = "function";
            const string CALLTYPE_OPERATOR = "operator";
            const string CALLTYPE_FUNCTIONBLOCK = "functionblock";
            const string CALLTYPE_PROGRAM = "program";
            const string CALLTYPE_PSEUDO_FUNCTION_RET_VALUE = "super";
            const string CALLTYPE_METHOD = "method";
            const string CALLTYPE_ACTION = "action";
            const string CALLTYPE_ST_INTERPRETATION = "execute";

            string callType;
            bool isFunction;
            bool bHasSTInterpretation = false;
            string stInterpretationCode = string.Empty;

            // Maps the call type to the name exported as add-data. Program, FC and Action count as
            // non-functions; F, Method and SuperCall as functions. Any other call type is an
            // operator, or "execute" when the box provides an ST snippet.
            switch (ibtb.CallType)
            {
                case Operator.Program:
                    callType = CALLTYPE_PROGRAM;
                    isFunction = false;
                    break;
                case Operator.FC:
                    callType = CALLTYPE_FUNCTIONBLOCK;
                    isFunction = false;
                    break;
                case Operator.F:
                    callType = CALLTYPE_FUNCTION;
                    isFunction = true;
                    break;
                case Operator.Action:
                    callType = CALLTYPE_ACTION;
                    isFunction = false;
                    break;
                case Operator.Method:
                    callType = CALLTYPE_METHOD;
                    isFunction = true;
                    break;
                case Operator.SuperCall:
                    callType = CALLTYPE_PSEUDO_FUNCTION_RET_VALUE;
                    isFunction = true;
                    break;
                default:
                    {
                        IBoxTreeBox8 bt8 = ibtb as IBoxTreeBox8;
                        if (bt8 != null && bt8.ProvidesSTSnippet)
                        {
                            bHasSTInterpretation = true;
                            // A box can provide a snippet without one being present; its code then
                            // stays empty.
                            if(bt8.STSnippet != null && bt8.STSnippet.Snippet != null)
                            {
                                stInterpretationCode = bt8.STSnippet.Snippet.TextDocument.Text;
                            }
                            callType = CALLTYPE_ST_INTERPRETATION;
                        }
                        else
                        {
                            callType = CALLTYPE_OPERATOR;
                        }

                        isFunction = true;
                        break;
                    }
            }

            
            // INPUTS
            List<BoxInputVariable> inputs = new List<BoxInputVariable>();
            if (ibtb.InputItemList != null)
            {
                // Formal names come from InputParams where present and non-empty, otherwise from
                // the position. With three inputs and names ["EN"], the inputs are EN, In2 and
                // In3.
                for (int i = 0; i < ibtb.InputItemList.Length; i++)
                {
                    string formalParam = null;
                    if ((ibtb.InputParams != null) && (ibtb.InputParams.Names != null) &&
                        (i < ibtb.InputParams.Names.Length))
                    {
                        formalParam = ibtb.InputParams.Names[i];
                    }

                    if (String.IsNullOrEmpty(formalParam))
                    {
                        formalParam = "In" + (i + 1);
                    }

                    bool bNegated;
                    EdgeModifier edgeModifier;
                    StorageModifier storageModifier;
                    Common.GetFlags(ibtb.InputItemList[i].Flags, out bNegated, out edgeModifier, out storageModifier);

                    // Each input's connection point is resolved from the objects already created
                    // for it.
                    ConnectionPointIn cpi = this.CreateConnectionPointIn(ibtb.InputItemList[i]);

                    // TICD-5284: mit true erklaert scheint es in diesem Fall doppelt negiert zu sein
                    BoxInputVariable inputVariable = new BoxInputVariable(null, formalParam, bNegated, edgeModifier,
                                                                          storageModifier, false, cpi);
                    inputs.Add(inputVariable);
                }
            }

            // OUTPUTS
            List<BoxOutputVariable> outputs = new List<BoxOutputVariable>();
            // Output names follow the same rule, defaulting to Out1, Out2 and so on; an output
            // slot with no operand gets no expression.
            if ((ibtb.Outputs != null) && (ibtb.Outputs.List != null) && (ibtb.Outputs.List.Length != 0))
            {
                for (int i = 0; i < ibtb.Outputs.List.Length; i++)
                {
                    string formalParam = null;
                    if ((ibtb.OutputParams != null) && (ibtb.OutputParams.Names != null) &&
                        (i < ibtb.OutputParams.Names.Length))
                    {
                        formalParam = ibtb.OutputParams.Names[i];
                    }

                    if (String.IsNullOrEmpty(formalParam))
                    {
                        formalParam = "Out" + (i + 1);
                    }

                    bool bNegated;
                    EdgeModifier edgeModifier;
                    StorageModifier storageModifier;
                    Common.GetFlags(ibtb.Outputs.List[i] != null ? ibtb.Outputs.List[i].Flags : null, out bNegated,
                                    out edgeModifier, out storageModifier);

                    string expression = null;
                    if (ibtb.Outputs.List[i] != null)
                    {
                        expression = ibtb.Outputs.List[i].OperandExpr;
                    }

                    ConnectionPointOut cpo = new ConnectionPointOut(null, expression);

                    BoxOutputVariable outputVariable = new BoxOutputVariable(null, formalParam, bNegated, edgeModifier,
                                                                             storageModifier, false, cpo);
                    outputs.Add(outputVariable);
                }
            }
            else if (isFunction)
            {
                BoxOutputVariable boxOutputVariable = new BoxOutputVariable(null, "Out1", false, EdgeModifier.None,
                                                                            StorageModifier.None, false, null);
                outputs.Add(boxOutputVariable);
            }

            // BASIC
            String stBoxtype = ibtb.BoxType;
            String stInstance = ibtb.Instance != null ? ibtb.Instance.OperandExpr : null;

            LDictionary<string, XmlDocument> dictionary = new LDictionary<string, XmlDocument>();
            XmlDocument callTypeDoc = new XmlDocument();
            callTypeDoc.AppendChild(callTypeDoc.CreateElement("CallType"));
            callTypeDoc.DocumentElement.InnerXml = callType;
            // The call type name travels as an add-data document under its own key.
            dictionary["http://www.3s-software.com/plcopenxml/fbdcalltype"] = callTypeDoc;

            AddData ad = this.GetAddData(ibtb, dictionary, "block");

            if (bHasSTInterpretation)
            {
                // The ST code goes into its own document, with null code written as empty text.
                XmlDocument stCodeDoc = new XmlDocument();
                stCodeDoc.AppendChild(stCodeDoc.CreateElement("STCode"));
                stCodeDoc.DocumentElement.InnerText = stInterpretationCode == null ? string.Empty : stInterpretationCode;
                dictionary["http://www.3s-software.com/plcopenxml/stcode"] = stCodeDoc;
            }

            // localId cannot be -1 here, so the cast to ulong keeps its value.
            Block block = new Block(null, ad, null, (ulong)localId, 0, 0, null, 0, inputs, null, outputs, stBoxtype,
                                    stInstance);
            return block;
        }

        /// <summary>
        /// Returns to top-level state, so the next assignment visited counts as top-level.
        /// </summary>
        internal void ResetTopLevel()
        {
            this._bTopLevel = true;
        }

#region IBoxTreeVisitor4 Member

        /// <summary>
        /// Reserves the branch's id, visits the parallel's input with no current box, and builds
        /// the branch input point once. Each tree is then visited with its index and that input.
        /// Afterwards the saved branch state is restored and a vendor element is created whose
        /// add-data describes the mode, the branch input and each tree's resulting connection.
        /// </summary>
        public void Visit(IBoxTreeParallel ibtp)
        {
            ulong localId = this._ld.UniqueIdGenerator.GetNextLocalId();

            IBoxTree ibtLeft = ibtp.Input;
            // Saved so nested parallel branches do not leave their state behind.
            ConnectionPointIn cpiBackup = this._cpiInputOfParallelBranch;
            IBoxTreeParallel _ibtpCurrentBackup = this._ibtpCurrent;
            int ibtpCurrentIdxBackup = this._ibtpCurrentIdx;
            this._ibtpCurrent = ibtp;
            this._ibtpCurrentIdx = -1;

            // necessary to processs (an early) refLocalId alias connectionpointin element only once
            ConnectionPointIn ibtbInputCpi = null;

            if (ibtLeft != null)
            {
                IBoxTreeBox ibtbTmp = this._ibtbCurrent;
                this._ibtbCurrent = null;
                ibtLeft.Visit(this);
                this._ibtbCurrent = ibtbTmp;

                // The input point is built once, after the input's objects exist, and shared by
                // every tree.
                ibtbInputCpi = this.CreateConnectionPointIn(ibtLeft);
            }
            else
            {
                // With no input, the branch hangs directly on the left power rail.
                Connection c = new Connection(null, null, null, Common.ReservedIdLeftPowerRail);
                List<Connection> cons = new List<Connection>();
                cons.Add(c);
                ibtbInputCpi = new ConnectionPointIn(null, new Connections(cons));
            }

            this._cpiInputOfParallelBranch = new ConnectionPointIn(null);

            int idx = 0;

            foreach (IBoxTree ibt in ibtp.Trees)
            {
                // Each tree starts with no current box, so its operands are not wired to the
                // enclosing box.
                IBoxTreeBox backupIbtbCurrent = this._ibtbCurrent; // necessary to save -> ibtbCurret will switch to null
                this._ibtbCurrent = null;
                this._ibtpCurrent = ibtp;
                this._ibtpCurrentIdx = idx++;
                this._cpiInputOfParallelBranch = ibtbInputCpi; // ConnectionPoint will only be created and set once

                ibt.Visit(this);
                this._ibtbCurrent = backupIbtbCurrent;
            }

            this._cpiInputOfParallelBranch = cpiBackup;
            this._ibtpCurrent = _ibtpCurrentBackup;
            this._ibtpCurrentIdx = ibtpCurrentIdxBackup;

            LDictionary<string, XmlDocument> dictionary = new LDictionary<string, XmlDocument>();
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement tmpElement;

            tmpElement = xmlDoc.CreateElement("ParallelBranch");

            String mode = null;
            // Only the sequential and selective modes get a mode attribute; other modes omit it.
            switch (ibtp.Mode)
            {
                case OperationMode.Sequential:
                    mode = "seq";
                    break;
                case OperationMode.Selectiv:
                    mode = "sce";
                    break;
            }

            if (mode != null)
            {
                tmpElement.SetAttribute("mode", mode);
            }

            XmlWriterSettings settingsForXmlDump = new XmlWriterSettings();
            // Without the XML declaration, the written text can be used as InnerXml of the branch
            // elements.
            settingsForXmlDump.OmitXmlDeclaration = true;
            var sbX = new System.Text.StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sbX, settingsForXmlDump))
            {
                ibtbInputCpi.Dump(w);
                w.Flush();
            }

            XmlElement branchInput = xmlDoc.CreateElement("BranchInput");
            branchInput.InnerXml = sbX.ToString();
            tmpElement.AppendChild(branchInput);

            XmlElement outerTrees = xmlDoc.CreateElement("BranchTrees");
            tmpElement.AppendChild(outerTrees);

            // Done after all trees were visited, so each tree's objects can be resolved from
            // _table.
            foreach (IBoxTree tree in ibtp.Trees)
            {
                ConnectionPointIn connPointIn = this.CreateConnectionPointIn(tree);
                sbX = new System.Text.StringBuilder();
                using (XmlWriter w = XmlWriter.Create(sbX, settingsForXmlDump))
                {
                    connPointIn.Dump(w);
                    w.Flush();
                }

                XmlElement inner = xmlDoc.CreateElement("Tree");
                inner.InnerXml = sbX.ToString();
                outerTrees.AppendChild(inner);
            }

            xmlDoc.AppendChild(tmpElement);

            dictionary["http://www.3s-software.com/plcopenxml/ldparallelbranch"] = xmlDoc;
            AddData ad = this.GetAddData(ibtp, dictionary, "vendorElement");
            // The vendor element has no connection points of its own; its wiring exists only in
            // the add-data.
            VendorElement ve = new VendorElement(null, ad, "ParallelBranch", localId, 0, 0, null, 0, null, null, null);
            this.AddObject(ibtp, ve);
        }

#endregion
        #region IBoxTreeVisitor4 Member

        /// <summary>
        /// A terminator produces no object; only its input, if any, is visited.
        /// </summary>
        public void Visit(IBoxTreeTerminator ibtt)
        {
            if (ibtt.Input != null)
            {
                ibtt.Input.Visit(this);
            }
        }

        #endregion

        /// <summary>
        /// Creates, on the first request for an assignment, a NOT block fed from the assignment's
        /// right-hand value and marked as an inline negation operator, then caches its id. Every
        /// call returns a connection to the block's Out1. The add-data is built directly, without
        /// asking the providers.
        /// </summary>
        private ConnectionPointIn GetOrCreateImplicitNegationBox(IBoxTreeAssign ibta)
        {
            ulong localId;
            ConnectionPointIn cpiIn = null;

            if (!this._negatedAssignments.TryGetValue(ibta, out localId))
            {
                localId = this._ld.UniqueIdGenerator.GetNextLocalId();
                cpiIn = this.CreateConnectionPointIn(ibta.RValue);

                LList<BoxInputVariable> boxInputVariables = new LList<BoxInputVariable>();
                BoxInputVariable boxInputVariable = new BoxInputVariable(null, "In0", false, EdgeModifier.None, StorageModifier.None, false, cpiIn);
                boxInputVariables.Add(boxInputVariable);

                LList<BoxOutputVariable> boxOutputVariables = new LList<BoxOutputVariable>();
                BoxOutputVariable im = new BoxOutputVariable(null, "Out1", false, EdgeModifier.None, StorageModifier.None, false, null);
                boxOutputVariables.Add(im);

                LDictionary<string, XmlDocument> dictionary = new LDictionary<string, XmlDocument>();
                XmlDocument callTypeDoc = new XmlDocument();
                callTypeDoc.AppendChild(callTypeDoc.CreateElement("CallType"));
                callTypeDoc.DocumentElement.InnerXml = "operator";
                dictionary["http://www.3s-software.com/plcopenxml/fbdcalltype"] = callTypeDoc;

                XmlDocument inlineModifierDoc = new XmlDocument();
                inlineModifierDoc.AppendChild(inlineModifierDoc.CreateElement("InlineNegation"));
                inlineModifierDoc.DocumentElement.InnerXml = "true";
                dictionary["http://www.3s-software.com/plcopenxml/fbdinlinemodifier"] = inlineModifierDoc;

                AddData ad = new AddData(dictionary);
                Block boxBlock = new Block(null, ad, null, localId, 0, 0, null, 0, boxInputVariables, null, boxOutputVariables, "NOT", null);
                // Registered with the id generator only; the assignment itself is not mapped to
                // this block in _table.
                this.AddObject(null, boxBlock);
                this._negatedAssignments.Add(ibta, localId);
            }

            Connection connection = new Connection(null, null, null, localId, "Out1");
            Connections connections = new Connections(new LList<Connection>() { connection });
            return new ConnectionPointIn(null, connections);
        }
    }
}
