/*
 * Shows a named group as a leaf row in a tree table, with an icon that sums up whether the group
 * holds the permission of each selected object's action. The caller supplies the selected object
 * nodes through SetSelectedObjectNodes. GetValue for column 0 then walks those nodes and reads the
 * group's granted and denied permissions from each object. It folds the results for each object
 * into one state, and that state picks the icon. The node has no children and no parent, and it
 * cannot be edited.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
	internal class GroupPermissionNode : ITreeTableNode
	{
        /// <summary>
        /// The four icons are loaded once for the type, from resources looked up relative to
        /// UserNode, and every instance shares them.
        /// </summary>
        private static readonly Image IMAGE_GRANTED = Bitmap.FromHicon(SystemInstances.Engine.ResourceManager.GetIcon(typeof(UserNode), "PELTELOR.ElreVia.DeviceCommunicationEditor.Resources.GrantPermissionSmall.ico").Handle);
        private static readonly Image IMAGE_DENIED = Bitmap.FromHicon(SystemInstances.Engine.ResourceManager.GetIcon(typeof(UserNode), "PELTELOR.ElreVia.DeviceCommunicationEditor.Resources.DenyPermissionSmall.ico").Handle);
        private static readonly Image IMAGE_CLEARED = Bitmap.FromHicon(SystemInstances.Engine.ResourceManager.GetIcon(typeof(UserNode), "PELTELOR.ElreVia.DeviceCommunicationEditor.Resources.ClearPermissionSmall.ico").Handle);
        private static readonly Image IMAGE_NONE = Bitmap.FromHicon(SystemInstances.Engine.ResourceManager.GetIcon(typeof(UserNode), "PELTELOR.ElreVia.DeviceCommunicationEditor.Resources.EmptySmall.ico").Handle);

        /// <summary>
        /// Unknown is the starting value until an object with an action has been seen.
        /// Indeterminate marks objects that disagree.
        /// </summary>
        private enum State
        {
            Unknown,
            Granted,
            Denied,
            Cleared,
            Indeterminate
        }

        private string _stName;
        private DeviceUserManagementFlags _flags;
        private IEnumerable<ObjectTreeTableNode> _selectedObjectNodes;

        internal GroupPermissionNode(string stName, DeviceUserManagementFlags flags)
        {
            if (stName == null)
            {
                throw new ArgumentNullException("stName");
            }
            _stName = stName;
            _flags = flags;
            // Starts as an empty list, so GetValue shows the empty icon until a selection is set.
            _selectedObjectNodes = new List<ObjectTreeTableNode>();
        }

        internal string Name
        {
            get
            {
                return _stName;
            }
        }

        internal DeviceUserManagementFlags Flags
        {
            get
            {
                return _flags;
            }
        }

        /// <summary>
        /// Stores the reference as given. GetValue enumerates it afresh on each call instead of
        /// caching a result.
        /// </summary>
        internal void SetSelectedObjectNodes(IEnumerable<ObjectTreeTableNode> nodes)
        {
            if (nodes == null)
            {
                throw new ArgumentNullException("nodes");
            }
            _selectedObjectNodes = nodes;
        }

        #region ITreeTableNode Members

        public int ChildCount
        {
            get { return 0; }
        }

        public ITreeTableNode GetChild(int nIndex)
        {
            throw new ArgumentOutOfRangeException("nIndex");
        }

        public int GetIndex(ITreeTableNode node)
        {
            return -1;
        }

        /// <summary>
        /// Only column 0 exists; any other index throws.
        /// </summary>
        public object GetValue(int nColumnIndex)
        {
            if (nColumnIndex == 0)
            {
                State stateOverall = State.Unknown;

                foreach (ObjectTreeTableNode nodeObject in _selectedObjectNodes)
                {
                    // Objects without an action node are skipped and do not affect the result.
                    ActionTreeTableNode nodeAction = nodeObject.GetActionNode();
                    if (nodeAction != null)
                    {
                        DevicePermissions grantedPersissions, deniedPermissions;

                        State stateForObject = State.Unknown;
                        // Granted is tested before denied, so a permission set in both masks
                        // counts as granted. Every bit of the action's permission must be set. For
                        // example, if the action needs two bits and only one is granted, the check
                        // falls through to the denied test and then to Cleared.
                        if (nodeObject.Object.GetPermissions(_stName, out grantedPersissions, out deniedPermissions))
                        {
                            if ((grantedPersissions & nodeAction.Permission) == nodeAction.Permission)
                            {
                                stateForObject = State.Granted;
                            }
                            else if ((deniedPermissions & nodeAction.Permission) == nodeAction.Permission)
                            {
                                stateForObject = State.Denied;
                            }
                            else
                            {
                                stateForObject = State.Cleared;
                            }
                        }
                        else if ((_flags & DeviceUserManagementFlags.Administrator) == DeviceUserManagementFlags.Administrator)
                        {
                            stateForObject = State.Granted;
                        }
                        else
                        {
                            stateForObject = State.Cleared;
                        }

                        // The first object sets the state. The first object that differs yields
                        // Indeterminate and ends the loop, since later objects cannot change it.
                        // For example, Granted, Granted, Denied becomes Indeterminate at the third
                        // object.
                        if (stateOverall == State.Unknown)
                        {
                            stateOverall = stateForObject;
                        }
                        else if (stateForObject != stateOverall)
                        {
                            stateOverall = State.Indeterminate;
                            break;
                        }
                    }
                }

                Image image;
                switch (stateOverall)
                {
                    case State.Granted:
                        image = IMAGE_GRANTED;
                        break;
                    case State.Denied:
                        image = IMAGE_DENIED;
                        break;
                    case State.Cleared:
                        image = IMAGE_CLEARED;
                        break;
                    // Unknown, meaning no selected object had an action, and Indeterminate both
                    // show the empty icon.
                    default:
                        image = IMAGE_NONE;
                        break;
                }
                return new IconLabelTreeTableViewCellData(image, _stName);

            }
            throw new ArgumentOutOfRangeException("nColumnIndex");
        }

        public bool HasChildren
        {
            get { return false; }
        }

        public bool IsEditable(int nColumnIndex)
        {
            return false;
        }

        public ITreeTableNode Parent
        {
            get { return null; }
        }

        /// <summary>
        /// Writes are always rejected; IsEditable returns false for every column.
        /// </summary>
        public void SetValue(int nColumnIndex, object value)
        {
            throw new InvalidOperationException("This node is read-only.");
        }

        public void SwapChildren(int nIndex1, int nIndex2)
        {
            throw new ArgumentOutOfRangeException("nIndex1");
        }

        #endregion
    }
}
