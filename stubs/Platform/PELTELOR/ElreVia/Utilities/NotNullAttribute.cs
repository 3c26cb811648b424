// Stand-in for the IDE platform: marks a parameter that must not be null (a note for the reader only).
using System;

namespace PELTELOR.ElreVia.Utilities
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Field | AttributeTargets.ReturnValue)]
    public sealed class NotNullAttribute : Attribute
    {
    }
}
