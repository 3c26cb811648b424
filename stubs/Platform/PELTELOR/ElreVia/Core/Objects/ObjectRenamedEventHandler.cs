// Stand-in for the IDE platform: handler of the object manager's ObjectRenamed event.
namespace PELTELOR.ElreVia.Core.Objects
{
    public delegate void ObjectRenamedEventHandler(object sender, ObjectRenamedEventArgs e);
}
