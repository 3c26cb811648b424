using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.NWLObject
{
    public class Flags : IFlags2
    {
        public bool Rtrig { get; set; }
        public bool Ftrig { get; set; }
        public bool Jump { get; set; }
        public bool Return { get; set; }
        public bool Negation2 { get; set; }
        public bool Set2 { get; set; }
        public bool Reset { get; set; }

        public Flags Copy()
        {
            return (Flags)MemberwiseClone();
        }
    }

    /// <summary>A variable, constant or jump/return target of a network.</summary>
    public class Operand : NWLItem, IOperand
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
        public IFlags Flags { get { return _flags; } }

        public override void AfterClone()
        {
            base.AfterClone();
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
    }

    public class ParamList : IParamList
    {
        public ParamList(params string[] names)
        {
            Names = names;
        }

        public string[] Names { get; set; }
    }

    /// <summary>A node of a box tree; it hands itself to the visit method that fits it.</summary>
    public abstract class BoxTree : NWLItem, IBoxTree
    {
        private Flags _flags = new Flags();

        public virtual IFlags Flags { get { return _flags; } }

        public virtual bool IsOperand()
        {
            return false;
        }

        public abstract void Visit(IBoxTreeVisitor visitor);
    }

    public class BoxTreeOperand : BoxTree, IBoxTreeOperand
    {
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
    public class BoxTreeBox : BoxTree, IBoxTreeBox6
    {
        public BoxTreeBox()
            : this("", Operator.NOP, new IBoxTree[0], new string[0], new string[0])
        {
        }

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
            InputItemList = InputItemList.Concat(new[] { input }).ToArray();
            InputParams = new ParamList(InputParams.Names.Concat(new[] { "" }).ToArray());
            InputFlags = InputFlags.Concat(new IFlags2[] { new Flags() }).ToArray();
        }

        public override void Visit(IBoxTreeVisitor visitor)
        {
            visitor.VisitBox(this);
        }
    }

    /// <summary>An assignment of the value of its right-hand side to its outputs (coils in LD).</summary>
    public class BoxTreeAssign : BoxTree, IBoxTreeAssign
    {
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
    }

    /// <summary>A branch: its input feeds several assignments.</summary>
    public class BoxTreeDemux : BoxTree, IBoxTreeDemux
    {
        public BoxTreeDemux(IBoxTree input)
        {
            Input = input;
        }

        public IBoxTree Input { get; set; }

        public int VarId { get; set; }

        public override void Visit(IBoxTreeVisitor visitor)
        {
            (visitor as IBoxTreeVisitor2)?.VisitDemux(this);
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

        public override void Visit(IBoxTreeVisitor visitor)
        {
            (visitor as IBoxTreeVisitor4)?.Visit(this);
        }
    }

    public class ILStatement : NWLItem, IILStatement
    {
        public string Operator { get; set; } = "";
        public string PreFix { get; set; } = "";
        public IOperand Operand { get; set; }
        public string PostFix { get; set; } = "";

        public override string ToString()
        {
            return (Operator + " " + PreFix + (Operand == null ? "" : Operand.OperandExpr) + PostFix).Trim();
        }
    }

    /// <summary>A network: title, comment, label, its box trees (rungs) and its IL lines.</summary>
    public class Network : NWLItem, INetworkWithIL, INetwork4
    {
        private readonly List<IILStatement> _ilLines = new List<IILStatement>();
        private readonly List<IBoxTree> _trees = new List<IBoxTree>();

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
            return null;
        }

        public void AppendTree(IBoxTree tree)
        {
            _trees.Add(tree);
        }

        public INWLItem GetItemById(long nId)
        {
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
