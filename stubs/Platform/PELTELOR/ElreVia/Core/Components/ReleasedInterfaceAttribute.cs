// Stand-in for the IDE platform: marks an interface as released (public and kept stable).
using System;

namespace PELTELOR.ElreVia.Core.Components
{
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, Inherited = false)]
    public class ReleasedInterfaceAttribute : Attribute
    {
    }
}
