using System;
using System.Collections.Generic;
using PELTELOR.VisualStylesEditor.Commands;
using TD.SandBar;

namespace PELTELOR.VisualStylesEditor
{

    /// <summary>
    /// Builds the main form's toolbar buttons from commands and refreshes their enabled state.
    /// </summary>
    internal class ToolBarHelper
    {
        private MainForm _form;

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="form">must not be null</param>
        internal ToolBarHelper(MainForm form)
        {
            System.Diagnostics.Debug.Assert(form != null, "form != null");
            if (form == null)
            {
                throw new ArgumentNullException("form");
            }

            _form = form;
        }

        /// <param name="commands">may not be null; may be empty; 
        /// assumed to be sorted by their Ordinals, increasingly</param>
        internal void RebuildTooBar(IEnumerable<ICommandBase> commands)
        {
            System.Diagnostics.Debug.Assert(_form.ToolBar != null, "_form.ToolBar != null");

            // Every rebuild starts from an empty toolbar.
            _form.ToolBar.Items.Clear();

            // A jump in ordinal greater than this starts a new button group. From 10000 to 30001
            // (gap 20001) starts one; to 30000 (gap 20000) does not.
            const int segmentSize = 20000;

            ICommandGroup lastGroup = null;
            int ordLastInsertedCmd = 0;

            // take all commands
            foreach (ICommandBase cmd in commands)
            {
                // Only executable commands with an icon get a button.
                if (!(cmd is ICommand || cmd is ICommandBatchCallable))
                {
                    continue;
                }

                if (cmd.OptionalIcon == null)
                {
                    continue;
                }

                // create segments that are separated by spaces...
                bool beginGroup
                    = lastGroup == null || lastGroup.Name != cmd.Group.Name;

                // do not show commands with different ordinals 
                //  in the same button group (HACK !!)
                //
                if (cmd.Ordinal - ordLastInsertedCmd > segmentSize)
                {
                    beginGroup = true;
                }

                // Updated only for commands that get a button, so skipped commands never split or
                // join groups.
                ordLastInsertedCmd = cmd.Ordinal;
                lastGroup = cmd.Group;

                // HACK !!! We still need to differentiate between batch and simple commands here, since
                //          since otherwise some things will not work (in particular, I have no idea what
                //          what its not casting to ICommandBatchCallable that makes delegation (i.e. calling
                //          of batch command) do something completely different from calling the simple command !!
                ICommand simpleCmd = cmd as ICommand;
                ICommandBatchCallable batchCmd = cmd as ICommandBatchCallable;
                CommandItemBase cmdItem;

                // ICommand wins when a command implements both interfaces.
                if (simpleCmd != null)
                {
                    cmdItem = new SimpleCommandItem(simpleCmd, _form);
                }
                else
                {
                    cmdItem = new BatchCommandItem(batchCmd, _form);
                }
                cmdItem.BeginGroup = beginGroup;

                _form.ToolBar.Items.Add(cmdItem);
            }
        }

        internal void RefreshState()
        {
            // Only re-evaluates Enabled. Added or removed commands need RebuildTooBar.
            foreach (ToolbarItemBase itemBase in _form.ToolBar.Items)
            {
                CommandItemBase cmdItem = itemBase as CommandItemBase;
                if (cmdItem != null)
                {
                    cmdItem.Refresh();
                }
            }
        }

        /// <summary>
        /// Button that runs its command through the main form. Enabled is evaluated on construction
        /// and on every Refresh.
        /// </summary>
        private abstract class CommandItemBase : ButtonItem
        {
            protected abstract void OnClick(object sender, EventArgs e);

            /// <param name="cmd">must not be null; Icon must not be null</param>
            /// <param name="form">must not be null</param>
            public CommandItemBase(ICommandBase cmd, MainForm form)
            {
                System.Diagnostics.Debug.Assert(cmd != null, "cmd != null");
                System.Diagnostics.Debug.Assert(cmd.OptionalIcon != null, "cmd.OptionalIcon != null");
                System.Diagnostics.Debug.Assert(form != null, "form != null");

                _cmd = cmd;
                _mainForm = form;

                ToolTipText = cmd.Tooltip;
                Icon = cmd.OptionalIcon;
                Activate += OnClick;

                Refresh();
            }

            public void Refresh()
            {
                Enabled = _cmd.Enabled(_mainForm);
            }

            protected ICommandBase _cmd;
            protected MainForm _mainForm;
        }

        private class SimpleCommandItem : CommandItemBase
        {
            /// <summary>
            /// ctor
            /// </summary>
            /// <param name="cmd">must not be null</param>
            /// <param name="form">must not be null</param>
            public SimpleCommandItem(ICommand cmd, MainForm form)
                : base(cmd, form)
            {
            }

            protected override void OnClick(object sender, EventArgs e)
            {
                // The cast holds because this item is only built from an ICommand.
                _mainForm.ExecuteCommand((ICommand)_cmd);
            }
        }

        private class BatchCommandItem : CommandItemBase
        {
            public BatchCommandItem(ICommandBatchCallable cmd, MainForm form)
                : base(cmd, form)
            {
            }

            protected override void OnClick(object sender, EventArgs e)
            {
                _mainForm.ExecuteCommand((ICommandBatchCallable)_cmd);
            }
        }
    }
}
