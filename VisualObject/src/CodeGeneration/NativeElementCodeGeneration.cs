using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>Where generated code is placed: the block that declares its variables and the names it gives them.</summary>
    internal class CallerLocation
    {
        public CallerLocation(string stPrefix)
        {
            NamesGen = new NamesGenerator(stPrefix);
        }

        public NamesGenerator NamesGen { get; }

        public DeclaringBlock FB { get; } = new DeclaringBlock();

        internal class NamesGenerator
        {
            private readonly string _stPrefix;
            private int _nCount;

            public NamesGenerator(string stPrefix)
            {
                _stPrefix = stPrefix;
            }

            public string GetUniqueVarName(string stBase) => _stPrefix + stBase + (_nCount++);
        }

        internal class DeclaringBlock
        {
            public List<VarInfo> Variables { get; } = new List<VarInfo>();

            public void DeclareVariable(VarInfo var) => Variables.Add(var);
        }
    }

    /// <summary>
    /// The animations that an element's client (the HTML5 runtime) computes itself: the members below a node with
    /// the "AnimationData" attribute, by their paths, and the instances reached through pointers.
    /// </summary>
    internal class ClientAnimationBuilder
    {
        private readonly Stack<KeyValuePair<string, bool>> _path = new Stack<KeyValuePair<string, bool>>();

        public FlatVisualElementEntry CurrentFlatVisualElementEntry { get; set; }

        public List<string> Animations { get; } = new List<string>();

        public List<string> DynamicInstances { get; } = new List<string>();

        public void Push(ITypeNode node)
        {
            bool bAnimation = node.Attributes.HasAttribute("AnimationData") || (_path.Count > 0 && _path.Peek().Value);
            _path.Push(new KeyValuePair<string, bool>(node.Name, bAnimation));
        }

        public void Pop() => _path.Pop();

        /// <summary>Takes the node over where it is animation data; the native element then does not initialise it.</summary>
        public bool Handle(ITypeNode node)
        {
            if (_path.Count == 0 || !_path.Peek().Value)
                return false;
            Animations.Add(Path);
            return true;
        }

        public void TryAddDynamicInstance(IStructuredTypeNode node, IPointerTypeNode pointer)
        {
            DynamicInstances.Add(Path);
        }

        private string Path => string.Join(".", _path.Reverse().Select(p => p.Key));
    }
}

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration.TypeMaps
{
    /// <summary>The initialisation of a structure in one piece: "NAME := (a := 1, b := 2)".</summary>
    internal class VisuBlobInitCodeBuilder
    {
        private readonly List<string> _parts = new List<string>();

        public VisuBlobInitCodeBuilder(IStructuredTypeNode node, ILocalCodegenTypesMap typesMap, LanguageModelHelper lmHelp)
        {
            Node = node;
        }

        public IStructuredTypeNode Node { get; }

        public string Code { get; private set; }

        public void OpenStruct(string stName) => Code = stName + " := (";

        public void AppendAssignment(IExpression lValue, IExpression rValue) => _parts.Add(lValue + " := " + rValue);

        public void CloseStruct() => Code += string.Join(", ", _parts) + ")";
    }
}
