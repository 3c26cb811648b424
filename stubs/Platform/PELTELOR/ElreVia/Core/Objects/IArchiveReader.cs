// Stand-in for the IDE platform: reads an object graph from a stream.
using System.IO;

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IArchiveReader
    {
        void Initialize(Stream stream);

        bool ThrowIfTypeIsMissing { get; set; }

        object Load();
    }
}
