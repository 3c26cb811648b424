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
    /// condition, condition value; the last row takes a new name) and, below it, the control of the
    /// selected conversion's type. Changes in the table and in the control are stored in the object.
    /// </summary>
    public class UnitConversionEditor : UserControl, IEditorView, IEditor, IConversionTypeControlHost
    {
        private readonly TreeTableView _table = new TreeTableView { Dock = DockStyle.Fill };
        private readonly Panel _typePanel = new Panel { Dock = DockStyle.Bottom, Height = 120, AutoScroll = true };
        private ConversionTableModel _model;
        private IConversionTypeFactory[] _factories;
        private Control _typeControl;
        private string _stTypeControlConversion;

        public UnitConversionEditor()
        {
            Controls.Add(_table);
            Controls.Add(_typePanel);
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
