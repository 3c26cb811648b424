/*
 * A pin created with the input direction; everything else is inherited from CFCPin.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>An input pin.</summary>
    [TypeGuid("{C994F6E0-311A-4a1c-BC38-75FE34892406}")]
    public class CFCInputPin : CFCPin
    {
        public CFCInputPin()
            : base(PinDirection.Input)
        {
        }
    }
}
