// Stand-in for the IDE platform: handler of the object manager's object events.
namespace PELTELOR.ElreVia.Core.Objects
{
    public delegate void ObjectEventHandler(object sender, ObjectEventArgs e);
}
