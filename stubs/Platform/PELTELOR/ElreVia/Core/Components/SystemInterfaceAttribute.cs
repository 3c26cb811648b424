// Stand-in for the IDE platform: marks a class whose single instance the platform creates at start
// and serves under the full name of the interface given here.
using System;

namespace PELTELOR.ElreVia.Core.Components
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class SystemInterfaceAttribute : Attribute
    {
        public SystemInterfaceAttribute(string stInterfaceName)
        {
            InterfaceName = stInterfaceName;
        }

        public string InterfaceName { get; }
    }
}
