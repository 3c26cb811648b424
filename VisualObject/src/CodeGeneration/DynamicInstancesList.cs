using System;
using System.Collections.Generic;
using System.Globalization;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>
    /// The instances that the visualisation block declares beside its elements: the instances that
    /// initialise complex elements, and for each group the array of its children.
    /// </summary>
    public class DynamicInstancesList
    {
        private readonly CodeGenContext _context;
        private readonly Dictionary<Guid, VarInfo> _complexInitInstances = new Dictionary<Guid, VarInfo>();
        private readonly List<NestedElementChildInfo> _nested = new List<NestedElementChildInfo>();

        public DynamicInstancesList(CodeGenContext context)
        {
            _context = context;
        }

        /// <summary>The assignments that bind instances used by several elements (one per use).</summary>
        public MultipleUsages MultipleUsages { get; } = new MultipleUsages();

        public bool HasComplexInitInstances()
        {
            return _complexInitInstances.Count > 0;
        }

        /// <summary>Declares the instance of the type that initialises the element; gives its name.</summary>
        public string AddComplexInitInstance(IVisualElem elem, string stType)
        {
            VarInfo var;
            if (!_complexInitInstances.TryGetValue(elem.Identification, out var))
            {
                var = new VarInfo { vartype = Operator.VAR, type = stType, name = _context.IdentifierGenerator.GetUniqueVariableName(_context.VisualObject.MetaObject.Name, "_visu_complexinit_" + elem.InstanceName) };
                _complexInitInstances[elem.Identification] = var;
            }
            return var.name;
        }

        /// <summary>The name of the instance that initialises the element, or null.</summary>
        public string GetComplexInitInstance(IVisualElem elem)
        {
            VarInfo var;
            return _complexInitInstances.TryGetValue(elem.Identification, out var) ? var.name : null;
        }

        public NestedElementChildInfo[] NestedElements => _nested.ToArray();

        public void AddNestedElement(IVisualElem5 group, IVisualElem[] children)
        {
            string stSign = _context.VisualObject.MetaObject.Name;
            UniqueIdentifierGenerator ids = _context.IdentifierGenerator;
            NestedElementChildInfo info = new NestedElementChildInfo(group, children,
                ids.GetUniqueVariableName(stSign, "_visu_children_" + group.InstanceName),
                ids.GetUniqueVariableName(stSign, "_visu_childids_" + group.InstanceName));
            _nested.Add(info);
        }

        public VarInfo[] GetDeclarations()
        {
            List<VarInfo> vars = new List<VarInfo>(_complexInitInstances.Values);
            foreach (NestedElementChildInfo info in _nested)
                vars.Add(new VarInfo
                {
                    vartype = Operator.VAR,
                    name = info.InterfaceArrayName,
                    type = string.Format(CultureInfo.InvariantCulture, "ARRAY [0..{0}] OF {1}", Math.Max(info.ChildInstanceNames.Length - 1, 0), _context.Identifiers.Interfaces.IVisualElement)
                });
            return vars.ToArray();
        }
    }

    /// <summary>Assignments that hand one instance to each element that uses it.</summary>
    public class MultipleUsages
    {
        private readonly List<string> _assignments = new List<string>();

        public void AddAssignment(string stTarget, string stInstance)
        {
            _assignments.Add(string.Format(CultureInfo.InvariantCulture, "{0} := ADR({1});", stTarget, stInstance));
        }

        public string[] GetAssignments()
        {
            return _assignments.ToArray();
        }
    }

    /// <summary>A group of elements: its children, the array that holds them and the array of their ids.</summary>
    public class NestedElementChildInfo
    {
        public NestedElementChildInfo(IVisualElem5 group, IVisualElem[] children, string stInterfaceArrayName, string stElemIdsVarName)
        {
            NestedElement = group;
            InterfaceArrayName = stInterfaceArrayName;
            ChildrenElemIdsVarName = stElemIdsVarName;
            List<string> names = new List<string>();
            BlobInitElemIds = new VisuBlobElemIdInitialization(stElemIdsVarName);
            foreach (IVisualElem child in children)
            {
                names.Add(child.InstanceName);
                IVisualElem6 child6 = child as IVisualElem6;
                if (child6 != null)
                    BlobInitElemIds.AddElemId(child6.Id);
            }
            ChildInstanceNames = names.ToArray();
        }

        public IVisualElem5 NestedElement { get; }

        public string[] ChildInstanceNames { get; }

        public string InterfaceArrayName { get; }

        /// <summary>The member of the group that holds the references to its children.</summary>
        public string ChildrenStructureVarName => "ChildElements";

        public string ChildrenElemIdsVarName { get; }

        public VisuBlobElemIdInitialization BlobInitElemIds { get; }
    }

    /// <summary>
    /// Walks the description tree of each element and collects the instances that the
    /// visualisation must declare for it: a basic node that names an initialisation provider
    /// (attribute ComplexElementInitProvider, its value the provider's type) gets one.
    /// </summary>
    public class FindDynamicInstancesVisitor : ITypeNodeVisitor
    {
        private readonly ComplexElementInitialization _complexInit;
        private readonly ElementInstanceNameHelper _names;
        private ITypeNodeTree _tree;

        public FindDynamicInstancesVisitor(CodeGenContext context, ComplexElementInitialization complexInit, ElementInstanceNameHelper names)
        {
            _complexInit = complexInit;
            _names = names;
            UsedDynamicInstances = new DynamicInstancesList(context);
        }

        public IVisualElem CurrentElement { get; set; }

        public DynamicInstancesList UsedDynamicInstances { get; }

        public void SetTypeNodeTree(ITypeNodeTree tree)
        {
            _tree = tree;
        }

        public void visit(IStructuredTypeNode node) => VisitChildren(node);

        public void visit(IArrayTypeNode node) => VisitChildren(node);

        public void visit(IPointerTypeNode node) => VisitChildren(node);

        public void visit(IDynamicArrayNode node) => VisitChildren(node);

        public void visit(IVisualizationNode node) => VisitChildren(node);

        public void visit(IBasicTypeNode node)
        {
            if (Utilities.NodeHasOldAttribute(node, CommonAttributes.ComplexElementInitProvider, Attributes.ComplexElementInitProvider) && node.Value != null && node.Value.ToString().Length > 0)
            {
                string stInstance = UsedDynamicInstances.AddComplexInitInstance(CurrentElement, node.Value.ToString());
                _complexInit.Add(_names.GetArrayInstanceName(CurrentElement.InstanceName), stInstance);
            }
        }

        private void VisitChildren(ITypeNode node)
        {
            for (int i = 0; i < node.ChildCount; i++)
                node.GetChild(i).Accept(this);
        }
    }
}
