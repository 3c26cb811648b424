using System;

namespace PELTELOR.ElreVia.ScriptEngine
{
    /// <summary>
    /// A parameter that scripts may pass by this name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false)]
    public class NamedAttribute : Attribute
    {
        public NamedAttribute(string stName)
        {
            Name = stName;
        }

        public string Name { get; }
    }
}
