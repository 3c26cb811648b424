using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.ProjectCompare;
using System.Collections.ObjectModel;
using System.Linq;
using System.Diagnostics;

namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>
    /// CFC diff class containing all data used for shadow line editor.
    /// </summary>
    public class CFCDiff
    {
        #region Variables

        // Left CFC implementation object.
        private ICFCImplementationObject _implObjLeft;

        // Right CFC implementation object.
        private ICFCImplementationObject _implObjRight;

        // Flag indicating whether whitespaces should be ignored.
        private bool _bIgnoreWhitespace;

        // Flag indicating whether comments should be ignored.
        private bool _bIgnoreComments;

        // Flag indicating whether a change on one side implies changes on both.
        // Flag is used to calculate whether elements should have a shadow line.
        private bool _bOpposeChanges;

        // List with all diff items.
        private LList<IDiffItem> _diffItems;

        // Array containing accept states for virtual lines.
        private AcceptState[] _acceptStates;

        // Only used by diffmerge
        private int _nAdditionsCount;
        private int _nDeletionsCount;
        private int _nChangesCount;

        // Associates object ids of the left object with index positions
        // inside of diff item list.
        private LDictionary<long, int> _dictIdToIndexLeft;

        // Associates object ids of the right object with index positions
        // inside of diff item list.
        private LDictionary<long, int> _dictIdToIndexRight;

        // Maps an index value to a page id
        private LDictionary<int, long> _dictIndexToPage;

        #endregion

        #region Events

        /// <summary>
        /// When a shadow item is created the event is triggered.
        /// </summary>
        public event ShadowItemCreatedEventHandler ShadowItemCreated;

        /// <summary>
        /// The method is used to call the shadow item created event.
        /// </summary>
        /// <param name="e">EventArgs instance containing event data.</param>
        protected virtual void OnShadowItemCreated(ShadowItemEventArgs e)
        {
            if (ShadowItemCreated != null)
                ShadowItemCreated(this, e);
        }

        #endregion

        #region Constructor

        /// <summary>
        /// CFCDiff class constructor.
        /// </summary>
        /// <param name="implObjLeft">Left implementation object.</param>
        /// <param name="implObjRight">Right implementation object.</param>
        /// <param name="bIgnoreWhitespace">Flag indicating whether whitespaces
        /// should be ignored or not.</param>
        /// <param name="bIgnoreComments">Flag indicating whether comments
        /// should be ignored or not.</param>
        /// <param name="bOpposeChanges">Flag indicating whether a change in one
        /// part implies a change in the opposite part.</param>
        internal CFCDiff(ICFCImplementationObject implObjLeft,
                         ICFCImplementationObject implObjRight,
                         bool bIgnoreWhitespace, bool bIgnoreComments,
                         bool bOpposeChanges)
        {
            if (implObjLeft == null)
                throw new ArgumentNullException("implObjLeft");
            if (implObjRight == null)
                throw new ArgumentNullException("implObjRight");

            _implObjLeft = implObjLeft;
            _implObjRight = implObjRight;

            _bIgnoreWhitespace = bIgnoreWhitespace;
            _bIgnoreComments = bIgnoreComments;
            _bOpposeChanges = bOpposeChanges;

            _dictIdToIndexLeft = new LDictionary<long, int>();
            _dictIdToIndexRight = new LDictionary<long, int>();
            _dictIndexToPage = new LDictionary<int, long>();
        }
        #endregion

        #region Internal Part

        /// <summary>
        /// The method gets the diff state of a virtual item.
        /// </summary>
        /// <param name="nVirtualLine">Index of the item inside of the diff
        /// item list.</param>
        /// <returns>Diff state of the specified virtual item.</returns>
        internal DiffState GetDiffState(int nVirtualLine)
        {
            IDiffItem diffItem = _diffItems[nVirtualLine];
            return diffItem.DiffState;
        }

        /// <summary>
        /// The method gets the accept state of a virtual item.
        /// </summary>
        /// <param name="nVirtualLine">Index of the item inside of the diff
        /// item list.</param>
        /// <returns>Diff state of the specified virtual item.</returns>
        internal AcceptState GetAcceptState(int nVirtualLine)
        {
            return _acceptStates[nVirtualLine];
        }

        /// <summary>
        /// This method sets the AcceptState for a certain line. This is
        /// important in case of a PageOrienetedEditor
        /// </summary>
        /// <param name="nVirtualLine">The line, where acceptState should be chaned.</param>
        /// <param name="acceptState">The new accept state.</param>
        /// <param name="newImpl">Modified implemenation object, whose accept state
        /// needs to be changed.</param>
        internal void SetAcceptState(int nVirtualLine, AcceptState acceptState, ICFCImplementationObject newImpl)
        {
            IDiffItem diffItem = _diffItems[nVirtualLine];
            _acceptStates[nVirtualLine] = acceptState;
            // Only page-oriented diffs fill the index-to-page map, so for other diagrams only the
            // single line is updated.
            if (_dictIndexToPage.ContainsKey(nVirtualLine))
            {
                long nPageId;
                // Only when every non-equal line mapped to the same page carries the new accept
                // state is the page line itself given that state and its counterpart in newImpl
                // marked accepted.
                if (IsPageFullyAccepted(nVirtualLine, acceptState, out nPageId))
                {
                    IDiffItem pageDiffItem;
                    // The page's own diff item is the one whose left item is the page with this
                    // id. If the page exists only on the right there is no such item and nothing
                    // more is marked.
                    pageDiffItem = _diffItems.FirstOrDefault(p => (p.LeftItem is ICFCPage) && ((ICFCPage)p.LeftItem).Id == nPageId);
                    if (pageDiffItem != null)
                    {
                        int i = _diffItems.IndexOf(pageDiffItem);
                        _acceptStates[i] = acceptState;
                        ICFCItem itemPage = GetVirtualLeftItem(i);
                        ICFCItem newImplItem = newImpl.Find(itemPage.Id);
                        ModificationsClearerVisitor.ClearModification(newImplItem as ICFCModification);
                        (newImplItem as ICFCModification).Accepted = true;
                    }
                }
            }
        }

        /// <summary>
        /// This method returns the number of addition
        /// </summary>
        internal int AdditionsCount
        {
            get
            {
                return _nAdditionsCount;
            }
        }

        /// <summary>
        /// This method returns the number of deletions
        /// </summary>
        internal int DeletionsCount
        {
            get
            {
                return _nDeletionsCount;
            }
        }

        /// <summary>
        /// This method returns the number of changes
        /// </summary>
        internal int ChangesCount
        {
            get
            {
                return _nChangesCount;
            }
        }

        /// <summary>
        /// This method checks whether the implemenation object is page oriented or not
        /// </summary>
        /// <param name="impl">Implementation object, which should be checked.</param>
        /// <returns>boolean value whether the implemenation object is of type 
        /// ICFCPageOrientedImplementationObject or not</returns>
        private bool IsPageOriented(ICFCImplementationObject impl)
        {
            Guid guid = TypeGuidAttribute.FromObject(impl).Guid;
            if (guid == Common.GUID_PAGEORIENTED_CFCIMPLEMENTATIONOBJECT)
                return true;
            return false;
        }

        /// <summary>
        /// This method calculates relevant data for diffs and stores
        /// it in diff items.
        /// </summary>
        public void Calculate()
        {
            // Calculate runs at most once: once both the diff list and the accept states exist,
            // later calls return at once. Every accessor calls it, so the first access does the
            // work.
            if (_diffItems != null && _acceptStates != null)
                return;

            // Pages are compared page by page only when both sides are page oriented. If only one
            // side is, both sides are treated as flat diagrams.
            bool bPageOriented = IsPageOriented(_implObjLeft) && IsPageOriented(_implObjRight);

            _dictIndexToPage = new LDictionary<int, long>();
            ReadOnlyCollection<ICFCItem> collectionLeft = null;
            ReadOnlyCollection<ICFCItem> collectionRight = null;

            // Create diff engine object.
            IDiffEngine3 diffEngine = ComponentManager.Singleton.CreateInstance(
                Common.GUID_DIFFENGINE) as IDiffEngine3;
            IDiffComparer comparer = (IDiffComparer)ComponentManager.Singleton.CreateInstance(
                Common.GUID_CFC_ITEM_COMPARER);

            // Init diff item list.
            _diffItems = new LList<IDiffItem>();

            // If either the engine or the comparer cannot be created, the diff list stays empty
            // and every count stays zero.
            if (diffEngine != null && comparer != null)
            {
                if (!bPageOriented)
                {
                    // Insert execution order items into collections.
                    collectionLeft = SeparateItems(_implObjLeft);
                    collectionRight = SeparateItems(_implObjRight);

                    //perform the actual diff operation
                    _diffItems.AddRange(diffEngine.Compare(collectionLeft,
                        collectionRight, comparer, _bIgnoreWhitespace,
                        _bIgnoreComments, true, _bOpposeChanges));
                }
                else
                {
                    // Cast cfcitems to pages and check whether they are in the page list also.
                    ICFCPage[] pageArrayLeft = _implObjLeft.Items.OfType<ICFCPage>().ToArray();
                    ICFCPage[] pageArrayRight = _implObjRight.Items.OfType<ICFCPage>().ToArray();

                    // In case two different pages only exist on one side do consider the two pages
                    // completely different.
                    int nMaxPageCount = Math.Max(pageArrayLeft.Count(), pageArrayRight.Count());
                    for (int i = 0; i < nMaxPageCount; i++)
                    {
                        // Insert execution order items into collections.
                        if (i < pageArrayLeft.Count())
                            collectionLeft = SeparateItems(_implObjLeft, pageArrayLeft[i]);
                        if (i < pageArrayRight.Count())
                            collectionRight = SeparateItems(_implObjRight, pageArrayRight[i]);

                        // prevent NULL-ref-exc.
                        if (collectionLeft == null)
                            collectionLeft = new List<ICFCItem>().AsReadOnly();
                        if (collectionRight == null)
                            collectionRight = new List<ICFCItem>().AsReadOnly();

                        //perform the actual diff operation
                        IDiffItem[] diffItems = diffEngine.Compare(collectionLeft,
                            collectionRight, comparer, _bIgnoreWhitespace,
                            _bIgnoreComments, true, _bOpposeChanges);
                        _diffItems.AddRange(diffItems);

                        // Save page information
                        foreach (IDiffItem item in diffItems)
                        {
                            // Lines are mapped only to left page ids. Diff items from a page that
                            // exists only on the right get no page entry.
                            if (i < pageArrayLeft.Length)
                                _dictIndexToPage[_diffItems.IndexOf(item)] = pageArrayLeft[i].Id;
                        }

                        // Reset collections
                        collectionRight = null;
                        collectionLeft = null;
                    }
                }
                
                // Compare inputs, too
                for (int i = _diffItems.Count, j = 0; j < i; j++)
                {
                    IDiffItem diffItem = _diffItems[j];
                    CompareInputs(diffEngine, comparer, diffItem, bPageOriented);
                }

                // Now compare name and description of pages.
                LDictionary<IDiffItem, long> dictPageDiffs = new LDictionary<IDiffItem, long>();
                foreach (IDiffItem diff in _diffItems.Where(diff =>
                    diff.LeftItem != null && (diff.LeftItem is ICFCPage) &&
                    diff.RightItem != null && (diff.RightItem is ICFCPage)))
                {
                    bool bPageChanged = false;
                    ICFCPage pageLeft = diff.LeftItem as ICFCPage;
                    ICFCPage pageRight = diff.RightItem as ICFCPage;
                    // A page already marked as changed by the engine does not need name,
                    // description or element checks. Only equal pages are compared more closely.
                    if (diff.DiffState == DiffState.Equal)
                    {
                        // If page is equal check whether name and description differ also.
                        IDiffItem descriptionDiff = diffEngine.CompareObject(
                            pageLeft.Description, pageRight.Description, comparer,
                            _bIgnoreWhitespace, _bIgnoreComments, true, _bOpposeChanges);
                        bPageChanged = descriptionDiff.DiffState != DiffState.Equal;
                        
                        // Save elements in dictionary, they will be inserted later.
                        dictPageDiffs[descriptionDiff] = pageLeft.Id;

                        // Check name
                        IDiffItem nameDiff = diffEngine.CompareObject(
                            pageLeft.Name, pageRight.Name, comparer,
                            _bIgnoreWhitespace, _bIgnoreComments, true, _bOpposeChanges);
                        if (!bPageChanged && nameDiff.DiffState != DiffState.Equal)
                            bPageChanged = true;

                        // Save elements in dictionary, they will be inserted later on.
                        dictPageDiffs[nameDiff] = pageLeft.Id;
                    }
                    if (diff.DiffState == DiffState.Equal)
                    {
                        IEnumerable<ICFCElement> lPageElementsLeft = Common.GetPageElements(_implObjLeft, pageLeft);
                        IEnumerable<ICFCElement> lPageElementsRight = Common.GetPageElements(_implObjRight, pageRight);

                        IDiffItem[] pageElementsDiffs = diffEngine.Compare(lPageElementsLeft.ToList(), lPageElementsRight.ToList(), comparer,
                            _bIgnoreWhitespace, _bIgnoreComments, true, _bOpposeChanges);

                        if (pageElementsDiffs.Any(p => p.DiffState != DiffState.Equal) && !bPageChanged)
                            bPageChanged = true;

                    }
                    // The Changed flag is set on the left page object itself, so the page shows as
                    // changed even though its diff state stays Equal.
                    if (bPageChanged)
                        (pageLeft as ICFCModification).Changed = true;
                }

                if (dictPageDiffs.Count > 0)
                {
                    foreach (KeyValuePair<IDiffItem, long> kvp in dictPageDiffs)
                    {
                        _diffItems.Add(kvp.Key);
                        _dictIndexToPage[_diffItems.IndexOf(kvp.Key)] = kvp.Value;
                    }
                }

                // Compare elements without execution order
                LList<ICFCElement> collElemsLeft = new LList<ICFCElement>();
                LList<ICFCElement> collElemsRight = new LList<ICFCElement>();
                if (!bPageOriented)
                {
                    // Elements without an execution order are not in the separated collections, so
                    // they are collected here. Any element that already appears in a diff item,
                    // for example as an input found by CompareInputs, is left out.
                    foreach (ICFCElement element in _implObjLeft.Items.OfType<ICFCElement>().Where(p =>
                        _diffItems.Any(t => (t.LeftItem is ICFCElement) && ((t.LeftItem as ICFCElement) == p)) == false
                        && p is ICFCItem4 && !(p as ICFCItem4).HasExecutionOrder && p != null))
                        collElemsLeft.Add(element);
                    foreach (ICFCElement element in _implObjRight.Items.OfType<ICFCElement>().Where(p =>
                        _diffItems.Any(t => (t.RightItem is ICFCElement) && t.RightItem == p) == false
                        && p is ICFCItem4 && !(p as ICFCItem4).HasExecutionOrder && p != null))
                        collElemsRight.Add(element);
                    _diffItems.AddRange(diffEngine.Compare(collElemsLeft, collElemsRight, comparer,
                        _bIgnoreWhitespace, _bIgnoreComments, true, _bOpposeChanges));
                }

                // If page oriented editor is open same applies to all pages.
                else
                {
                    ICFCPage[] pageArrayLeft = _implObjLeft.Items.OfType<ICFCPage>().ToArray();
                    ICFCPage[] pageArrayRight = _implObjRight.Items.OfType<ICFCPage>().ToArray();
                    int nMaxPageCount = Math.Max(pageArrayLeft.Count(), pageArrayRight.Count());
                    for (int i = 0; i < nMaxPageCount; i++)
                    {
                        if (i < pageArrayLeft.Length)
                            foreach (ICFCElement element in Common.GetPageElements(_implObjLeft, pageArrayLeft[i]).Where(p =>
                            _diffItems.Any(t => (t.LeftItem is ICFCElement) && ((t.LeftItem as ICFCElement) == p)) == false
                            && p is ICFCItem4 && !(p as ICFCItem4).HasExecutionOrder && p != null))
                                collElemsLeft.Add(element);
                        if (i < pageArrayRight.Length)
                            foreach (ICFCElement element in Common.GetPageElements(_implObjRight, pageArrayRight[i]).Where(p =>
                            _diffItems.Any(t => (t.RightItem is ICFCElement) && t.RightItem == p) == false
                            && p is ICFCItem4 && !(p as ICFCItem4).HasExecutionOrder && p != null))
                                collElemsRight.Add(element);

                        //perform the actual diff operation
                        IDiffItem[] diffItems = diffEngine.Compare(collElemsLeft,
                            collElemsRight, comparer, _bIgnoreWhitespace,
                            _bIgnoreComments, true, _bOpposeChanges);
                        _diffItems.AddRange(diffItems);

                        // Save page information
                        foreach (IDiffItem item in diffItems)
                        {
                            if (i < pageArrayLeft.Length)
                                _dictIndexToPage[_diffItems.IndexOf(item)] = pageArrayLeft[i].Id;
                        }

                        // Reset collections
                        collElemsLeft = new LList<ICFCElement>();
                        collElemsRight = new LList<ICFCElement>();
                    }
                }

                // Mark equal elements with changed bounds as modified
                if (!_bIgnoreWhitespace)
                {
                    IEnumerable<IDiffItem> lElementsLeftVisit = _diffItems.Where(p => p.DiffState == DiffState.Equal);
                    LDictionary<IDiffItem, IDiffItem> dictDiffItemsToAdd = new LDictionary<IDiffItem, IDiffItem>();
                    foreach (IDiffItem lLoopLeftElement in lElementsLeftVisit)
                    {
                        ICFCItem lItemLeft = lLoopLeftElement.LeftItem as ICFCItem;
                        ICFCItem lItemRight = lLoopLeftElement.RightItem as ICFCItem;
                        // Page name and description diff items hold no cfc items and are skipped.
                        if (lItemLeft == null || lItemRight == null)
                            continue;
                        if (lItemLeft.Bounds != lItemRight.Bounds)
                            dictDiffItemsToAdd[lLoopLeftElement] = (IDiffItem)diffEngine.CreateDiffItem(lLoopLeftElement.LeftItem, lLoopLeftElement.RightItem, DiffState.Modified);
                        
                    }
                    
                    // Replacements are gathered first and applied afterwards, because the diff
                    // list cannot change while the query above is enumerating it.
                    foreach (KeyValuePair<IDiffItem, IDiffItem> kv in dictDiffItemsToAdd)
                    {
                        Int32 nIndex = -1;
                        nIndex = _diffItems.IndexOf(kv.Key);
                        if (nIndex > -1)
                        {
                            // The modified item takes the exact index of the equal one, so any
                            // index-to-page mapping for that line stays valid.
                            _diffItems.RemoveAt(nIndex);
                            if (nIndex > _diffItems.Count)
                                nIndex = _diffItems.Count;
                            _diffItems.Insert(nIndex, kv.Value);
                            
                        }
                    }
                }

                #region Create shadow items
                // Create all shadow items for additions and deletions at once.
                foreach (IDiffItem diff in _diffItems.Where(p =>
                    p.DiffState == DiffState.LeftOnly || p.DiffState == DiffState.RightOnly))
                {
                    if (diff.DiffState == DiffState.RightOnly)
                        CreateShadowItem(diff.RightItem as ICFCItem, true);
                    else if (diff.DiffState == DiffState.LeftOnly)
                        CreateShadowItem(diff.LeftItem as ICFCItem, false);
                }
                #endregion
                // Accept states are sized to the diff list only after every item has been added,
                // so each index into the diff list is also valid here. A new array holds the
                // default AcceptState for every line.
                _acceptStates = new AcceptState[_diffItems.Count];
                // Count important stats
                _nAdditionsCount = 0;
                _nDeletionsCount = 0;
                _nChangesCount = 0;
                foreach (IDiffItem diff in _diffItems)
                    switch (diff.DiffState)
                    {
                        // LeftOnly is counted as an addition and RightOnly as a deletion. Equal
                        // items are not counted.
                        case DiffState.LeftOnly: // addition
                            _nAdditionsCount++;
                            break;
                        case DiffState.Modified: // changes
                            _nChangesCount++;
                            break;
                        case DiffState.RightOnly: // deletions
                            _nDeletionsCount++;
                            break;
                    }
            }
        }
        /// <summary>
        /// This method is used to check if all relevant element, that are part of the same page,
        /// as the element with the virtual line value virtualElement are accepted. Function is only needed
        /// for PageOrientedEditor, as there can be multiple diff items on the same page.
        /// </summary>
        /// <param name="nVirtualElement">virtual element for line on one page</param>
        /// <param name="acceptState">Accept state for this page, should be either accepted or not accepted.</param>
        /// <param name="nPageId">The page id, which should be checked.</param>
        public bool IsPageFullyAccepted(int nVirtualElement, AcceptState acceptState, out long nPageId)
        {
            bool bRet = true;
            // Throws KeyNotFoundException if the line was never mapped to a page; callers check
            // the map first.
            nPageId = _dictIndexToPage[nVirtualElement];
            // Every line mapped to the same page id counts, including page name and description
            // lines and inputs added later.
            IEnumerable<int> diffs = _dictIndexToPage.Where(p => p.Value == _dictIndexToPage[nVirtualElement]).Select(p => p.Key);
            foreach (int iLoopElem in diffs)
            {
                // Equal lines are skipped, so a page whose other lines are all unchanged counts as
                // fully accepted once its changed lines agree.
                if (_acceptStates[iLoopElem] != acceptState && _diffItems[iLoopElem].DiffState != DiffState.Equal)
                {
                    bRet = false;
                    break;
                }
            }

            return bRet;
        }

        /// <summary>
        /// Walks the input connections of a diff item by pin position j and adds a diff item for
        /// each connected element that has no execution order. Items on both sides are compared and
        /// followed recursively; one-sided ones are added as left-only or right-only with a shadow
        /// item.
        /// </summary>
        private void CompareInputs(IDiffEngine3 diffEngine, IDiffComparer comparer, IDiffItem diffItem, bool bPageOriented)
        {
           
            ICFCElement itemLeft = diffItem.LeftItem as ICFCElement;
            ICFCElement itemRight = diffItem.RightItem as ICFCElement;

            // Save the page id, this is later assinged to new difference items, in 
            // case of page-oriented editor,only!
            long lPageId = -1;
            if (bPageOriented)
                if (!_dictIndexToPage.TryGetValue(_diffItems.IndexOf(diffItem), out lPageId))
                    lPageId = -1;

            if (itemLeft != null && itemLeft.Inputs.Count > 0)
            {
                // First check whether left inputs have the same position on the right side
                // and compare them
                for (int j = 0; j < Math.Max(itemLeft.Inputs.Count, itemRight == null ? 0 : itemRight.Inputs.Count); j++)
                {
                    {
                        ICFCItem4 leftInput = (itemLeft == null) ? null : Common.GetConnectedInputItem(
                            _implObjLeft, itemLeft, j);
                        ICFCItem4 rightInput = (itemRight == null) ? null : Common.GetConnectedInputItem(
                            _implObjRight, itemRight, j);

                        if (leftInput != null)
                        {
                            if (!leftInput.HasExecutionOrder)
                            {
                                if (itemRight != null && rightInput != null)
                                {
                                    // Compare elements
                                    IDiffItem compare = diffEngine.CompareObject(leftInput, rightInput, comparer,
                                        _bIgnoreWhitespace, _bIgnoreComments, true, _bOpposeChanges);
                                    // Recursion stops at left items already in the list. This
                                    // prevents endless loops through feedback connections and
                                    // prevents duplicate lines for shared inputs.
                                    if (!_diffItems.Any(p => p.LeftItem == compare.LeftItem))
                                    {
                                        // only add if the left item is not part of the diff list yet.
                                        _diffItems.Add(compare);
                                        if (leftInput is ICFCElement2)
                                        {
                                            if (bPageOriented)
                                                _dictIndexToPage[_diffItems.IndexOf(compare)] = lPageId;
                                        }
                                        CompareInputs(diffEngine, comparer, compare, bPageOriented);
                                    }
                                }
                                else
                                {
                                    IDiffItem additionItem;

                                    // Input was only found in left hand side
                                    additionItem = (IDiffItem)diffEngine.CreateDiffItem(leftInput,
                                        rightInput, DiffState.LeftOnly);
                                    _diffItems.Add(additionItem);
                                    if (leftInput is ICFCElement2)
                                    {
                                        if (bPageOriented)
                                            _dictIndexToPage[_diffItems.IndexOf(additionItem)] = lPageId;
                                    }

                                    // Only create a shadow item if inputs are only found
                                    // in left hand side
                                    CreateShadowItem(leftInput, false);
                                }
                            }
                        }
                        else if (rightInput != null)
                        {
                            if (!rightInput.HasExecutionOrder)
                            {
                                // Input was only found in right hand side
                                IDiffItem deletionItem = (IDiffItem)diffEngine.CreateDiffItem(
                                    leftInput, rightInput, DiffState.RightOnly);
                                _diffItems.Add(deletionItem);
                                // This test looks at the owning left element, unlike the other
                                // branches, which test the input itself.
                                if (itemLeft is ICFCElement2)
                                {
                                    if (bPageOriented)
                                        _dictIndexToPage[_diffItems.IndexOf(deletionItem)] = lPageId;
                                }

                                // Only create a shadow item if inputs are only found
                                // in right hand side
                                CreateShadowItem(rightInput, true);
                            }
                        }
                    }
                }

                // When the left element has inputs, the right-only loop below is skipped.
                return;
            }

            // In case we are here, left input was not found so only right side item
            // still contains some inputs.
            if (itemRight != null && itemRight.Inputs.Count > 0)
            {
                for (int j = 0; j < itemRight.Inputs.Count; j++)
                {
                    {
                        ICFCItem4 leftInput = (itemLeft == null) ? null : Common.GetConnectedInputItem(
                            _implObjLeft, itemLeft, j);
                        ICFCItem4 rightInput = (itemRight == null) ? null : Common.GetConnectedInputItem(
                            _implObjRight, itemRight, j);

                        if (leftInput == null && rightInput != null)
                        {
                            if (!rightInput.HasExecutionOrder)
                            {
                                // Input was only found in right hand side
                                IDiffItem deletionItem = (IDiffItem)diffEngine.CreateDiffItem(
                                    leftInput, rightInput, DiffState.RightOnly);
                                _diffItems.Add(deletionItem);
                                if (rightInput is ICFCElement2)
                                {
                                    if (bPageOriented)
                                        _dictIndexToPage[_diffItems.IndexOf(deletionItem)] = lPageId;
                                }

                                // Only create a shadow item if inputs are only found
                                // in right hand side

                                CreateShadowItem(rightInput, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The method creates a shadow item for a specified item.
        /// </summary>
        /// <param name="itemToClone">Item to be cloned.</param>
        /// <param name="bLeft">true in case of left hand side, else
        /// false.</param>
        private void CreateShadowItem(ICFCItem itemToClone, bool bLeft)
        {
            // Only clone objects in case of opposite changes.
            if (_bOpposeChanges)
            {
                // Listeners receive a clone, so the item they insert into the shadow view is
                // separate from the one held in the diff.
                ICFCItem clonedItem = ((ICloneable)itemToClone).Clone() as ICFCItem;
                ShadowItemEventArgs e = new ShadowItemEventArgs(clonedItem, bLeft);
                OnShadowItemCreated(e);
            }
        }

        /// <summary>
        /// The method gets the index of the left diff list containing the id
        /// of an item.
        /// </summary>
        /// <param name="id">Id to be searched for.</param>
        /// <returns>Index of the item inside of the diff list.</returns>
        internal int GetLeftDiffIndex(long id)
        {
            if (_dictIdToIndexLeft.TryGetValue(id, out int nRet))
                return nRet;
            return -1;
        }

        /// <summary>
        /// The method replaces an item id by a new one.
        /// </summary>
        /// <param name="oldId">Old id to be replaced.</param>
        /// <param name="newId">New id value.</param>
        /// <param name="index">Index of the diff item inside of the diff
        /// list.</param>
        internal void ReplaceLeftDiffId(long oldId, long newId, int index)
        {
            if (index > -1)
            {
                // Move diff entry to new id.
                _dictIdToIndexLeft.ChangeKey(oldId, newId);
            }
        }

        /// <summary>
        /// The method removes a stored id from the diff list.
        /// </summary>
        /// <param name="id">Id to be removed.</param>
        internal void RemoveLeftDiffId(long id)
        {
            _dictIdToIndexLeft.Remove(id);
        }

        /// <summary>
        /// The method adds a left id to the diff list.
        /// </summary>
        /// <param name="id">Id of the item to be added.</param>
        internal void AddLeftDiffId(long id)
        {
            // The map is filled by GetVirtualLeftCFCImplementationObject; empty for an empty chart.
            int nIndex = _dictIdToIndexLeft.Values.DefaultIfEmpty(-1).Max();
            _dictIdToIndexLeft.Add(id, nIndex + 1);
        }

        /// <summary>
        /// The method gets the index of the right diff list containing the id
        /// of an item.
        /// </summary>
        /// <param name="id">Id to be searched for.</param>
        /// <returns>Index of the item inside of the diff list.</returns>
        internal int GetRightDiffIndex(long id)
        {
            if (_dictIdToIndexRight.TryGetValue(id, out int nRet))
                return nRet;
            return -1;
        }

        /// <summary>
        /// The method returns a list of all items of a specific implementation
        /// object.
        /// </summary>
        /// <param name="implObj">Implementation object containing the items.
        /// </param>
        /// <returns>List of items.</returns>
        private ReadOnlyCollection<ICFCItem> SeparateItems(
            ICFCImplementationObject implObj)
        {
            LList<ICFCItem> items = new LList<ICFCItem>();
            // Every item must implement ICFCItem4; otherwise the Cast throws while the loop
            // enumerates. Items come out sorted by execution order so the engine compares them in
            // that sequence.
            IOrderedEnumerable<ICFCItem4> lExecutionItems = implObj.Items.Cast<ICFCItem4>().OrderBy(
                    p => implObj.GetExecutionOrder(p));
            foreach (ICFCItem item in lExecutionItems)
            {
                // we want to start with an unmodified item
                ModificationsClearerVisitor.ClearModification(item as ICFCModification);
                if (item is ICFCItem4 && (item as ICFCItem4).HasExecutionOrder)
                    items.Add(item);
            }
            return items.AsReadOnly();
        }

        private ReadOnlyCollection<ICFCItem> SeparateItems(
            ICFCImplementationObject implObj,
            ICFCPage page)
        {
            LList<ICFCItem> lstPageContent = new LList<ICFCItem>();
            // The page itself leads its collection, so each page produces its own diff line ahead
            // of its elements.
            lstPageContent.Add(page);

            IEnumerable<ICFCItem4> lExecutionItems = Common.GetPageElements(implObj, page).Cast<ICFCItem4>();

            foreach (ICFCItem4 cfcItem in lExecutionItems)
            {
                ModificationsClearerVisitor.ClearModification(cfcItem as ICFCModification);
                if (cfcItem.HasExecutionOrder)
                    lstPageContent.Add(cfcItem);
            }

            return lstPageContent.AsReadOnly();
        }

        #region Implementation for line editor

        /// <summary>
        /// The method gets the count of virtual items.
        /// </summary>
        /// <returns>Count of virtual cfc items.</returns>
        internal int GetVirtualItemCount()
        {
            Calculate();

            return _diffItems.Count;
        }

        /// <summary>
        /// The method is used to exchange the implementation object of the given diff
        /// </summary>
        /// <param name="impl">Implementation object, which should be used</param>
        /// <param name="bLeft">the left or right in the diff</param>
        internal void ReplaceImplementationObject(ICFCImplementationObject impl, bool bLeft)
        {
            if (bLeft)
                _implObjLeft = impl;
            else
                _implObjRight = impl;
        }

        /// <summary>
        /// The method gets the left cfc implementation object containing
        /// all virtual items.
        /// </summary>
        /// <returns>Cfc implementation object containing all virtual items.
        /// Is only given for lines where a shadow line is shown. Else deleted
        /// item only contains the block header.</returns>
        internal ICFCImplementationObject GetVirtualLeftCFCImplementationObject()
        {
            Calculate();

            // Copy original implementation object.
            ICFCImplementationObject implObj = ((ICloneable)_implObjLeft).Clone() as ICFCImplementationObject;
            (implObj as IEmbeddedObject).OwnerObject = (_implObjLeft as IEmbeddedObject).OwnerObject;

            // take the modification flags over from the original clone as they are lost during all the cloning
            for (Int32 i = 0; i < implObj.Items.Count; i++)
            {
                if ((_implObjLeft.Items[i] is ICFCModification) && (_implObjLeft.Items[i] as ICFCModification).IsModified)
                {
                    (implObj.Items[i] as ICFCModification).Added = (_implObjLeft.Items[i] as ICFCModification).Added;
                    (implObj.Items[i] as ICFCModification).Accepted = (_implObjLeft.Items[i] as ICFCModification).Accepted;
                    (implObj.Items[i] as ICFCModification).Changed = (_implObjLeft.Items[i] as ICFCModification).Changed;
                    (implObj.Items[i] as ICFCModification).Deleted = (_implObjLeft.Items[i] as ICFCModification).Deleted;
                    (implObj.Items[i] as ICFCModification).DeletedAfter = (_implObjLeft.Items[i] as ICFCModification).DeletedAfter;
                    (implObj.Items[i] as ICFCModification).DeletedBefore = (_implObjLeft.Items[i] as ICFCModification).DeletedBefore;
                }
            }

            // Each item id is mapped to its first line only. Ids that are already present keep
            // their earlier index.
            for (int i = 0; i < _diffItems.Count; i++)
            {
                ICFCItem item = GetVirtualLeftItem(i);
                if (item != null && !_dictIdToIndexLeft.ContainsKey(item.Id))
                    _dictIdToIndexLeft.Add(item.Id, i);
            }
            return implObj;
        }

        /// <summary>
        /// The method gets the right cfc implementation object containing
        /// all virtual items.
        /// </summary>
        /// <returns>Cfc implementation object containing all virtual items.
        /// </returns>
        internal ICFCImplementationObject GetVirtualRightCFCImplementationObject()
        {
            Calculate();

            // Use original implementation object.
            ICFCImplementationObject implObj = _implObjRight;

            for (int i = 0; i < _diffItems.Count; i++)
            {
                ICFCItem item = GetVirtualRightItem(i);
                if (item != null && item != null && !_dictIdToIndexRight.ContainsKey(item.Id))
                    _dictIdToIndexRight.Add(item.Id, i);
            }
            return implObj;
        }

        /// <summary>
        /// The method gets a specific diff item.
        /// </summary>
        /// <param name="nIndex">Index of the diff item list.</param>
        /// <returns>Diff item at the specified index.</returns>
        internal IDiffItem GetDiffItem(int nIndex)
        {
            return _diffItems[nIndex];
        }

        internal IDiffItem GetDiffItem(ICFCItem item)
        {
            if (_diffItems.Any(p => p.LeftItem == item))
                return _diffItems.FirstOrDefault(p => p.LeftItem == item);
            else if (_diffItems.Any(p => p.RightItem == item))
                return _diffItems.FirstOrDefault(p => p.RightItem == item);
            return null;
        }

        /// <summary>
        /// The method gets the right item of a specific virtual item.
        /// </summary>
        /// <param name="nIndex">Index of the diff item list.</param>
        /// <returns>Cfc item being the right item of the specified virtual
        /// item.</returns>
        internal ICFCItem GetVirtualRightItem(int nIndex)
        {
            Calculate();

            // Get diff item and evaluate diff state.
            IDiffItem diffItem = _diffItems[nIndex];
            // we want to start with an unmodified item
            ModificationsClearerVisitor.ClearModification(diffItem.RightItem as ICFCModification);
            switch (diffItem.DiffState)
            {
                case DiffState.LeftOnly:
                    {
                        return null;
                    }

                case DiffState.RightOnly:
                    {
                        if (diffItem.RightItem != null)
                        {
                            (diffItem.RightItem as ICFCModification).Deleted = true;
                            return (ICFCItem)diffItem.RightItem;
                        }
                        else return null;
                    }

                case DiffState.Equal:
                    {
                        if (diffItem.RightItem == null)
                            return null;
                        return (ICFCItem)diffItem.RightItem;

                    }

                case DiffState.Modified:
                    {
                        // On the right side an accepted change and a declined change both show the
                        // right item. Only the flags differ.
                        switch (_acceptStates[nIndex])
                        {
                            case AcceptState.Accepted:
                                {
                                    if (diffItem.LeftItem != null)
                                        (diffItem.LeftItem as ICFCModification).Accepted = true;

                                    if (diffItem.RightItem != null)
                                    {
                                        (diffItem.RightItem as ICFCModification).Accepted = true;
                                        return (ICFCItem)diffItem.RightItem;
                                    }
                                    else return null;
                                }

                            case AcceptState.NotAccepted:
                                {
                                    if (diffItem.LeftItem == null && diffItem.RightItem != null)
                                        (diffItem.RightItem as ICFCModification).Deleted = true;
                                    if (diffItem.RightItem != null)
                                        return (ICFCItem)diffItem.RightItem;
                                    else return null;
                                }

                            default:
                                Debug.Fail("Unexpected accept-state");
                                return null;
                        }
                    }
            }
            Debug.Fail("Unexpected diff-state");
            return null;
        }

        /// <summary>
        /// The method gets the left item of a specific virtual item.
        /// </summary>
        /// <param name="nIndex">Index of the diff item list.</param>
        /// <returns>Cfc item being the left item of the specified virtual
        /// item.</returns>
        internal ICFCItem GetVirtualLeftItem(int nIndex)
        {
            Calculate();

            ICFCItem item;
            // Get diff item and evaluate diff state.
            IDiffItem diffItem = _diffItems[nIndex];
            switch (diffItem.DiffState)
            {
                case DiffState.LeftOnly:
                    {
                        AcceptState state = _acceptStates[nIndex];
                        switch (state)
                        {
                            case AcceptState.Accepted:
                                {
                                    // An accepted addition is removed from the left view, so null
                                    // is returned.
                                    item = null;
                                    break;
                                }

                            case AcceptState.NotAccepted:
                                {
                                    (diffItem.LeftItem as ICFCModification).Added = true;
                                    item = (ICFCItem)diffItem.LeftItem;
                                    break;
                                }
                            default:
                                Debug.Fail("Unexpected accept-state");
                                return null;
                        }
                        break;
                    }

                case DiffState.Modified:
                    {
                        AcceptState state = _acceptStates[nIndex];
                        switch (state)
                        {
                            case AcceptState.Accepted:
                                {
                                    if (diffItem.LeftItem != null)
                                        (diffItem.LeftItem as ICFCModification).Accepted = true;

                                    if (diffItem.RightItem != null)
                                    {
                                        if (diffItem.RightItem is ICFCItem)
                                        {
                                            // Both sides are cleared before the Accepted flag is
                                            // set, so any earlier Changed flag does not remain.
                                            new ModificationsClearerVisitor(diffItem.RightItem as ICFCItem);
                                            new ModificationsClearerVisitor(diffItem.LeftItem as ICFCItem);
                                        }
                                        (diffItem.RightItem as ICFCModification).Accepted = true;
                                        return (ICFCItem)diffItem.RightItem;
                                    }
                                    else return null;
                                }

                            case AcceptState.NotAccepted:
                                {
                                    if (diffItem.LeftItem != null)
                                    {
                                        new ModificationsClearerVisitor(diffItem.LeftItem as ICFCItem);
                                        (diffItem.LeftItem as ICFCModification).Changed = true;
                                        return (ICFCItem)diffItem.LeftItem;
                                    }
                                    else return null;
                                }
                            default:
                                Debug.Fail("Unexpected accept-state");
                                return null;
                        }
                    }

                case DiffState.RightOnly:
                    {
                        AcceptState state = _acceptStates[nIndex];
                        switch (state)
                        {
                            // An accepted deletion puts the right item into the left view. A
                            // declined one leaves no item.
                            case AcceptState.Accepted:
                                {
                                    item = (ICFCItem)diffItem.RightItem;
                                    break;
                                }

                            case AcceptState.NotAccepted:
                                {
                                    item = null;
                                    break;
                                }
                            default:
                                Debug.Fail("Unexpected accept-state");
                                return null;
                        }
                        break;
                    }

                case DiffState.Equal:
                    {
                        item = (ICFCItem)diffItem.LeftItem;
                        break;
                    }

                default:
                    {
                        Debug.Fail("Unexpected diff-state");
                        return null;
                    }
            }

            return item;
        }
        #endregion
        #endregion
    }
}
