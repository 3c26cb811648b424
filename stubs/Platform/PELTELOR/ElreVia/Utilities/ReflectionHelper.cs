// Stand-in for the IDE platform: asks whether an object or type implements an interface named by its full name.
using System;
using System.Linq;

namespace PELTELOR.ElreVia.Utilities
{
    public static class ReflectionHelper
    {
        public static bool CheckImplementsInterface(object obj, string stInterfaceName)
        {
            return obj != null && CheckImplementsInterface(obj.GetType(), stInterfaceName);
        }

        public static bool CheckImplementsInterface(Type type, string stInterfaceName)
        {
            return type != null && (type.FullName == stInterfaceName || type.GetInterfaces().Any(i => i.FullName == stInterfaceName));
        }
    }
}
