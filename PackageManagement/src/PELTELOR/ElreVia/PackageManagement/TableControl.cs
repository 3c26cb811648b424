/*
 * Edits an ITable as a grid of Id/Value pairs for one culture at a time, where the culture is
 * picked in a combo box. The neutral culture owns the Ids: only there can rows be added, Ids
 * edited or whole entries removed. Every other culture shows all Ids read-only, and any Id it
 * lacks appears with an empty value. Edits live in a BindingList of TableEntry items until
 * SaveChanges writes them back to the table. SaveChanges runs when the language list is opened, a
 * language is added, a click lands on empty grid space, or the designer view raises
 * StringTableShown. For a FileTable, values are file paths, and Id renames and file picks also
 * move or copy folders under the localized files path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using System.IO;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.Core.Devices;

namespace PELTELOR.ElreVia.PackageManagement
{
    internal class TableControl<T> : UserControl where T : ITable
    {
        private T _table;
        private IView _view;
        /// <summary>
        /// Selects the kind of Value column InitColumns builds. Button mode also changes what
        /// CreateNewTableEntry puts in a new row and turns on file picking in
        /// OnLvTranslationsCellContentClick.
        /// </summary>
        private DataGridViewValueColumnTypes _columtype;
        private IContainer components;
        private ComboBox _cboLanguage;
        private Button _btnAddLanguage;
        private Button _btnDeleteLanguage;
        private ContextMenuStrip _cmTranslations;
        private ToolStripMenuItem addValueToolStripMenuItem;
        private ToolStripMenuItem deleteValueToolStripMenuItem;
        private DataGridView _lvTranslations;
        /// <summary>
        /// _bList holds the rows for the selected culture only. _bs wraps _bList and is the grid's
        /// data source, so adding and removing rows goes through _bs.
        /// </summary>
        private BindingList<TableEntry> _bList = new BindingList<TableEntry>();
        private BindingSource _bs = new BindingSource();

        /// <summary>
        /// InitializeComponent must run before InitTable, because InitTable wires grid events and
        /// fills the combo box. _bs must point at _bList first: selecting the neutral culture
        /// raises SelectedValueChanged, which fills and binds the grid.
        /// </summary>
        internal TableControl(T table, IView view, DataGridViewValueColumnTypes columntype)
        {
            _table = table;
            if (_table != null)
            {
                _table.ItemChanged += new ItemChangedEventHandler(OnItemChanged);
            }
            _view = view;
            _columtype = columntype;
            InitializeComponent();

            _bs.DataSource = _bList;
            this._cmTranslations.Font = new System.Drawing.Font("Tahoma", 8.25F);
            InitTable();
        }

        /// <summary>
        /// Reloads the grid from the table for the selected culture whenever the table reports a
        /// change. Any unsaved edits in the grid are replaced.
        /// </summary>
        private void OnItemChanged(object sender, EventArgs e)
        {
            FillDataGridView(_cboLanguage.SelectedItem);
        }

        /// <summary>
        /// Selecting the neutral culture in SetLanguageDataSource triggers the first
        /// FillDataGridView.
        /// </summary>
        private void InitTable()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            this._lvTranslations.DataError += new DataGridViewDataErrorEventHandler(_lvTranslations_DataError);
            this._lvTranslations.SizeChanged += new EventHandler(OnTranslationsSizeChanged);
            this._bList.AddingNew += new AddingNewEventHandler(OnBindingListAddingNew);

            SetLanguageDataSource(_table.GetDefinedLanguages(), false);

            if (_view is PackageDesignerView)
            {
                ((PackageDesignerView)_view).StringTableShown += new PackageDesignerView.StringTableShownEventHandler(OnStringTableShown);
            }
        }

        private void OnStringTableShown(object sender, EventArgs e)
        {
            this.SaveChanges();
        }

        /// <summary>
        /// True for every culture except the one whose DisplayName is "neutral". With no
        /// ValueMember set, SelectedValue is the CultureInfo item itself.
        /// </summary>
        private bool IsPlaceholderReadOnly
        {
            get
            {
                return !((CultureInfo)_cboLanguage.SelectedValue).DisplayName.Equals("neutral", StringComparison.OrdinalIgnoreCase);
            }
        }

        internal T Table
        {
            get
            {
                return _table;
            }
        }

        /// <summary>
        /// Keeps the Id column at half the grid width as the grid resizes. The Value column takes
        /// the rest in Fill mode.
        /// </summary>
        private void OnTranslationsSizeChanged(object sender, EventArgs e)
        {
            _lvTranslations.Columns[0].Width = _lvTranslations.Width / 2;
        }

        /// <summary>
        /// When the grid shows as many rows as _bs holds, the last item in _bs is removed before
        /// the new entry is supplied. The new entry always comes from CreateNewTableEntry rather
        /// than the parameterless constructor.
        /// </summary>
        private void OnBindingListAddingNew(object sender, AddingNewEventArgs e)
        {
            if (_lvTranslations.Rows.Count == _bs.Count)
            {
                _bs.RemoveAt(_bs.Count - 1);
            }
            e.NewObject = CreateNewTableEntry();
        }

        /// <summary>
        /// An attached handler stops the grid from showing its default error dialog for binding or
        /// formatting errors, so such errors are ignored.
        /// </summary>
        void _lvTranslations_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void OnLanguageSelectedValueChanged(object sender, EventArgs e)
        {
            FillDataGridView(_cboLanguage.SelectedItem);
        }

        /// <summary>
        /// selectedLanguage can be null while the combo box data source is being replaced, and then
        /// the grid is left unchanged. Example: the table has Ids a, b and c, and German defines
        /// only a. The German view then lists a with its text and b and c with empty values, sorted
        /// by key.
        /// </summary>
        private void FillDataGridView(object selectedLanguage)
        {
            CultureInfo currentCulture = (CultureInfo)selectedLanguage;
            if (currentCulture != null)
            {
                Dictionary<string, string> stringTable = _table.GetStringByCulture(currentCulture);
                if (IsPlaceholderReadOnly)
                {
                    // Only cultures other than neutral are padded with missing Ids. The padding
                    // goes into the dictionary the table returned.
                    List<string> placholderstofill = _table.GetIdList().ToList().Where(p => !stringTable.Any(x => x.Key == p)).ToList();
                    placholderstofill.ForEach(u => stringTable.Add(u, string.Empty));
                }

                _btnDeleteLanguage.Enabled = IsPlaceholderReadOnly;
                _bList.Clear();
                foreach (KeyValuePair<string, string> keyValue in stringTable.OrderBy(p => p.Key))
                {
                    TableEntry item = new TableEntry(keyValue.Key, keyValue.Value);

                    if (typeof(T) == typeof(FileTable))
                    {
                        item.IdChanged += new EventHandler(OnTableEntryIdChanged);
                    }

                    _bList.Add(item);
                }

                // Rebinding can auto-generate columns, so InitColumns then replaces them with the
                // fixed Id and Value columns.
                _lvTranslations.DataSource = _bs;

                InitColumns();

                // The grid's new row appears only for the neutral culture, because Ids are defined
                // there.
                this._lvTranslations.AllowUserToAddRows = !IsPlaceholderReadOnly;
                this._lvTranslations.ClearSelection();
            }
        }

        /// <summary>
        /// Builds two columns bound to the TableEntry properties Id and Value. The Id column is
        /// read-only outside the neutral culture. With UseColumnTextForButtonValue off, a button
        /// cell shows the entry's Value, not the column text "...".
        /// </summary>
        private void InitColumns()
        {
            if (_lvTranslations.Columns.Count > 0)
                _lvTranslations.Columns.Clear();

            DataGridViewTextBoxColumn clNeutral = new DataGridViewTextBoxColumn();
            clNeutral.Name = "Id";
            clNeutral.ReadOnly = IsPlaceholderReadOnly;
            clNeutral.HeaderText = Properties.Resources.StringTableIdColumnText;
            clNeutral.DataPropertyName = "Id";
            clNeutral.Width = _lvTranslations.Width / 2;
            _lvTranslations.Columns.Add(clNeutral);

            switch (_columtype)
            {
                case DataGridViewValueColumnTypes.Button:
                    DataGridViewCellStyle style = new DataGridViewCellStyle();
                    style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    DataGridViewButtonColumn bColumn = new DataGridViewButtonColumn();
                    bColumn.DefaultCellStyle = style;
                    bColumn.UseColumnTextForButtonValue = false;
                    bColumn.Text = "...";
                    bColumn.Name = "Value";
                    bColumn.DataPropertyName = "Value";
                    bColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    bColumn.HeaderText = Properties.Resources.ValueColumnText;

                    _lvTranslations.Columns.Add(bColumn);
                    break;
                default:
                    DataGridViewTextBoxColumn valueColumn = new DataGridViewTextBoxColumn();
                    valueColumn.Name = "Value";
                    valueColumn.DataPropertyName = "Value";
                    valueColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    valueColumn.HeaderText = Properties.Resources.ValueColumnText;
                    _lvTranslations.Columns.Add(valueColumn);
                    break;
            }
        }

        /// <summary>
        /// Passes every Id in the grid to Manager.CheckDuplicateStringId. The duplicate key it
        /// reports is shown as an error only when it is non-empty. The return value is the check
        /// result either way.
        /// </summary>
        private bool CheckDuplicates()
        {
            bool containsDuplicate = false;
            List<TableEntry> items = _bList.ToList();
            string strDupKey = null;
            containsDuplicate = Manager.CheckDuplicateStringId(items.Select(p => p.Id).ToList(), out strDupKey);
            if (containsDuplicate && !string.IsNullOrEmpty(strDupKey))
            {
                SystemInstances.Engine.MessageService.Error(strDupKey);
            }
            return containsDuplicate;
        }

        /// <summary>
        /// Adding is offered only for the neutral culture. Deleting is offered only when rows are
        /// selected.
        /// </summary>
        private void OnContextMenuTranslationsOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            addValueToolStripMenuItem.Enabled = !IsPlaceholderReadOnly;
            deleteValueToolStripMenuItem.Enabled = _lvTranslations.SelectedRows.Count > 0;
        }

        private void OnAddValueToolStripMenuItemClick(object sender, EventArgs e)
        {
            this._bs.AddNew();
        }

        /// <summary>
        /// Button mode starts the value as "...", which the FileTable handlers treat as no file
        /// chosen. Only in this branch does a FileTable entry get the IdChanged handler.
        /// </summary>
        private TableEntry CreateNewTableEntry()
        {
            if (_columtype == DataGridViewValueColumnTypes.Button)
            {
                TableEntry newEntry = new TableEntry(Properties.Resources.StringTableNewPlaceholder, "...");
                if (typeof(T) == typeof(FileTable))
                {
                    newEntry.IdChanged += new EventHandler(OnTableEntryIdChanged);
                }
                return newEntry;
            }
            else
                return new TableEntry(Properties.Resources.StringTableNewPlaceholder, Properties.Resources.StringTableNewValue);
        }

        /// <summary>
        /// Runs only while attached in OnTableEntryValueChanged's caller,
        /// OnLvTranslationsCellContentClick, so typed edits don't copy files. It makes a folder for
        /// the entry's Id and copies the chosen file into it for the selected culture. It then
        /// stores the copy's path, relative to the package base directory when the returned path is
        /// rooted. Assigning Value raises ValueChanged again while this handler is still attached.
        /// </summary>
        void OnTableEntryValueChanged(object sender, EventArgs e)
        {
            if (sender is TableEntry && !string.IsNullOrEmpty(((TableEntry)sender).Value))
            {
                string dir = DirectoryOperation.CreateLocalizedFilesDirectory(((TableEntry)sender).Id);
                if (!string.IsNullOrEmpty(dir) && ((TableEntry)sender).Value.ToString() != "...")
                {
                    dir = DirectoryOperation.CopyLocalizedFile((CultureInfo)_cboLanguage.SelectedItem, dir, ((TableEntry)sender).Value);
                    if (((TableEntry)sender).Value != dir)
                    {
                        if (Path.IsPathRooted(dir))
                        {
                            ((TableEntry)sender).Value = DirectoryOperation.GetRelativePath(Manager.Package.BaseDirectory, dir);
                        }
                        else
                        {
                            ((TableEntry)sender).Value = dir;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites rooted paths in button cells as paths relative to the package base directory.
        /// The ValueChanged handler is detached during the write so the write doesn't start a file
        /// copy. After a bound entry is handled, it carries exactly one handler.
        /// </summary>
        private void UpDisplayValue()
        {
            for (int i = 0; i < this._lvTranslations.Rows.Count; i++)
            {
                bool isValueChanged = false;
                if (this._lvTranslations.Rows[i].Cells[Properties.Resources.ValueColumnText] is DataGridViewButtonCell)
                {
                    DataGridViewRow row = this._lvTranslations.Rows[i];

                    if ((TableEntry)row.DataBoundItem != null)
                    {
                        ((TableEntry)row.DataBoundItem).ValueChanged -= new EventHandler(OnTableEntryValueChanged);
                        isValueChanged = true;
                    }
                    DataGridViewButtonCell cell = (DataGridViewButtonCell)this._lvTranslations.Rows[i].Cells["Value"];
                    cell.UseColumnTextForButtonValue = false;

                    if (cell.Value != null && !string.IsNullOrEmpty(cell.Value.ToString()))
                    {
                        if (Path.IsPathRooted(cell.Value.ToString()))
                        {
                            cell.Value = DirectoryOperation.GetRelativePath(Manager.Package.BaseDirectory, cell.Value.ToString());
                        }
                    }
                    if (isValueChanged)
                    {
                        ((TableEntry)row.DataBoundItem).ValueChanged += new EventHandler(OnTableEntryValueChanged);
                    }
                }
            }
        }

        /// <summary>
        /// Only a FileTable entry that already has a file is handled. The entry's folder moves from
        /// the old Id to the new one, and every occurrence of the old Id in Value is replaced.
        /// Example: Id "img" renamed to "logo" turns "img/img.png" into "logo/logo.png". If a
        /// folder for the new Id exists, the Id is set back with the handler detached so the reset
        /// isn't handled again. After that, OldId holds the rejected name.
        /// </summary>
        void OnTableEntryIdChanged(object sender, EventArgs e)
        {
            if (typeof(T) == typeof(FileTable) && sender is TableEntry && ((TableEntry)sender).Value != "...")
            {
                string newPath = Path.Combine(DirectoryOperation.LocalizedFilesPath, ((TableEntry)sender).Id);
                string oldPath = Path.Combine(DirectoryOperation.LocalizedFilesPath, ((TableEntry)sender).OldId);
                if (!Directory.Exists(newPath))
                {
                    DirectoryOperation.MoveDirectory(oldPath, newPath);
                    ((TableEntry)sender).Value = ((TableEntry)sender).Value.Replace(((TableEntry)sender).OldId, ((TableEntry)sender).Id);
                }
                else
                {
                    ((TableEntry)sender).IdChanged -= new EventHandler(OnTableEntryIdChanged);
                    ((TableEntry)sender).Id = ((TableEntry)sender).OldId;
                    ((TableEntry)sender).IdChanged += new EventHandler(OnTableEntryIdChanged);
                }
            }
        }

        private void OnDeleteValueToolStripMenuItemClick(object sender, EventArgs e)
        {
            DeleteStringTableEntry(_lvTranslations.SelectedRows);
        }

        /// <summary>
        /// Outside the neutral culture, deleting only clears the translation, and the Id row stays
        /// because neutral owns it. In neutral, the entry is removed from the grid and deleted from
        /// the table with a null culture. Rows without a bound item, such as the grid's new row,
        /// are skipped.
        /// </summary>
        private void DeleteStringTableEntry(DataGridViewSelectedRowCollection items)
        {
            foreach (DataGridViewRow row in items)
            {
                TableEntry entry = (TableEntry)row.DataBoundItem;
                if (entry != null)
                {
                    if (IsPlaceholderReadOnly)
                    {
                        ((TableEntry)_bs[_bs.IndexOf(entry)]).Value = string.Empty;
                        this._lvTranslations.Invalidate();
                    }
                    else
                    {
                        this._bs.Remove(entry);
                        _table.DeleteString(entry.Id, ((CultureInfo)_cboLanguage.SelectedValue).DisplayName.Equals("neutral", StringComparison.OrdinalIgnoreCase) ? null : (CultureInfo)_cboLanguage.SelectedValue);
                    }
                    entry.IdChanged -= new EventHandler(OnTableEntryIdChanged);
                    entry.ValueChanged -= new EventHandler(OnTableEntryValueChanged);
                }
            }
        }

        /// <summary>
        /// Duplicate Ids block saving, so the grid keeps the conflicting entries. IntegralHeight is
        /// flipped twice, which leaves its value as it was. The language list is rebuilt only when
        /// the table's language count differs from the combo box item count.
        /// </summary>
        private void OnCboLanguageDropDown(object sender, EventArgs e)
        {
            bool bDupKeys = this.CheckDuplicates();

            if (bDupKeys)
            {
                this._cboLanguage.IntegralHeight = !this._cboLanguage.IntegralHeight;
                this._cboLanguage.IntegralHeight = !this._cboLanguage.IntegralHeight;
            }
            else
            {
                SaveChanges();
            }

            CultureInfo[] newLanguages = _table.GetDefinedLanguages();
            if (_cboLanguage.Items.Count != (newLanguages != null ? newLanguages.Length : 0))
            {
                SetLanguageDataSource(_table.GetDefinedLanguages(), true);
            }
        }

        /// <summary>
        /// Writes the current grid back to the table for the selected culture. A neutral value is
        /// stored both as the neutral string and as a localized string with a null culture. An
        /// empty value deletes the entry for that culture. For a FileTable, an empty Value combines
        /// to the base directory itself, which File.Exists reports as missing, so the entry is
        /// skipped. Afterwards, folders of Ids that are no longer in the table are removed.
        /// </summary>
        public void SaveChanges()
        {
            foreach (TableEntry item in _bList.ToList())
            {
                //Dont save entries that point to nonexisting files
                if (typeof(T) == typeof(FileTable) && !File.Exists(Path.Combine(Manager.Package.BaseDirectory, item.Value)))
                {
                    continue;
                }

                if (!string.IsNullOrEmpty(item.Value))
                {
                    if (!IsPlaceholderReadOnly)
                    {
                        _table.SetNeutralString(item.Id, item.Value);
                        _table.SetLocalizedString(item.Id, IsPlaceholderReadOnly ? (CultureInfo)_cboLanguage.SelectedValue : null, item.Value);
                    }
                    else
                    {
                        _table.SetLocalizedString(item.Id, IsPlaceholderReadOnly ? (CultureInfo)_cboLanguage.SelectedValue : null, item.Value);
                    }
                }
                else
                {
                    _table.DeleteString(item.Id, IsPlaceholderReadOnly ? (CultureInfo)_cboLanguage.SelectedValue : null);
                }
            }

            if (typeof(T) == typeof(FileTable))
            {
                DirectoryOperation.DeleteUnusedLocalizedFilesDirectories(_table.GetIdList());
            }
        }

        private void OnBtnDeleteLanguageClick(object sender, EventArgs e)
        {
            DeleteLanguage();
        }

        /// <summary>
        /// The button is enabled only outside the neutral culture, so neutral is never removed
        /// here. The rebuilt list is re-sorted and then selects neutral.
        /// </summary>
        private void DeleteLanguage()
        {
            CultureInfo culture = (CultureInfo)_cboLanguage.SelectedValue;
            _table.DeleteLanguage(culture);
            List<CultureInfo> langs = ((CultureInfo[])_cboLanguage.DataSource).ToList();
            langs.Remove(culture);
            SetLanguageDataSource(langs.ToArray(), true);

            if (typeof(T) == typeof(FileTable))
            {
                DeleteCultureFiles(culture);
            }
        }

        private void DeleteCultureFiles(CultureInfo culture)
        {
            DirectoryOperation.DeleteCultureFiles(_table.GetIdList(), culture, DirectoryOperation.LocalizedFilesPath);
        }

        /// <summary>
        /// Without bRefreshFromDatasource, an existing list keeps its order and new cultures from
        /// source are added at its end. Otherwise, source replaces the list sorted by DisplayName.
        /// The neutral culture is always selected afterwards, and First throws if source has no
        /// culture named "neutral". Clearing DataSource first can raise SelectedValueChanged with
        /// no item, which FillDataGridView ignores.
        /// </summary>
        private void SetLanguageDataSource(CultureInfo[] source, bool bRefreshFromDatasource)
        {
            List<CultureInfo> newLanguages = null;
            if (_cboLanguage.DataSource is CultureInfo[])
            {
                newLanguages = ((CultureInfo[])_cboLanguage.DataSource).ToList();
            }
            _cboLanguage.DataSource = null;

            if (newLanguages != null && !bRefreshFromDatasource)
            {
                newLanguages.AddRange(source.Except(newLanguages.ToList()));
                _cboLanguage.DataSource = newLanguages.ToArray();
            }
            else
            {
                this._cboLanguage.DataSource = source.ToList().OrderBy(p => p.DisplayName).ToArray();
            }
            _cboLanguage.DisplayMember = "DisplayName";
            _cboLanguage.SelectedItem = source.First(p => p.DisplayName.Equals("neutral", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Saves before the dialog, because selecting a culture reloads the grid and would drop
        /// unsaved edits. SetLanguageDataSource selects neutral, so the chosen culture is selected
        /// after it.
        /// </summary>
        private void OnBtnAddLanguageClick(object sender, EventArgs e)
        {
            this.SaveChanges();
            List<CultureInfo> languages = ((CultureInfo[])_cboLanguage.DataSource).ToList();
            using (CultureSelectionDialog dlg = new CultureSelectionDialog(languages))
            {
                if (dlg.ShowDialog(SystemInstances.FrameForm) == DialogResult.OK)
                {
                    languages.Add(dlg.SelectedCulture);
                    SetLanguageDataSource(languages.ToArray(), false);
                    _cboLanguage.SelectedItem = dlg.SelectedCulture;
                }
            }
        }

        /// <summary>
        /// A click on empty grid space clears the current cell, which ends any edit in progress,
        /// and then saves.
        /// </summary>
        private void OnLvTranslationsMouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = this._lvTranslations.HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.None)
            {
                this._lvTranslations.ClearSelection();
                this._lvTranslations.CurrentCell = null;
                this.SaveChanges();
            }
        }

        private void OnBtnAddLanguageMouseHover(object sender, EventArgs e)
        {
            TableControl<T>.SetToolTip((Button)sender, Properties.Resources.ButtonAddLanguageToolTipText);
        }

        private void OnBtnDeleteLanguageMouseHover(object sender, EventArgs e)
        {
            TableControl<T>.SetToolTip((Button)sender, Properties.Resources.ButtonDeleteLanguageToolTipText);
        }

        /// <summary>
        /// A new ToolTip is created on each hover.
        /// </summary>
        private static void SetToolTip(Control control, string text)
        {
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(control, text);
        }

        /// <summary>
        /// Handles clicks on the Value button, column index 1. The grid's new row has no bound
        /// entry, so its Id must be defined first. The ValueChanged handler is attached only around
        /// the cell write: the write pushes the chosen path into the bound entry, which runs the
        /// copy in OnTableEntryValueChanged.
        /// </summary>
        private void OnLvTranslationsCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1
           && e.RowIndex >= 0
           && _columtype == DataGridViewValueColumnTypes.Button)
            {
                DataGridViewRow row = this._lvTranslations.Rows[e.RowIndex];
                if ((TableEntry)row.DataBoundItem == null)
                {
                    SystemInstances.Engine.MessageService.Information(Properties.Resources.PleaseDefineThePlaceholderFirstText);
                    return;
                }

                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    if (openFileDialog.ShowDialog(SystemInstances.FrameForm) == DialogResult.OK
                     && !string.IsNullOrEmpty(openFileDialog.FileName))
                    {
                        ((TableEntry)row.DataBoundItem).ValueChanged += new EventHandler(OnTableEntryValueChanged);
                        ((DataGridViewButtonCell)this._lvTranslations.Rows[e.RowIndex].Cells[e.ColumnIndex]).UseColumnTextForButtonValue = false;
                        this._lvTranslations.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = openFileDialog.FileName;
                        ((TableEntry)row.DataBoundItem).ValueChanged -= new EventHandler(OnTableEntryValueChanged);
                    }
                }
            }
        }

        /// <summary>
        /// components owns the context menu, so disposing components also disposes the menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Opening the language list saves or checks for duplicates. Changing the selection reloads
        /// the grid. EditOnEnter starts editing a cell as soon as it is entered. The context menu
        /// gives add and delete for grid rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._cboLanguage = new System.Windows.Forms.ComboBox();
            this._btnAddLanguage = new System.Windows.Forms.Button();
            this._btnDeleteLanguage = new System.Windows.Forms.Button();
            this._cmTranslations = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._lvTranslations = new System.Windows.Forms.DataGridView();
            this._cmTranslations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._lvTranslations)).BeginInit();
            this.SuspendLayout();
            // 
            // _cboLanguage
            // 
            this._cboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboLanguage.Location = new System.Drawing.Point(3, 3);
            this._cboLanguage.Name = "_cboLanguage";
            this._cboLanguage.Size = new System.Drawing.Size(318, 21);
            this._cboLanguage.TabIndex = 0;
            this._cboLanguage.DropDown += new System.EventHandler(this.OnCboLanguageDropDown);
            this._cboLanguage.SelectedValueChanged += new System.EventHandler(this.OnLanguageSelectedValueChanged);
            // 
            // _btnAddLanguage
            // 
            this._btnAddLanguage.Image = Properties.Resources.GrantPermissionSmall;
            this._btnAddLanguage.Location = new System.Drawing.Point(328, 1);
            this._btnAddLanguage.Name = "_btnAddLanguage";
            this._btnAddLanguage.Size = new System.Drawing.Size(25, 23);
            this._btnAddLanguage.TabIndex = 2;
            this._btnAddLanguage.UseVisualStyleBackColor = true;
            this._btnAddLanguage.Click += new System.EventHandler(this.OnBtnAddLanguageClick);
            this._btnAddLanguage.MouseHover += new System.EventHandler(this.OnBtnAddLanguageMouseHover);
            // 
            // _btnDeleteLanguage
            // 
            this._btnDeleteLanguage.Image = Properties.Resources.Delete;
            this._btnDeleteLanguage.Location = new System.Drawing.Point(359, 1);
            this._btnDeleteLanguage.Name = "_btnDeleteLanguage";
            this._btnDeleteLanguage.Size = new System.Drawing.Size(25, 23);
            this._btnDeleteLanguage.TabIndex = 3;
            this._btnDeleteLanguage.UseVisualStyleBackColor = true;
            this._btnDeleteLanguage.Click += new System.EventHandler(this.OnBtnDeleteLanguageClick);
            this._btnDeleteLanguage.MouseHover += new System.EventHandler(this.OnBtnDeleteLanguageMouseHover);
            // 
            // _cmTranslations
            // 
            this._cmTranslations.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addValueToolStripMenuItem,
            this.deleteValueToolStripMenuItem});
            this._cmTranslations.Name = "contextMenuStrip1";
            this._cmTranslations.Size = new System.Drawing.Size(140, 48);
            this._cmTranslations.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuTranslationsOpening);
            // 
            // addValueToolStripMenuItem
            // 
            this.addValueToolStripMenuItem.Image = Properties.Resources.GrantPermissionSmall;
            this.addValueToolStripMenuItem.Name = "addValueToolStripMenuItem";
            this.addValueToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.addValueToolStripMenuItem.Text = Properties.Resources.ContextMenuAddText;
            this.addValueToolStripMenuItem.Click += new System.EventHandler(this.OnAddValueToolStripMenuItemClick);
            // 
            // deleteValueToolStripMenuItem
            // 
            this.deleteValueToolStripMenuItem.Image = Properties.Resources.Delete;
            this.deleteValueToolStripMenuItem.Name = "deleteValueToolStripMenuItem";
            this.deleteValueToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.deleteValueToolStripMenuItem.Text = Properties.Resources.ContextMenuDeleteText;
            this.deleteValueToolStripMenuItem.Click += new System.EventHandler(this.OnDeleteValueToolStripMenuItemClick);
            // 
            // _lvTranslations
            // 
            this._lvTranslations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lvTranslations.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._lvTranslations.ContextMenuStrip = this._cmTranslations;
            this._lvTranslations.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this._lvTranslations.Location = new System.Drawing.Point(3, 30);
            this._lvTranslations.Name = "_lvTranslations";
            this._lvTranslations.Size = new System.Drawing.Size(396, 395);
            this._lvTranslations.TabIndex = 4;
            this._lvTranslations.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnLvTranslationsCellContentClick);
            this._lvTranslations.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnLvTranslationsMouseDown);
            // 
            // TableControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._lvTranslations);
            this.Controls.Add(this._btnDeleteLanguage);
            this.Controls.Add(this._btnAddLanguage);
            this.Controls.Add(this._cboLanguage);
            this.Name = "TableControl";
            this.Size = new System.Drawing.Size(402, 428);
            this._cmTranslations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._lvTranslations)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One grid row. Ids and values are plain strings, and setting either raises its event even
        /// when the value is unchanged.
        /// </summary>
        private class TableEntry
        {
            private string _stId;
            private string _stOldId;
            private string _stValue;

            public event EventHandler IdChanged;
            public event EventHandler ValueChanged;

            public TableEntry()
            {

            }

            public TableEntry(string key, string value)
            {
                this._stId = key;
                this._stValue = value;
            }

            public string Id
            {
                get { return this._stId; }
                set
                {
                    // The previous Id is stored before IdChanged is raised, so handlers can read
                    // both names.
                    this._stOldId = this._stId;
                    this._stId = value;
                    if (this.IdChanged != null)
                        this.IdChanged(this, EventArgs.Empty);
                }
            }

            public string Value
            {
                get { return this._stValue; }
                set
                {
                    this._stValue = value;
                    if (this.ValueChanged != null)
                        this.ValueChanged(this, EventArgs.Empty);
                }
            }

            [Browsable(false)]
            public string OldId
            {
                get { return this._stOldId; }
            }
        }
    }
}
