using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.UnitConversionObject;

namespace PELTELOR.ElreVia.UnitConversionEditor
{
    /// <summary>
    /// What the unit-conversion editor takes from the platform.
    /// </summary>
    internal static class APEnvironment
    {
        public static IEngine Engine => SystemInstances.Engine;

        public static IObjectManager ObjectMgr => SystemInstances.ObjectMgr;

        /// <summary>A new position inside a unit-conversion object (the object plug-in's class).</summary>
        public static IUnitConversionSourcePosition CreateUnitConversionPosition()
        {
            return (IUnitConversionSourcePosition)ComponentManager.Singleton.CreateInstance(Guids.UnitConversionSourcePos);
        }
    }
}
