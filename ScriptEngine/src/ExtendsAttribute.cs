using System;

namespace PELTELOR.ElreVia.ScriptEngine
{
    /// <summary>
    /// Says which script objects (of the given base types) an extension interface extends, and
    /// since which version.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface, AllowMultiple = true)]
    public class ExtendsAttribute : Attribute
    {
        public ExtendsAttribute(string stDescription, string stVersion, Type[] baseTypes)
        {
            Description = stDescription;
            Version = stVersion;
            BaseTypes = baseTypes;
        }

        public string Description { get; }

        public string Version { get; }

        public Type[] BaseTypes { get; }
    }
}
