using System.ComponentModel;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper
{
    /// <summary>
    /// Arguments of the changing event of a custom property: the property, the proposed value, and
    /// Cancel to keep the current one.
    /// </summary>
    public class PropertyValueChangingArgs : CancelEventArgs
    {
        public PropertyValueChangingArgs(CustomProperty property, object newValue)
        {
            Property = property;
            NewValue = newValue;
        }

        public CustomProperty Property { get; }

        public object NewValue { get; set; }
    }
}
