using System;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.NavigatorControl
{
    /// <summary>A node of the project model; its children are the object nodes of the model, kept by their object guids.</summary>
    public abstract class NavigatorNode : ITreeTableNode
    {
        private readonly LList<Guid> _children = new LList<Guid>();

        protected NavigatorNode(ProjectModel model)
        {
            Model = model;
        }

        protected ProjectModel Model { get; }

        public abstract ITreeTableNode Parent { get; }

        /// <summary>The position below the parent.</summary>
        public abstract int Index { get; }

        /// <summary>Adds the node of the object as the last child; returns its index.</summary>
        public int AddChild(Guid objectGuid)
        {
            _children.Add(objectGuid);
            return _children.Count - 1;
        }

        public void RemoveChildAt(int nIndex) => _children.RemoveAt(nIndex);

        public int ChildCount => _children.Count;

        public bool HasChildren => _children.Count > 0;

        public ITreeTableNode GetChild(int nIndex) => Model.GetObjectNode(_children[nIndex]);

        public int GetIndex(ITreeTableNode node) => node is ObjectNode ? _children.IndexOf(((ObjectNode)node).ObjectGuid) : -1;

        public void SwapChildren(int nIndex1, int nIndex2)
        {
            Guid guid = _children[nIndex1];
            _children[nIndex1] = _children[nIndex2];
            _children[nIndex2] = guid;
        }

        public abstract object GetValue(int nColumnIndex);

        public abstract bool IsEditable(int nColumnIndex);

        public abstract void SetValue(int nColumnIndex, object value);
    }
}
