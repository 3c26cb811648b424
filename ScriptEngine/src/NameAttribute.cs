using System;

namespace PELTELOR.ElreVia.ScriptEngine
{
    /// <summary>
    /// The name under which scripts see a member, parameter or return value.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class NameAttribute : Attribute
    {
        public NameAttribute(string stName)
        {
            Name = stName;
        }

        public string Name { get; }
    }
}
