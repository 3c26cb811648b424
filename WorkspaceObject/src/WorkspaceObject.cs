using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.WorkspaceObject
{
    /// <summary>
    /// The workspace object; the platform gives each project one (ObjectManager.WorkspaceObjectGuid).
    /// </summary>
    [TypeGuid("{F7C2A6D4-3B58-4E19-8D07-6A1E5C9B2F43}")]
    public class WorkspaceObject : IWorkspaceObject
    {
        public IMetaObject MetaObject { get; set; }

        public bool CanRename => false;

        public byte[] OptionData { get; set; } = new byte[0];
    }
}
