using System;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper
{
    /// <summary>
    /// Arguments of the changed event of a custom property.
    /// </summary>
    public class PropertyValueChangedArgs : EventArgs
    {
        public PropertyValueChangedArgs(CustomProperty property)
        {
            Property = property;
        }

        public CustomProperty Property { get; }
    }
}
