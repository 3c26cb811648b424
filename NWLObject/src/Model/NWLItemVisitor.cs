using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.NWLObject
{
    /// <summary>
    /// Walks the networks of an implementation object: each network, then its IL lines with their
    /// operands or, when IL is not active, its split points and box trees (NetworkItemProcessor),
    /// handing each item to the wrapped visitor; stops once the wrapped visitor is done.
    /// </summary>
    public class NWLItemVisitor : INWLItemVisitor
    {
        private readonly INWLItemVisitor _inner;

        public NWLItemVisitor(INWLItemVisitor inner)
        {
            _inner = inner;
        }

        /// <summary>The index of the network being walked (of the found item, once done).</summary>
        public int CurrentNetwork { get; private set; }

        private bool Done
        {
            get { return (_inner as NWLItemProcessor)?.Done == true; }
        }

        public void VisitItem(INWLItem inwlItem)
        {
            _inner.VisitItem(inwlItem);
        }

        public void Visit(NWLImplementationObject implObj)
        {
            INetwork[] networks = implObj.NetworkList;
            for (int i = 0; i < networks.Length && !Done; i++)
            {
                CurrentNetwork = i;
                VisitNetwork(networks[i]);
            }
        }

        public void VisitNetwork(INetwork network)
        {
            if (network == null)
                return;
            _inner.VisitItem(network);
            INetworkWithIL nwil = network as INetworkWithIL;
            if (nwil != null && nwil.ILActive)
            {
                for (int i = 0; i < nwil.ILLineCount && !Done; i++)
                {
                    IILStatement line = nwil.GetILLine(i);
                    _inner.VisitItem(line);
                    if (line.Operand != null)
                        _inner.VisitItem(line.Operand);
                }
                return;
            }
            for (int i = 0; i < network.NetworkItemCount && !Done; i++)
            {
                IOperand splitPoint = network.GetSplitPoint(i);
                if (splitPoint != null)
                    _inner.VisitItem(splitPoint);
                network.GetTree(i)?.Visit(new NetworkItemProcessor(_inner));
            }
        }
    }

    /// <summary>A visitor of the items of an implementation object, walked by NWLItemVisitor.</summary>
    public abstract class NWLItemProcessor : INWLItemVisitor
    {
        /// <summary>Once true, the walk stops.</summary>
        public virtual bool Done
        {
            get { return false; }
        }

        public abstract void VisitItem(INWLItem inwlItem);

        public virtual void Visit(NWLImplementationObject implObj)
        {
            new NWLItemVisitor(this).Visit(implObj);
        }
    }

    /// <summary>Finds the item of an id.</summary>
    public class NWLItemFinder : NWLItemProcessor
    {
        private readonly long _nId;

        public NWLItemFinder(long nId)
        {
            _nId = nId;
        }

        public INWLItem Item { get; private set; }

        public override bool Done
        {
            get { return Item != null; }
        }

        public override void VisitItem(INWLItem inwlItem)
        {
            if (Item == null && inwlItem != null && inwlItem.Id == _nId)
                Item = inwlItem;
        }
    }

    /// <summary>Finds the item of an id (any, with -1) and gathers the ST snippets up to it.</summary>
    public class NWLSTSnippetCollector : NWLItemFinder
    {
        public NWLSTSnippetCollector(long nId)
            : base(nId)
        {
        }

        public LList<ISTSnippet> STSnippets { get; } = new LList<ISTSnippet>();

        public override void VisitItem(INWLItem inwlItem)
        {
            if (inwlItem is ISTSnippet)
                STSnippets.Add((ISTSnippet)inwlItem);
            base.VisitItem(inwlItem);
        }
    }

    /// <summary>Tells whether an item has no id yet or shares its id with another item.</summary>
    public class NWLItemIdVerifier : NWLItemProcessor
    {
        private readonly HashSet<long> _ids = new HashSet<long>();

        public bool Corrupted { get; private set; }

        public override void VisitItem(INWLItem inwlItem)
        {
            if (inwlItem != null && (inwlItem.Id < 0 || !_ids.Add(inwlItem.Id)))
                Corrupted = true;
        }
    }

    /// <summary>Gives every item a new id of the generator.</summary>
    public class NWLItemIdSetter : NWLItemProcessor
    {
        private readonly IUniqueIdGenerator _idGen;

        public NWLItemIdSetter(IUniqueIdGenerator idGen)
        {
            _idGen = idGen;
        }

        public override void VisitItem(INWLItem inwlItem)
        {
            if (inwlItem != null)
                inwlItem.Id = _idGen.GetNext();
        }
    }

    /// <summary>Tells the generator the ids that the items hold.</summary>
    public class NWLItemIdGeneratorInitalizer : NWLItemProcessor
    {
        private readonly IUniqueIdGenerator _idGen;

        public NWLItemIdGeneratorInitalizer(IUniqueIdGenerator idGen)
        {
            _idGen = idGen;
        }

        public override void VisitItem(INWLItem inwlItem)
        {
            if (inwlItem != null && inwlItem.Id >= 0)
                _idGen.Use(inwlItem.Id);
        }
    }

    /// <summary>Gives the items of an added network the ids that the generator has not handed out yet.</summary>
    public class NWLItemIdAdder : NWLItemProcessor
    {
        private readonly IUniqueIdGenerator _idGen;

        public NWLItemIdAdder(IUniqueIdGenerator idGen)
        {
            _idGen = idGen;
        }

        public override void VisitItem(INWLItem inwlItem)
        {
            if (inwlItem == null)
                return;
            if (inwlItem.Id < 0 || _idGen.IsUsed(inwlItem.Id))
                inwlItem.Id = _idGen.GetNext();
            else
                _idGen.Use(inwlItem.Id);
        }
    }

    /// <summary>Gives each box as many output operands as it has output pins.</summary>
    public class NWLItemBoxRepair : NWLItemProcessor
    {
        public override void VisitItem(INWLItem inwlItem)
        {
            BoxTreeBox box = inwlItem as BoxTreeBox;
            if (box != null && box.Outputs.List.Length != box.OutputParams.Names.Length)
            {
                IOperand[] outputs = new IOperand[box.OutputParams.Names.Length];
                System.Array.Copy(box.Outputs.List, outputs, System.Math.Min(outputs.Length, box.Outputs.List.Length));
                box.Outputs = new OperandList(outputs);
            }
        }
    }

    /// <summary>Gives a function block call without an instance operand the placeholder "???".</summary>
    public class NWLInstanceOperandVisitor : NWLItemProcessor
    {
        public override void VisitItem(INWLItem inwlItem)
        {
            BoxTreeBox box = inwlItem as BoxTreeBox;
            if (box != null && box.CallType == Core.LanguageModel.Operator.InstanceCall && string.IsNullOrEmpty(box.Instance?.OperandExpr))
                box.Instance = new Operand("???") { Id = box.Instance?.Id ?? -1 };
        }
    }

    /// <summary>The next free branch number: one more than the largest of the branches.</summary>
    public class NWLItemNextBranchFinder : NWLItemProcessor
    {
        public int NextBranchCounter { get; private set; } = 1;

        public override void VisitItem(INWLItem inwlItem)
        {
            IBoxTreeDemux demux = inwlItem as IBoxTreeDemux;
            if (demux != null && demux.VarId >= NextBranchCounter)
                NextBranchCounter = demux.VarId + 1;
        }
    }

    /// <summary>Groups the branches of a box tree by their branch number.</summary>
    public class NWLBranchReferenceFinder : IBoxTreeVisitor2
    {
        private readonly System.Func<int, IList<long>> _listOf;

        public NWLBranchReferenceFinder(LDictionary<int, LList<long>> lists)
            : this(nVarId => lists.TryGetValue(nVarId, out LList<long> ids) ? ids : lists[nVarId] = new LList<long>())
        {
        }

        /// <param name="listOf">The list of the ids of a branch number, made on first use.</param>
        protected NWLBranchReferenceFinder(System.Func<int, IList<long>> listOf)
        {
            _listOf = listOf;
        }

        public void VisitDemux(IBoxTreeDemux ibtdm)
        {
            IList<long> ids = _listOf(ibtdm.VarId);
            if (!ids.Contains(ibtdm.Id))
                ids.Add(ibtdm.Id);
            ibtdm.Input?.Visit(this);
        }

        public void VisitOperand(IBoxTreeOperand ibto)
        {
        }

        public void VisitBox(IBoxTreeBox ibtb)
        {
            foreach (IBoxTree input in ibtb.InputItemList)
                input?.Visit(this);
        }

        public void VisitAssign(IBoxTreeAssign ibta)
        {
            ibta.RValue?.Visit(this);
        }

        public void VisitMux(IBoxTreeMux ibtm)
        {
        }
    }

    /// <summary>The finder under the name that the PLCopen XML import uses, filling plain lists.</summary>
    public class BranchReferenceFinder : NWLBranchReferenceFinder
    {
        public BranchReferenceFinder(Dictionary<int, List<long>> lists)
            : base(nVarId => lists.TryGetValue(nVarId, out List<long> ids) ? ids : lists[nVarId] = new List<long>())
        {
        }
    }

    /// <summary>
    /// The texts that find and replace search: the expressions and comments of the operands, the
    /// box types, the operators of IL lines and the titles, comments and labels of the networks.
    /// </summary>
    public class NWLTextItemCollector : NWLItemProcessor
    {
        private readonly LList<SearchableTextBlock> _blocks = new LList<SearchableTextBlock>();

        public SearchableTextBlock[] Result
        {
            get { return _blocks.ToArray(); }
        }

        private void Add(string stText, long nId, long nType)
        {
            if (!string.IsNullOrEmpty(stText))
                _blocks.Add(new SearchableTextBlock { Text = stText, PositionIds = new[] { NWLElementPosition.Combine(nId, nType) }, PositionOffsets = new[] { 0 } });
        }

        public override void VisitItem(INWLItem inwlItem)
        {
            if (inwlItem is IOperand)
            {
                Add(((IOperand)inwlItem).OperandExpr, inwlItem.Id, 0L);
                Add(((IOperand)inwlItem).Comment, inwlItem.Id, NWLElementPosition.Comment);
            }
            else if (inwlItem is IBoxTreeBox)
                Add(((IBoxTreeBox)inwlItem).BoxType, inwlItem.Id, 0L);
            else if (inwlItem is IILStatement)
                Add(((IILStatement)inwlItem).Operator, inwlItem.Id, 0L);
            else if (inwlItem is INetwork)
            {
                INetwork network = (INetwork)inwlItem;
                Add(network.Title, network.Id, NWLElementPosition.Title);
                Add(network.Comment, network.Id, NWLElementPosition.Comment);
                Add(network.Label, network.Id, NWLElementPosition.Label);
            }
        }
    }

    /// <summary>The texts of the networks that are translated: their titles and comments, with the network id.</summary>
    public class NWLTranslationVisitor : NWLItemProcessor
    {
        public NWLTranslationVisitor(ProjectLocalization.LocalizationEventArgs args)
        {
        }

        public LList<System.Tuple<string, int>> Result { get; } = new LList<System.Tuple<string, int>>();

        public override void VisitItem(INWLItem inwlItem)
        {
            INetwork network = inwlItem as INetwork;
            if (network == null)
                return;
            foreach (string st in new[] { network.Title, network.Comment })
                if (!string.IsNullOrEmpty(st))
                    Result.Add(System.Tuple.Create(st, (int)network.Id));
        }
    }
}
