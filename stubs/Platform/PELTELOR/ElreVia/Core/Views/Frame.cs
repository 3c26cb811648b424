// Stand-in for the IDE platform: the main window. Menus of the loaded plug-ins' commands, one menu a
// command category; a project tree, an "Add object" list and an editor area; the messages below.
using System;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.Views
{
    [TypeGuid("{F9E83065-701C-4cb4-90D4-DDC4C1FB8EB6}")]
    public class Frame : Form, IFrame
    {
        private readonly MenuStrip _menu = new MenuStrip();
        private readonly ListBox _messages = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };

        public Frame()
        {
            Text = "ElreVia - " + ComponentManager.Singleton.ActiveProfileName;
            Width = 1000;
            Height = 700;

            SplitContainer outer = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 480 };
            SplitContainer main = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 250 };
            SplitContainer left = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 300 };
            ProjectTree = new TreeView { Dock = DockStyle.Fill };
            AddObjectList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            EditorArea = new TabControl { Dock = DockStyle.Fill };
            left.Panel1.Controls.Add(ProjectTree);
            left.Panel2.Controls.Add(AddObjectList);
            left.Panel2.Controls.Add(new Label { Text = "Add object", Dock = DockStyle.Top });
            main.Panel1.Controls.Add(left);
            main.Panel2.Controls.Add(EditorArea);
            outer.Panel1.Controls.Add(main);
            outer.Panel2.Controls.Add(_messages);
            Controls.Add(outer);
            Controls.Add(_menu);
            MainMenuStrip = _menu;

            BuildMenus();
            foreach (IObjectFactory factory in ObjectFactories.All)
                AddObjectList.Items.Add(new FactoryItem(factory));
            AddObjectList.DoubleClick += (s, e) => AddSelectedObject();
            ProjectTree.DoubleClick += (s, e) => OpenEditor(ProjectTree.SelectedNode);
            IObjectManager om = SystemInstances.ObjectMgr;
            if (om != null)
            {
                om.ObjectAdded += (s, e) => FillProjectTree();
                om.ObjectRemoved += (s, e) => FillProjectTree();
            }
            IMessageStorage storage = SystemInstances.MessageStorage;
            if (storage != null)
                storage.MessageAdded += OnMessageAdded;
        }

        public Form Form => this;

        public TreeView ProjectTree { get; }

        public ListBox AddObjectList { get; }

        public TabControl EditorArea { get; }

        private void BuildMenus()
        {
            ICommandManager manager = SystemInstances.Engine.CommandManager;
            foreach (IGrouping<Guid, ICommand> group in manager.Commands.Where(c => c.IsVisible(false)).GroupBy(c => c.Category))
            {
                ToolStripMenuItem menu = new ToolStripMenuItem(manager.GetCategoryText(group.Key));
                foreach (ICommand command in group.OrderBy(c => c.Name))
                {
                    ICommand cmd = command;
                    ToolStripMenuItem item = new ToolStripMenuItem(cmd.Name) { ToolTipText = cmd.ToolTipText };
                    item.Click += (s, e) => Run(cmd);
                    menu.DropDownItems.Add(item);
                    cmd.AddedToUI();
                }
                menu.DropDownOpening += (s, e) =>
                {
                    foreach (ToolStripMenuItem item in menu.DropDownItems.OfType<ToolStripMenuItem>())
                        item.Enabled = group.First(c => c.Name == item.Text).Enabled;
                };
                _menu.Items.Add(menu);
            }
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

        private void FillProjectTree()
        {
            IProject project = SystemInstances.Engine.Projects.PrimaryProject;
            ProjectTree.Nodes.Clear();
            if (project == null)
                return;
            IObjectManager om = SystemInstances.ObjectMgr;
            System.Collections.Generic.Dictionary<Guid, TreeNode> nodes = new System.Collections.Generic.Dictionary<Guid, TreeNode>();
            foreach (Guid guid in om.GetAllObjects(project.Handle))
            {
                IMetaObjectStub stub = om.GetMetaObjectStub(project.Handle, guid);
                TreeNode node = new TreeNode(stub.Name) { Tag = guid };
                nodes[guid] = node;
                (stub.ParentObjectGuid == Guid.Empty ? ProjectTree.Nodes : nodes[stub.ParentObjectGuid].Nodes).Add(node);
            }
            ProjectTree.ExpandAll();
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
            TabPage page = new TabPage(view.Caption);
            view.Control.Dock = DockStyle.Fill;
            page.Controls.Add(view.Control);
            EditorArea.TabPages.Add(page);
            EditorArea.SelectedTab = page;
        }

        /// <summary>Runs a command as chosen in a menu; a failure is shown to the user.</summary>
        public static void Run(ICommand command)
        {
            try
            {
                IStandardCommand standard = command as IStandardCommand;
                command.ExecuteBatch(standard != null ? standard.CreateBatchArguments() : new string[0]);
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
                BeginInvoke(new MessageEventHandler(OnMessageAdded), category, message);
                return;
            }
            _messages.Items.Add(string.Format("{0}: {1}: {2}", category.Text, message.Severity, message.Text));
        }
    }
}
