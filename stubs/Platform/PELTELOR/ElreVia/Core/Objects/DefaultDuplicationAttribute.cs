// Stand-in for the IDE platform: how a field is copied when its object is duplicated.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, Inherited = false)]
    public class DefaultDuplicationAttribute : Attribute
    {
        public DefaultDuplicationAttribute(DuplicationMethod method)
        {
            Method = method;
        }

        public DuplicationMethod Method { get; }
    }
}
