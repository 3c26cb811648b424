// Stand-in for the IDE platform: marks a delegate as released (public and kept stable).
using System;

namespace PELTELOR.ElreVia.Core.Components
{
    [AttributeUsage(AttributeTargets.Delegate, Inherited = false)]
    public class ReleasedDelegateAttribute : Attribute
    {
    }
}
