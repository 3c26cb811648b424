using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.VisualElem.Trace.Compare.Nodes
{
    /// <summary>
    /// Allgemeiner Node-Typ fuer Teilbaeume ohne simple Attribute.
    /// </summary>
    internal abstract class ParentDiffNode : AttributedDiffNode, IDiffGenericNode, IDiffGenericNodeWithProvider
    {
        /// <summary>
        /// Contentprovider.
        /// </summary>
        protected IDiffGenericContentProviderBase _provider;
        
        /// <summary>
        /// Liste der Kindknten.
        /// </summary>
        private LList<IDiffGenericNode> _children;

        /// <summary>
        /// <see cref="IDiffGenericNode.EqualsFlat"/>.
        /// </summary>
        /// <param name="other"><see cref="IDiffGenericNode.EqualsFlat"/>.</param>
        /// <returns>See <see cref="IDiffGenericNode.EqualsFlat"/>.</returns>
        public abstract bool EqualsFlat(IDiffGenericNode other);

        /// <summary>
        /// <see cref="IDiffGenericNode.Icon"/>.
        /// </summary>
        public abstract Icon Icon { get; }

        /// <summary>
        /// <see cref="IDiffGenericNode.GetString"/>.
        /// </summary>
        /// <returns><see cref="IDiffGenericNode.GetString"/>.</returns>
        public abstract string GetString();

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="provider">Zur Finalisierung verwendeter Provider, der von der Compare-View verwendet wird.</param>
        internal ParentDiffNode(IDiffGenericContentProviderBase provider)
        {
            _provider = provider;
            // Each node starts without children; AddChild fills the list in the order the nodes
            // are added.
            _children = new LList<IDiffGenericNode>();
        }

        /// <summary>
        /// See <see cref="IDiffGenericNodeWithProvider.Provider"/>.
        /// </summary>
        public IDiffGenericContentProviderBase Provider
        {
            get { return _provider; }
        }

        /// <summary>
        /// See <see cref="IDiffGenericNode.ChildNodes"/>.
        /// </summary>
        public IList<IDiffGenericNode> ChildNodes
        {
            // The live list is returned, so callers can change the children directly.
            get { return _children; }
        }

        /// <summary>
        /// Fuegt den Kindknoten ein.
        /// </summary>
        /// <param name="node">Kindknoten.</param>
        internal void AddChild(IDiffGenericNode node)
        {
            _children.Add(node);
        }
    }
}
