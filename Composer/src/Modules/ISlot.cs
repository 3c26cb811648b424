using System.Collections.Generic;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>A slot of a module instance and the module instances placed in it.</summary>
    public interface ISlot
    {
        IEnumerable<ISlotConnection> Modules { get; }
    }
}
