/*
 * Property grid with a ReadOnly switch that locks every CustomProperty of a selected uint-keyed
 * dictionary, such as a PropertyContainer, by setting each property's ForceReadOnly flag. The flag
 * is applied again whenever the selection changes, so a newly selected object picks up the grid's
 * current setting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper
{
    public class RPropertyGrid : PropertyGrid
    {
        bool _bReadOnly;
        public bool ReadOnly
        {
            get { return _bReadOnly; }
            set 
            { 
                _bReadOnly = value;
                SetReadOnly(this.SelectedObject, value);
            }
        }

        protected override void OnSelectedObjectsChanged(EventArgs e)
        {
            SetReadOnly(this.SelectedObject, _bReadOnly);
            base.OnSelectedObjectsChanged(e);
        }
       

        void SetReadOnly(object selectedObject, bool bReadOnly)
        {
            // Objects that are not such a dictionary, including null, are left untouched.
            if (selectedObject!=null&&selectedObject is Dictionary<uint,CustomProperty>)
            {
                foreach (var item in (selectedObject as Dictionary<uint,CustomProperty>).Values)
                {
                    item.ForceReadOnly = bReadOnly;
                }
            }

        }

    }
}
