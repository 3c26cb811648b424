/*
 * Supplies read-only nodes for a tree table of the controller's user management. An action node is
 * a root whose children are object nodes built from the objects given, and each object node points
 * back at its action; user nodes stand alone with their groups. UserManagementModel adds the named
 * columns and the nodes as roots. Every node gives a value for column 0, a user node also for
 * column 1, and any edit or swap throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
    /// <summary>An action of the user management (view, modify, ...) with the controller's objects below it.</summary>
    internal class ActionTreeTableNode : ITreeTableNode
    {
        private readonly List<ObjectTreeTableNode> _objects;

        internal ActionTreeTableNode(string stName, DevicePermissions permission, IEnumerable<DeviceUserManagementObject> objects)
        {
            Name = stName;
            Permission = permission;
            // The children are built once here, so objects added to the source afterwards don't
            // appear.
            _objects = objects.Select(o => new ObjectTreeTableNode(this, o)).ToList();
        }

        internal string Name { get; }

        internal DevicePermissions Permission { get; }

        public int ChildCount => _objects.Count;
        public bool HasChildren => _objects.Count > 0;
        public ITreeTableNode Parent => null;
        public ITreeTableNode GetChild(int nIndex) => _objects[nIndex];
        /// <summary>
        /// A node of another type casts to null, which the list doesn't hold, so it gives -1.
        /// </summary>
        public int GetIndex(ITreeTableNode node) => _objects.IndexOf(node as ObjectTreeTableNode);
        /// <summary>
        /// Only column 0 has a value, the action's name; any other column throws.
        /// </summary>
        public object GetValue(int nColumnIndex) => nColumnIndex == 0 ? Name : throw new ArgumentOutOfRangeException(nameof(nColumnIndex));
        public bool IsEditable(int nColumnIndex) => false;
        public void SetValue(int nColumnIndex, object value) => throw new InvalidOperationException("This node is read-only.");
        public void SwapChildren(int nIndex1, int nIndex2) => throw new InvalidOperationException("This node is read-only.");
    }

    /// <summary>An object of the controller below the action that the permissions shown are of.</summary>
    internal class ObjectTreeTableNode : ITreeTableNode
    {
        private readonly ActionTreeTableNode _action;

        internal ObjectTreeTableNode(ActionTreeTableNode action, DeviceUserManagementObject obj)
        {
            _action = action;
            Object = obj;
        }

        internal DeviceUserManagementObject Object { get; }

        /// <summary>
        /// Lets a selected object be traced back to the action it is shown under, and so to that
        /// action's permission.
        /// </summary>
        internal ActionTreeTableNode GetActionNode() => _action;

        public int ChildCount => 0;
        public bool HasChildren => false;
        public ITreeTableNode Parent => _action;
        public ITreeTableNode GetChild(int nIndex) => throw new ArgumentOutOfRangeException(nameof(nIndex));
        public int GetIndex(ITreeTableNode node) => -1;
        /// <summary>
        /// Column 0 is the object's path; any other column throws.
        /// </summary>
        public object GetValue(int nColumnIndex) => nColumnIndex == 0 ? Object.Path : throw new ArgumentOutOfRangeException(nameof(nColumnIndex));
        public bool IsEditable(int nColumnIndex) => false;
        public void SetValue(int nColumnIndex, object value) => throw new InvalidOperationException("This node is read-only.");
        public void SwapChildren(int nIndex1, int nIndex2) => throw new ArgumentOutOfRangeException(nameof(nIndex1));
    }

    /// <summary>A user of the controller and the groups that it belongs to.</summary>
    internal class UserNode : ITreeTableNode
    {
        private readonly string _stName;
        private readonly string[] _groups;

        internal UserNode(string stName, string[] groups)
        {
            _stName = stName;
            _groups = groups;
        }

        public int ChildCount => 0;
        public bool HasChildren => false;
        public ITreeTableNode Parent => null;
        public ITreeTableNode GetChild(int nIndex) => throw new ArgumentOutOfRangeException(nameof(nIndex));
        public int GetIndex(ITreeTableNode node) => -1;
        /// <summary>
        /// Column 1 joins the groups with a comma and a space, so the groups "Admin" and "Service"
        /// give "Admin, Service".
        /// </summary>
        public object GetValue(int nColumnIndex) => nColumnIndex == 0 ? _stName : nColumnIndex == 1 ? string.Join(", ", _groups) : throw new ArgumentOutOfRangeException(nameof(nColumnIndex));
        public bool IsEditable(int nColumnIndex) => false;
        public void SetValue(int nColumnIndex, object value) => throw new InvalidOperationException("This node is read-only.");
        public void SwapChildren(int nIndex1, int nIndex2) => throw new ArgumentOutOfRangeException(nameof(nIndex1));
    }

    /// <summary>A model of the nodes given, with the columns named.</summary>
    internal class UserManagementModel : AbstractTreeTableModel
    {
        internal UserManagementModel(IEnumerable<ITreeTableNode> nodes, params string[] columns)
        {
            // Each column is left-aligned, with a plain text renderer and a text box editor. The
            // columns named must cover those the nodes answer, for example two for user nodes.
            foreach (string stColumn in columns)
                UnderlyingModel.AddColumn(stColumn, System.Windows.Forms.HorizontalAlignment.Left, IconLabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            // Every node given becomes a root, and action nodes bring their objects along as
            // children.
            foreach (ITreeTableNode node in nodes)
                UnderlyingModel.AddRootNode(node);
        }
    }
}
