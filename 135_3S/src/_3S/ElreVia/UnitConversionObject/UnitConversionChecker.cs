using _3S.ElreVia.Core.Objects;
using _3S.ElreVia.Core.SystemInstances;


namespace _3S.ElreVia.UnitConversionObject
{
    /// <summary>
    /// Has no members and does nothing.
    /// </summary>
    class UnitConversionChecker
    {
        public UnitConversionChecker()
        {
        }

        
    }
}
