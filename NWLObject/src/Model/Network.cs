/*
 * Defines the in-memory model of a network: flags, operands, operand and parameter lists, the box
 * tree node kinds, IL statements and the network that holds its trees and IL lines. Each box tree
 * node dispatches itself to the matching visitor method, a demux or terminator only when the
 * visitor implements the extended visitor interface. Pin and output lists are arrays that every
 * insert or remove replaces with a new array, so a reference taken earlier keeps the old contents.
 * Flags hold two encodings of negation and set/reset that the Negation and Set properties keep
 * consistent.
 */
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.NWLObject
{
    /// <summary>
    /// Set2 and Reset are the stored coil modes and Negation2 the stored negation; Negation and Set
    /// present them as a negation bit plus a set bit, where a negated set coil is a reset coil.
    /// </summary>
    public class Flags : IFlags2
    {
        public bool Rtrig { get; set; }
        public bool Ftrig { get; set; }
        public bool Jump { get; set; }
        public bool Return { get; set; }
        public bool Negation2 { get; set; }
        public bool Set2 { get; set; }
        public bool Reset { get; set; }

        public bool Negation
        {
            // While a set or reset coil is active, negated means reset; otherwise it is Negation2.
            get { return Set2 || Reset ? Reset : Negation2; }
            set
            {
                // With Set2 true, setting Negation to true gives Reset true and Set2 false,
                // turning a set coil into a reset coil, and Negation2 is left alone.
                if (Set2 || Reset)
                {
                    Reset = value;
                    Set2 = !value;
                }
                else
                    Negation2 = value;
            }
        }

        public bool Set
        {
            get { return Set2 || Reset; }
            set
            {
                if (value == Set)
                    return;
                // The negation survives the switch: Negation2 true, then Set = true gives Reset
                // true and Negation2 false; Set = false afterwards restores Negation2 true.
                bool bNegated = Negation;
                Negation2 = !value && bNegated;
                Set2 = value && !bNegated;
                Reset = value && bNegated;
            }
        }

        public Flags Copy()
        {
            // All members are bools, so the memberwise clone is fully independent of the original.
            return (Flags)MemberwiseClone();
        }
    }

    /// <summary>A variable, constant or jump/return target of a network.</summary>
    [TypeGuid("{C9B2F165-48A2-4A45-8326-3952D8A3D708}")]
    public class Operand : NWLItem, IOperand2
    {
        private Flags _flags = new Flags();

        public Operand()
        {
        }

        public Operand(string stExpr)
        {
            OperandExpr = stExpr;
        }

        public string OperandExpr { get; set; } = "";
        public string Comment { get; set; } = "";
        /// <summary>
        /// Exposes the live Flags object, so changes made through it change this operand.
        /// </summary>
        public IFlags Flags { get { return _flags; } }
        public string Type { get; set; } = "";
        public bool Boolean { get; set; }

        public override void AfterClone()
        {
            base.AfterClone();
            // Gives the clone its own Flags object, so that after AfterClone the two operands
            // never share one.
            _flags = _flags.Copy();
        }
    }

    public class OperandList : IOperandList
    {
        public OperandList(params IOperand[] operands)
        {
            List = operands;
        }

        public IOperand[] List { get; set; }

        public void AppendOutputItem(IOperand operand)
        {
            InsertOutputItem(List.Length, operand);
        }

        /// <summary>
        /// i may range from 0 to Length; each change copies the array, so a reference to the old
        /// List keeps its contents.
        /// </summary>
        public void InsertOutputItem(int i, IOperand operand)
        {
            List<IOperand> list = List.ToList();
            list.Insert(i, operand);
            List = list.ToArray();
        }

        public void RemoveOutputItem(int i)
        {
            List<IOperand> list = List.ToList();
            list.RemoveAt(i);
            List = list.ToArray();
        }
    }

    public class ParamList : IParamList
    {
        public ParamList(params string[] names)
        {
            Names = names;
        }

        public string[] Names { get; set; }

        /// <summary>Adds a pin of the name (the value, empty at every caller, is not kept).</summary>
        public void AppendParam(string stName, string stValue)
        {
            // Each call builds a new array one longer than before.
            Names = Names.Concat(new[] { stName }).ToArray();
        }
    }

    /// <summary>A node of a box tree; it hands itself to the visit method that fits it.</summary>
    public abstract class BoxTree : NWLItem, IBoxTree
    {
        private Flags _flags = new Flags();

        /// <summary>
        /// Virtual so that a contact can report its operand's flags instead of the node's own.
        /// </summary>
        public virtual IFlags Flags { get { return _flags; } }

        public virtual bool IsOperand()
        {
            return false;
        }

        public abstract void Visit(IBoxTreeVisitor visitor);

        /// <summary>An operand has no input.</summary>
        public virtual void SetInputTree(int i, IBoxTree input)
        {
        }
    }

    [TypeGuid("{9DE7F100-1B87-424C-A62E-45B0CFC85ED2}")]
    public class BoxTreeOperand : BoxTree, IBoxTreeOperand
    {
        /// <summary>
        /// A contact built without arguments gets a fresh operand with an empty expression.
        /// </summary>
        public BoxTreeOperand()
            : this(new Operand())
        {
        }

        public BoxTreeOperand(IOperand operand)
        {
            Operand = operand;
        }

        public IOperand Operand { get; set; }

        /// <summary>A contact's flags are its operand's.</summary>
        public override IFlags Flags { get { return Operand.Flags; } }

        public override bool IsOperand()
        {
            return true;
        }

        public override void Visit(IBoxTreeVisitor visitor)
        {
            visitor.VisitOperand(this);
        }
    }

    /// <summary>A box: an operator, function, function block instance or program call.</summary>
    [TypeGuid("{ACFC6F68-8E3A-4AF5-BF81-3DD512095A46}")]
    public class BoxTreeBox : BoxTree, IBoxTreeBox6
    {
        /// <summary>
        /// An empty NOP box with no pins, names or outputs.
        /// </summary>
        public BoxTreeBox()
            : this("", Operator.NOP, new IBoxTree[0], new string[0], new string[0])
        {
        }

        /// <summary>
        /// Every output name gets an empty output slot and every input a fresh Flags; the name
        /// arrays are taken as given and may differ in length from the inputs.
        /// </summary>
        public BoxTreeBox(string stBoxType, Operator callType, IBoxTree[] inputs, string[] inputNames, string[] outputNames)
        {
            BoxType = stBoxType;
            CallType = callType;
            InputItemList = inputs;
            InputParams = new ParamList(inputNames);
            OutputParams = new ParamList(outputNames);
            Outputs = new OperandList(new IOperand[outputNames.Length]);
            InputFlags = new IFlags2[inputs.Length];
            for (int i = 0; i < inputs.Length; i++)
                InputFlags[i] = new Flags();
        }

        public string BoxType { get; set; }
        public Operator CallType { get; set; }
        /// <summary>Its expression is null for a box that calls no instance.</summary>
        public IOperand Instance { get; set; } = new Operand(null);
        public IBoxTree[] InputItemList { get; set; }
        public IParamList InputParams { get; set; }
        public IParamList OutputParams { get; set; }
        public IOperandList Outputs { get; set; }
        public IFlags2[] InputFlags { get; set; }

        /// <summary>Adds an input pin with the input, unnamed and without flags.</summary>
        public void AppendInputItem(IBoxTree input)
        {
            InsertInputItem(InputItemList.Length, input);
        }

        /// <summary>Puts an input pin with the input before pin i; a box that names fewer pins gets an unnamed one.</summary>
        public void InsertInputItem(int i, IBoxTree input)
        {
            List<IBoxTree> inputs = InputItemList.ToList();
            inputs.Insert(i, input);
            InputItemList = inputs.ToArray();
            // The names grow by at most one empty entry, and only when there are fewer names than
            // inputs.
            if (InputParams.Names.Length < InputItemList.Length)
                InputParams = new ParamList(InputParams.Names.Concat(new[] { "" }).ToArray());
            // The flags array stays the same length as the inputs, with a fresh Flags for the new
            // pin.
            List<IFlags2> flags = InputFlags.ToList();
            flags.Insert(i, new Flags());
            InputFlags = flags.ToArray();
        }

        /// <summary>Takes the input of pin i away; the pins keep their names.</summary>
        public void RemoveInputItem(int i)
        {
            List<IBoxTree> inputs = InputItemList.ToList();
            inputs.RemoveAt(i);
            InputItemList = inputs.ToArray();
            List<IFlags2> flags = InputFlags.ToList();
            flags.RemoveAt(i);
            InputFlags = flags.ToArray();
        }

        public override void SetInputTree(int i, IBoxTree input)
        {
            // Replaces the input in place without copying the array; i must be an existing index.
            InputItemList[i] = input;
        }

        public void SetInputFlag(int i, IFlags2 flags)
        {
            InputFlags[i] = flags;
        }

        public override void Visit(IBoxTreeVisitor visitor)
        {
            visitor.VisitBox(this);
        }
    }

    /// <summary>An assignment of the value of its right-hand side to its outputs (coils in LD).</summary>
    [TypeGuid("{9873C309-1F09-4EBF-9078-42D8057EF11B}")]
    public class BoxTreeAssign : BoxTree, IBoxTreeAssign
    {
        /// <summary>
        /// A null right-hand side and no outputs, since params with no arguments gives an empty
        /// array.
        /// </summary>
        public BoxTreeAssign()
            : this(null)
        {
        }

        public BoxTreeAssign(IBoxTree rValue, params IOperand[] outputs)
        {
            RValue = rValue;
            Outputs = new OperandList(outputs);
        }

        public IBoxTree RValue { get; set; }
        public IOperandList Outputs { get; set; }

        public override void Visit(IBoxTreeVisitor visitor)
        {
            visitor.VisitAssign(this);
        }

        public override void SetInputTree(int i, IBoxTree input)
        {
            // An assignment has a single input, so the index is ignored.
            RValue = input;
        }
    }

    /// <summary>A branch: its input feeds several assignments.</summary>
    [TypeGuid("{B1D55618-017C-4BC5-990A-55C2F27D9D3A}")]
    public class BoxTreeDemux : BoxTree, IBoxTreeDemux
    {
        public BoxTreeDemux()
        {
        }

        public BoxTreeDemux(IBoxTree input)
        {
            Input = input;
        }

        public IBoxTree Input { get; set; }

        /// <summary>
        /// The branch number: demuxes with equal VarId share one branch variable name.
        /// </summary>
        public int VarId { get; set; }

        /// <summary>
        /// Only visitors implementing IBoxTreeVisitor2 reach a demux; any other visitor skips it.
        /// </summary>
        public override void Visit(IBoxTreeVisitor visitor)
        {
            (visitor as IBoxTreeVisitor2)?.VisitDemux(this);
        }

        public override void SetInputTree(int i, IBoxTree input)
        {
            Input = input;
        }
    }

    /// <summary>The end of a rung; without an input it stands for a constant TRUE.</summary>
    public class BoxTreeTerminator : BoxTree, IBoxTreeTerminator
    {
        public BoxTreeTerminator(IBoxTree input)
        {
            Input = input;
        }

        public IBoxTree Input { get; set; }

        /// <summary>
        /// Only visitors implementing IBoxTreeVisitor4 reach a terminator.
        /// </summary>
        public override void Visit(IBoxTreeVisitor visitor)
        {
            (visitor as IBoxTreeVisitor4)?.Visit(this);
        }

        public override void SetInputTree(int i, IBoxTree input)
        {
            Input = input;
        }
    }

    [TypeGuid("{6A53A656-0ED2-439D-9798-F11DA86E9F5E}")]
    public class ILStatement : NWLItem, IILStatement
    {
        public string Operator { get; set; } = "";
        public string PreFix { get; set; } = "";
        public IOperand Operand { get; set; }
        public string PostFix { get; set; } = "";

        /// <summary>
        /// The operator, a space, then prefix, operand and postfix joined without spaces, trimmed:
        /// operator LD with operand x gives LD x, and an empty operator leaves just x.
        /// </summary>
        public override string ToString()
        {
            return (Operator + " " + PreFix + (Operand == null ? "" : Operand.OperandExpr) + PostFix).Trim();
        }
    }

    /// <summary>A network: title, comment, label, its box trees (rungs) and its IL lines.</summary>
    [TypeGuid("{D9A99D73-B633-47DB-B876-A752ACB25871}")]
    public class Network : NWLItem, INetworkWithIL, INetwork4
    {
        private readonly List<IILStatement> _ilLines = new List<IILStatement>();
        private readonly List<IBoxTree> _trees = new List<IBoxTree>();
        /// <summary>
        /// Split points are keyed by tree index rather than kept in a list; the keys are not
        /// shifted when trees are inserted or removed.
        /// </summary>
        private readonly LDictionary<int, IOperand> _splitPoints = new LDictionary<int, IOperand>();

        public string Title { get; set; } = "";
        public string Comment { get; set; } = "";
        public string Label { get; set; } = "";
        public bool OutCommented { get; set; }
        public bool ILActive { get; set; }
        public bool ILValid { get; set; }
        public bool FBDValid { get; set; } = true;
        public INWLImplementationObject ImplObj { get; set; }

        public int NetworkItemCount { get { return _trees.Count; } }

        public IBoxTree GetTree(int i)
        {
            return _trees[i];
        }

        public IOperand GetSplitPoint(int i)
        {
            IOperand splitPoint;
            // An index without a split point gives null.
            return _splitPoints.TryGetValue(i, out splitPoint) ? splitPoint : null;
        }

        public void AppendSplitPoint(IOperand splitPoint)
        {
            // Keyed by the current tree count, which is the index the next appended tree will get,
            // so it belongs before AppendTree for that tree.
            _splitPoints[_trees.Count] = splitPoint;
        }

        public void InsertSplitPoint(int i, IOperand splitPoint)
        {
            // Replaces any split point already stored at that index.
            _splitPoints[i] = splitPoint;
        }

        public void AppendTree(IBoxTree tree)
        {
            _trees.Add(tree);
        }

        public void InsertTree(int i, IBoxTree tree)
        {
            _trees.Insert(i, tree);
        }

        public void SetTree(int i, IBoxTree tree)
        {
            _trees[i] = tree;
        }

        public void RemoveNetworkItem(int i)
        {
            _trees.RemoveAt(i);
        }

        public INWLItem GetItemById(long nId)
        {
            // Walks the whole network with a finder visitor and returns what the finder kept for
            // the id.
            NWLItemFinder finder = new NWLItemFinder(nId);
            Accept(new NWLItemVisitor(finder));
            return finder.Item;
        }

        public void Accept(NWLItemVisitor visitor)
        {
            visitor.VisitNetwork(this);
        }

        public int ILLineCount { get { return _ilLines.Count; } }

        public IILStatement GetILLine(int i)
        {
            return _ilLines[i];
        }

        public void AppendILLine(IILStatement line)
        {
            _ilLines.Add(line);
        }

        /// <summary>The Structured Text of the network's IL lines, appended to the snippet.</summary>
        public void GetImplementationSnippetFromIL(LStringBuilder sb, bool bPositionPragmas, bool bImplicitVars)
        {
            new ILLanguageSnippetProvider(sb, this, ImplObj, bPositionPragmas, bImplicitVars).GenerateSnippet();
        }
    }
}
