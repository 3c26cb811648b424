/*
 * Builds a read-only tree of text/value pairs for the project-compare diff. Callers attach
 * children through the Add overloads, and diff code walks ChildNodes through the interface,
 * matches nodes with EqualsFlat and labels them with GetString. Value is set only in the
 * constructor, and AssignValue always throws.
 */
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.Utilities;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Diagnostics;

namespace PELTELOR.ElreVia.NVLEditor
{
    class NVLMetaDataNode : IDiffGenericNode, IDiffGenericNodeWithSimpleValue, IDiffGenericNodeOpposeDespiteChanges, IEnumerable<NVLMetaDataNode>
    {
        internal readonly string/*!*/Text;
        public object Value { get; private set; }
        internal readonly List<NVLMetaDataNode> ChildNodes = new List<NVLMetaDataNode>();

        internal NVLMetaDataNode(string text, object value = null, IEnumerable<NVLMetaDataNode> childNodes = null)
        {
            Debug.Assert(!string.IsNullOrWhiteSpace(nameof(text)));

            Text = text;
            // Null becomes an empty string, so Value is never null and a missing value equals an
            // empty one.
            Value = value ?? "";
            if (childNodes != null)
            {
                ChildNodes.AddRange(childNodes);
            }
        }

        IList<IDiffGenericNode> IDiffGenericNode.ChildNodes { get { return ChildNodes.ToReadonlyList<IDiffGenericNode, NVLMetaDataNode>(); } }

        public bool EqualsFlat(IDiffGenericNode other)
        {
            NVLMetaDataNode node = other as NVLMetaDataNode;
            // Compares only this node's own text and value, never its children.
            return node != null && node.Text == Text && object.Equals(node.Value, Value);
        }

        public Icon Icon { get { return null; } }
        public string GetString()
        {
            // A leaf always shows text and value; a parent created without a value (stored as "")
            // shows only its text.
            if (ChildNodes.Count == 0 || Value != null && !string.IsNullOrEmpty(Value.ToString()))
            {
                return string.Format(Strings.Node_KeyValueFormatString, Text, Value);
            }
            else
            {
                return Text;
            }
        }
        public void AssignValue(PELTELOR.ElreVia.Core.Objects.IObject modifiableObject, object value)
        {
            throw new NotImplementedException("Read-Only");
        }


        /// <summary>
        /// Overload resolution picks this for Guid arguments, so Guid entries become hidden nodes.
        /// </summary>
        internal void Add(string stText, Guid value)
        {
            this.ChildNodes.Add(new HiddenNVLMetaDataNode(stText, value));
        }


        internal void Add(string stText, object value)
        {
            this.ChildNodes.Add(new NVLMetaDataNode(stText, value));
        }


        internal void Add(NVLMetaDataNode childNode)
        {
            this.ChildNodes.Add(childNode);
        }


        /// <summary>
        /// Yields direct children only; with the Add overloads this also enables
        /// collection-initializer syntax.
        /// </summary>
        public IEnumerator<NVLMetaDataNode> GetEnumerator()
        {
            return this.ChildNodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.ChildNodes.GetEnumerator();
        }
    }
}
