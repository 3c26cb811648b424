using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.PlcLogicObject
{
    /// <summary>The "PLC logic" node; it decides below which objects it may be placed.</summary>
    public class PlcLogicObject : IPlcLogicObject
    {
        public IMetaObject MetaObject { get; set; }

        public bool CanRename => false;

        public virtual bool AcceptsParentObject(IObject parentObject)
        {
            return parentObject != null;
        }
    }
}
