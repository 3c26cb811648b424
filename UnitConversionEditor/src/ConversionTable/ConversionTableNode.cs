/*
 * Wraps one IUnitConversionBase and its type index as a flat row of the conversion table; it has
 * no children, and its parent is the model's Sentinel. SetValue writes edits into the wrapped
 * conversion and calls the model's Raise methods. The name column decides the path: a blank row
 * being named is an add, a cleared name is a delete, and any other change is a rename gated by the
 * refactoring check. The last language and variable condition values are kept apart, so switching
 * the condition column back restores an earlier value.
 */
using System;
using System.Drawing;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Refactoring;
using PELTELOR.ElreVia.Utilities;

using PELTELOR.ElreVia.UnitConversionObject;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTable
{
    public class ConversionTableNode : ITreeTableNode
    {
        // the reference to the model, controller etc.
        private ConversionTableModel _model;
        // the reference to the conversion
        private IUnitConversionBase _conversion = (IUnitConversionBase)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionBaseObject);
        // the reference to the IndexType
        private int _IndexType = -1;

        /// <summary>
        /// Remembered condition values per condition kind, filled from the conversion in Initialize
        /// and Update and read when the condition column changes.
        /// </summary>
        private string _CondLanguage = "";
        private string _CondVariable = "";

        /// <summary>
        /// Leaves the type index at -1.
        /// </summary>
        public ConversionTableNode(ConversionTableModel model, IUnitConversionBase Conversion)
        {
            Initialize(model, Conversion, -1);
        }

        public ConversionTableNode(ConversionTableModel model, IUnitConversionBase Conversion, int TypeIndex)
        {
            Initialize(model, Conversion, TypeIndex);
        }

        /// <summary>
        /// Stores the given conversion itself, not a clone, and caches its condition value in the
        /// slot matching its condition.
        /// </summary>
        private ConversionTableNode Initialize(ConversionTableModel model, IUnitConversionBase Conversion, int TypeIndex)
        {
            _model = model;
            _conversion = Conversion;
            _IndexType = TypeIndex;
            if (_conversion.ConversionCondition == ConversionCondition.Language)
                _CondLanguage = _conversion.ConditionValue;
            else if (_conversion.ConversionCondition == ConversionCondition.Variable)
                _CondVariable = _conversion.ConditionValue;
            return this;
        }

        /// <summary>
        /// Blank-row constructor: keeps the field initializer's conversion, which has no name, so
        /// IsEmpty is true. The other constructors replace that conversion.
        /// </summary>
        public ConversionTableNode(ConversionTableModel model)
        {
            _model = model;
        }

        //property for the record to the conversion
        public IUnitConversionBase Conversion
        {
            get
            {
                // Returns a new clone on each read, so changing the result does not touch this
                // row; edits go through SetValue, Update and the Update helpers. The setter stores
                // the reference as given.
                IUnitConversionBase NCopy = (IUnitConversionBase)((ICloneable)_conversion).Clone();
                return NCopy;
            }
            set { _conversion = value; }
        }

        public int IndexType
        {
            get { return _IndexType; }
            set { _IndexType = value; }
        }
        #region ITreeTableNode Members

        public int ChildCount
        {
            get { return 0; }
        }

        public bool HasChildren
        {
            get { return false; }
        }

        public ITreeTableNode Parent
        {
            get { return _model.Sentinel; }
        }

        public ITreeTableNode GetChild(int nIndex)
        {
            return null;
        }

        public int GetIndex(ITreeTableNode node)
        {
            return _model.Sentinel.GetIndex(node);
        }

        public object GetValue(int nColumnIndex)
        {
            Icon icon;
            string name;

            switch (nColumnIndex)
            {
                case 0:
                    if (string.IsNullOrEmpty(_conversion.ConversionName))
                        return string.Empty;
                    return _conversion.ConversionName;
                case 1:
                    // Unnamed or untyped rows show a combo item with all parts null. Otherwise the
                    // icon and name are looked up from the stored type index.
                    if (string.IsNullOrEmpty(_conversion.ConversionName) || _conversion.ConversionType == null)
                    {
                        return new IconComboBoxItem(null, null, null);
                    }
                    else
                    {
                        icon = _model.ParentEditor.GetIconByIndex(_IndexType);
                        name = _model.ParentEditor.GetTypeNameByIndex(_IndexType);
                        return new IconComboBoxItem(name, icon, _IndexType);
                    }
                case 2:
                    if (string.IsNullOrEmpty(_conversion.ConversionSetting))
                        return string.Empty;
                    return _conversion.ConversionSetting;
                case 3:
                    // Unnamed rows report -1, presumably no selection, and named rows report the
                    // condition enum as an int.
                    if (string.IsNullOrEmpty(_conversion.ConversionName))
                        return -1;
                    return (int)_conversion.ConversionCondition;
                case 4:
                    if (string.IsNullOrEmpty(_conversion.ConditionValue))
                        return string.Empty;
                     return _conversion.ConditionValue;
                default:
                    throw new ArgumentOutOfRangeException("nColumnIndex");
            }
        }

        public bool IsEditable(int nColumnIndex)
        {
            switch (nColumnIndex)
            {
                case 0: // name
                case 1: // type
                case 3: // Condition
                    return true;
                // Settings and condition value are not edited in the cell. They change through
                // SetValue cases 2 and 4 or UpdateConversionSetting.
                case 2: // settings
                case 4: //Condition Value
                    return false;
                default:
                    throw new ArgumentOutOfRangeException("nColumnIndex");

            }
        }

        public void SetValue(int nColumnIndex, object value)
        {
            string sNewName;
            int iNewIndex;
            switch (nColumnIndex)
            {
                case 0:
                    if (value == null)
                        throw new ArgumentNullException("value");
                    sNewName = (string)value;
                    // Read before the name is assigned, so the branch below reflects the row's
                    // state before the edit.
                    bool fIsEmpty = IsEmpty;
                    // Rejected names end the edit silently. For example, "" on a blank row with a
                    // null name is rejected, "Len" to "len" is accepted as a case change, and
                    // "Len" to "Mass" is rejected when another entry is named "mass".
                    if (ValidName(sNewName) == false)
                        return;

                    if (fIsEmpty)
                    {
                        _conversion.ConversionName = sNewName;
                        // The model raises ConversionAdded and appends a new blank row.
                        _model.RaiseConversionAdded(this);
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(sNewName))
                        {
                            // Only the deletion event is raised; the conversion keeps its old name
                            // here.
                            _model.RaiseConversionDeleted(this);
                        }
                        else
                        {
                            // Runs while the conversion still has the old name, which
                            // CheckRefactoring passes on as the rename source. Any result other
                            // than RefactoringDone leaves the name unchanged.
                            AutomaticRefactoringQueryResult rr = CheckRefactoring( sNewName );
                            switch( rr )
                            {
                                case AutomaticRefactoringQueryResult.RefactoringDone:
                                    {
                                        // The old name is captured before it is overwritten so
                                        // subscribers receive it.
                                        string oldName = _conversion.ConversionName;
                                        _conversion.ConversionName = sNewName;
                                        _model.RaiseConversionChanged(this, oldName); 
                                    }
                                    break;
                            }

                        }
                    }
                    break;
                case 1:
                    if (value == null)
                        return;
                    // The value is the factory Index carried by the combo item.
                    _IndexType = (int)value;
                    IConversionType old = _conversion.ConversionType;
                    _conversion.ConversionType = _model.ParentEditor.GetConversionTypeByIndex(_IndexType);
                    // A reference comparison. Only a real type change clears the condition value
                    // (for types implementing IConversionTypeUsesConditionSetting), resets the
                    // setting to the new type's TypeSettingsInfo text, and raises a change with an
                    // empty old name.
                    if (old != _conversion.ConversionType)
                    {
                        if (_conversion.ConversionType is IConversionTypeUsesConditionSetting)
                            _conversion.ConditionValue = string.Empty;
                        _conversion.ConversionSetting = _conversion.ConversionType.TypeSettingsInfo();
                        _model.RaiseConversionChanged(this, "");
                    }
                    break;
                case 2:
                    // Only the view is refreshed; no conversion event is raised.
                    _conversion.ConversionSetting = (string)value;
                    _model.RaiseChangedForView(this);
                    break;
                case 3:
                    if (value == null)
                        throw new ArgumentNullException("value");
                    ConversionCondition oldCondition = _conversion.ConversionCondition;
                    Int32 newCondition = (int)value;
                    // The int from the combo is narrowed to ushort before becoming the enum.
                    _conversion.ConversionCondition = (ConversionCondition)((ushort)newCondition);
                    if (oldCondition != _conversion.ConversionCondition)
                    {
                        // The value comes from the cache for the new condition, and other
                        // conditions get an empty string. For example, a row loaded with Language
                        // and "de" that is switched to Variable gets the cached variable value;
                        // switching back to Language gives "de" again.
                        _conversion.ConditionValue = GetCurrentConditionSettingValue(_conversion.ConversionCondition);
                        _model.RaiseConversionChanged(this, "");
                    }
                    break;
                case 4:
                    _conversion.ConditionValue = (string)value;
                    _model.RaiseChangedForView(this);
                    break;                
                default:
                    throw new ArgumentOutOfRangeException("nColumnIndex");
            }
        }

        public void SwapChildren(int nIndex1, int nIndex2)
        {
            // ignore
        }

        #endregion
        /// <summary>
        /// proof, the node points to an conversion or not.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // A null or empty name both count as empty.
                return string.IsNullOrEmpty(_conversion.ConversionName);
            }
        }

        private AutomaticRefactoringQueryResult CheckRefactoring(string stNewName)
        {
            // When auto-rename is off, or there is no parent editor or inner editor, the result is
            // RefactoringDone and the rename goes ahead without asking.
            if (PELTELOR.ElreVia.UnitConversionEditor.UnitConversionRefactoring.AutoRefactoringHelper.AutoRenameUnitConversionEnabled)
            {
                UnitConversionEditor editor = _model.ParentEditor;
                if (editor != null)
                {
                    Core.Objects.IEditor inline = editor.Editor; 
                    if (inline != null)
                    {
                        AutomaticRefactoringQueryResult result = PELTELOR.ElreVia.UnitConversionEditor.UnitConversionRefactoring.AutoRefactoringHelper.TryQueryAndPerformRenameOfVariable(Conversion.ConversionName, stNewName, inline);
                        return result;
                    }
                }                
            }
            return AutomaticRefactoringQueryResult.RefactoringDone;
        }
        /// <summary>
        /// Proves for an unambiguous name
        /// </summary>
        private bool ValidName(string NewName)
        {
            // A null current name with a null or empty new name is rejected. A current name of ""
            // falls through to the checks below.
            if (_conversion.ConversionName == null && string.IsNullOrEmpty(NewName))
                return false; // empty

            // An exact ordinal match is a no-op and is rejected.
            if (_conversion.ConversionName != null && _conversion.ConversionName.Equals(NewName))
                return false; // no change

            // A change in letter case only skips the duplicate scan.
            if (_conversion.ConversionName!= null && _conversion.ConversionName.Equals(NewName, StringComparison.OrdinalIgnoreCase))
             return true; // just capitalization changed

            // Duplicates are checked against the stored conversion object's list, ignoring case,
            // not against the table rows.
            IUnitConversionObject unit = _model.ParentEditor.GetConversionObject(false);

            if ( unit.ConversionList != null )
            {
                foreach (IUnitConversionBase entry in unit.ConversionList)
                {
                    if (entry.ConversionName.Equals(NewName, StringComparison.OrdinalIgnoreCase))
                        return false; // already there
                }
            }
            return true;
        }
        /// <summary>
        /// Update a row.
        /// </summary>
        /// <param name="conversion">new conversion</param>
        /// <param name="iTypeIndex">index of the conversion type</param>
        internal void Update(IUnitConversionBase conversion, int iTypeIndex)
        {
            // Stores a clone and updates the condition cache from the given conversion, then only
            // redraws. No model events are raised.
            _conversion = (IUnitConversionBase)((ICloneable)conversion).Clone();
            _IndexType = iTypeIndex;
            SetCurrentConditionSettingValue(conversion);
             _model.RaiseChangedForView(this);
        }
        /// <summary>
        /// Update a row.
        /// </summary>
        /// <param name="ConvName">new conversion name</param>
        internal void UpdateConversionName(string ConvName)
        {
            // Changes the wrapped conversion in place without any check or event beyond the
            // redraw.
            _conversion.ConversionName = ConvName;
            _model.RaiseChangedForView(this);
        }
        // a second way to update conversions setting string
        internal void UpdateConversionSetting(string setting)
        {
            _conversion.ConversionSetting = setting;
            _model.RaiseChangedForView(this);
        }        

        #region Condition value helpers
        /// <summary>
        /// Returns the cached value for Language or Variable, and an empty string for any other
        /// condition.
        /// </summary>
        internal string GetCurrentConditionSettingValue(ConversionCondition condition)
        {
            if (condition == ConversionCondition.Language)
                return _CondLanguage;
            else if (condition == ConversionCondition.Variable)
                return _CondVariable;
            return string.Empty;
        }
        internal void SetCurrentConditionSettingValue(IUnitConversionBase condition)
        {
            // Only the slot matching the conversion's condition is overwritten; the other slot
            // keeps its value.
            if (condition.ConversionCondition == ConversionCondition.Language)
                _CondLanguage = condition.ConditionValue;
            else if (condition.ConversionCondition == ConversionCondition.Variable)
                _CondVariable = condition.ConditionValue;
            return;
        }
        #endregion
    }
}
