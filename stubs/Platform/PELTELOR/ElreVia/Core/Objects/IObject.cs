// Stand-in for the IDE platform: the content of an object of a project (a device, a POU, ...).
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IObject
    {
        /// <summary>The meta object that holds this object in a project; set by the object manager.</summary>
        IMetaObject MetaObject { get; set; }

        /// <summary>Whether the user may rename the object.</summary>
        bool CanRename { get; }
    }
}
