using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>
    /// Walks an element's description tree and writes an assignment for each basic node that has a
    /// value: in Initialize (bInit) the constant values, in Update the values that are expressions
    /// of variables. The expressions of the variables are kept for the data server registration.
    /// </summary>
    public class VarAssignGeneratorVisitor : ITypeNodeVisitor
    {
        private static readonly Regex s_literal = new Regex(@"^\s*(TRUE|FALSE|[+-]?\d[\d_]*(\.\d+)?([eE][+-]?\d+)?|\d+#[0-9A-Fa-f_]+|[A-Za-z_]+#[^\s]+|'[^']*'|""[^""]*"")\s*$", RegexOptions.IgnoreCase);

        private readonly string _stPrefix;
        private readonly CodeGenContext _context;
        private Dictionary<ITypeNode, VisualElemIndexOrID> _elementOfNode;
        private readonly bool _bInit;
        private readonly VisuBlobInitInitialization _blobInit;
        private readonly List<string> _assignments = new List<string>();
        private readonly Dictionary<string, VisualSourcePosition> _positions = new Dictionary<string, VisualSourcePosition>();

        public VarAssignGeneratorVisitor(string stPrefix, DynamicInstancesList dynInsts, bool bInit, FbHelper fb, bool bNeedsCenter,
            VisuBlobInitInitialization blobInit, VisualizationInterfaceInfo itfInfo, CodeGenContext context, ITypeNodeTree tree)
        {
            _stPrefix = stPrefix;
            _context = context;
            _bInit = bInit;
            _blobInit = blobInit;
        }

        /// <summary>The variable expressions assigned in Initialize.</summary>
        public List<string> AssignmentValuesInit { get; } = new List<string>();

        /// <summary>The variable expressions assigned in Update.</summary>
        public List<string> AssignmentValues { get; } = new List<string>();

        /// <summary>Local variables that the assignments need.</summary>
        public List<VarInfo> AdditionalVariables { get; } = new List<VarInfo>();

        /// <summary>Whether an assignment reads an instance that is made lazily.</summary>
        public bool UsingInstanceLazies { get; private set; }

        public string[] GetAssignments()
        {
            return _assignments.ToArray();
        }

        /// <summary>The place of an assignment: the node's place in the element when known, else the element's.</summary>
        public VisualSourcePosition GetSourcePosition(string stAssignment, VisualSourcePosition elementPosition)
        {
            VisualSourcePosition position;
            return _positions.TryGetValue(stAssignment, out position) ? position : elementPosition;
        }

        public void visit(IStructuredTypeNode node) => VisitChildren(node);

        public void visit(IArrayTypeNode node) => VisitChildren(node);

        public void visit(IPointerTypeNode node) => VisitChildren(node);

        public void visit(IDynamicArrayNode node) => VisitChildren(node);

        public void visit(IVisualizationNode node) => VisitChildren(node);

        public void visit(IBasicTypeNode node)
        {
            string stValue = node.Value == null ? null : Convert.ToString(node.Value, CultureInfo.InvariantCulture).Trim();
            if (string.IsNullOrEmpty(stValue))
                return;
            bool bConstant = s_literal.IsMatch(stValue);
            if (bConstant != _bInit)
                return;
            if (bConstant && _blobInit != null && node.HasAttribute(Attributes.VisuBlobInit))
            {
                _blobInit.AddValue(stValue);
                return;
            }
            _assignments.Add(string.Format(CultureInfo.InvariantCulture, "{0}.{1} := {2}{3};", _stPrefix, node.CompletePath, ValuePosition(node), stValue));
            if (!bConstant)
                (_bInit ? AssignmentValuesInit : AssignmentValues).Add(stValue);
        }

        private void VisitChildren(ITypeNode node)
        {
            for (int i = 0; i < node.ChildCount; i++)
                node.GetChild(i).Accept(this);
        }

        /// <summary>
        /// The position mark of a value: its element and its node, so that a place found in the
        /// value (a variable to rename) leads back to the member, at its offset in the value.
        /// </summary>
        private string ValuePosition(ITypeNode node)
        {
            if (_elementOfNode == null)
            {
                _elementOfNode = new Dictionary<ITypeNode, VisualElemIndexOrID>();
                foreach (FlatVisualElementEntry entry in _context.AllElementsFlat)
                    foreach (ITypeNode top in _context.DescriptionTrees.GetTypeNodeTree(entry.Element.Identification).TypeNodes)
                        _elementOfNode[top] = entry.ElementIndexOrID;
            }
            ITypeNode topNode = node;
            while (topNode.Parent != null)
                topNode = topNode.Parent;
            VisualElemIndexOrID element;
            if (!_elementOfNode.TryGetValue(topNode, out element))
                return string.Empty;
            VisualSourcePosition position = VisualSourcePosition.GetCompilePositionForElement(element);
            position.TypeNodeId = node.IdNumber;
            return position.PositionPragma;
        }
    }

    /// <summary>What a generator of additional code learns of the element being generated.</summary>
    public interface ICurrentGenerationInfoProvider
    {
        CodeGenContext CodeGenContext { get; }

        IVisualElem CurrentVisualElement { get; }

        string CurrentInstanceName { get; }

        DynamicInstancesList DynamicInstances { get; }
    }

    /// <summary>Picks the type nodes that a generator of additional code writes code for.</summary>
    public interface ITypeNodeFilter
    {
        bool AcceptsTypeNode(ICurrentGenerationInfoProvider infoProv, ITypeNode tn);
    }

    /// <summary>Writes code for a type node beside its assignment.</summary>
    public interface IAdditionalGeneration
    {
        string Generate(ICurrentGenerationInfoProvider infoProv, ITypeNode tn);

        ITypeNodeFilter Filter { get; }
    }

    /// <summary>Walks an element's description tree and lets each generator write code for the nodes its filter takes.</summary>
    public class AdditionalCodeGeneratorVisitor : ITypeNodeVisitor, ICurrentGenerationInfoProvider
    {
        private readonly IAdditionalGeneration[] _generators;
        private readonly List<string> _generated = new List<string>();

        public AdditionalCodeGeneratorVisitor(CodeGenContext context, IVisualElem elem, string stInstanceName, IAdditionalGeneration[] generators, DynamicInstancesList dynInsts)
        {
            CodeGenContext = context;
            CurrentVisualElement = elem;
            CurrentInstanceName = stInstanceName;
            _generators = generators;
            DynamicInstances = dynInsts;
        }

        public CodeGenContext CodeGenContext { get; }

        public IVisualElem CurrentVisualElement { get; }

        public string CurrentInstanceName { get; }

        public DynamicInstancesList DynamicInstances { get; }

        public string[] GeneratedExpressions => _generated.ToArray();

        public void visit(IStructuredTypeNode node) => Visit(node);

        public void visit(IArrayTypeNode node) => Visit(node);

        public void visit(IPointerTypeNode node) => Visit(node);

        public void visit(IBasicTypeNode node) => Visit(node);

        public void visit(IDynamicArrayNode node) => Visit(node);

        public void visit(IVisualizationNode node) => Visit(node);

        private void Visit(ITypeNode node)
        {
            foreach (IAdditionalGeneration generator in _generators)
                if (generator.Filter.AcceptsTypeNode(this, node))
                {
                    string st = generator.Generate(this, node);
                    if (!string.IsNullOrEmpty(st))
                        _generated.Add(st);
                }
            for (int i = 0; i < node.ChildCount; i++)
                node.GetChild(i).Accept(this);
        }
    }
}
