using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>An input/output pin (VAR_IN_OUT of a box).</summary>
    [TypeGuid("{1570565E-4CD5-490e-9211-F9985790D5DB}")]
    public class CFCInOutPin : CFCPin
    {
        public CFCInOutPin()
            : base(PinDirection.InOut)
        {
        }
    }
}
