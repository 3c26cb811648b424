// Stand-in for the IDE platform: the main window. Menus of the loaded plug-ins' commands, one menu a
// command category; a project tree, an "Add object" list and an editor area; the messages below.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.Views
{
    [TypeGuid("{F9E83065-701C-4cb4-90D4-DDC4C1FB8EB6}")]
    public class Frame : Form, IFrame18, IWinFormWrapper
    {
        // The menus go on in a new row where the bar ends, so that each can be reached.
        private readonly MenuStrip _menu = new MenuStrip { LayoutStyle = ToolStripLayoutStyle.Flow };
        private readonly HashSet<ICommand> _commandsInMenus = new HashSet<ICommand>();
        private readonly Dictionary<Guid, ToolStripMenuItem> _categoryMenus = new Dictionary<Guid, ToolStripMenuItem>();
        private readonly ListBox _messages = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private readonly ComboBox _messageCategory = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Text" };

        public Frame()
        {
            IOEMCustomization oem = ((IEngine3)SystemInstances.Engine).OEMCustomization;
            string stProduct = oem.HasValue(null, "ProductName") ? oem.GetStringValue(null, "ProductName") : "ElreVia";
            Text = stProduct + " - " + ComponentManager.Singleton.ActiveProfileName;
            Width = 1000;
            Height = 700;

            outer = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            main = new SplitContainer { Dock = DockStyle.Fill };
            left = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            Load += (s, e) => LayOutPanes();
            ProjectTree = new TreeView { Dock = DockStyle.Fill, ImageList = new ImageList() };
            ProjectTree.ImageList.Images.Add(new System.Drawing.Bitmap(16, 16));
            // The project tree shows the tree model of the loaded navigator plug-in.
            Guid navigatorType = ComponentManager.Singleton.GetTypeGuids(typeof(ProjectNavigator)).FirstOrDefault();
            if (navigatorType != Guid.Empty)
            {
                Navigator = ComponentManager.Singleton.CreateInstance<ProjectNavigator>(navigatorType);
                Navigator.Redraw = guid => RenameNode(ProjectTree.Nodes, guid);
                Navigator.Panes = new Control[] { ProjectTree };
                EventHandler fill = (s, e) => FillProjectTree();
                Navigator.TreeChanged += fill;
                Disposed += (s, e) =>
                {
                    Navigator.TreeChanged -= fill;
                    Navigator.Dispose();
                };
            }
            AddObjectList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            EditorArea = new TabControl { Dock = DockStyle.Fill };
            EditorArea.ControlRemoved += (sender, e) =>
            {
                if (e.Control is TabPage page && page.Tag != null)
                    ViewClosed?.Invoke(this, new ViewEventArgs(page.Tag));
            };
            left.Panel1.Controls.Add(ProjectTree);
            left.Panel2.Controls.Add(AddObjectList);
            left.Panel2.Controls.Add(new Label { Text = "Add object", Dock = DockStyle.Top });
            main.Panel1.Controls.Add(left);
            main.Panel2.Controls.Add(EditorArea);
            outer.Panel1.Controls.Add(main);
            outer.Panel2.Controls.Add(_messages);
            outer.Panel2.Controls.Add(_messageCategory);
            _messageCategory.SelectedIndexChanged += (s, e) => ShowMessages();
            Controls.Add(outer);
            Controls.Add(_menu);
            MainMenuStrip = _menu;

            // The main window is the engine's frame from its start (the commands that the menus ask
            // look at it) until it is disposed.
            if (SystemInstances.Engine.Frame == null)
            {
                SystemInstances.Engine.Frame = this;
                Disposed += (s, e) =>
                {
                    if (SystemInstances.Engine.Frame == this)
                        SystemInstances.Engine.Frame = null;
                };
            }
            BuildMenus();
            // A command may offer itself only with a page of an editor: the menus are looked over each time the user goes to them.
            _menu.MenuActivate += (s, e) => BuildMenus();
            foreach (IObjectFactory factory in ObjectFactories.All)
                AddObjectList.Items.Add(new FactoryItem(factory));
            AddObjectList.DoubleClick += (s, e) => AddSelectedObject();
            ProjectTree.DoubleClick += (s, e) => OpenEditor(ProjectTree.SelectedNode);
            ProjectTree.AfterSelect += (s, e) => Commands.SelectObjectsCommand.Select(e.Node?.Tag is Guid ? new[] { (Guid)e.Node.Tag } : new Guid[0]);
            // The navigator's context menu: the commands that offer themselves there for the node clicked.
            ProjectTree.MouseDown += (s, e) =>
            {
                SetNavigatorActive(true);
                if (e.Button != MouseButtons.Right)
                    return;
                ProjectTree.Focus();
                ProjectTree.SelectedNode = ProjectTree.GetNodeAt(e.Location) ?? ProjectTree.SelectedNode;
            };
            ProjectTree.Enter += (s, e) => SetNavigatorActive(true);
            EditorArea.Enter += (s, e) => SetNavigatorActive(false);
            ProjectTree.ContextMenuStrip = new ContextMenuStrip();
            ProjectTree.ContextMenuStrip.Opening += (s, e) => FillContextMenu(ProjectTree.ContextMenuStrip, e);
            // A view (cross references, ...) leaves the editor that the user worked in as it is.
            EditorArea.SelectedIndexChanged += (s, e) =>
            {
                if (EditorArea.SelectedTab == null || EditorArea.SelectedTab.Tag is IEditorView)
                    EditorViews.ActiveView = EditorArea.SelectedTab?.Tag as IEditorView;
                BuildMenus();
                ActiveViewChanged?.Invoke(this, EventArgs.Empty);
            };
            Shown += (s, e) => (SystemInstances.Engine as Engine)?.ReportUIReady();
            Action<int, Guid[]> redraw = (nProject, objects) =>
            {
                if (nProject == SystemInstances.Engine.Projects.PrimaryProject?.Handle)
                    foreach (Guid guid in objects)
                        RenameNode(ProjectTree.Nodes, guid);
            };
            IObjectManager om = SystemInstances.ObjectMgr;
            if (om != null)
            {
                ObjectModifiedEventHandler modified = (s, e) => redraw(e.ProjectHandle, new[] { e.ObjectGuid });
                om.ObjectModified += modified;
                Disposed += (s, e) => om.ObjectModified -= modified;
            }
            Navigation.AbstractNavigatorFactory.DecorationsUpdated += redraw;
            Disposed += (s, e) => Navigation.AbstractNavigatorFactory.DecorationsUpdated -= redraw;
            IMessageStorage storage = SystemInstances.MessageStorage;
            if (storage != null)
            {
                storage.MessageAdded += OnMessageAdded;
                MessagesClearedEventHandler cleared = c => OnMessagesChanged();
                EventHandler<MessagesRemovedEventArgs> removed = (s, e) => OnMessagesChanged();
                storage.MessagesCleared += cleared;
                storage.MessagesRemoved += removed;
                Disposed += (s, e) => { storage.MessagesCleared -= cleared; storage.MessagesRemoved -= removed; };
            }
            FillProjectTree();
        }

        public Form Form => this;

        public object OpenView(Guid viewTypeGuid, string stParameter)
        {
            foreach (TabPage open in EditorArea.TabPages)
                if (open.Tag != null && TypeGuidAttribute.FromObject(open.Tag)?.Guid == viewTypeGuid)
                {
                    EditorArea.SelectedTab = open;
                    return open.Tag;
                }
            Control view = (Control)ComponentManager.Singleton.CreateInstance(viewTypeGuid);
            TabPage page = new TabPage(view.Text) { Tag = view };
            view.Dock = DockStyle.Fill;
            page.Controls.Add(view);
            EditorArea.TabPages.Add(page);
            EditorArea.SelectedTab = page;
            ViewOpened?.Invoke(this, new ViewEventArgs(view));
            return view;
        }

        public object OpenView(Guid viewTypeGuid) => OpenView(viewTypeGuid, null);

        public event ViewEventHandler ViewOpened;

        public event ViewEventHandler ViewClosed;

        public event EventHandler ActiveViewChanged;

        /// <summary>The editor of the tab in front; null when another view or none is in front.</summary>
        public IEditorView EditorViewInFront
        {
            get { return EditorArea.SelectedTab?.Tag as IEditorView; }
            set
            {
                TabPage page = EditorArea.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Tag == value);
                if (page != null)
                    EditorArea.SelectedTab = page;
            }
        }

        public void CloseView(IView view)
        {
            TabPage page = EditorArea.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Tag == view);
            if (page == null)
                return;
            EditorArea.TabPages.Remove(page);
            ViewClosed?.Invoke(this, new ViewEventArgs(view));
            page.Dispose();
        }

        public IProgressCallback StartLengthyOperation() => new LengthyOperation();

        public IViewFactoryManager ViewFactoryManager { get; } = new ViewFactoryManager();

        /// <summary>The project tree's navigator from when the tree gets the focus until an editor does.</summary>
        public IView ActiveView => _navigatorActive ? Navigator : (IView)EditorViews.ActiveView;

        private bool _navigatorActive;

        private void SetNavigatorActive(bool bActive)
        {
            if (_navigatorActive == bActive || Navigator == null)
                return;
            _navigatorActive = bActive;
            ActiveViewChanged?.Invoke(this, EventArgs.Empty);
        }

        private readonly SplitContainer outer, main, left;

        private void LayOutPanes()
        {
            outer.SplitterDistance = ClientSize.Height * 3 / 4;
            main.SplitterDistance = 250;
            left.SplitterDistance = outer.SplitterDistance / 2;
        }

        /// <summary>Puts the window back to its first size and its panes to their first places.</summary>
        public void ResetWindowLayout()
        {
            WindowState = FormWindowState.Normal;
            Size = new System.Drawing.Size(1000, 700);
            LayOutPanes();
        }

        public TreeView ProjectTree { get; }

        public IView[] GetViews() => new IView[] { Navigator }.Where(v => v != null).Concat(EditorArea.TabPages.Cast<TabPage>().Select(p => p.Tag).OfType<IView>()).ToArray();

        public ProjectNavigator[] GetViews(Guid viewFactoryGuid) => viewFactoryGuid == ProjectNavigator.FactoryGuid && Navigator != null ? new[] { Navigator } : new ProjectNavigator[0];

        /// <summary>Opens the node of the object in the project tree.</summary>
        public void ExpandNode(Guid objectGuid) => ProjectTree.Nodes.Find(objectGuid.ToString(), true).FirstOrDefault()?.Expand();

        public ProjectNavigator Navigator { get; }

        public ListBox AddObjectList { get; }

        public TabControl EditorArea { get; }

        public IEditorView[] GetEditorViews(int nProjectHandle, Guid objectGuid) => EditorArea.TabPages.Cast<TabPage>().Select(p => p.Tag as IEditorView)
            .Where(v => v?.Editor != null && v.Editor.ProjectHandle == nProjectHandle && v.Editor.ObjectGuid == objectGuid).ToArray();

        public IEditorView OpenEditorView(IMetaObjectStub stub, Guid editorFactoryGuid, string stParameters)
        {
            IEditorView view = EditorViews.Open(stub.ProjectHandle, stub.ObjectGuid);
            if (view != null)
                ShowEditor(view);
            return view;
        }

        /// <summary>Shows the editor in a new tab in front and makes it the one the user works in.</summary>
        internal void ShowEditor(IEditorView view)
        {
            TabPage page = new TabPage(view.Caption) { Tag = view };
            view.Control.Dock = DockStyle.Fill;
            page.Controls.Add(view.Control);
            EditorArea.TabPages.Add(page);
            EditorArea.SelectedTab = page;
            EditorViews.ActiveView = view;
            SetNavigatorActive(false);
            BuildMenus();
            // The editor's own tabs are its pages (a device editor's "PLC Settings", ...).
            foreach (TabControl pages in view.Control.Controls.OfType<TabControl>())
                pages.SelectedIndexChanged += (s, e) => BuildMenus();
        }

        /// <summary>
        /// Adds the commands that are visible now and not yet in the menus (at the start, and when
        /// another editor or another page of an editor's tabs comes in front: a command may be offered
        /// only with its editor or page).
        /// </summary>
        private void BuildMenus()
        {
            ICommandManager manager = SystemInstances.Engine.CommandManager;
            foreach (IGrouping<Guid, ICommand> group in manager.Commands.Where(c => !_commandsInMenus.Contains(c) && c.IsVisible(false)).GroupBy(c => c.Category))
            {
                ToolStripMenuItem menu;
                bool bNew = !_categoryMenus.TryGetValue(group.Key, out menu);
                if (bNew)
                    _categoryMenus[group.Key] = menu = new ToolStripMenuItem(manager.GetCategory(group.Key)?.Text ?? group.Key.ToString("B"));
                foreach (ICommand command in group.OrderBy(c => c.Name))
                {
                    ToolStripMenuItem item = CommandItem(command);
                    item.ToolTipText = command.ToolTipText;
                    item.Image = command.SmallIcon?.ToBitmap();
                    menu.DropDownItems.Add(item);
                    _commandsInMenus.Add(command);
                    command.AddedToUI();
                }
                if (!bNew)
                    continue;
                menu.DropDownOpening += (s, e) =>
                {
                    // A command may name what it works on (the symbol at the cursor), so its name is asked anew.
                    foreach (ToolStripMenuItem item in menu.DropDownItems.OfType<ToolStripMenuItem>())
                    {
                        item.Text = ((ICommand)item.Tag).Name;
                        item.Enabled = ((ICommand)item.Tag).Enabled;
                        if (item.Tag is IListCommand)
                            AddListEntries(item, false);
                    }
                };
                _menu.Items.Add(menu);
            }
        }

        public System.Drawing.Icon GetIconForObject(IMetaObjectStub stub, bool bExpanded)
        {
            System.Drawing.Icon[] icons;
            Navigator.Render(stub, out icons);
            return icons.Length > 0 ? icons[icons.Length - 1] : null;
        }

        public void DisplayContextMenu(Guid contextMenuGuid, ICommand[] additionalCommands, object tag, Control control, System.Drawing.Point point)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
            FillContextMenu(menu, e);
            if (!e.Cancel)
                menu.Show(control, point);
        }

        private static void FillContextMenu(ContextMenuStrip menu, System.ComponentModel.CancelEventArgs e)
        {
            menu.Items.Clear();
            foreach (ICommand command in SystemInstances.Engine.CommandManager.Commands.Where(c => c.IsVisible(true)).OrderBy(c => c.Name))
            {
                ToolStripMenuItem item = CommandItem(command);
                item.Enabled = command.Enabled;
                if (command is IListCommand)
                    AddListEntries(item, true);
                menu.Items.Add(item);
            }
            e.Cancel = menu.Items.Count == 0;
        }

        private class FactoryItem
        {
            internal readonly IObjectFactory Factory;

            internal FactoryItem(IObjectFactory factory)
            {
                Factory = factory;
            }

            public override string ToString() => Factory.Name;
        }

        /// <summary>Adds an object of the chosen factory below the selected object (or at the top).</summary>
        private void AddSelectedObject()
        {
            FactoryItem item = AddObjectList.SelectedItem as FactoryItem;
            if (item == null)
                return;
            try
            {
                object parent = ProjectTree.SelectedNode?.Tag;
                ObjectFactories.Add(item.Factory, parent is Guid ? (Guid)parent : Guid.Empty, null);
            }
            catch (Exception e)
            {
                SystemInstances.MessageService.Error(e.Message);
            }
        }

        /// <summary>Shows the object's name anew (it may have been renamed).</summary>
        private void RenameNode(TreeNodeCollection nodes, Guid objectGuid)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag is Guid && (Guid)node.Tag == objectGuid)
                    DrawNode(node, SystemInstances.ObjectMgr.GetMetaObjectStub(SystemInstances.Engine.Projects.PrimaryProject.Handle, objectGuid));
                RenameNode(node.Nodes, objectGuid);
            }
        }

        /// <summary>The object's name as the navigator's extensions render it, with the marks of the
        /// navigator factories; the last decorating icon of the extensions before it.</summary>
        private void DrawNode(TreeNode node, IMetaObjectStub stub)
        {
            System.Drawing.Icon[] icons;
            node.Text = Navigator.Render(stub, out icons) + Navigation.AbstractNavigatorFactory.Decorations(stub);
            string stKey = stub.ObjectGuid.ToString();
            if (ProjectTree.ImageList == null)
                return;
            ProjectTree.ImageList.Images.RemoveByKey(stKey);
            if (icons.Length > 0)
                ProjectTree.ImageList.Images.Add(stKey, icons[icons.Length - 1]);
            node.ImageKey = node.SelectedImageKey = icons.Length > 0 ? stKey : null;
            if (icons.Length == 0)
                node.ImageIndex = node.SelectedImageIndex = 0;
        }

        /// <summary>Shows the navigator's tree: the objects below the project's node, in the navigator's order;
        /// the selected object stays selected while the tree shows it.</summary>
        private void FillProjectTree()
        {
            object selected = ProjectTree.SelectedNode?.Tag;
            ProjectTree.Nodes.Clear();
            if (Navigator == null)
                return;
            ITreeTableNode sentinel = Navigator.Model.Sentinel;
            for (int i = 0; i < sentinel.ChildCount; i++)
                AddNodes(sentinel.GetChild(i), ProjectTree.Nodes);
            ProjectTree.ExpandAll();
            ProjectTree.SelectedNode = selected is Guid ? ProjectTree.Nodes.Find(selected.ToString(), true).FirstOrDefault() : null;
        }

        private void AddNodes(ITreeTableNode parent, TreeNodeCollection nodes)
        {
            for (int i = 0; i < parent.ChildCount; i++)
            {
                ITreeTableNode child = parent.GetChild(i);
                IMetaObjectStub stub = (IMetaObjectStub)child.GetValue(0);
                TreeNode node = new TreeNode { Tag = stub.ObjectGuid, Name = stub.ObjectGuid.ToString() };
                DrawNode(node, stub);
                nodes.Add(node);
                AddNodes(child, node.Nodes);
            }
        }

        /// <summary>Opens the editor of the object in a tab of the editor area.</summary>
        private void OpenEditor(TreeNode node)
        {
            if (!(node?.Tag is Guid))
                return;
            IEditorView view = EditorViews.Open(SystemInstances.Engine.Projects.PrimaryProject.Handle, (Guid)node.Tag);
            if (view == null)
            {
                SystemInstances.MessageService.Error("No editor is loaded for '" + node.Text + "'.");
                return;
            }
            ShowEditor(view);
        }

        /// <summary>The menu item of a command: a click runs it; a list command's item holds its entries instead.</summary>
        private static ToolStripMenuItem CommandItem(ICommand command)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(command.Name) { Tag = command };
            if (!(command is IListCommand))
                item.Click += (s, e) => Run(command);
            return item;
        }

        /// <summary>Puts the list command's subcommands below its item; entry i runs the command with its batch arguments for index i.</summary>
        private static void AddListEntries(ToolStripMenuItem item, bool bContextMenu)
        {
            IListCommand command = (IListCommand)item.Tag;
            item.DropDownItems.Clear();
            string[] entries = command.Subcommands;
            for (int i = 0; i < entries.Length; i++)
            {
                int nIndex = i;
                item.DropDownItems.Add(entries[i], null, (s, e) => Run(command, () => command is IListCommand2 list2 ? list2.CreateBatchArguments(nIndex, bContextMenu) : command.CreateBatchArguments(nIndex)));
            }
        }

        /// <summary>Runs a command as chosen in a menu; a failure is shown to the user.</summary>
        public static void Run(ICommand command) => Run(command, () => command is IStandardCommand standard ? standard.CreateBatchArguments() : new string[0]);

        private static void Run(ICommand command, Func<string[]> arguments)
        {
            try
            {
                CommandManager manager = (CommandManager)SystemInstances.Engine.CommandManager;
                manager.Execute(manager.GuidOf(command), command, arguments());
            }
            catch (Exception e)
            {
                SystemInstances.MessageService.Error(e.Message);
            }
        }

        private void OnMessageAdded(IMessageCategory category, IMessage message)
        {
            if (InvokeRequired)
            {
                // A message of another thread is shown once the window is there (a window closed or not yet shown has no list to show it in).
                if (IsHandleCreated)
                    BeginInvoke(new MessageEventHandler(OnMessageAdded), category, message);
                return;
            }
            IMessageCategory known = _messageCategory.Items.Cast<IMessageCategory>().FirstOrDefault(c => c.GetType() == category.GetType());
            if (known == null)
            {
                _messageCategory.Items.Add(category);
                if (_messageCategory.SelectedIndex < 0)
                    _messageCategory.SelectedIndex = 0;
            }
            else if (known == _messageCategory.SelectedItem)
            {
                _messages.Items.Add(string.Format("{0}: {1}", message.Severity, message.Text));
            }
        }

        /// <summary>A category cleared or messages removed: the view shows what stays.</summary>
        private void OnMessagesChanged()
        {
            if (!InvokeRequired)
                ShowMessages();
            else if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(ShowMessages));
        }

        /// <summary>The message view: the messages of the category chosen above the list.</summary>
        private void ShowMessages()
        {
            _messages.Items.Clear();
            IMessageCategory category = _messageCategory.SelectedItem as IMessageCategory;
            if (category != null)
                foreach (IMessage message in SystemInstances.MessageStorage.GetMessages(category))
                    _messages.Items.Add(string.Format("{0}: {1}", message.Severity, message.Text));
        }
    }
}
