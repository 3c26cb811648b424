// Stand-in for the IDE platform: marks a class as released (public and kept stable).
using System;

namespace PELTELOR.ElreVia.Core.Components
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class ReleasedClassAttribute : Attribute
    {
    }
}
