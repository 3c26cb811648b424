using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.UnitConversionEditor.ConversionTable;
using PELTELOR.ElreVia.UnitConversionObject;

namespace PELTELOR.ElreVia.UnitConversionEditor
{
    /// <summary>
    /// The editor of a unit-conversion object: the table of its conversions (name, type, setting,
    /// condition, condition value; the last row takes a new name) and, below it, the condition of the
    /// selected conversion (the languages, or a variable and the value it is compared with) and the
    /// control of its type. Changes in the table and below it are stored in the object.
    /// </summary>
    public class UnitConversionEditor : UserControl, IEditorView, IEditor, IConversionTypeControlHost
    {
        private readonly TreeTableView _table = new TreeTableView { Dock = DockStyle.Fill };
        private readonly Panel _typePanel = new Panel { Dock = DockStyle.Bottom, Height = 120, AutoScroll = true };
        private readonly Panel _conditionPanel = new Panel { Dock = DockStyle.Bottom, Height = 30, Visible = false };
        private readonly Label _conditionLabel = new Label { Left = 8, Top = 8, Width = 120 };
        private readonly TextBox _conditionBase = new TextBox { Name = "ConditionBase", Left = 132, Top = 5, Width = 150 };
        private readonly Label _conditionEquals = new Label { Text = "=", Left = 288, Top = 8, Width = 16 };
        private readonly TextBox _conditionValue = new TextBox { Name = "ConditionValue", Left = 306, Top = 5, Width = 150 };
        private bool _bLoadingCondition;
        private ConversionTableModel _model;
        private IConversionTypeFactory[] _factories;
        private Control _typeControl;
        private string _stTypeControlConversion;

        public UnitConversionEditor()
        {
            Controls.Add(_table);
            Controls.Add(_conditionPanel);
            Controls.Add(_typePanel);
            _conditionPanel.Controls.AddRange(new Control[] { _conditionLabel, _conditionBase, _conditionEquals, _conditionValue });
            _conditionBase.TextChanged += (s, e) => StoreCondition();
            _conditionValue.TextChanged += (s, e) => StoreCondition();
            _table.SelectionChanged += (s, e) => ShowTypeControl();
        }

        #region IEditorView, IEditor

        public IEditor Editor => this;

        public Control Control => this;

        public string Caption => APEnvironment.ObjectMgr.GetMetaObjectStub(ProjectHandle, ObjectGuid).Name;

        public int ProjectHandle { get; private set; }

        public Guid ObjectGuid { get; private set; }

        public void SetObject(int nProjectHandle, Guid objectGuid)
        {
            ProjectHandle = nProjectHandle;
            ObjectGuid = objectGuid;
            Reload();
        }

        public void Reload()
        {
            if (_model != null)
            {
                _model.ConversionAdded -= OnConversionAdded;
                _model.ConversionChanged -= OnConversionChanged;
                _model.ConversionDeleted -= OnConversionDeleted;
            }
            _model = new ConversionTableModel(this);
            _model.Initialize();
            _model.ConversionAdded += OnConversionAdded;
            _model.ConversionChanged += OnConversionChanged;
            _model.ConversionDeleted += OnConversionDeleted;
            _table.Model = _model;
            ShowTypeControl();
        }

        public void Save(bool bCommit)
        {
            IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToModify(ProjectHandle, ObjectGuid);
            APEnvironment.ObjectMgr.SetObject(mo, bCommit, null);
        }

        #endregion

        #region The object and the conversion types

        /// <summary>The edited object, to read it or (bToModify) to change it.</summary>
        public IUnitConversionObject GetConversionObject(bool bToModify)
        {
            IMetaObject mo = bToModify ? APEnvironment.ObjectMgr.GetObjectToModify(ProjectHandle, ObjectGuid)
                : APEnvironment.ObjectMgr.GetObjectToRead(ProjectHandle, ObjectGuid);
            return mo.Object as IUnitConversionObject;
        }

        /// <summary>The factories of the loaded conversion types, in the order of their index.</summary>
        public IConversionTypeFactory[] AllConversionTypeFactories()
        {
            if (_factories == null)
            {
                ComponentManager cm = ComponentManager.Singleton;
                _factories = cm.GetTypeGuids(typeof(IConversionTypeFactory)).Select(g => cm.CreateInstance<IConversionTypeFactory>(g))
                    .OrderBy(f => f.Index).ToArray();
            }
            return _factories;
        }

        private IConversionTypeFactory FactoryByIndex(int nIndex) => AllConversionTypeFactories().FirstOrDefault(f => f.Index == nIndex);

        /// <summary>The index of the factory that makes conversion types of this kind; -1 for none.</summary>
        public int GetIndexByConversionType(IConversionType type)
        {
            if (type == null)
                return -1;
            IConversionTypeFactory factory = AllConversionTypeFactories().FirstOrDefault(f => f.CreateConversionType().GetType() == type.GetType());
            return factory == null ? -1 : factory.Index;
        }

        /// <summary>A new conversion type of the factory with this index; null for none.</summary>
        public IConversionType GetConversionTypeByIndex(int nIndex) => FactoryByIndex(nIndex)?.CreateConversionType();

        public Icon GetIconByIndex(int nIndex) => FactoryByIndex(nIndex)?.SmallIcon;

        public string GetTypeNameByIndex(int nIndex) => FactoryByIndex(nIndex)?.Name;

        #endregion

        #region The table

        /// <summary>The selected rows of the table.</summary>
        public ConversionTableNode[] SelectedNodes =>
            _table.SelectedNodes.Select(n => _table.GetModelNode(n)).OfType<ConversionTableNode>().ToArray();

        /// <summary>Selects the row of the conversion (as a click does).</summary>
        public void SelectConversion(string stName)
        {
            _table.DeselectAll();
            ConversionTableNode node = _model.FindNodeByName(stName);
            if (node != null)
                _table.GetViewNode(node).Selected = true;
            ShowTypeControl();
        }

        /// <summary>The control of the selected conversion's type (null when no conversion with a type is selected).</summary>
        public Control TypeControl => _typeControl;

        /// <summary>A named row: the object gets a new conversion of that name (with a new id).</summary>
        private void OnConversionAdded(ConversionTableNode node)
        {
            IUnitConversionBase entry = node.Conversion;
            IUnitConversionObject obj = GetConversionObject(true);
            IUnitConversionBase added = obj.AddConversion(obj.CreateConversion(entry.ConversionName, entry.ConversionType,
                entry.ConversionSetting, entry.ConversionCondition, entry.ConditionValue));
            Save(true);
            _model.RefreshConversion(added);
        }

        /// <summary>A row renamed (stOldName not empty) or its type or condition changed: so is its conversion.</summary>
        private void OnConversionChanged(ConversionTableNode node, string stOldName)
        {
            IUnitConversionBase entry = node.Conversion;
            IUnitConversionBase conversion = GetConversionObject(true).GetConversion(string.IsNullOrEmpty(stOldName) ? entry.ConversionName : stOldName);
            if (conversion == null)
                return;
            conversion.ConversionName = entry.ConversionName;
            conversion.ConversionType = entry.ConversionType;
            conversion.ConversionSetting = entry.ConversionSetting;
            conversion.ConversionCondition = entry.ConversionCondition;
            conversion.ConditionValue = entry.ConditionValue;
            Save(true);
            if (ConversionEqualNodeSelection(conversion))
            {
                _stTypeControlConversion = null;
                ShowTypeControl();
            }
        }

        /// <summary>A row whose name was cleared: its conversion is removed, and so is the row.</summary>
        private void OnConversionDeleted(ConversionTableNode node)
        {
            string stName = node.Conversion.ConversionName;
            GetConversionObject(true).RemoveConversion(stName);
            Save(true);
            _model.RemoveConversion(stName);
            ShowTypeControl();
        }

        /// <summary>Shows the row of the conversion as the object holds it.</summary>
        internal void RefreshNode(IUnitConversionBase conversion)
        {
            _model.RefreshConversion(conversion);
        }

        /// <summary>Whether the conversion is the one of the selected row.</summary>
        internal bool ConversionEqualNodeSelection(IUnitConversionBase conversion)
        {
            ConversionTableNode[] selection = SelectedNodes;
            return selection.Length > 0 && selection[0].Conversion.ConversionName == conversion.ConversionName;
        }

        /// <summary>Shows the values of the conversion's type in the type control.</summary>
        internal void ReloadTypeControlValues(IUnitConversionBase conversion)
        {
            if (_typeControl != null && conversion.ConversionType != null)
                conversion.ConversionType.Update(_typeControl, conversion.ConversionType);
        }

        /// <summary>Shows the control of the selected conversion's type, loaded with its values.</summary>
        private void ShowTypeControl()
        {
            ConversionTableNode[] selection = SelectedNodes;
            IUnitConversionBase conversion = selection.Length == 0 || selection[0].IsEmpty ? null
                : GetConversionObject(false).GetConversion(selection[0].Conversion.ConversionName);
            ShowCondition(conversion);
            string stName = conversion?.ConversionType == null ? null : conversion.ConversionName;
            if (stName != null && stName == _stTypeControlConversion)
                return;
            _typePanel.Controls.Clear();
            _typeControl?.Dispose();
            _typeControl = null;
            _stTypeControlConversion = stName;
            if (stName == null)
                return;
            _typeControl = conversion.ConversionType.CreateControl(this);
            _typePanel.Controls.Add(_typeControl);
            Guid owner = APEnvironment.ObjectMgr.GetMetaObjectStub(ProjectHandle, ObjectGuid).ParentObjectGuid;
            conversion.ConversionType.Load(_typeControl, ProjectHandle, owner, conversion);
        }

        /// <summary>
        /// Shows the condition of the conversion: the languages ("de; en") of a language condition,
        /// or the variable and its value ("bMetric==TRUE") of a variable condition; nothing else.
        /// </summary>
        private void ShowCondition(IUnitConversionBase conversion)
        {
            // A type with conditions of its own (switchable) keeps them in its entries.
            ConversionCondition condition = conversion == null || conversion.ConversionType is IConversionTypeUsesConditionSetting
                ? ConversionCondition.ConversionAlways : conversion.ConversionCondition;
            _conditionPanel.Visible = condition != ConversionCondition.ConversionAlways;
            _conditionEquals.Visible = _conditionValue.Visible = condition == ConversionCondition.Variable;
            _conditionLabel.Text = condition == ConversionCondition.Variable ? Strings.ConditionVariable + ":" : Strings.ConditionLanguage + ":";
            string stValue = conversion?.ConditionValue ?? string.Empty;
            int nEquals = stValue.IndexOf("==", StringComparison.Ordinal);
            _bLoadingCondition = true;
            _conditionBase.Text = condition == ConversionCondition.Variable && nEquals >= 0 ? stValue.Substring(0, nEquals) : stValue;
            _conditionValue.Text = condition == ConversionCondition.Variable && nEquals >= 0 ? stValue.Substring(nEquals + 2) : string.Empty;
            _bLoadingCondition = false;
        }

        /// <summary>Stores the condition typed below the table in the selected conversion.</summary>
        private void StoreCondition()
        {
            ConversionTableNode[] selection = SelectedNodes;
            if (_bLoadingCondition || selection.Length == 0 || selection[0].IsEmpty)
                return;
            IUnitConversionBase conversion = GetConversionObject(true).GetConversion(selection[0].Conversion.ConversionName);
            if (conversion == null)
                return;
            conversion.ConditionValue = conversion.ConversionCondition == ConversionCondition.Variable
                ? _conditionBase.Text + "==" + _conditionValue.Text : _conditionBase.Text;
            Save(true);
            RefreshNode(conversion);
        }

        #endregion

        #region IConversionTypeControlHost

        /// <summary>Does the change of a type control and stores the object.</summary>
        public void ExecuteUndoAction(IUndoableAction action)
        {
            action.Redo();
            Save(true);
        }

        #endregion
    }
}
