// Stand-in for the IDE platform: marks an enum member as part of the released (stable) API.
using System;

namespace PELTELOR.ElreVia.Core.Components
{
    [AttributeUsage(AttributeTargets.Field, Inherited = false)]
    public class ReleasedEnumMemberAttribute : Attribute
    {
    }
}
