// Stand-in for the IDE platform: marks an enum member as released (its value is kept stable).
using System;

namespace PELTELOR.ElreVia.Core.Components
{
    [AttributeUsage(AttributeTargets.Field, Inherited = false)]
    public class ReleasedEnumMemberAttribute : Attribute
    {
    }
}
