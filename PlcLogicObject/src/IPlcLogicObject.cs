using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.PlcLogicObject
{
    /// <summary>The "PLC logic" node of a device: the applications of the device sit below it.</summary>
    public interface IPlcLogicObject : IObject
    {
    }
}
