using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.PlcLogicObject
{
    /// <summary>
    /// The PLC logic object, parent of a device's applications (the unit-conversion object asks
    /// for it to find where its language model belongs).
    /// </summary>
    public interface IPlcLogicObject : IObject
    {
    }
}
