// Stand-in for the IDE platform: the tables that the archives of one compiled library share; XML archives write their strings and types in place, so the tables stay empty.
using System.IO;
namespace PELTELOR.ElreVia.Core.Objects
{
    public class SharedDataStorage : ISharedDataStorage
    {
        public void Save(Stream stringTable, Stream schemaTable)
        {
        }
    }
}
