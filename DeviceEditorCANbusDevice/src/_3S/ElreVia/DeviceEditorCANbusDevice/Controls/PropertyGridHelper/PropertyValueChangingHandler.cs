namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper
{
    //
    // Summary:
    //     A delegate for a value change event.
    public delegate void PropertyValueChangedHandler(object sender, PropertyValueChangedArgs e);

    //
    // Summary:
    //     A delegate for a value change event.
    public delegate void PropertyValueChangingHandler(object sender, PropertyValueChangingArgs e);
}
