// Stand-in for the IDE platform: marks a property that the component model fills with the provider of all instances of a type.
using System;

namespace PELTELOR.ElreVia.Core.ComponentModel
{
    [AttributeUsage(AttributeTargets.Property)]
    public class InjectMultipleInstancesAttribute : Attribute
    {
        /// <summary>Whether no instance may be there.</summary>
        public bool Optional { get; set; }
    }
}
