// Stand-in for the IDE platform: marks a property that the component model fills with the provider of a single instance.
using System;

namespace PELTELOR.ElreVia.Core.ComponentModel
{
    [AttributeUsage(AttributeTargets.Property)]
    public class InjectSingleInstanceAttribute : Attribute
    {
        /// <summary>Whether the instance is shared: the system instance that serves the type.</summary>
        public bool Shared { get; set; }

        /// <summary>Whether no instance may be there.</summary>
        public bool Optional { get; set; }
    }
}
