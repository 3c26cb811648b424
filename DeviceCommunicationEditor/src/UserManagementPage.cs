/*
 * Shows and edits the permissions that a connected controller gives each group on its objects.
 * Synchronize connects to the online device, reads users, groups and objects once into
 * _userManagement, and rebuilds all three views from that snapshot; if the read fails, the views
 * come back empty and the error shows in the status label. Selecting object rows under an action
 * recomputes every group row against that selection. The buttons run Change, which writes new
 * grant and deny masks for each selected object and then updates the snapshot, so the rows match
 * without a new read. Nothing can be changed before a Synchronize has read groups and objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.DeviceEditor;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
    /// <summary>
    /// The user management of the controller behind a controller device: "Synchronize" reads its
    /// users, groups and objects; with an action's objects selected, each group shows whether they
    /// grant, deny or leave it that action (GroupPermissionNode); "Grant", "Deny" and "Clear" change
    /// that for the selected group on the controller.
    /// </summary>
    public class UserManagementPage : UserControl, IEditorPage
    {
        private readonly DeviceCommunicationEditor _comEditor;
        private readonly TreeTableView _actionsView = new TreeTableView { Dock = DockStyle.Left, Width = 260 };
        private readonly TreeTableView _groupsView = new TreeTableView { Dock = DockStyle.Fill, MultiSelect = false };
        private readonly TreeTableView _usersView = new TreeTableView { Dock = DockStyle.Bottom, Height = 90 };
        private readonly Label _statusLabel = new Label { Dock = DockStyle.Bottom, Height = 36 };
        private readonly Button _synchronizeButton = new Button { Text = Strings.UserManagement_Synchronize, AutoSize = true };
        private readonly Button _grantButton = new Button { Text = Strings.UserManagement_Grant, AutoSize = true };
        private readonly Button _denyButton = new Button { Text = Strings.UserManagement_Deny, AutoSize = true };
        private readonly Button _clearButton = new Button { Text = Strings.UserManagement_Clear, AutoSize = true };
        private DeviceUserManagement _userManagement;
        /// <summary>
        /// Starts empty so that ShowGroups works before the first Synchronize; each Synchronize
        /// replaces the whole array with new nodes.
        /// </summary>
        private GroupPermissionNode[] _groups = new GroupPermissionNode[0];

        public UserManagementPage(DeviceCommunicationEditor comEditor)
        {
            _comEditor = comEditor;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            buttons.Controls.AddRange(new Control[] { _synchronizeButton, _grantButton, _denyButton, _clearButton });
            _synchronizeButton.Click += (s, e) => Synchronize();
            // Each button passes a function of the current granted mask, denied mask and action
            // bits that returns the new granted and denied masks, in that order. Grant sets the
            // bits in granted and clears them in denied, so the action is never both. Example:
            // granted View, denied Modify, action Modify gives granted View|Modify and denied
            // nothing.
            _grantButton.Click += (s, e) => Change((granted, denied, action) => new[] { granted | action, denied & ~action });
            _denyButton.Click += (s, e) => Change((granted, denied, action) => new[] { granted & ~action, denied | action });
            // Clear removes the action's bits from both masks, so the objects neither grant nor
            // deny the action.
            _clearButton.Click += (s, e) => Change((granted, denied, action) => new[] { granted & ~action, denied & ~action });
            _actionsView.SelectionChanged += (s, e) => ShowGroups();
            // The fill view is added first and the docked bars after it. Docked controls are laid
            // out from the last one added, so the bars take their edges first and the groups view
            // gets the space that is left.
            Controls.Add(_groupsView);
            Controls.Add(_actionsView);
            Controls.Add(_usersView);
            Controls.Add(_statusLabel);
            Controls.Add(buttons);
        }

        public string PageName => Strings.UserManagement_PageName;

        public Icon Icon => null;

        public Control Control => this;

        /// <summary>
        /// Looked up again on each use: the editor's device object, then the online device
        /// registered under its object GUID; the 'as' cast yields null for a device that is not an
        /// IOnlineDevice3.
        /// </summary>
        private IOnlineDevice3 OnlineDevice
        {
            get
            {
                var device = _comEditor.GetDeviceObject(false);
                return APEnvironment.OnlineMgr.GetOnlineDevice(device.MetaObject.ObjectGuid) as IOnlineDevice3;
            }
        }

        private void Synchronize()
        {
            IOnlineDevice3 device = OnlineDevice;
            try
            {
                // The connection is shared and owned by this page; finally releases it whether or
                // not the read succeeded.
                device.SharedConnect(this);
                _userManagement = DeviceUserManagement.Read(device);
                _statusLabel.Text = string.Empty;
            }
            catch (Exception ex)
            {
                // The old snapshot is dropped, so the views rebuilt below show nothing stale next
                // to the failure message.
                _userManagement = null;
                _statusLabel.Text = string.Format(Strings.UserManagement_Failed, ex.Message);
            }
            finally
            {
                device.SharedDisconnect(this);
            }
            // A missing snapshot becomes empty collections, so every view still gets a new, empty
            // model.
            var objects = _userManagement?.Objects ?? new List<DeviceUserManagementObject>();
            // All four actions get the same object list; Change later uses the action's permission
            // bits (through GetActionNode) on whichever object rows are selected under it.
            _actionsView.Model = new UserManagementModel(new[] {
                new ActionTreeTableNode(Strings.UserManagement_View, DevicePermissions.View, objects),
                new ActionTreeTableNode(Strings.UserManagement_Modify, DevicePermissions.Modify, objects),
                new ActionTreeTableNode(Strings.UserManagement_Execute, DevicePermissions.Execute, objects),
                new ActionTreeTableNode(Strings.UserManagement_AddRemove, DevicePermissions.AddRemoveChildren, objects) }, Strings.UserManagement_Actions);
            _actionsView.ExpandAll();
            _usersView.Model = new UserManagementModel((_userManagement?.Users ?? new Dictionary<string, string[]>()).Select(u => new UserNode(u.Key, u.Value)), Strings.UserManagement_User, Strings.UserManagement_Groups);
            // Group names come from dictionary keys, so they are unique, and ShowGroups can
            // restore the selected row by name.
            _groups = (_userManagement?.Groups ?? new Dictionary<string, DeviceUserManagementFlags>()).Select(g => new GroupPermissionNode(g.Key, g.Value)).ToArray();
            ShowGroups();
        }

        /// <summary>
        /// Only object rows count; a selected action row is dropped by OfType.
        /// </summary>
        private ObjectTreeTableNode[] SelectedObjects() => _actionsView.SelectedNodes.Cast<TreeTableViewNode>().Select(n => _actionsView.GetModelNode(n)).OfType<ObjectTreeTableNode>().ToArray();

        private void ShowGroups()
        {
            // The name is taken before the model is replaced, because the new model comes with new
            // rows and no selection; the row with the same name is selected again afterwards.
            string stSelected = SelectedGroup()?.Name;
            foreach (GroupPermissionNode group in _groups)
                group.SetSelectedObjectNodes(SelectedObjects());
            _groupsView.Model = new UserManagementModel(_groups, Strings.UserManagement_Group);
            TreeTableViewNode row = _groupsView.Nodes.Cast<TreeTableViewNode>().FirstOrDefault(n => ((GroupPermissionNode)_groupsView.GetModelNode(n)).Name == stSelected);
            if (row != null)
                row.Selected = true;
        }

        /// <summary>
        /// The groups view allows only one selection; with none selected this returns null.
        /// </summary>
        private GroupPermissionNode SelectedGroup() => _groupsView.SelectedNodes.Cast<TreeTableViewNode>().Select(n => _groupsView.GetModelNode(n)).OfType<GroupPermissionNode>().FirstOrDefault();

        /// <summary>Sets what the selected objects grant and deny the selected group for their action, on the controller.</summary>
        private void Change(Func<DevicePermissions, DevicePermissions, DevicePermissions, DevicePermissions[]> change)
        {
            GroupPermissionNode group = SelectedGroup();
            ObjectTreeTableNode[] objects = SelectedObjects();
            // A group and at least one object are needed; otherwise nothing is sent and only the
            // hint is shown.
            if (group == null || objects.Length == 0)
            {
                _statusLabel.Text = Strings.UserManagement_SelectFirst;
                return;
            }
            IOnlineDevice3 device = OnlineDevice;
            try
            {
                device.SharedConnect(this);
                foreach (ObjectTreeTableNode node in objects)
                {
                    DevicePermissions granted, denied;
                    // The current masks come from the local snapshot, not from the controller.
                    node.Object.GetPermissions(group.Name, out granted, out denied);
                    // Each object row uses its own parent action's bits, so rows selected under
                    // different actions each change their own action.
                    DevicePermissions[] changed = change(granted, denied, node.GetActionNode().Permission);
                    // A new object that holds only this group's entry is written, so the write
                    // carries no other group's permissions for that path.
                    var written = new DeviceUserManagementObject(node.Object.Path);
                    written.SetPermissions(group.Name, changed[0], changed[1]);
                    DeviceUserManagement.WritePermissions(device, group.Name, written);
                    // The snapshot is updated only after the write returns. If a write throws, the
                    // loop stops: earlier objects stay changed on the controller and locally, and
                    // later ones are untouched.
                    node.Object.SetPermissions(group.Name, changed[0], changed[1]);
                }
                _statusLabel.Text = string.Empty;
            }
            catch (Exception ex)
            {
                _statusLabel.Text = string.Format(Strings.UserManagement_Failed, ex.Message);
            }
            finally
            {
                device.SharedDisconnect(this);
            }
            // Runs after a failure too, so the rows always show the snapshot as it now stands.
            ShowGroups();
        }
    }
}
