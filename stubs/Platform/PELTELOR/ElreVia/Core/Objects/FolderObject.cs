// Stand-in for the IDE platform: a folder of a project, holding other objects.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Objects
{
    [TypeGuid("{738BEA1E-99BB-4f04-90BB-A7A567E74E3A}")]
    [StorageVersion("3.3.0.0")]
    public class FolderObject : GenericObject2, IFolderObject
    {
    }
}
