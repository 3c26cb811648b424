// Stand-in for the IDE platform: an extra property stored with an object; the serializer asks it for
// the values named in SerializableValueNames.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IObjectProperty : ICloneable, IComparable
    {
        string[] SerializableValueNames { get; }

        object GetSerializableValue(string stValueName);

        void SetSerializableValue(string stValueName, object value);

        void BeforeSerialize();

        void AfterDeserialize();
    }
}
