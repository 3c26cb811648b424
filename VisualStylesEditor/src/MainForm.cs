/*
 * Hosts the editor: a toolbar built from a fixed list of commands, a grid of the current style's
 * entries and a status label. Every command goes through Run, which clears the status, catches any
 * exception into it, and redraws the grid, title and toolbar state. That redraw reads Style and
 * FileName, the only state commands change. Grid edits flow the other way through ApplyGrid, which
 * rebuilds all entries at once and rejects the whole edit if any row is invalid. _bFilling keeps
 * the redraw itself from being written back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.VisualStyles;
using PELTELOR.VisualStylesEditor.Commands;
using ToolBar = TD.SandBar.ToolBar;

namespace PELTELOR.VisualStylesEditor
{
    /// <summary>
    /// The editor's main window: the toolbar of its commands and the entries of the style being
    /// edited (key, type, value), edited in place. The style files named on the command line are
    /// opened at start.
    /// </summary>
    public class MainForm : Form
    {
        private readonly ToolBarHelper _toolBarHelper;
        private readonly List<ICommandBase> _commands;
        private readonly DataGridView _grid = new DataGridView();
        private readonly Label _status = new Label();
        /// <summary>
        /// True only while ShowStyle refills the grid, so ApplyGrid ignores grid changes made by
        /// the redraw and takes only the user's edits.
        /// </summary>
        private bool _bFilling;

        public MainForm()
        {
            Size = new Size(640, 420);
            ToolBar = new ToolBar { Dock = DockStyle.Top };
            _grid.Dock = DockStyle.Fill;
            // No blank new row: entries are added only by commands, and ApplyGrid turns every grid
            // row into an entry.
            _grid.AllowUserToAddRows = false;
            _grid.Columns.Add("Key", "Key");
            _grid.Columns.Add("Type", "Type");
            _grid.Columns.Add("Value", "Value");
            _grid.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Every committed cell edit rebuilds the style's entries from the whole grid.
            _grid.CellValueChanged += (s, e) => ApplyGrid();
            _status.Dock = DockStyle.Bottom;
            Controls.Add(_grid);
            Controls.Add(_status);
            Controls.Add(ToolBar);
            _commands = new List<ICommandBase>
            {
                new FileNewCommand(), new FileOpenCommand(), new FileSaveCommand(), new FileSaveAndInstallCommand(),
                new StyleCreateSiblingEntryCommand()
            };
            // Ordinals set the toolbar order: the File commands 10000 to 10003 come before the
            // Styles command at 30001.
            _commands.Sort((a, b) => a.Ordinal.CompareTo(b.Ordinal));
            _toolBarHelper = new ToolBarHelper(this);
            _toolBarHelper.RebuildTooBar(_commands);
            // Shows the empty state: no style yet, so an empty grid and the bare title.
            ShowStyle();
        }

        public ToolBar ToolBar { get; }

        /// <summary>
        /// Looked up from the component manager on every access rather than kept in a field.
        /// </summary>
        public IVisualizationStylesRepository Repository =>
            (IVisualizationStylesRepository)ComponentManager.Singleton.GetSystemInstance(typeof(IVisualizationStylesRepository).FullName);

        /// <summary>The style being edited; null before one is opened or made.</summary>
        public VisualizationStyle Style { get; private set; }

        /// <summary>The file of the style; null while it was never saved.</summary>
        public string FileName { get; private set; }

        /// <summary>The message of the last command that failed or of the last wrong entry, else empty.</summary>
        public string StatusText => _status.Text;

        /// <summary>
        /// Only stores the two values; the grid and title change when Run calls ShowStyle after the
        /// command.
        /// </summary>
        public void SetStyle(VisualizationStyle style, string stFileName)
        {
            Style = style;
            FileName = stFileName;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Files named on the command line open one after another. A failing file only sets the
            // status, so later files still open, and the last one that succeeds is the one shown.
            FileOpenCommand open = _commands.OfType<FileOpenCommand>().First();
            foreach (string stFile in new CommandLine().Subjects)
                ExecuteCommand(open, stFile);
        }

        public void ExecuteCommand(ICommand cmd)
        {
            Run(() => cmd.Execute(this));
        }

        public void ExecuteCommand(ICommandBatchCallable cmd, params string[] arguments)
        {
            Run(() => cmd.ExecuteBatch(this, arguments));
        }

        private void Run(Action action)
        {
            // Clearing first makes the status show only this command's failure.
            _status.Text = string.Empty;
            try
            {
                action();
            }
            catch (Exception e)
            {
                _status.Text = e.Message;
            }
            // This runs even after an exception, so the display always matches Style and FileName.
            ShowStyle();
        }

        private void ShowStyle()
        {
            _bFilling = true;
            _grid.Rows.Clear();
            if (Style != null)
                foreach (IVisualizationStyleEntry entry in Style.StyleEntries)
                    _grid.Rows.Add(entry.Key, entry.Type.ToString(), entry.Value is Color ? ColorTranslator.ToHtml((Color)entry.Value) : Convert.ToString(entry.Value));
            _bFilling = false;
            // For an unsaved style whose DisplayName is Ocean, the title reads the editor name,
            // then " - Ocean [", the Untitled text and "]".
            Text = Properties.Resources.VisualStylesEditor + (Style == null ? string.Empty
                : " - " + Style.DisplayName + " [" + (FileName ?? Properties.Resources.Untitled) + "]");
            // Refreshing here lets Enabled checks, such as Save and Install's, see the new Style
            // and FileName.
            _toolBarHelper.RefreshState();
            ToolBar.Invalidate();
        }

        /// <summary>Takes the edited rows as the style's entries; a wrong row leaves the style as it was.</summary>
        private void ApplyGrid()
        {
            if (_bFilling || Style == null)
                return;
            // Rows are applied to a new style first, so an invalid row cannot leave the edited
            // style half-changed.
            VisualizationStyle edited = new VisualizationStyle(Style.Company, Style.Name, Style.Version);
            try
            {
                foreach (DataGridViewRow row in _grid.Rows)
                {
                    VisualizationStyleEntryType type;
                    string stType = Convert.ToString(row.Cells[1].Value);
                    // The type cell must hold an enum name as ShowStyle wrote it; this overload of
                    // Enum.TryParse is case-sensitive, and numeric text also parses.
                    if (!Enum.TryParse(stType, out type))
                        throw new VisualStylesInvalidStyleDefinitionRepositoryException("Unknown type '" + stType + "'.");
                    // Attributes follow the row by position: row i keeps the attributes of the
                    // current i-th entry even if its key was renamed, and rows past the last entry
                    // pass null.
                    IVisualizationStyleEntry old = row.Index < Style.StyleEntries.Count ? Style.StyleEntries.ElementAt(row.Index) : null;
                    edited.SetEntry(Convert.ToString(row.Cells[0].Value), type, Convert.ToString(row.Cells[2].Value), Style.AttributesOf(old));
                }
            }
            catch (VisualStylesException e)
            {
                // The grid is redrawn from the unchanged style later, through BeginInvoke, because
                // the grid is still inside its cell-change event; before the handle exists there
                // is nothing to post to.
                if (IsHandleCreated)
                    BeginInvoke(new Action(ShowStyle));
                _status.Text = e.Message;
                return;
            }
            // Entries are replaced inside the existing collection, so Style stays the same object
            // with its name, company and version.
            Style.StyleEntries.Clear();
            foreach (IVisualizationStyleEntry entry in edited.StyleEntries)
                Style.StyleEntries.Add(entry);
            _status.Text = string.Empty;
        }
    }
}
