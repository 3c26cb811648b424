using System;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ProjectCompare;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>A factory of input actions whose configuration the project compare shows as difference nodes.</summary>
    public interface IInputActionFactoryProvidingDiffGeneric
    {
        IEnumerable<IDiffGenericNode> ProvideDiffNodes(IDiffGenericContentProviderBase provider, IDiffGenericSnippetContext ctx, IInputAction action);
    }

    /// <summary>The provider of the difference nodes of an element's input actions; its compare view decides what it accepts.</summary>
    public abstract class InputActionsDiffSnippetProviderBase : IDiffGenericContentProviderBase
    {
        public abstract bool CanAcceptSingle(IDiffGenericNodePair selection);

        public abstract bool AcceptSingle(IDiffGenericNodePair selection);
    }

    /// <summary>A named group of values of an input action.</summary>
    public class InputActionCategoryNode : IDiffGenericNode
    {
        private readonly string _stText;

        public InputActionCategoryNode(InputActionsDiffSnippetProviderBase provider, string stText)
        {
            _stText = stText;
        }

        public IList<IDiffGenericNode> ChildNodes { get; } = new List<IDiffGenericNode>();

        public void AddChild(IDiffGenericNode child) => ChildNodes.Add(child);

        public bool EqualsFlat(IDiffGenericNode other) => other is InputActionCategoryNode && other.GetString() == _stText;

        public Icon Icon => null;

        public string GetString() => _stText;
    }

    /// <summary>A value of an input action, which accepting the other side writes into the action.</summary>
    public class InputActionSimpleValueAssignmentNode : IDiffGenericNodeWithSimpleValue
    {
        private readonly Action<IInputAction, object> _assign;

        public InputActionSimpleValueAssignmentNode(InputActionsDiffSnippetProviderBase provider, IDiffGenericSnippetContext ctx, object value, Action<IInputAction, object> assign)
        {
            Value = value;
            _assign = assign;
        }

        public object Value { get; }

        public void AssignValue(IObject modifiableObject, object value) => _assign((IInputAction)modifiableObject, value);

        public IList<IDiffGenericNode> ChildNodes { get; } = new List<IDiffGenericNode>();

        public bool EqualsFlat(IDiffGenericNode other) => other is IDiffGenericNodeWithSimpleValue && Equals(((IDiffGenericNodeWithSimpleValue)other).Value, Value);

        public Icon Icon => null;

        public string GetString() => Convert.ToString(Value);
    }
}
