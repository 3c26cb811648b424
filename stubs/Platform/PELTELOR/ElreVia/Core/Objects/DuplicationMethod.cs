// Stand-in for the IDE platform: how a field is copied when an object is duplicated.
namespace PELTELOR.ElreVia.Core.Objects
{
    public enum DuplicationMethod
    {
        Shallow,
        Deep,
        Reference,
        Copy,
        Ignore,
        CreateNew,
        Clone,
        None,
        CloneObject,
        AssignReferenceAfterDuplication,
        ByValue,
        REF,
        Undefined
    }
}
