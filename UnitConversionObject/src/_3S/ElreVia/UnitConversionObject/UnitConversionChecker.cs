/*
 * Declares an internal class whose only member is an empty parameterless constructor.
 */
using PELTELOR.ElreVia.Core.Objects;
using static PELTELOR.ElreVia.Core.SystemInstances;


namespace PELTELOR.ElreVia.UnitConversionObject
{
    class UnitConversionChecker
    {
        public UnitConversionChecker()
        {
        }

        
    }
}
