// Stand-in for the IDE platform: the handler of the object manager's ObjectRemoving event.
namespace PELTELOR.ElreVia.Core.Objects
{
    public delegate void ObjectCancelEventHandler(object sender, ObjectCancelEventArgs e);
}
