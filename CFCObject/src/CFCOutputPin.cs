/*
 * A pin created with the output direction; everything else is inherited from CFCPin.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>An output pin.</summary>
    [TypeGuid("{65582D84-CF18-4ca0-BE59-BF5A3D00B8F8}")]
    public class CFCOutputPin : CFCPin
    {
        public CFCOutputPin()
            : base(PinDirection.Output)
        {
        }
    }
}
