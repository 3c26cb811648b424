// Stand-in for the IDE platform: the command chooser of the customisation dialogs: the command
// categories on the left, the commands of the selected category on the right.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Frame
{
    public class CommandPanel : UserControl
    {
        private readonly TreeTableView _categoriesTreeTableView = new TreeTableView { Name = "_categoriesTreeTableView", Dock = DockStyle.Left, Width = 220, MultiSelect = false, HideSelection = false };
        private readonly TreeTableView _commandsTreeTableView = new TreeTableView { Name = "_commandsTreeTableView", Dock = DockStyle.Fill, MultiSelect = false, HideSelection = false };
        private readonly DefaultTreeTableModel _commands = new DefaultTreeTableModel();
        private readonly Dictionary<ITreeTableNode, Guid> _categoryGuids = new Dictionary<ITreeTableNode, Guid>();

        public CommandPanel()
        {
            DefaultTreeTableModel categories = new DefaultTreeTableModel();
            categories.AddColumn("Category", HorizontalAlignment.Left, null, null, true);
            ICommandManager manager = SystemInstances.Engine.CommandManager;
            foreach (ICommandCategory category in ComponentManager.Singleton.GetTypeGuids(typeof(ICommandCategory))
                .Select(manager.GetCategory).Where(c => c != null).OrderBy(c => c.Text))
            {
                ValueNode node = new ValueNode(category.Text, null);
                _categoryGuids[node] = TypeGuidAttribute.FromObject(category).Guid;
                categories.AddRootNode(node);
            }
            _categoriesTreeTableView.Model = categories;
            _commands.AddColumn("Command", HorizontalAlignment.Left, null, null, true);
            _commandsTreeTableView.Model = _commands;
            _categoriesTreeTableView.SelectionChanged += (s, e) =>
            {
                FillCommands();
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            };
            Controls.Add(_commandsTreeTableView);
            Controls.Add(_categoriesTreeTableView);
        }

        /// <summary>Raised when another category is selected, after its commands are listed.</summary>
        public event EventHandler SelectionChanged;

        /// <summary>The command selected in the list; null when none is.</summary>
        public ICommand SelectedCommand =>
            (_commandsTreeTableView.GetModelNode(_commandsTreeTableView.SelectedNodes.FirstOrDefault()) as ValueNode)?.Command;

        private void FillCommands()
        {
            _commands.ClearRootNodes();
            TreeTableViewNode selected = _categoriesTreeTableView.SelectedNodes.FirstOrDefault();
            Guid category;
            if (selected == null || !_categoryGuids.TryGetValue(_categoriesTreeTableView.GetModelNode(selected), out category))
                return;
            foreach (ICommand command in SystemInstances.Engine.CommandManager.Commands.Where(c => c.Category == category).OrderBy(c => c.Name))
                _commands.AddRootNode(new ValueNode(new IconLabelTreeTableViewCellData(command.SmallIcon?.ToBitmap(), command.Name), command));
        }

        /// <summary>A row of one cell.</summary>
        private class ValueNode : ITreeTableNode
        {
            private readonly object _value;

            internal ValueNode(object value, ICommand command)
            {
                _value = value;
                Command = command;
            }

            internal ICommand Command { get; }

            public int ChildCount => 0;
            public ITreeTableNode GetChild(int nIndex) => null;
            public int GetIndex(ITreeTableNode node) => -1;
            public object GetValue(int nColumnIndex) => _value;
            public bool HasChildren => false;
            public bool IsEditable(int nColumnIndex) => false;
            public ITreeTableNode Parent => null;
            public void SetValue(int nColumnIndex, object value) { }
            public void SwapChildren(int nIndex1, int nIndex2) { }
        }
    }
}
