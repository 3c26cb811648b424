using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.NWLObject
{
    // The network language (NWL): a network holds a box tree (operands, boxes, assignments and
    // branches) or IL lines. Only the members that this assembly's callers use.

    public interface INWLItem
    {
        long Id { get; set; }
    }

    public interface IModification
    {
        bool Added { get; set; }
        bool Deleted { get; set; }
        bool Changed { get; set; }
        bool Accepted { get; set; }
        bool DeletedAfter { get; set; }
        bool DeletedBefore { get; set; }
    }

    public interface IFlags
    {
        bool Rtrig { get; set; }
        bool Ftrig { get; set; }
        bool Jump { get; set; }
        bool Return { get; set; }
        /// <summary>Negated; with Set a reset (the older view of Negation2, Set2 and Reset).</summary>
        bool Negation { get; set; }
        /// <summary>A set or (with Negation) a reset output.</summary>
        bool Set { get; set; }
    }

    public interface IFlags2 : IFlags
    {
        bool Negation2 { get; set; }
        bool Set2 { get; set; }
        bool Reset { get; set; }
    }

    public interface IOperand : INWLItem
    {
        string OperandExpr { get; set; }
        string Comment { get; set; }
        IFlags Flags { get; }
        /// <summary>The type that the operand was made for ("BOOL" for contacts and coils), or empty.</summary>
        string Type { get; set; }
    }

    public interface IOperand2 : IOperand
    {
        bool Boolean { get; set; }
    }

    public interface IOperandList
    {
        IOperand[] List { get; }
        void AppendOutputItem(IOperand operand);
        void InsertOutputItem(int i, IOperand operand);
        void RemoveOutputItem(int i);
    }

    public interface IParamList
    {
        string[] Names { get; }
        void AppendParam(string stName, string stValue);
    }

    public interface IBoxTree : INWLItem
    {
        IFlags Flags { get; }
        bool IsOperand();
        void Visit(IBoxTreeVisitor visitor);
        /// <summary>Puts the tree at input i (a box's pin, an assignment's or branch's input 0).</summary>
        void SetInputTree(int i, IBoxTree input);
    }

    public interface IBoxTreeOperand : IBoxTree
    {
        IOperand Operand { get; }
    }

    public interface IBoxTreeBox : IBoxTree
    {
        string BoxType { get; set; }
        Operator CallType { get; set; }
        /// <summary>The instance of a function block call; its expression is empty otherwise.</summary>
        IOperand Instance { get; }
        IBoxTree[] InputItemList { get; }
        IParamList InputParams { get; }
        IParamList OutputParams { get; }
        IOperandList Outputs { get; }
        void AppendInputItem(IBoxTree input);
        void InsertInputItem(int i, IBoxTree input);
        void RemoveInputItem(int i);
    }

    public interface IBoxTreeBox2 : IBoxTreeBox
    {
        int MaxInputPinCount { get; }
    }

    public interface IBoxTreeBox5 : IBoxTreeBox
    {
        bool? En { get; set; }
        bool? Eno { get; set; }
    }

    public interface IBoxTreeBox6 : IBoxTreeBox
    {
        /// <summary>The negation and edge flags of each input pin.</summary>
        IFlags2[] InputFlags { get; }
        void SetInputFlag(int i, IFlags2 flags);
    }

    public interface IBoxTreeAssign : IBoxTree
    {
        IBoxTree RValue { get; set; }
        IOperandList Outputs { get; }
    }

    public interface IBoxTreeDemux : IBoxTree
    {
        IBoxTree Input { get; }
        /// <summary>The number of the branch variable that keeps the branch's value.</summary>
        int VarId { get; set; }
    }

    public interface IBoxTreeMux : IBoxTree
    {
    }

    /// <summary>How the branches of a parallel node run.</summary>
    public enum OperationMode
    {
        Parallel,
        Sequential,
        Selectiv
    }

    /// <summary>A parallel node: its input feeds branches that run side by side.</summary>
    public interface IBoxTreeParallel : IBoxTree
    {
        IBoxTree Input { get; }
        IBoxTree[] Trees { get; }
        OperationMode Mode { get; }
    }

    public interface IBoxTreeTerminator : IBoxTree
    {
        IBoxTree Input { get; }
    }

    public interface IBoxTreeVisitor
    {
        void VisitOperand(IBoxTreeOperand ibto);
        void VisitBox(IBoxTreeBox ibtb);
        void VisitAssign(IBoxTreeAssign ibta);
    }

    public interface IBoxTreeVisitor2 : IBoxTreeVisitor
    {
        void VisitDemux(IBoxTreeDemux ibtdm);
        void VisitMux(IBoxTreeMux ibtm);
    }

    public interface IBoxTreeVisitor3 : IBoxTreeVisitor2
    {
        void Visit(IBoxTreeParallel ibtp);
    }

    public interface IBoxTreeVisitor4 : IBoxTreeVisitor3
    {
        void Visit(IBoxTreeTerminator ibtt);
    }

    public interface IILStatement : INWLItem
    {
        string Operator { get; set; }
        string PreFix { get; set; }
        IOperand Operand { get; set; }
        string PostFix { get; set; }
    }

    public interface INetwork : INWLItem
    {
        string Title { get; set; }
        string Comment { get; set; }
        string Label { get; set; }
        bool OutCommented { get; set; }
        /// <summary>The number of rungs (box trees) of the network.</summary>
        int NetworkItemCount { get; }
        IBoxTree GetTree(int i);
        /// <summary>The text split point before the i-th tree, or null.</summary>
        IOperand GetSplitPoint(int i);
        void AppendTree(IBoxTree tree);
        void InsertTree(int i, IBoxTree tree);
        void SetTree(int i, IBoxTree tree);
        void RemoveNetworkItem(int i);
        /// <summary>A split point before the tree appended next.</summary>
        void AppendSplitPoint(IOperand splitPoint);
        void InsertSplitPoint(int i, IOperand splitPoint);
        INWLItem GetItemById(long nId);
    }

    /// <summary>A network that knows the implementation object that holds it.</summary>
    public interface INetwork3 : INetwork
    {
        INWLImplementationObject ImplObj { get; set; }
    }

    public interface INetwork4 : INetwork3
    {
        void Accept(NWLItemVisitor visitor);
    }

    public interface INetworkWithIL : INetwork
    {
        /// <summary>Whether the network is shown and compiled as IL lines instead of its box trees.</summary>
        bool ILActive { get; set; }
        bool ILValid { get; set; }
        bool FBDValid { get; set; }
        int ILLineCount { get; }
        IILStatement GetILLine(int i);
        void AppendILLine(IILStatement line);
    }
}
