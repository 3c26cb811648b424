/*
 * Represents the leaf row under an SRDOMappingLabelNode in the SRDO mapping tree table and shows
 * the name, index and subindex, data type and bit size of the label node's mapping entry. Values
 * are read through the label node on every call, except for the data type string. That string is
 * resolved from the slave's object dictionary at construction and again after
 * SelectNewMappingObject. SelectNewMappingObject opens AddSRDOMappingForm and stores the chosen
 * entry on the plain or inverse side of the label node's SRDOMapping.
 */
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary;
using System;
using System.Collections.Generic;


namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.Forms
{

    /// <summary>
    /// Implements a line of MappingNode in the Safe-I/O TreeTableView
    /// </summary>
    class SRDOMappingNode : ITreeTableNode
    {
        private SRDOMappingLabelNode _LabelNode;
        /// <summary>
        /// Stays empty when the dictionary or mapping is missing or no simple object is found.
        /// </summary>
        private string _sDatatype = string.Empty;

        /// <summary>
        /// Creates a new SRDOMappingNode.
        /// </summary>
        public SRDOMappingNode(SRDOMappingLabelNode LabelNode)
        {
            _LabelNode = LabelNode;
            CANObjectDictionary od = _LabelNode.Model.SlaveParameter.OD;
            if (od != null && _LabelNode.Mapping != null)
            {
                // Looks up the mapped index and subindex; if that yields no ISimpleObject, retries
                // the same index with subindex -1.
                ISimpleObject mappedObject = (od.GetObject(_LabelNode.Mapping.uiMappedIndex, (int)_LabelNode.Mapping.byMappedSubIdx)) as ISimpleObject;
                if (mappedObject == null)
                {
                    mappedObject = (od.GetObject(_LabelNode.Mapping.uiMappedIndex, -1)) as ISimpleObject;
                }
                if (mappedObject != null)
                {
                    // A type class name recognized by SafetyHelper is replaced by its output;
                    // otherwise the upper-cased class name itself is shown.
                    if (!SafetyHelper.CheckSafetyDataType(mappedObject.DataType.GetTypeClass().ToString().ToUpperInvariant(), out _sDatatype))
                    {
                        _sDatatype = mappedObject.DataType.GetTypeClass().ToString().ToUpperInvariant();
                    }
                }
            }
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
            get { return _LabelNode; }
        }

        public ITreeTableNode GetChild(int nIndex)
        {
            return null;
        }

        public int GetIndex(ITreeTableNode node)
        {
            return -1;
        }

        /// <summary>
        /// returns the cell value of the mapping
        /// </summary>
        /// <param name="nColumnIndex"></param>
        /// <returns></returns>
        public object GetValue(int nColumnIndex)
        {
            // With no mapping, column 0 shows the DataObjectNotSet text and every other column is
            // empty.
            if (_LabelNode.Mapping == null)
            {
                if (nColumnIndex == 0)
                    return Strings.DataObjectNotSet;
                else return string.Empty;
            }
            else switch (nColumnIndex)
                {
                    case 0:
                        return _LabelNode.Mapping.stMappingName;
                    case 1:
                        // Index 0x6000 with subindex 1 gives "16#6000sub01"; the subindex is
                        // always padded to two hex digits.
                        return string.Format("16#{0:X}sub{1:X2}", _LabelNode.Mapping.uiMappedIndex, _LabelNode.Mapping.byMappedSubIdx);
                    case 2:
                        return _sDatatype;
                    case 3:
                        // The bit size is returned as its raw value, not as a string.
                        return _LabelNode.Mapping.byBitSize;
                    default:
                        return string.Empty;
                }
        }

        /// <summary>
        /// Every column reports editable; edits are routed to SRDOTreeTableViewMappingEditor, which
        /// calls SelectNewMappingObject.
        /// </summary>
        public bool IsEditable(int nColumnIndex)
        {
            return true;
        }

        /// <summary>
        /// open a dialog to select an object dictionary entry to be mapped.
        /// </summary>
        /// <returns></returns>
        public bool SelectNewMappingObject()
        {
            CANObjectDictionary od = _LabelNode.Model.SlaveParameter.OD;
            // Display only CANopenSafety SRDO
            SRDOObject stype = this._LabelNode.SRDOMapping.SRDO;
            using (AddSRDOMappingForm f = new AddSRDOMappingForm())
            {
                PDOMappingEntry mapping = _LabelNode.Mapping;
                // With no mapping yet, the dialog is preselected from the last SRDOMapping of the
                // SRDO on the same side as this node; if that is unavailable, the opposite side of
                // this node's own SRDOMapping is used.
                if (mapping == null)
                {
                    if (stype != null && stype.lMappings.Count > 0)
                    {
                        SRDOMapping objMap = stype.lMappings[stype.lMappings.Count - 1];
                        if (_LabelNode.IsPlainObject)
                        {
                            mapping = objMap.MappingPlainObject;
                        }
                        else
                        {
                            mapping = objMap.MappingInverseObject;
                        }
                    }
                    if (mapping == null)
                    {
                        if (_LabelNode.IsPlainObject)
                        {
                            mapping = _LabelNode.SRDOMapping.MappingInverseObject;
                        }
                        else
                        {
                            mapping = _LabelNode.SRDOMapping.MappingPlainObject;
                        }
                    }
                }
                f.SetFormData(stype, mapping, _LabelNode.IsPlainObject, od);
                if (f.ShowDialog(_LabelNode.Model.View) == System.Windows.Forms.DialogResult.OK)
                {
                    List<PDOMappingEntry> lNewEntries = f.GetFormData();
                    // Only exactly one returned entry is accepted; a cancel, no entries or several
                    // entries return false and leave the mapping unchanged.
                    if (lNewEntries != null && lNewEntries.Count == 1)
                    {
                        PDOMappingEntry entry = lNewEntries[0];
                        if (_LabelNode.IsPlainObject)
                        {
                            _LabelNode.SRDOMapping.MappingPlainObject = entry;
                        }
                        else
                        {
                            _LabelNode.SRDOMapping.MappingInverseObject = entry;
                        }
                        string sDatatype;
                        // Unlike the constructor, the class name is passed to SafetyHelper as is
                        // and its output is upper-cased afterwards.
                        if (SafetyHelper.CheckSafetyDataType(entry.MappedObj.DataType.GetTypeClass().ToString(), out sDatatype))
                        {
                            _sDatatype = sDatatype.ToUpperInvariant();
                        }
                        else
                        {
                            _sDatatype = entry.MappedObj.DataType.GetTypeClass().ToString().ToUpperInvariant();
                        }
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The value and column are ignored; the data was already stored by SelectNewMappingObject,
        /// so this only raises a change event for the label node.
        /// </summary>
        public void SetValue(int nColumnIndex, object value)
        {
            _LabelNode.Model.RaiseChanged(new TreeTableModelEventArgs(_LabelNode, 0, this));
        }

        public void SwapChildren(int nIndex1, int nIndex2)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
