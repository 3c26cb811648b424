// Stand-in for the IDE platform: the handler of the object manager's ObjectAdding event.
namespace PELTELOR.ElreVia.Core.Objects
{
    public delegate void ObjectAddingEventHandler(object sender, ObjectAddingEventArgs e);
}
