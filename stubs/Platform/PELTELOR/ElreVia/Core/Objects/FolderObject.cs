// Stand-in for the IDE platform: the folder object.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Objects
{
    [TypeGuid("{738BEA1E-99BB-4F04-90BB-A7A567E74E3A}")]
    public class FolderObject : IFolderObject
    {
        public IMetaObject MetaObject { get; set; }

        public bool CanRename => true;
    }
}
