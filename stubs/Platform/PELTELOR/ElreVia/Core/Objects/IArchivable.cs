// Stand-in for the IDE platform: a value that the archives can store.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IArchivable
    {
        /// <summary>The value stored under the name (null: none).</summary>
        object GetSerializableValue(string stValueName);

        void SetSerializableValue(string stValueName, object value);
    }
}
