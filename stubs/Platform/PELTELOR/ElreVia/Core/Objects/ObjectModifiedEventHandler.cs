// Stand-in for the IDE platform: handler of the object manager's ObjectModified event.
namespace PELTELOR.ElreVia.Core.Objects
{
    public delegate void ObjectModifiedEventHandler(object sender, ObjectModifiedEventArgs e);
}
