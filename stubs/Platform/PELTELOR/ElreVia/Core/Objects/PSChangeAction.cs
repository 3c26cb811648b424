// Stand-in for the IDE platform: what a change of a project's structure did.
namespace PELTELOR.ElreVia.Core.Objects
{
    public enum PSChangeAction
    {
        AddingObject,
        RemovingObject
    }
}
