// Stand-in for the IDE platform: the build settings kept beside an object (an application's
// compiler defines; whether an object is left out of the build).
using System;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    [TypeGuid("{24568A24-C491-472c-A21F-EE5D33859FAB}")]
    public class BuildProperty : IBuildProperty
    {
        public bool ExcludeFromBuild { get; set; }

        public string CompilerDefines { get; set; } = string.Empty;

        public string[] SerializableValueNames => new[] { "ExcludeFromBuild", "CompilerDefines" };

        public object GetSerializableValue(string stValueName) => stValueName == "ExcludeFromBuild" ? (object)ExcludeFromBuild : CompilerDefines;

        public void SetSerializableValue(string stValueName, object value)
        {
            if (stValueName == "ExcludeFromBuild")
                ExcludeFromBuild = Convert.ToBoolean(value);
            else
                CompilerDefines = Convert.ToString(value);
        }

        public void BeforeSerialize()
        {
        }

        public void AfterDeserialize()
        {
        }

        public object Clone() => MemberwiseClone();

        public int CompareTo(object obj) => obj is BuildProperty other && other.ExcludeFromBuild == ExcludeFromBuild && other.CompilerDefines == CompilerDefines ? 0 : 1;
    }
}
