// Stand-in for the IDE platform: marks a property that the component model fills with the provider of the plug-in class of one type GUID.
using System;

namespace PELTELOR.ElreVia.Core.ComponentModel
{
    [AttributeUsage(AttributeTargets.Property)]
    public class InjectSpecificInstanceAttribute : Attribute
    {
        public InjectSpecificInstanceAttribute(string stTypeGuid)
        {
            TypeGuid = new Guid(stTypeGuid);
        }

        public Guid TypeGuid { get; }

        /// <summary>Whether the class may be missing.</summary>
        public bool Optional { get; set; }
    }
}
