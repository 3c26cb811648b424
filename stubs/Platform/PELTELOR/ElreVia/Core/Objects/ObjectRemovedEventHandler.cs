// Stand-in for the IDE platform: handler of the object manager's ObjectRemoved event.
namespace PELTELOR.ElreVia.Core.Objects
{
    public delegate void ObjectRemovedEventHandler(object sender, ObjectRemovedEventArgs e);
}
