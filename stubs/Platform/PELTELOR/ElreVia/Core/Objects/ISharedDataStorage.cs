// Stand-in for the IDE platform: the string and schema tables that the writers of one compiled library share.
using System.IO;
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface ISharedDataStorage
    {
        /// <summary>Writes the string table and the schema table.</summary>
        void Save(Stream stringTable, Stream schemaTable);
    }
}
