/*
 * Signature for handlers of events that carry an ObjectNodeEventArgs.
 */
namespace PELTELOR.ElreVia.NavigatorControl
{
    public delegate void ObjectNodeEventHandler(object sender, ObjectNodeEventArgs e);
}
