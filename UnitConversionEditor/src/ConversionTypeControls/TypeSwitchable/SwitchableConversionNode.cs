/*
 * Row node for the two-column switchable table. Column 0 holds the combo index of the referenced
 * conversion name, and column 1 holds the condition value. Picking a name on a blank row raises
 * the model's added event, while picking one on a named row raises the changed event with the
 * row's entry id. The entry id stays -1 until set by the constructor, Update or SetNodeNodeIndex.
 */
using System;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Utilities;

using PELTELOR.ElreVia.UnitConversionObject;
using PELTELOR.ElreVia.UnitConversionEditor;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls.TypeSwitchable
{
    public class SwitchableConversionNode : ITreeTableNode
    {
        /// <summary>
        /// These indexes match GetValue and SetValue; IsEditable uses the literals 0 and 1 for the
        /// same columns.
        /// </summary>
        private const int COLIDX_NAME = 0;
        private const int COLIDX_CONDITION_VALUE = 1;

        // the reference to the model, controller etc.
        private SwitchableConversionModel _model;
        private string _name;

        /// <summary>
        /// -1 means no combo entry is selected.
        /// </summary>
        private int _indexName = -1;

        private string _condValue = string.Empty;
        
        private int _nodeindex = -1;              

        public SwitchableConversionNode( string Name, string CondValue, int entryId, SwitchableConversionModel model)
        {            
            _name = Name;            
            _condValue = CondValue;
            _model = model;
            _nodeindex = entryId;
            //finding what index to show
            _indexName = model.GetComboBoxIndexByRefConvName(Name);            
        }

        /// <summary>
        /// Blank row: name null, index -1, entry id -1.
        /// </summary>
        public SwitchableConversionNode(SwitchableConversionModel model)
        {
            _model = model;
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
            switch (nColumnIndex)
            {
                case COLIDX_NAME:
                    //show the emtpy String
                    if (String.IsNullOrEmpty(_name))
                    {
                       // Unnamed rows show -1 whatever _indexName holds.
                       return -1;
                    }
                    else
                    {                        
                        return _indexName; 
                    }
                case COLIDX_CONDITION_VALUE:                    
                    if (string.IsNullOrEmpty(_condValue))
                        return string.Empty;
                    return _condValue;                
                default:
                    throw new ArgumentOutOfRangeException("nColumnIndex");
            }
        }

        public bool IsEditable(int nColumnIndex)
        {
            switch (nColumnIndex)
            {
                case 0: // name
                    return true;  
                case 1: // value
                    return false;            
                default:
                    throw new ArgumentOutOfRangeException("nColumnIndex");
            }
        }

        public void SetValue(int nColumnIndex, object value)
        {
            string convName;

            switch (nColumnIndex)
            {
                case COLIDX_NAME:  
                    if (value == null)
                        throw new ArgumentNullException("value");

                    // Stored before the -1 check. Picking the empty entry therefore sets the index
                    // to -1 but keeps _name and raises no event.
                    _indexName = (int)value;

                    // the empty string can be chosen
                    if (_indexName == -1)
                        return;

                    // Turns the combo index back into the conversion name.
                    convName = _model.GetConversionNameByComboIndex(_indexName);

                    if (String.IsNullOrEmpty(_name))
                    {
                        //make new conversion
                        _name = convName;
                        _model.RaiseSwitchableEntryAdded(this);
                    }
                    else
                    {
                        //change existing conversion
                       _name = convName;
                        // Passes the entry id so the model can identify which entry changed.
                        _model.RaiseSwitchableEntryChanged(this, _nodeindex);
                    }                    
                    break;                 
                case COLIDX_CONDITION_VALUE:
                    if (value == null)
                        throw new ArgumentNullException("value");
                    _condValue = (string)value;
                    // Only the view is refreshed.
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
        /// Helper function
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return string.IsNullOrEmpty(_name);
            }            
        }

        /// <summary>
        /// Getting the current conversion name
        /// </summary>
        internal string GetCurrentName
        {
            get 
            { 
                return _name; 

            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Getting the current conversion setting
        /// </summary>
        internal string GetCurrentCondSetting
        {
             get
            { 
                return _condValue; 
            }
        }

        /// <summary>
        /// Getting the Id
        /// </summary>
        internal int GetCurrentIndex
        {
            get
            {
                return _nodeindex;
            }
        }

        #region Internal methodes

        /// <summary>
        /// Update a row.
        /// </summary>
        /// <param name="Refconversion">new conversion</param>
        /// <param name="iConvIndex">combo box index of the conversion</param>
        internal void Update(ISwitchableTypeEntry Refconversion, int iConvIndex)
        {
            // All fields are read from a clone of the given entry, and the view is refreshed
            // afterwards.
            ISwitchableTypeEntry NCopy = (ISwitchableTypeEntry)((ICloneable)Refconversion).Clone();

            _name = NCopy.RefConversionName;
            _condValue = NCopy.SwitchConditionValue;
            _indexName = iConvIndex;
            _nodeindex = NCopy.EntryId;

            _model.RaiseChangedForView(this);
        }

        /// <summary>
        /// Set the node index from an entry.
        /// </summary>
        /// <param name="Refconversion">entry holding the id</param>
        internal void SetNodeNodeIndex(ISwitchableTypeEntry Refconversion)
        {
            // Only the entry id is taken; name, value and display are left untouched.
            ISwitchableTypeEntry NCopy = (ISwitchableTypeEntry)((ICloneable)Refconversion).Clone();
            _nodeindex = NCopy.EntryId;
        }

        /// <summary>
        /// Update a row.
        /// </summary>
        /// <param name="ConvName">new conversion name</param>
        /// <param name="iConvIndex">combo box index of the conversion</param>
        internal void UpdateRefConversionName(string ConvName, int iConvIndex)
        {
            // The caller supplies the combo index; no model lookup is done here.
            _name = ConvName;
            _indexName = iConvIndex;
            _model.RaiseChangedForView(this);
        }

        #endregion

    }
}
