using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>An input pin that can be marked S, R or REF (for outputs and box inputs of a boolean or reference).</summary>
    [TypeGuid("{5C3476A8-05C5-430e-861C-9CFA51D68CA8}")]
    public class CFCInputPinWithSetReset : CFCPin
    {
        public CFCInputPinWithSetReset()
            : base(PinDirection.Input)
        {
        }

        public override bool HasSetReset
        {
            get { return true; }
        }
    }
}
