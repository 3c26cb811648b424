using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.NWLObject
{
    /// <summary>Finds an item of the networks by its id, with the items above it and its index in them.</summary>
    public interface INWLElementExplorer
    {
        bool Find(long nId, INWLImplementationObject2 implObj);
        bool Find(long nId, INetwork network);
        bool Find(INWLItem item, INetwork network);
        object Element { get; }
        object Parent { get; }
        object ParentParent { get; }
        int IndexInParent { get; }
        int IndexInParentParent { get; }
        INetwork Network { get; }
        int NetworkItemIndex { get; }
    }

    /// <summary>
    /// Walks the box trees of a network. The inputs of an item count from 0 (a box's pins, the right
    /// side of an assignment, the input of a branch); an assignment's outputs follow its right side
    /// (1, 2, ...), a box's outputs its pins.
    /// </summary>
    [TypeGuid("{5E0C7A2B-83D4-4F19-B6E2-9A1D4C7F3B58}")]
    public class NWLElementExplorer : INWLElementExplorer
    {
        public object Element { get; private set; }
        public object Parent { get; private set; }
        public object ParentParent { get; private set; }
        public int IndexInParent { get; private set; } = -1;
        public int IndexInParentParent { get; private set; } = -1;
        public INetwork Network { get; private set; }
        public int NetworkItemIndex { get; private set; } = -1;

        /// <summary>Finds a network of the object by its id.</summary>
        public bool Find(long nId, INWLImplementationObject2 implObj)
        {
            INetwork network = implObj?.NetworkList.FirstOrDefault(n => n.Id == nId);
            Element = Network = network;
            Parent = ParentParent = null;
            IndexInParent = IndexInParentParent = NetworkItemIndex = -1;
            return network != null;
        }

        public bool Find(long nId, INetwork network)
        {
            return Search(network, item => item.Id == nId);
        }

        public bool Find(INWLItem item, INetwork network)
        {
            return Search(network, other => other == item);
        }

        private bool Search(INetwork network, System.Func<INWLItem, bool> match)
        {
            Element = null;
            for (int i = 0; network != null && i < network.NetworkItemCount; i++)
            {
                if (Walk(network.GetTree(i), null, -1, null, -1, match))
                {
                    Network = network;
                    NetworkItemIndex = i;
                    return true;
                }
            }
            return false;
        }

        private bool Walk(INWLItem item, INWLItem parent, int nIndex, INWLItem parentParent, int nIndexOfParent, System.Func<INWLItem, bool> match)
        {
            if (item == null)
                return false;
            if (match(item))
            {
                Element = item;
                Parent = parent;
                IndexInParent = nIndex;
                ParentParent = parentParent;
                IndexInParentParent = nIndexOfParent;
                return true;
            }
            List<INWLItem> children = new List<INWLItem>();
            if (item is IBoxTreeOperand)
                children.Add(((IBoxTreeOperand)item).Operand);
            else if (item is IBoxTreeBox)
            {
                children.AddRange(((IBoxTreeBox)item).InputItemList);
                children.AddRange(((IBoxTreeBox)item).Outputs.List);
            }
            else if (item is IBoxTreeAssign)
            {
                children.Add(((IBoxTreeAssign)item).RValue);
                children.AddRange(((IBoxTreeAssign)item).Outputs.List);
            }
            else if (item is IBoxTreeDemux)
                children.Add(((IBoxTreeDemux)item).Input);
            else if (item is IBoxTreeTerminator)
                children.Add(((IBoxTreeTerminator)item).Input);
            for (int i = 0; i < children.Count; i++)
                if (Walk(children[i], item, i, parent, nIndex, match))
                    return true;
            return false;
        }
    }

    /// <summary>What the focused element of a selection is to the element inserted at it.</summary>
    public enum BTObjectTypes
    {
        None,
        RootElement,
        ValueProvidingElement,
        OutputOfBoxtreeBox,
        DemuxIsUnassigned,
        AssignToTemporaryVar,
        AssignmentOfTemporaryVar,
        AssignToIntermediate,
        AssignToCompletlyCommentedLine
    }

    /// <summary>
    /// The selection that an insert command of the LD editor works on, read from the command's
    /// arguments: the network's id at nNetworkIdIndex, the id of the focused element after it, then
    /// the ids of all selected elements. A focus that is the network itself, or no element of it,
    /// selects nothing: the insert goes to the end of the network.
    /// </summary>
    public class CurrentElementSelection
    {
        /// <param name="elements">The elements of the diagram that the ids name (the selection needs their ids alone).</param>
        public CurrentElementSelection(string[] arguments, int nNetworkIdIndex, INWLImplementationObject implObj, bool bFBD, IEnumerable elements, bool bParallel)
        {
            long nNetworkId = long.Parse(arguments[nNetworkIdIndex]);
            IndexCurrentNetwork = System.Array.FindIndex(implObj.NetworkList, n => n.Id == nNetworkId);
            if (IndexCurrentNetwork < 0)
                return;
            CurrentNetwork = implObj.GetNetwork(IndexCurrentNetwork);
            IndexNetworkItem = CurrentNetwork.NetworkItemCount - 1;
            long nId;
            SelectedIds = arguments.Skip(nNetworkIdIndex + 2).Where(st => long.TryParse(st, out nId) && nId != nNetworkId).Select(long.Parse).Distinct().ToList();
            NWLElementExplorer ee = new NWLElementExplorer();
            if (nNetworkIdIndex + 1 >= arguments.Length || !long.TryParse(arguments[nNetworkIdIndex + 1], out nId) || nId == nNetworkId || !ee.Find(nId, CurrentNetwork))
                return;
            WorkObject = ee.Element;
            Parent = ee.Parent as IBoxTree;
            ParentParent = ee.ParentParent as IBoxTree;
            IndexInParent = ee.IndexInParent;
            IndexInParentParent = ee.IndexInParentParent;
            IndexNetworkItem = ee.NetworkItemIndex;
            // A contact is a value of its rung that no branch keeps; a box gives its output.
            if (WorkObject is IBoxTreeOperand)
                TypeOfFocusedElement = (long)BTObjectTypes.DemuxIsUnassigned;
            else if (WorkObject is IBoxTreeBox)
                TypeOfFocusedElement = (long)BTObjectTypes.ValueProvidingElement;
            else if (WorkObject is IBoxTreeDemux)
                TypeOfFocusedElement = (long)BTObjectTypes.AssignmentOfTemporaryVar;
        }

        public int IndexCurrentNetwork { get; } = -1;
        public INetwork CurrentNetwork { get; }
        public int IndexNetworkItem { get; }
        public object WorkObject { get; }
        public IBoxTree Parent { get; }
        public IBoxTree ParentParent { get; }
        public int IndexInParent { get; } = -1;
        public int IndexInParentParent { get; } = -1;
        public long TypeOfFocusedElement { get; }
        public List<long> SelectedIds { get; } = new List<long>();
    }

    /// <summary>The selected elements as a range of inputs of one box: its first and last selected pin.</summary>
    public class BTRangeSelection
    {
        public BTRangeSelection(CurrentElementSelection ces)
        {
            NWLElementExplorer ee = new NWLElementExplorer();
            List<int> indices = new List<int>();
            foreach (long nId in ces.SelectedIds)
            {
                if (!ee.Find(nId, ces.CurrentNetwork) || !(ee.Parent is IBoxTreeBox) || (RangeParent != null && ee.Parent != RangeParent))
                {
                    RangeParent = null;
                    return;
                }
                RangeParent = (IBoxTree)ee.Parent;
                indices.Add(ee.IndexInParent);
            }
            if (RangeParent == null || indices.Max() >= ((IBoxTreeBox)RangeParent).InputItemList.Length)
            {
                RangeParent = null;
                return;
            }
            StartIndex = indices.Min();
            EndIndex = indices.Max();
        }

        public IBoxTree RangeParent { get; }
        public int StartIndex { get; }
        public int EndIndex { get; }
    }
}
