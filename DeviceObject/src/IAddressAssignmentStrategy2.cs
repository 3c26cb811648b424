using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Address assignment #2.
    /// </summary>
    [ReleasedInterface]
    public interface IAddressAssignmentStrategy2 : IAddressAssignmentStrategy
    {
        /// <summary>
        /// Calculates an the updated bit address (of a member).
        /// </summary>
        /// <param name="Addr">(Input) IDirectVariable at byte location.</param>
        /// <param name="iBitOffset">(Input) bit offset</param>
        /// <returns>(Output) new IDirectVariable</returns>
        IDirectVariable CalcBitAddress(IDirectVariable Addr, int iBitOffset);
    }
}
