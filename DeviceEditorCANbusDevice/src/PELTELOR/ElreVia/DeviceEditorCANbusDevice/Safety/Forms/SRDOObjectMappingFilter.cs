/*
 * Decides which object dictionary entries may be mapped into an SRDO and runs the dialog for
 * choosing them. The two filters differ only in access: receive mappings need writeable objects
 * and transmit mappings need readable ones. AddSRDOMappingForm reuses the PDO mapping dialog. It
 * builds its tree with the filter that matches the SRDO's allowed direction and enables OK only
 * while the selected objects fit the space the SRDO has left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.Forms
{
    public static class SRDOObjectMappingFilter
    {
        /// <summary>
        /// Filter for receive SRDOs. Objects in the listed index ranges are rejected first,
        /// whatever their owner. After that, only User or Mandatory objects can pass. A structured
        /// object passes when at least one sub-object passes this same filter. A simple object
        /// passes when it is writeable and its data type is safety compatible but not BOOLEAN. For
        /// example, a user-owned structured object whose only sub-objects are BOOLEAN is rejected.
        /// </summary>
        public static bool RSRDDOMappingFilter(IODObject obj)
        {
            if ((obj.Index >= 0x1400 && obj.Index <= 0x1BFF) ||
                (obj.Index >= 0x1301 && obj.Index <= 0x1340) ||
                (obj.Index >= 0x1381 && obj.Index <= 0x13C0) ||
                (obj.Index == 0x13FF))
            {
                return false;
            }
            if (obj.Owner == ObjectOwner.User || obj.Owner == ObjectOwner.Mandatory)
            {
                if (obj is IStructuredObject)
                {
                    // Sub-objects are checked with this same predicate, so the index and owner
                    // rules apply to them too.
                    List<ISimpleObject> lSubObjects = new List<ISimpleObject>((obj as IStructuredObject).SubObjectList.Where(RSRDDOMappingFilter));
                    return lSubObjects.Count > 0;
                }
                else if (obj is ISimpleObject)
                {
                    ISimpleObject simpleObject = obj as ISimpleObject;
                    return (simpleObject.AccessType.IsWriteable()) && (simpleObject.DataType.IsSafetyCompatible()
                        && !(simpleObject.DataType == DataTypes.BOOLEAN));
                }
            }
            // Objects that are neither structured nor simple, or that have any other owner, are
            // rejected.
            return false;
        }

        /// <summary>
        /// Transmit counterpart of the filter above; identical except that a simple object must be
        /// readable instead of writeable.
        /// </summary>
        public static bool TSRDDOMappingFilter(IODObject obj)
        {
            if ((obj.Index >= 0x1400 && obj.Index <= 0x1BFF) ||
                (obj.Index >= 0x1301 && obj.Index <= 0x1340) ||
                (obj.Index >= 0x1381 && obj.Index <= 0x13C0) ||
                (obj.Index == 0x13FF))
            {
                return false;
            }
            if (obj.Owner == ObjectOwner.User || obj.Owner == ObjectOwner.Mandatory)
            {
                if (obj is IStructuredObject)
                {
                    List<ISimpleObject> lSubObjects = new List<ISimpleObject>(((IStructuredObject)obj).SubObjectList.Where(TSRDDOMappingFilter));
                    return lSubObjects.Count > 0;
                }
                else if (obj is ISimpleObject)
                {
                    ISimpleObject simpleObject = obj as ISimpleObject;
                    return (simpleObject.AccessType.IsReadable()) && (simpleObject.DataType.IsSafetyCompatible()
                        && !(simpleObject.DataType == DataTypes.BOOLEAN));
                }
            }
            return false;
        }
    }

    internal sealed class AddSRDOMappingForm : PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PDO.AddPDOMappingForm
    {
        private bool _bIsPlainMapping;
        private SRDOObject _SRDO;

        public AddSRDOMappingForm()
        { 
            this.Text = Strings.SelectSRDOMappingDialogName;
        }

        /// <summary>
        /// Loads the dialog for a new mapping when mapping is null, or for editing an existing one.
        /// The view stays in update mode throughout and is released in finally, even if building
        /// the model throws.
        /// </summary>
        public void SetFormData(SRDOObject SRDO, PDOMappingEntry mapping, bool bIsPlainMapping, CANObjectDictionary OD)
        {
            try
            {
                PDOMappingEntry editEntry = null;
                this._ODView.BeginUpdate();
                this._ODView.MultiSelect = false;
                this._OD = OD;
                this._SRDO = SRDO;
                this._bIsPlainMapping = bIsPlainMapping;
                Predicate<IODObject> sp = null;
                // Directions other than RX and TX leave the predicate null.
                if (SRDO.AllowedInformationDirection == InformationDirection.RX)
                { 
                    sp = SRDOObjectMappingFilter.RSRDDOMappingFilter;
                }
                else if (SRDO.AllowedInformationDirection == InformationDirection.TX)
                {
                    sp = SRDOObjectMappingFilter.TSRDDOMappingFilter;
                }
                this._model = new PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.ODModel(null, _ODView, _OD, sp, false, true ,false, null, null);
                this._ODView.Model = this._model;
                this._ODView.Refresh();
                if (mapping != null)
                {
                    editEntry = mapping;
                    if (editEntry != null)
                    {
                        // Size of the mapping being replaced, credited back in the selection
                        // check. Integer division applies, so a 16-bit entry gives 2 and a 12-bit
                        // one gives 1.
                        this._uiEditMappingByteSize = (uint)(editEntry.byBitSize / 8);
                        this.SelectObjects(new List<IODObject>() { (IODObject)editEntry.MappedObj });
                        // Reruns the check so OK reflects the preselected object at once.
                        this._PDOView_SelectionChanged(this, EventArgs.Empty);
                    }
                }
                if (editEntry == null)
                {
                    // A new mapping gets no credit.
                    this._uiEditMappingByteSize = 0;
                }
            }
            finally
            {
                this._ODView.EndUpdate();
            }
        }

        protected override void _PDOView_SelectionChanged(object sender, EventArgs e)
        {
            // The budget starts at 8 plus the credit minus the SRDO's uiByteSize, then each
            // selected simple object's GetDataTypeSize is subtracted. For example, 8 + 0 - 6 = 2:
            // selecting an object of size 2 leaves 0 and enables OK, while one of size 4 leaves -2
            // and disables it. Rows that are not simple objects change nothing, so a selection
            // made only of such rows keeps OK disabled.
            int iSelectionSizeLeft = 8 + (int)this._uiEditMappingByteSize - (int)this._SRDO.uiByteSize;
            bool bOkEnabled = false;
            if (this._ODView.SelectedNodes.Count > 0)
            {
                foreach (PELTELOR.ElreVia.Controls.Controls.TreeTableViewNode node in this._ODView.SelectedNodes)
                {
                    var modelNode = this._ODView.GetModelNode(node) as PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.ODNode;
                    if (modelNode != null)
                    {
                        var simpleObject = modelNode.ItemData as ISimpleObject;
                        if (simpleObject != null)
                        {
                            uint bitSize = DataTypesExtension.GetDataTypeSize(simpleObject.DataType);
                            iSelectionSizeLeft -= (int)bitSize;
                            if (iSelectionSizeLeft >= 0)
                            {
                                bOkEnabled = true;
                            }
                            else
                            {
                                bOkEnabled = false;
                                // Stops at the first overflow so that a later object cannot
                                // re-enable OK.
                                break;
                            }
                        }
                    }
                }
            }
            if (bOkEnabled)
            {
                this._btOK.Enabled = true;
            }
            else
            {
                this._btOK.Enabled = false;
            }
        }
    }
}
