// Stand-in for the IDE platform: marks an interface as part of the released (stable) API.
using System;

namespace PELTELOR.ElreVia.Core.Components
{
    [AttributeUsage(AttributeTargets.Interface, Inherited = false)]
    public class ReleasedInterfaceAttribute : Attribute
    {
    }
}
