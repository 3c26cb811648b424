using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>What the objects of the alarm configuration share: they stand in a project under a name.</summary>
    public abstract class AlarmObject : IObject
    {
        public IMetaObject MetaObject { get; set; }

        public bool CanRename => true;
    }
}
