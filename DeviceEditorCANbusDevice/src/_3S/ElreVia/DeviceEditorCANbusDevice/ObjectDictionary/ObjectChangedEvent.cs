/*
 * Handler signatures for object dictionary notifications. Change, add, remove, object change,
 * replacement and address change all share one shape: a sender plus ODObjectEventArgs.
 */
namespace _3S.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    public delegate void ODChangedHandler(object sender,ODObjectEventArgs e);
    public delegate void ODObjectAddedHandler(object sender,ODObjectEventArgs e);
    public delegate void ODObjectRemovedHandler(object sender,ODObjectEventArgs e);
    public delegate void ODObjectChangedHandler(object sender, ODObjectEventArgs e);
    public delegate void ODObjectReplacedHandler(object sender, ODObjectEventArgs e);
    public delegate void ODObjectAddressChangedHandler(object sender, ODObjectEventArgs e);
}
